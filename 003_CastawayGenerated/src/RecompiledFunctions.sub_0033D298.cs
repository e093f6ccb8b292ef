/*
 * Works on the structure whose address arrives in r4, together with a second structure address
 * from r5, entirely through the register file in ctx and guest memory in ram. After the dispatcher
 * entry check it opens a 400-byte stack frame and saves the registers it reuses, then does nothing
 * further unless the word at +1108 is nonzero and the words at +1112 and +1116 are zero. The word
 * at +1100 chooses between two ways of building the float arguments for sub_00402D30 and the
 * three-float records passed to sub_00402E40; the path taken when it equals 1 first averages the
 * node positions of the linked list headed at +1124. Both paths then pass the four floats at
 * +1128..+1140 to sub_00402E88, make table-driven indirect calls on both structures, rebuild a
 * direction vector for each of the first +1088 slots at +876, and call a table entry on every node
 * of the +1124 list. Finally the saved registers are reloaded and control goes back through
 * RuntimeDispatcher.OnReturn with the reloaded r31.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments and results move only through ctx and ram: r29 serves as the stack pointer,
        /// r31 holds the return address, r4..r7 and F12..F16 are loaded just before each call, and
        /// F0 is read right after calls as their float result. Nothing is returned in the C# sense,
        /// so callers see the effects only as changed guest memory and registers.
        /// </summary>
        public static unsafe void sub_0033D298(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for this entry address the method leaves at once,
            // before the frame is opened, so none of the saves below happen and r29 is left as it
            // was.
            if (RuntimeDispatcher.CheckEntry(0x0033D298u, ctx, ram))
            {
                return;
            }
            // Opens the frame: the unchecked constant is -400 as a signed int, matching the +400
            // that closes the frame at the end. Scratch records live below +200 and the register
            // saves from +208 upward.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xfffffe70u)));
            // Saves r16 through r23 and r30 as full 128-bit values, 16 bytes apart from +224 to
            // +352, because the body overwrites all of them. The reloads at the end read the same
            // offsets, so any change to one side must be mirrored on the other.
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 352u)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 256u)), ctx->GetVec(22));
            // r16 keeps the structure address from r4 and is the base for the fields at +156 and
            // +848..+1216. It keeps that meaning until the final list walk, which reuses r16 for
            // node links.
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 336u)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 320u)), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 304u)), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 288u)), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 272u)), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 240u)), ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 224u)), ctx->GetVec(30));
            // Only 64 bits of r31 are kept, at +208; they are reloaded with Read64 just before
            // OnReturn uses them.
            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29) + 208u)), ctx->GetU64(31));
            // F20..F23 are saved as raw 32-bit patterns in 8-byte slots from +368 to +392. Parts
            // of the body use them as long-lived float values across calls: F20 and F21 hold
            // constants and intermediate results, F22 holds zero for comparisons, F23 holds a
            // constant in the mode-1 path.
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 392u)), ctx->GetFpuBits(23));
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 384u)), ctx->GetFpuBits(22));
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 376u)), ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 368u)), ctx->GetFpuBits(20));
            // First gate: a zero word at +1108 skips the whole body and goes straight to the
            // reloads, so the frame is still opened and closed.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1108u)));
            bool inactive = (ctx->GetU64(2) == ctx->GetU64(0));
            // r22 keeps the second address from r5. It is a saved register, so it survives the
            // calls, and it serves as either the r5 argument or the called object of each indirect
            // call from the join point onward.
            ctx->SetU64(22, (ctx->GetU64(5) + ctx->GetU64(0)));
            if (!inactive)
            {
                // Second and third gates: work continues only while +1112 and +1116 are both zero;
                // a nonzero value in either exits through the reloads just like the first gate.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1112u)));
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1116u)));
                    if ((ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        // The word at +1100 picks the path: exactly 1 takes the branch after the
                        // else, and any other value (0, 2, negative) takes the branch that
                        // follows. r2 is set to 1 only to make the compare, then reused.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1100u)));
                        ctx->SetS32(2, 1);
                        bool modeOne = (ctx->GetU64(3) == ctx->GetU64(2));
                        // r2 now holds 0x004a0000, the high part of a guest address. The
                        // non-mode-1 branch adds 1832 to it to reach a pointer, both branches copy
                        // it into r30, and the join code places it in r10 to read words just below
                        // it.
                        ctx->SetS32(2, unchecked((int)0x004a0000u));
                        if (!modeOne)
                        {
                            // F1 gets a float constant by moving a bit pattern through r1. Every
                            // float constant in this method is built this way, with an OR filling
                            // the low 16 bits when the constant needs them.
                            ctx->SetS32(1, 0x425c0000);
                            ctx->SetFpuBits(1, ctx->GetU32(1));
                            // r4 becomes the pointer stored at 0x004a0000+1832. Its first word
                            // (read into r2) is the address of a table, and its signed 32-bit
                            // integers at +24 and +28 are converted to floats.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1832u)));
                            ctx->SetS32(30, unchecked((int)0x004a0000u));
                            // The address r16+848 is parked at stack offset +192 so it survives
                            // the calls; it is read back near the end as the r5 argument of a
                            // table call on the second structure.
                            ctx->SetS32(2, (ctx->GetS32(16) + 848));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 192u)), ctx->GetU32(2));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4))));
                            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4) + 28u))));
                            // CvtSW takes the loaded bits as a signed 32-bit integer and converts
                            // it to float. The bits are placed in the FPU register first, so the
                            // conversion must come after the load.
                            ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4) + 24u))));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            // The table entry at +336/+340 holds a signed 16-bit adjustment and a
                            // function address. The adjustment is added to the object address
                            // passed in r4 and the function address goes to CallIndirect. Every
                            // indirect call below uses the same layout: adjustment at offset n,
                            // address at n+4.
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(2) + 336u))));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 340u))));
                            // F20 = int(+28) * F1 / int(+24). With +28 = 480, +24 = 640 and the
                            // constant written as k, F20 = 480k/640 = 0.75k. Mul runs before Div,
                            // so the product is rounded before the division.
                            ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[1]);
                            ctx->F[20] = Ps2Float.Div(ctx->F[20], ctx->F[0]);
                            // r31 receives the guest address execution continues at after the
                            // call; each call in this method is preceded by such a store, each
                            // with its own value.
                            ctx->SetU64(31, (ulong)(unchecked((int)0x0033d350u)));
                            // Adds the signed 16-bit adjustment read from the table to the object
                            // pointer, so the called function receives the adjusted address in r4.
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
                            RuntimeDispatcher.CallIndirect(ctx->GetU32(5), ctx, ram);
                            // The call's float result in F0 becomes F13, and F14 and F15 get
                            // constants. With F12 = F20 and r4 = the structure, sub_00402D30
                            // receives the structure plus four floats; the mode-1 path uses the
                            // same register layout with computed F13..F15.
                            ctx->SetS32(1, 0x3e4c0000);
                            ctx->SetU64(1, (ctx->GetU64(1) | 0xcccdUL));
                            ctx->SetFpuBits(14, ctx->GetU32(1));
                            ctx->SetFpuBits(13, ctx->GetFpuBits(0));
                            ctx->SetS32(1, 0x40800000);
                            ctx->SetFpuBits(15, ctx->GetU32(1));
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(31, (ulong)(unchecked((int)0x0033d374u)));
                            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                            sub_00402D30(ctx, ram);
                            // Builds a three-float record at +128: zero, zero, and the constant in
                            // F0. That same bit pattern is used again at the join for F21 and as a
                            // scaling numerator elsewhere. r23 is pointed at +128; the join code
                            // passes that address to sub_00402E88 after rewriting the record.
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->SetS32(2, (ctx->GetS32(29) + 128));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 128u)), ctx->GetU32(0));
                            ctx->SetU64(23, (ctx->GetU64(2) + ctx->GetU64(0)));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 132u)), ctx->GetU32(0));
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                            // Writes the constant as the third float of the +128 record through
                            // r2, which still holds +128.
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(2) + 8u)), ctx->GetFpuBits(0));
                            ctx->SetS32(5, (ctx->GetS32(29) + 80));
                            // A LoadDoubleLeft/LoadDoubleRight pair at p+7 and p reads 8 bytes
                            // into a register without requiring p to be 8-aligned, and the
                            // matching StoreDoubleLeft/Right pair writes them to q+7 and q.
                            // Together with the separate 32-bit word at p+8, this copies one
                            // 12-byte record of three floats. Here +128 is copied to +112, leaving
                            // (0, 0, constant) at +112.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ((ctx->GetU32(29) + 135u)));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ((ctx->GetU32(29) + 128u)));
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 136u))));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ((ctx->GetU32(29) + 119u)));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ((ctx->GetU32(29) + 112u)));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 120u)), ctx->GetU32(8));
                            // r5, r6 and r7 point at +80, +96 and +112, the three record pointers
                            // for sub_00402E40; r4 was set to the structure just above. None of
                            // the four registers changes again before that call.
                            ctx->SetS32(6, (ctx->GetS32(29) + 96));
                            ctx->SetS32(1, 0x3fd10000);
                            ctx->SetU64(1, (ctx->GetU64(1) | 0xeb85UL));
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->SetS32(7, (ctx->GetS32(29) + 112));
                            // The +128 record is rewritten with zero, zero and a second constant,
                            // which moves through F0 into its third float at +136.
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 128u)), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 132u)), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(2) + 8u)), ctx->GetFpuBits(0));
                            // Copies +128 to +96 and then +96 to +80, so both records start out
                            // equal; the register pairs differ only in which scratch registers
                            // carry the bytes.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ((ctx->GetU32(29) + 135u)));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 11, ((ctx->GetU32(29) + 128u)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 136u))));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ((ctx->GetU32(29) + 103u)));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 11, ((ctx->GetU32(29) + 96u)));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 104u)), ctx->GetU32(2));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ((ctx->GetU32(29) + 103u)));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ((ctx->GetU32(29) + 96u)));
                            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 104u))));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ((ctx->GetU32(29) + 87u)));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ((ctx->GetU32(29) + 80u)));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 88u)), ctx->GetU32(10));
                            // Only the second float of the +80 record changes: a constant is added
                            // to the value at +84. The two points at +80 and +96 therefore differ
                            // along that axis alone. For example, if +84 holds 0, it becomes the
                            // constant.
                            ctx->SetS32(1, 0x3f9a0000);
                            ctx->SetU64(1, (ctx->GetU64(1) | 0x3d71UL));
                            ctx->SetFpuBits(1, ctx->GetU32(1));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 84u))));
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                            ctx->SetU64(31, (ulong)(unchecked((int)0x0033d41cu)));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 84u)), ctx->GetFpuBits(0));
                            // sub_00402E40 receives the structure and the records at +80, +96 and
                            // +112. F3 is loaded from +1128 afterward because the join code stores
                            // F3 as the first of the four floats for sub_00402E88.
                            sub_00402E40(ctx, ram);
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1128u))));
                        }
                        else
                        {
                            // Path for mode 1. It zeroes the record at +128, sets r4 = 0 as the
                            // node counter for the list loop, and points r23 at +128 for the join
                            // code.
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 136u)), ctx->GetU32(0));
                            ctx->SetS32(8, (ctx->GetS32(16) + 848));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 132u)), ctx->GetU32(0));
                            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 128u)), ctx->GetU32(0));
                            ctx->SetS32(23, (ctx->GetS32(29) + 128));
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->SetS32(21, (ctx->GetS32(29) + 112));
                            // Copies the zero record to +112, then overwrites its third float
                            // (+120) with the constant, so +112 holds (0, 0, constant) as in the
                            // other branch. The word copied through r5 is replaced right away.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ((ctx->GetU32(29) + 135u)));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ((ctx->GetU32(29) + 128u)));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 136u))));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ((ctx->GetU32(29) + 119u)));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ((ctx->GetU32(29) + 112u)));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 120u)), ctx->GetU32(5));
                            // Fixed pointers for the rest of this branch: r20 = +96 (list
                            // average), r19 = +80 (computed point), r17 = +16 (block used by the
                            // three sub_003DB840/sub_003DBB38/sub_003DBCF0 calls), r18 = +160
                            // (direction). r21 was set to +112 above. Being saved registers, they
                            // keep their values across the calls.
                            ctx->SetS32(20, (ctx->GetS32(29) + 96));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 120u)), ctx->GetFpuBits(0));
                            ctx->SetS32(19, (ctx->GetS32(29) + 80));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 136u)), ctx->GetU32(0));
                            ctx->SetS32(17, (ctx->GetS32(29) + 16));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 132u)), ctx->GetU32(0));
                            ctx->SetS32(18, (ctx->GetS32(29) + 160));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 128u)), ctx->GetU32(0));
                            // F23 holds a constant used for the rest of this branch. r3 gets the
                            // head of the list at +1124, and +192 receives r16+848 (r8) as in the
                            // other branch.
                            ctx->SetS32(1, 0x425c0000);
                            ctx->SetFpuBits(23, ctx->GetU32(1));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1124u))));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 192u)), ctx->GetU32(8));
                            // Copies the zeroed +128 record to +96, clearing the sum the loop
                            // accumulates into.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ((ctx->GetU32(29) + 135u)));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ((ctx->GetU32(29) + 128u)));
                            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 136u))));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ((ctx->GetU32(29) + 103u)));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ((ctx->GetU32(29) + 96u)));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 104u)), ctx->GetU32(10));
                            // An empty list (head 0) skips the loop, leaving the sum at zero and
                            // the counter r4 at 0.
                            bool listEmpty = (ctx->GetU64(3) == ctx->GetU64(0));
                            ctx->SetS32(30, unchecked((int)0x004a0000u));
                            if (!listEmpty)
                            {
                                // Sums the floats at +96, +100 and +104 of each node into the
                                // record at +96 and counts nodes in r4. The next node is the word
                                // at offset 0, and the walk stops on a zero link. The writes to
                                // +128..+136 hold only the last node's values. Example: nodes at
                                // (1,2,3) and (3,4,5) leave (4,6,8) at +96 and r4 = 2.
                                do
                                {
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 96u))));
                                    ctx->SetS32(2, (ctx->GetS32(3) + 96));
                                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 96u))));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 128u)), ctx->GetFpuBits(1));
                                    ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[1]);
                                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 100u))));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 4u))));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 104u))));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 132u)), ctx->GetFpuBits(0));
                                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 8u))));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 96u)), ctx->GetFpuBits(4));
                                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 100u)), ctx->GetFpuBits(3));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 136u)), ctx->GetFpuBits(2));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 104u)), ctx->GetFpuBits(1));
                                    // Follows the link at offset 0; the do/while tests it after
                                    // the increment, so the count includes the node just
                                    // processed.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3)))));
                                    ctx->SetS32(4, (ctx->GetS32(4) + 1));
                                } while ((ctx->GetU64(3) != ctx->GetU64(0)));
                            }
                            // Converts the count to float and scales the sum by constant/count;
                            // with the sum (4,6,8) and count 2, each component is multiplied by
                            // constant/2. If the list was empty, the count is 0 and Ps2Float.Div
                            // gets a 0.0 divisor.
                            ctx->SetFpuBits(1, ctx->GetU32(4));
                            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 96u))));
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 100u))));
                            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 104u))));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1124u))));
                            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                            ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                            // The third component's product goes to F1, which is the register
                            // stored back at +104.
                            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 96u)), ctx->GetFpuBits(3));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 100u)), ctx->GetFpuBits(4));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 104u)), ctx->GetFpuBits(1));
                            // r3 holds the head again (reloaded just above), since the loop left
                            // it at 0. If the head's link is zero (a single node), r2 takes the
                            // head and the spread loop below is skipped, leaving +1120 unchanged.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3)))));
                            if ((ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1124u))));
                            }
                            else
                            {
                                // F8 holds the averaged first component, and F7 and F6 below hold
                                // the other two, so the loop can subtract the average from each
                                // node.
                                bool noEntries = (ctx->GetU64(3) == ctx->GetU64(0));
                                ctx->SetFpuBits(8, ctx->GetFpuBits(3));
                                if (!noEntries)
                                {
                                    // F9 is the factor applied to each value the loop stores into
                                    // +1120.
                                    ctx->SetS32(1, 0x3f6c0000);
                                    ctx->SetU64(1, (ctx->GetU64(1) | 0xcccdUL));
                                    ctx->SetFpuBits(9, ctx->GetU32(1));
                                    ctx->SetFpuBits(7, ctx->GetFpuBits(4));
                                    ctx->SetFpuBits(6, ctx->GetFpuBits(1));
                                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 96u))));
                                    // Visits each node from the head. For each, it takes the
                                    // distance from the node's point (+96..+104) to the average,
                                    // plus the node's float at +40. If +1120 is less than that
                                    // sum, +1120 becomes the sum times F9. Example: +1120 = 10,
                                    // distance 6 and +40 = 5 gives 11 > 10, so +1120 becomes
                                    // 11*F9. Later nodes compare against that stored, scaled
                                    // value.
                                    while (true)
                                    {
                                        ctx->SetS32(2, (ctx->GetS32(3) + 96));
                                        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 144u)), ctx->GetFpuBits(3));
                                        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[8]);
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 4u))));
                                        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 148u)), ctx->GetFpuBits(1));
                                        // Squares each difference and sums them, then takes the
                                        // square root: d = sqrt(dx² + dy² + dz²). For a difference
                                        // of (3, 4, 0), d = 5.
                                        ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[7]);
                                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 8u))));
                                        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 128u)), ctx->GetFpuBits(3));
                                        ctx->F[5] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                                        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 132u)), ctx->GetFpuBits(1));
                                        ctx->F[0] = Ps2Float.Sub(ctx->F[4], ctx->F[6]);
                                        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 152u)), ctx->GetFpuBits(4));
                                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                                        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                                        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 136u)), ctx->GetFpuBits(0));
                                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                                        ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 40u))));
                                        // +1120 is re-read on every node, so an earlier store in
                                        // this loop affects the next comparison.
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1120u))));
                                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                                        // CompareLt is true when the stored +1120 value is below d
                                        // plus +40. r4 turns that into 1 or 0, and the branch
                                        // below tests r4.
                                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
                                        ctx->SetS32(4, 1);
                                        if (!(ctx->Cop1Condition))
                                        {
                                            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                                        }
                                        if ((ctx->GetU64(4) == ctx->GetU64(0)))
                                        {
                                            // Not larger: only the link is followed and +1120
                                            // stays as it is.
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3)))));
                                        }
                                        else
                                        {
                                            // Recomputes the same distance with the node's
                                            // coordinates re-read, writing intermediate values to
                                            // +160..+184, then stores (distance + node +40) * F9
                                            // into +1120. Only this branch writes +1120.
                                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 96u))));
                                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 176u)), ctx->GetFpuBits(2));
                                            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[8]);
                                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 4u))));
                                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 180u)), ctx->GetFpuBits(3));
                                            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                                            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[7]);
                                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 8u))));
                                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 160u)), ctx->GetFpuBits(2));
                                            ctx->F[0] = Ps2Float.Sub(ctx->F[4], ctx->F[6]);
                                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 184u)), ctx->GetFpuBits(4));
                                            ctx->F[5] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 164u)), ctx->GetFpuBits(3));
                                            ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 168u)), ctx->GetFpuBits(0));
                                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                                            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
                                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 40u))));
                                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                                            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[9]);
                                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 1120u)), ctx->GetFpuBits(1));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3)))));
                                        }
                                        // The loop stops on a zero link; otherwise F3 is preloaded
                                        // with the next node's first coordinate, which the loop
                                        // body expects on entry.
                                        if ((ctx->GetU64(3) == ctx->GetU64(0)))
                                        {
                                            break;
                                        }
                                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 96u))));
                                    }
                                }
                                // r2 is the list head again; its three floats at +72..+80 are used
                                // next.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1124u))));
                            }
                            // Copies the head's floats at +72, +76 and +80 through +128 to +0,
                            // then passes them one at a time in F12 to sub_003DB840, sub_003DBB38
                            // and sub_003DBCF0, each with r4 = +16. The code after these calls
                            // reads +16..+56 as three rows 16 bytes apart.
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 72u))));
                            ctx->SetS32(2, (ctx->GetS32(2) + 72));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 128u)), ctx->GetFpuBits(1));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 4u))));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 132u)), ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 8u))));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 136u)), ctx->GetFpuBits(1));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ((ctx->GetU32(29) + 135u)));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ((ctx->GetU32(29) + 128u)));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 136u))));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ((ctx->GetU32(29) + 7u)));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ((ctx->GetU32(29))));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 8u)), ctx->GetU32(5));
                            ctx->SetU64(31, (ulong)(unchecked((int)0x0033d698u)));
                            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29)))));
                            sub_003DB840(ctx, ram);
                            // The second and third calls also get r4 = r17 (+16), set again before
                            // each call.
                            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 4u))));
                            ctx->SetU64(31, (ulong)(unchecked((int)0x0033d6a4u)));
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            sub_003DBB38(ctx, ram);
                            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 8u))));
                            ctx->SetU64(31, (ulong)(unchecked((int)0x0033d6b0u)));
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            sub_003DBCF0(ctx, ram);
                            // Copies the 12 bytes at structure +1180..+1191 to +0 as the vector to
                            // transform.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ((ctx->GetU32(16) + 1187u)));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ((ctx->GetU32(16) + 1180u)));
                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1188u))));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ((ctx->GetU32(29) + 7u)));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ((ctx->GetU32(29))));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 8u)), ctx->GetU32(9));
                            // Row vector times the three rows at +16, +32 and +48: x' = v.x*m[+16]
                            // + v.y*m[+32] + v.z*m[+48]; y' uses +20/+36/+52 and z' uses
                            // +24/+40/+56. With rows (1,0,0), (0,1,0) and (0,0,1), the vector
                            // comes out unchanged. The result goes to +128..+136 and again to
                            // +144..+152.
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29)))));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 16u))));
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 20u))));
                            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 4u))));
                            ctx->F[3] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 24u))));
                            ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 32u))));
                            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 36u))));
                            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 40u))));
                            ctx->F[8] = Ps2Float.Mul(ctx->F[6], ctx->F[8]);
                            ctx->F[7] = Ps2Float.Mul(ctx->F[6], ctx->F[7]);
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 8u))));
                            ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[9]);
                            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 48u))));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 56u))));
                            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[8]);
                            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 52u))));
                            ctx->F[5] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
                            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                            // F10 takes the +1120 value (as possibly updated by the spread loop)
                            // for the scaling below.
                            ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1120u))));
                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
                            ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);
                            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[5]);
                            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 152u)), ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 128u)), ctx->GetFpuBits(3));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 144u)), ctx->GetFpuBits(3));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 148u)), ctx->GetFpuBits(2));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 136u)), ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 132u)), ctx->GetFpuBits(2));
                            // Moves the transformed vector from +128 to +0.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((ctx->GetU32(29) + 135u)));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((ctx->GetU32(29) + 128u)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 136u))));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((ctx->GetU32(29) + 7u)));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((ctx->GetU32(29))));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 8u)), ctx->GetU32(3));
                            // Scales the transformed vector by F10 and adds the average at
                            // +96..+104: point = average + v' * (+1120). Example: average (1,2,3),
                            // v' = (0,0,1) and +1120 = 4 give (1,2,7). The scaled offset also goes
                            // to +144..+152.
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29)))));
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 4u))));
                            ctx->F[1] = Ps2Float.Mul(ctx->F[10], ctx->F[1]);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 8u))));
                            ctx->F[4] = Ps2Float.Mul(ctx->F[10], ctx->F[4]);
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 96u))));
                            ctx->F[10] = Ps2Float.Mul(ctx->F[10], ctx->F[0]);
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 100u))));
                            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 104u))));
                            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[4]);
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 144u)), ctx->GetFpuBits(1));
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[10]);
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 148u)), ctx->GetFpuBits(4));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 128u)), ctx->GetFpuBits(2));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 152u)), ctx->GetFpuBits(10));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 132u)), ctx->GetFpuBits(3));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 136u)), ctx->GetFpuBits(0));
                            // Copies that point to +80.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ((ctx->GetU32(29) + 135u)));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ((ctx->GetU32(29) + 128u)));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 136u))));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ((ctx->GetU32(29) + 87u)));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ((ctx->GetU32(29) + 80u)));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 88u)), ctx->GetU32(7));
                            // Direction from the average to the point, (+80) − (+96) per
                            // component, stored at +160..+168, followed by its length.
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 80u))));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 96u))));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 84u))));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 100u))));
                            ctx->F[6] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 88u))));
                            ctx->F[5] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 104u))));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 160u)), ctx->GetFpuBits(6));
                            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[2]);
                            ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 164u)), ctx->GetFpuBits(5));
                            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 168u)), ctx->GetFpuBits(4));
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
                            // F22 takes register 0's bits, zero, and serves as the zero for the
                            // comparisons in the rest of this branch.
                            ctx->SetFpuBits(22, ctx->GetU32(0));
                            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[22]);
                            // Only a nonzero length rescales the direction by constant/length; a
                            // zero length leaves +160..+168 as the zero difference and avoids the
                            // division. Example: the difference (0,0,4) has length 4 and is
                            // multiplied by constant/4. The x value goes to +160, y to +164 and z
                            // to +168.
                            if (!(ctx->Cop1Condition))
                            {
                                ctx->SetS32(1, 1065353216);
                                ctx->SetFpuBits(0, ctx->GetU32(1));
                                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                                ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                                ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                                ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 168u)), ctx->GetFpuBits(1));
                                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 160u)), ctx->GetFpuBits(2));
                                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 164u)), ctx->GetFpuBits(0));
                            }
                            // F20 = F23 times two constants, and F12 = a third constant minus F20.
                            // sub_0035D7F0 is called first with that difference, and its F0 result
                            // is kept in F21; it is then called with F20 itself, leaving its
                            // result in F0.
                            ctx->SetS32(1, unchecked((int)0x3f000000u));
                            ctx->SetFpuBits(20, ctx->GetU32(1));
                            ctx->SetS32(1, unchecked((int)0x3c8e0000u));
                            ctx->SetU64(1, (ctx->GetU64(1) | 0xfa36UL));
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->F[20] = Ps2Float.Mul(ctx->F[23], ctx->F[20]);
                            ctx->SetS32(1, 0x3fc90000);
                            ctx->SetU64(1, (ctx->GetU64(1) | 0x0fdcUL));
                            ctx->SetFpuBits(12, ctx->GetU32(1));
                            ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                            ctx->SetU64(31, (ulong)(unchecked((int)0x0033d888u)));
                            ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[20]);
                            sub_0035D7F0(ctx, ram);
                            ctx->SetFpuBits(21, ctx->GetFpuBits(0));
                            ctx->SetU64(31, (ulong)(unchecked((int)0x0033d894u)));
                            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                            sub_0035D7F0(ctx, ram);
                            // F21 = (+1120 * first result / second result + +1120) * constant /
                            // (+1176). Example: +1120 = 10 with results 2 and 0.5 gives 10*2/0.5 +
                            // 10 = 50, which is then multiplied by the constant and divided by the
                            // +1176 value.
                            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1120u))));
                            // r5, r6 and r7 = +80, +96 and +112, and r4 = the structure, are
                            // loaded here for sub_00402E40 further down; the lines in between do
                            // not touch them.
                            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                            ctx->SetS32(1, 0x3f860000);
                            ctx->SetU64(1, (ctx->GetU64(1) | 0x6666UL));
                            ctx->SetFpuBits(8, ctx->GetU32(1));
                            ctx->SetU64(6, (ctx->GetU64(20) + ctx->GetU64(0)));
                            ctx->F[21] = Ps2Float.Mul(ctx->F[6], ctx->F[21]);
                            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1176u))));
                            // The direction at +160..+168, read through r18 and at +160, is scaled
                            // by F21 and added to the average. The sum replaces +80, and the
                            // scaled direction goes to +144..+152.
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(18) + 8u))));
                            ctx->SetU64(7, (ctx->GetU64(21) + ctx->GetU64(0)));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(18) + 4u))));
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->F[21] = Ps2Float.Div(ctx->F[21], ctx->F[0]);
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 96u))));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 160u))));
                            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 100u))));
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 104u))));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1124u))));
                            ctx->F[21] = Ps2Float.Add(ctx->F[21], ctx->F[6]);
                            // r3 = head + 60, the start of three floats at +60..+68 of the head
                            // node.
                            ctx->SetS32(3, (ctx->GetS32(2) + 60));
                            ctx->F[21] = Ps2Float.Mul(ctx->F[21], ctx->F[8]);
                            ctx->F[21] = Ps2Float.Div(ctx->F[21], ctx->F[7]);
                            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[21]);
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[21]);
                            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 152u)), ctx->GetFpuBits(1));
                            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 144u)), ctx->GetFpuBits(0));
                            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[3]);
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 148u)), ctx->GetFpuBits(3));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 136u)), ctx->GetFpuBits(2));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 128u)), ctx->GetFpuBits(4));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 132u)), ctx->GetFpuBits(5));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ((ctx->GetU32(29) + 135u)));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ((ctx->GetU32(29) + 128u)));
                            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 136u))));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ((ctx->GetU32(29) + 87u)));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ((ctx->GetU32(29) + 80u)));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 88u)), ctx->GetU32(11));
                            // Subtracts the head's +60..+68 vector from the point at +80,
                            // component by component, before the call. Example: point (1,2,7)
                            // minus head vector (0,0,2) leaves (1,2,5).
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 60u))));
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 80u))));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 128u)), ctx->GetFpuBits(1));
                            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[1]);
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 84u))));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 4u))));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 88u))));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 132u)), ctx->GetFpuBits(0));
                            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 8u))));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 80u)), ctx->GetFpuBits(2));
                            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 84u)), ctx->GetFpuBits(3));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 136u)), ctx->GetFpuBits(4));
                            ctx->SetU64(31, (ulong)(unchecked((int)0x0033d980u)));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 88u)), ctx->GetFpuBits(1));
                            // Second use of sub_00402E40, with the same argument layout as the
                            // other branch: the structure, then +80, +96 and +112.
                            sub_00402E40(ctx, ram);
                            // After the call, measures the distance between the +96 and +80
                            // records as the call left them; the square root is taken twice from
                            // the same sum of squares.
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 80u))));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 84u))));
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 96u))));
                            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 100u))));
                            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[0]);
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 104u))));
                            ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[1]);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 88u))));
                            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 128u)), ctx->GetFpuBits(4));
                            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 132u)), ctx->GetFpuBits(5));
                            ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                            ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 136u)), ctx->GetFpuBits(3));
                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                            ctx->SetFpuBits(2, ctx->GetFpuBits(1));
                            ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1124u))));
                            ctx->SetS32(1, 0x3f8c0000);
                            ctx->SetU64(1, (ctx->GetU64(1) | 0xcccdUL));
                            ctx->SetFpuBits(6, ctx->GetU32(1));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 40u))));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
                            // F15 = distance + (head +40)*c and F14 = distance − (head +40)*c,
                            // where c is the constant in F6. The head address is re-read from
                            // +1124 into r2 first.
                            ctx->F[15] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 40u))));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
                            ctx->F[14] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                            // A negative F14 is raised to zero (F22). Example: distance 3 with
                            // (head +40)*c = 5 gives F15 = 8 and F14 = −2, which becomes 0.
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[14], ctx->F[22]);
                            if ((ctx->Cop1Condition))
                            {
                                ctx->SetFpuBits(14, ctx->GetFpuBits(22));
                            }
                            // When F15 is not above F14, F15 becomes F14 plus a constant, keeping
                            // a gap between the two values passed in F14 and F15.
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[15], ctx->F[14]);
                            bool rangeOpen = !(ctx->Cop1Condition);
                            ctx->SetS32(2, unchecked((int)0x004a0000u));
                            if (!rangeOpen)
                            {
                                ctx->SetS32(1, 0x3c230000);
                                ctx->SetU64(1, (ctx->GetU64(1) | 0xd70aUL));
                                ctx->SetFpuBits(0, ctx->GetU32(1));
                                ctx->F[15] = Ps2Float.Add(ctx->F[14], ctx->F[0]);
                            }
                            // Builds the other two arguments for sub_00402D30 from the global
                            // pointer at 0x004a0000+1832: F12 = F23 * int(+28) / int(+24), and F13
                            // = ((+1136 − +1128) * int(+24)) / ((+1140 − +1132) * int(+28)).
                            // Example: +1128 = 0, +1136 = 4, +1132 = 0 and +1140 = 3 with 640 and
                            // 480 give 2560/1440 ≈ 1.78.
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1136u))));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 1832u))));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1128u))));
                            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1140u))));
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 24u))));
                            ctx->F[4] = Ps2Float.CvtSW((int)ctx->GetFpuBits(4));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1132u))));
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 28u))));
                            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                            ctx->F[13] = Ps2Float.Sub(ctx->F[13], ctx->F[1]);
                            ctx->F[12] = Ps2Float.Mul(ctx->F[23], ctx->F[2]);
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                            ctx->F[13] = Ps2Float.Mul(ctx->F[13], ctx->F[2]);
                            ctx->F[12] = Ps2Float.Div(ctx->F[12], ctx->F[4]);
                            ctx->F[13] = Ps2Float.Div(ctx->F[0], ctx->F[13]);
                            ctx->SetU64(31, (ulong)(unchecked((int)0x0033da80u)));
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                            // Same call shape as the other branch: the structure in r4 and
                            // F12..F15.
                            sub_00402D30(ctx, ram);
                            // F3 = +1128 again, for the record stored at the join.
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1128u))));
                        }
                        // Join point of both paths. The four floats from +1128..+1140 are written
                        // to the record at +128 (r23 points there in both paths) and passed with
                        // the structure to sub_00402E88.
                        ctx->SetU64(5, (ctx->GetU64(23) + ctx->GetU64(0)));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1132u))));
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1136u))));
                        // r19 is cleared here as the slot index for the loop further down; it is a
                        // saved register, so the calls in between leave it at zero.
                        ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1140u))));
                        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 128u)), ctx->GetFpuBits(3));
                        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 132u)), ctx->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 136u)), ctx->GetFpuBits(1));
                        ctx->SetU64(31, (ulong)(unchecked((int)0x0033dab0u)));
                        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 140u)), ctx->GetFpuBits(0));
                        sub_00402E88(ctx, ram);
                        // F21 keeps the constant across the next calls. It supplies the F14..F16
                        // arguments and becomes the numerator of the slot-loop scaling.
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(21, ctx->GetU32(1));
                        // Table call on the structure: the table address is the word at +156, its
                        // entry pair is at +16/+20, and r5 is the second pointer. r23 and r30 are
                        // reloaded from words near 0x004a0000 before the call; after the list walk
                        // they decide which final call is made.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 156u))));
                        ctx->SetS32(10, unchecked((int)0x004a0000u));
                        ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));
                        // Adding 4294966844 to a 32-bit address wraps, so this reads the word 452
                        // bytes below 0x004a0000; the r30 load below uses 4294966840, 456 bytes
                        // below.
                        ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(10) + 4294966844u))));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(2) + 16u))));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 20u))));
                        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                        ctx->SetU64(31, (ulong)(unchecked((int)0x0033dadcu)));
                        ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(30) + 4294966840u))));
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                        // Table call on the second structure through the table at its +96, entry
                        // pair +584/+588, with F12 = F13 = 0 and F14 = F15 = F16 = the constant
                        // from F21.
                        ctx->SetFpuBits(20, ctx->GetU32(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(22) + 96u))));
                        ctx->SetFpuBits(14, ctx->GetFpuBits(21));
                        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                        ctx->SetFpuBits(13, ctx->GetFpuBits(20));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(2) + 584u))));
                        ctx->SetFpuBits(15, ctx->GetFpuBits(21));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 588u))));
                        ctx->SetFpuBits(16, ctx->GetFpuBits(21));
                        ctx->SetU64(31, (ulong)(unchecked((int)0x0033db08u)));
                        ctx->SetS32(4, (ctx->GetS32(22) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                        // Slot count at +1088; a count of zero or below skips the loop. The count
                        // is re-read on every iteration, so a change made by a call inside the
                        // loop changes how many slots are processed.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1088u))));
                        if (!((ctx->GetS64(2) > 0L)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(22) + 96u))));
                        }
                        else
                        {
                            // Loop setup: F22 = 0 (from F20) for the zero-length test, F20 = the
                            // constant used as the numerator, r17 = +16 for the block, r18 =
                            // structure+876 (output, 24-byte stride), r21 = structure+1208
                            // (12-byte stride), and r20 = 0 (byte offset into the +1208 triples).
                            ctx->SetFpuBits(22, ctx->GetFpuBits(20));
                            ctx->SetS32(17, (ctx->GetS32(29) + 16));
                            ctx->SetFpuBits(20, ctx->GetFpuBits(21));
                            ctx->SetS32(18, (ctx->GetS32(16) + 876));
                            ctx->SetS32(21, (ctx->GetS32(16) + 1208));
                            ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
                            do
                            {
                                // The slot word for index r19 is at structure + 1192 + 4*r19, and
                                // zero selects the second branch. Example: r19 = 2 reads +1200.
                                ctx->SetS32(2, (int)(ctx->GetU32(19) << 2));
                                ctx->SetS32(2, (ctx->GetS32(16) + ctx->GetS32(2)));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 1192u))));
                                bool noSlot = (ctx->GetU64(3) == ctx->GetU64(0));
                                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 80u))));
                                if (!noSlot)
                                {
                                    // Slot present: the vector is the +96 record minus the +80
                                    // record. The floats at +1208 + r20, +1212 + r20 and +1216 +
                                    // r20 are the F12 inputs of the three calls on +16.
                                    ctx->SetS32(2, (ctx->GetS32(16) + ctx->GetS32(20)));
                                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 96u))));
                                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 84u))));
                                    ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[2]);
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 100u))));
                                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 88u))));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 104u))));
                                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 128u)), ctx->GetFpuBits(3));
                                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 1208u))));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 132u)), ctx->GetFpuBits(1));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 136u)), ctx->GetFpuBits(0));
                                    // Copies the difference to +0 as the vector to transform.
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ((ctx->GetU32(29) + 135u)));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 11, ((ctx->GetU32(29) + 128u)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 136u))));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ((ctx->GetU32(29) + 7u)));
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 11, ((ctx->GetU32(29))));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 8u)), ctx->GetU32(2));
                                    ctx->SetU64(31, (ulong)(unchecked((int)0x0033db98u)));
                                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                    sub_003DB840(ctx, ram);
                                    // r3 is recomputed from r16 and r20 before each of the next
                                    // two F12 reads, and r4 is set again to +16.
                                    ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(20)));
                                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                    ctx->SetU64(31, (ulong)(unchecked((int)0x0033dba8u)));
                                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 1212u))));
                                    sub_003DBB38(ctx, ram);
                                    ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(20)));
                                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                    ctx->SetU64(31, (ulong)(unchecked((int)0x0033dbb8u)));
                                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 1216u))));
                                    sub_003DBCF0(ctx, ram);
                                    // The same three-row transform of +0 by the block at +16 as in
                                    // the mode-1 path. The result is written to +128..+136 and
                                    // +144..+152 and copied back to +0.
                                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29)))));
                                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 16u))));
                                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 20u))));
                                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 4u))));
                                    ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 24u))));
                                    ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                                    ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 32u))));
                                    ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 36u))));
                                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 40u))));
                                    ctx->F[9] = Ps2Float.Mul(ctx->F[7], ctx->F[9]);
                                    ctx->F[8] = Ps2Float.Mul(ctx->F[7], ctx->F[8]);
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 8u))));
                                    ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[6]);
                                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 48u))));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 56u))));
                                    ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[9]);
                                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 52u))));
                                    ctx->F[5] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[6]);
                                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[8]);
                                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
                                    ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[5]);
                                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
                                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 128u)), ctx->GetFpuBits(4));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 132u)), ctx->GetFpuBits(3));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 136u)), ctx->GetFpuBits(2));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 144u)), ctx->GetFpuBits(4));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 148u)), ctx->GetFpuBits(3));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 152u)), ctx->GetFpuBits(2));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ((ctx->GetU32(29) + 135u)));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ((ctx->GetU32(29) + 128u)));
                                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 136u))));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ((ctx->GetU32(29) + 7u)));
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ((ctx->GetU32(29))));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 8u)), ctx->GetU32(7));
                                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29)))));
                                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 4u))));
                                    // Length of the transformed vector. When it is nonzero, each
                                    // component is multiplied by F20/length; otherwise the vector
                                    // is kept as is. Example: (3,0,4) has length 5 and is scaled
                                    // by F20/5.
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 8u))));
                                    ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                                    ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                                    ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[22]);
                                    if (!(ctx->Cop1Condition))
                                    {
                                        ctx->F[0] = Ps2Float.Div(ctx->F[20], ctx->F[0]);
                                        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                                        ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                                        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                                        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 8u)), ctx->GetFpuBits(1));
                                        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29))), ctx->GetFpuBits(2));
                                        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 4u)), ctx->GetFpuBits(0));
                                    }
                                    // Stores the 12-byte result at r18, that is, structure + 876 +
                                    // 24*index. The other 12 bytes of each 24-byte entry are not
                                    // written here.
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ((ctx->GetU32(29) + 7u)));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 10, ((ctx->GetU32(29))));
                                    ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 8u))));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ((ctx->GetU32(18) + 7u)));
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 10, ((ctx->GetU32(18))));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(18) + 8u)), ctx->GetU32(11));
                                }
                                else
                                {
                                    // No slot: the roles swap. The three F12 inputs come from the
                                    // list head's +72..+80 (the head is read from +1124), and the
                                    // vector transformed is the triple at r21 = structure + 1208 +
                                    // 12*index.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1124u))));
                                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 72u))));
                                    ctx->SetS32(2, (ctx->GetS32(2) + 72));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 128u)), ctx->GetFpuBits(1));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 4u))));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 132u)), ctx->GetFpuBits(0));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 8u))));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 136u)), ctx->GetFpuBits(1));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ((ctx->GetU32(29) + 135u)));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ((ctx->GetU32(29) + 128u)));
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 136u))));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ((ctx->GetU32(29) + 7u)));
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ((ctx->GetU32(29))));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 8u)), ctx->GetU32(6));
                                    ctx->SetU64(31, (ulong)(unchecked((int)0x0033dd14u)));
                                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29)))));
                                    sub_003DB840(ctx, ram);
                                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 4u))));
                                    ctx->SetU64(31, (ulong)(unchecked((int)0x0033dd20u)));
                                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                    sub_003DBB38(ctx, ram);
                                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 8u))));
                                    ctx->SetU64(31, (ulong)(unchecked((int)0x0033dd2cu)));
                                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                                    sub_003DBCF0(ctx, ram);
                                    // Copies this index's triple from r21 into +0, replacing the
                                    // head floats that were used as F12 inputs.
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ((ctx->GetU32(21) + 7u)));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ((ctx->GetU32(21))));
                                    ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(21) + 8u))));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ((ctx->GetU32(29) + 7u)));
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ((ctx->GetU32(29))));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 8u)), ctx->GetU32(10));
                                    // The same three-row transform as the slot branch, written to
                                    // +128 and +144 and copied back to +0.
                                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29)))));
                                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 16u))));
                                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 20u))));
                                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 4u))));
                                    ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 24u))));
                                    ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                                    ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 32u))));
                                    ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 36u))));
                                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 40u))));
                                    ctx->F[9] = Ps2Float.Mul(ctx->F[7], ctx->F[9]);
                                    ctx->F[8] = Ps2Float.Mul(ctx->F[7], ctx->F[8]);
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 8u))));
                                    ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[6]);
                                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 48u))));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 56u))));
                                    ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[9]);
                                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 52u))));
                                    ctx->F[5] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[6]);
                                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[8]);
                                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
                                    ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[5]);
                                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
                                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 128u)), ctx->GetFpuBits(4));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 132u)), ctx->GetFpuBits(3));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 136u)), ctx->GetFpuBits(2));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 144u)), ctx->GetFpuBits(4));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 148u)), ctx->GetFpuBits(3));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 152u)), ctx->GetFpuBits(2));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ((ctx->GetU32(29) + 135u)));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ((ctx->GetU32(29) + 128u)));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 136u))));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ((ctx->GetU32(29) + 7u)));
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ((ctx->GetU32(29))));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 8u)), ctx->GetU32(4));
                                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29)))));
                                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 4u))));
                                    // The same length test and scaling by F20/length as the slot
                                    // branch, skipped for a zero length.
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 8u))));
                                    ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                                    ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                                    ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[22]);
                                    if (!(ctx->Cop1Condition))
                                    {
                                        ctx->F[0] = Ps2Float.Div(ctx->F[20], ctx->F[0]);
                                        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                                        ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                                        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                                        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 8u)), ctx->GetFpuBits(1));
                                        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29))), ctx->GetFpuBits(2));
                                        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 4u)), ctx->GetFpuBits(0));
                                    }
                                    // The same store of the result to r18.
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ((ctx->GetU32(29) + 7u)));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ((ctx->GetU32(29))));
                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 8u))));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ((ctx->GetU32(18) + 7u)));
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ((ctx->GetU32(18))));
                                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(18) + 8u)), ctx->GetU32(8));
                                }
                                // Advances the index by 1, the output pointer by 24 and both
                                // triple offsets by 12, and repeats while index < count (signed
                                // compare). Example: count 3 runs indices 0, 1 and 2, writing
                                // +876, +900 and +924.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1088u))));
                                ctx->SetS32(19, (ctx->GetS32(19) + 1));
                                ctx->SetS32(18, (ctx->GetS32(18) + 24));
                                ctx->SetS32(21, (ctx->GetS32(21) + 12));
                                ctx->SetU64(2, (((ctx->GetS64(19) < ctx->GetS64(2)) ? 1UL : 0UL)));
                                ctx->SetS32(20, (ctx->GetS32(20) + 12));
                            } while ((ctx->GetU64(2) != ctx->GetU64(0)));
                            // r2 is the second structure's table again, so both outcomes of the
                            // count test reach the next call with it.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(22) + 96u))));
                        }
                        // Table call on the second structure, entry pair +368/+372, with r5 =
                        // structure+848 as saved at +192 before the branches split.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 192u))));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(2) + 368u))));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 372u))));
                        ctx->SetU64(31, (ulong)(unchecked((int)0x0033de8cu)));
                        ctx->SetS32(4, (ctx->GetS32(22) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                        // Walks the list from +1124. Each node's table pointer is at +132, and its
                        // entry pair at +16/+20 is called with r4 = node + adjustment and r5 = the
                        // second structure. An empty list skips the walk.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1124u))));
                        if ((ctx->GetU64(6) != ctx->GetU64(0)))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6) + 132u))));
                            while (true)
                            {
                                ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));
                                // The link at offset 0 is read into the saved register r16 before
                                // the call and moved into r6 after it; from here on, r16 no longer
                                // holds the structure address.
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6)))));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3) + 16u))));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 20u))));
                                ctx->SetU64(31, (ulong)(unchecked((int)0x0033deb8u)));
                                ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                                ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                                // A zero link ends the walk; otherwise the next node's table
                                // pointer is loaded for the following call.
                                if ((ctx->GetU64(6) == ctx->GetU64(0)))
                                {
                                    break;
                                }
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6) + 132u))));
                            }
                        }
                        // Final call: if the word loaded into r23 is nonzero, its table at +156
                        // (entry +16/+20) is called with r5 = the second structure. Otherwise the
                        // same is done for r30 if that is nonzero; if both are zero, nothing is
                        // called.
                        bool noFirstGlobal = (ctx->GetU64(23) == ctx->GetU64(0));
                        ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));
                        if (!noFirstGlobal)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(23) + 156u))));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(2) + 16u))));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 20u))));
                            ctx->SetU64(31, (ulong)(unchecked((int)0x0033dee0u)));
                            ctx->SetS32(4, (ctx->GetS32(23) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                        }
                        else if ((ctx->GetU64(30) != ctx->GetU64(0)))
                        {
                            // r16 gets its saved value back from +352 before this call.
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 352u))));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(30) + 156u))));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(2) + 16u))));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 20u))));
                            ctx->SetU64(31, (ulong)(unchecked((int)0x0033df04u)));
                            ctx->SetS32(4, (ctx->GetS32(30) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                        }
                    }
                }
            }
            // Every path, including the early gate exits, reaches these reloads, which mirror the
            // saves at the top using identical offsets.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 352u))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 336u))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 320u))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 304u))));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 288u))));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 272u))));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 256u))));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 240u))));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 224u))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 208u))));
            ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 392u))));
            ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 384u))));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 376u))));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 368u))));
            // Closes the frame, undoing the −400 at entry, before the r31 value is handed to
            // OnReturn.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 400));
            // OnReturn receives the reloaded r31, the caller's return address, not any of the
            // values stored in r31 before the inner calls.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
