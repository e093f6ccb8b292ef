/*
 * Each method runs one routine against the CpuContext register file and the byte-addressed ram,
 * using MIPS register roles. r29 is moved down to open a stack frame, callee-saved registers and
 * r31 are spilled there, r4–r9 carry arguments, r2 carries the result, and OnReturn receives the
 * restored r31. Every method returns at once when RuntimeDispatcher.CheckEntry reports true for
 * its own address. sub_001F4EB0 chains calls around shared words near 0x50A680 and walks a linked
 * list twice. sub_001F5058 collects values in stack slots and stores two of them into the object
 * at 0x50A680. sub_001F5110 selects an action through a 15-entry address table.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Keeps the incoming r4, r5 and r6 in r18, r17 and r20 so they survive the nested calls.
        /// It always returns 0 in r2. When the incoming r6 is nonzero, the word in the stack slot
        /// at sp+0 is stored through it at the end, so r6 acts as an optional output pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.AggressiveInlining)]
        public static void sub_001F4EB0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001F4EB0u, ctx, ram)) return;
            // Opens a 112-byte frame. The 128-bit saves use offsets 32 to 96 and r31 goes to
            // sp+16, which leaves sp+0 to sp+15 as scratch words for callee outputs.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
            ctx->SetS32(3, (int)4784128u);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(19));
            // r8 gets sp itself, so the first sub_00256290 call is pointed at the word at sp+0;
            // that word is forwarded later and may be stored through the caller's r6.
            ctx->SetU64(8, (ctx->GetU64(29) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(20));
            ctx->SetS32(19, (int)5308416u);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(17));
            ctx->SetU64(20, (ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(18));
            ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
            // 5308416 is 0x510000 and 4294944384 wraps to -22912 in 32-bit addition, so the
            // address is 0x510000 - 0x5980 = 0x50A680. The same base with other wrapped offsets
            // gives 0x50A684, 0x50A698, 0x50A6A0 and 0x50A6AC further down.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4294944384u)));
            ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
            // Only the upper half of r6 is set here; the OR just before the call supplies its low
            // 16 bits, so the two steps must stay paired.
            ctx->SetS32(6, (int)1397293056u);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(16));
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            // 4784128 is 0x490000, so the fourth argument is the signed halfword at 0x4924C4; the
            // later sub_002562F0 call reads the neighbour at 0x4924C6.
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 9412u)));
            // Saves the halfword at offset 96 of the object at 0x50A680 in r16. After the
            // sub_00256290 calls it is written back to offset 96 of whatever object 0x50A680 then
            // holds.
            ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 96u)));
            ctx->SetU64(31, (ulong)((int)2051840u));
            ctx->SetU64(6, (ctx->GetU64(6) | 19785u));
            sub_00256290(ctx, ram);
            // r2 holds the call's result, and only a nonzero result takes the second call.
            bool cond0 = ctx->GetU64(2) == ctx->GetU64(0);
            // r6 is rebuilt because argument registers are not kept across a call; it is set
            // before the branch so the retry only needs the OR.
            ctx->SetS32(6, (int)1397293056u);
            if (!(cond0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4294944384u)));
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(6) | 19785u));
                // The retry passes zero in both r7 and r8, so no output pointer is given. It then
                // stores zero at sp+0 itself, so the word forwarded later is 0 on this path.
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)((int)2051872u));
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00256290(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(0));
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4294944384u)));
            ctx->SetS32(5, (int)4980736u);
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -29976));
            // r4 becomes the caller's r4 plus 20, and r5 becomes 0x4C0000 - 29976 = 0x4B8AE8.
            ctx->SetS32(4, (int)(ctx->GetS32(18) + 20));
            ctx->SetU64(31, (ulong)((int)2051900u));
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(2) + 96u), (ushort)(ctx->GetU32(16)));
            sub_002611E0(ctx, ram);
            ctx->SetS32(16, (int)5308416u);
            ctx->SetS32(3, (int)4784128u);
            ctx->SetS32(6, (int)1213136896u);
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 9414u)));
            // OR 4 equals sp+4 whenever bit 2 of sp is clear, which gives sub_002562F0 the second
            // scratch word as output.
            ctx->SetU64(8, (ctx->GetU64(29) | 4u));
            ctx->SetU64(6, (ctx->GetU64(6) | 21843u));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)((int)2051936u));
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_002562F0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4294944384u)));
            ctx->SetS32(2, (int)5308416u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944428u)));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)((int)2051960u));
            // Clears the halfword at offset 74 of the object at 0x50A680 while sub_002517A8 is
            // prepared with r4 = word at 0x50A6AC and r5 = 0.
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(3) + 74u), (ushort)(ctx->GetU32(0)));
            sub_002517A8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4294944388u)));
            ctx->SetU64(31, (ulong)((int)2051972u));
            // The result of sub_002517A8 goes to offset 16 of the caller's r4 object, and r4 for
            // sub_002224E0 is the word at 0x50A684.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 16u), (ctx->GetU32(2)));
            sub_002224E0(ctx, ram);
            ctx->SetS32(3, (int)5308416u);
            // r6 gets the word at sp+0, which the first sub_00256290 call was pointed at, or zero
            // if the retry ran.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294944416u)));
            ctx->SetU64(31, (ulong)((int)2051992u));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_001C4E30(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4294944388u)));
            ctx->SetU64(31, (ulong)((int)2052004u));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_002205C8(ctx, ram);
            ctx->SetS32(3, (int)4784128u);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 9384u)));
            bool cond1 = ctx->GetU64(7) == ctx->GetU64(0);
            // r17 no longer needs the caller's r5 and is reused to hold 0x490000, so the second
            // pass can reload the list head at 0x4924A8.
            ctx->SetU64(17, (ctx->GetU64(3) + ctx->GetU64(0)));
            if (!(cond1))
            {
                // Each node's first word is the next node and its word at offset 12 points to a
                // table. The table's signed halfword at 16 is added to the node address to form
                // r4, and its word at 20 is the target; r5 is 134 and r6 is 0. The next pointer is
                // read into r16 before the call, and the walk ends when it is zero.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 12u)));

                while (true)
                {
                    ctx->SetS32(5, (int)134u);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7))));
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20u)));
                    uint target0 = (ctx->GetU32(2));
                    ctx->SetU64(31, (ulong)((int)2052052u));
                    ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
                    // The target is a guest address taken from memory, so it runs through
                    // RuntimeDispatcher.CallIndirect rather than a direct method call.
                    RuntimeDispatcher.CallIndirect(target0, ctx, ram);
                    ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                    if (ctx->GetU64(7) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 12u)));
                }

            }

            // A second pass over the list uses the same table entry but passes 136 in r5. The head
            // is reread from memory, so nodes added or removed by the first pass's calls are seen.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 9384u)));
            bool cond2 = ctx->GetU64(7) == ctx->GetU64(0);
            ctx->SetS32(2, (int)5308416u);
            if (!(cond2))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 12u)));

                while (true)
                {
                    ctx->SetS32(5, (int)136u);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7))));
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20u)));
                    uint target1 = (ctx->GetU32(2));
                    ctx->SetU64(31, (ulong)((int)2052108u));
                    ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target1, ctx, ram);
                    ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                    if (ctx->GetU64(7) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 12u)));
                }

                // r2 is reset because the indirect calls overwrite it and the next read needs the
                // 0x510000 base.
                ctx->SetS32(2, (int)5308416u);
            }

            ctx->SetU64(31, (ulong)((int)2052132u));
            // sub_001DFF28 gets the word at 0x50A698 as r4.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944408u)));
            sub_001DFF28(ctx, ram);
            // r20 is the caller's r6; when it is zero the stack word is simply dropped.
            bool cond3 = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
            if (!(cond3))
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20)), (ctx->GetU32(2)));
            }

            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
            // r2 is cleared before the epilogue, so the result is 0 on every path.
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }

        /// <summary>
        /// Takes an object pointer in r4 and keeps it in r16. sub_00223AA0 gets pointers to the
        /// scratch words at sp+0 through sp+16, and sub_001E4238 gets one to sp+20. The words at
        /// sp+8 and sp+12 feed two indirect calls on the object at offset 16 of r4; the words at
        /// sp+0 and sp+4 end up in the object at 0x50A680.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.AggressiveInlining)]
        public static void sub_001F5058(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001F5058u, ctx, ram)) return;
            // Sets up an 80-byte frame with r16 at 64, r17 at 48 and r31 at 32, leaving the
            // scratch words at 0 to 20 below them.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
            ctx->SetS32(2, (int)5308416u);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16));
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944388u)));
            // The ORs give sp+4, sp+8 and sp+12 when the low four bits of sp are clear; r9 uses an
            // ordinary add for sp+16.
            ctx->SetU64(6, (ctx->GetU64(29) | 4u));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(31));
            ctx->SetU64(7, (ctx->GetU64(29) | 8u));
            ctx->SetU64(8, (ctx->GetU64(29) | 12u));
            ctx->SetU64(31, (ulong)((int)2052236u));
            ctx->SetS32(9, (int)(ctx->GetS32(29) + 16));
            sub_00223AA0(ctx, ram);
            ctx->SetS32(2, (int)5308416u);
            ctx->SetS32(5, (int)(ctx->GetS32(29) + 20));
            ctx->SetU64(31, (ulong)((int)2052252u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944416u)));
            sub_001E4238(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16u)));
            bool cond4 = ctx->GetU64(6) == ctx->GetU64(0);
            // r17 keeps the result of sub_001E4238 until the end, where it is added to the word at
            // sp+4.
            ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
            if (!(cond4))
            {
                // The object at offset 16 of r4 is nonzero here. Its first word points to a table:
                // the signed halfword at 296 is added to the object to form r4, the word at 300 is
                // the target, and r5 is the word at sp+8.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 296u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 300u)));
                uint target2 = (ctx->GetU32(3));
                ctx->SetU64(31, (ulong)((int)2052288u));
                ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                // The object and its table are reread after the first call because r2–r7 are not
                // preserved across it. The second call uses the halfword at 312, the target at 316
                // and the word at sp+12.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16u)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 12u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 312u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 316u)));
                uint target3 = (ctx->GetU32(3));
                ctx->SetU64(31, (ulong)((int)2052316u));
                ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target3, ctx, ram);
            }

            ctx->SetS32(2, (int)5308416u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944384u)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            // Stores the word at sp+0 at offset 180 of the object at 0x50A680; offset 176 then
            // gets the word at sp+4 plus r17. For example, 10 at sp+4 and a result of 3 from
            // sub_001E4238 store 13, which also remains in r2.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 180u), (ctx->GetU32(3)));
            ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
            ctx->SetS32(2, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 176u), (ctx->GetU32(2)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }

        /// <summary>
        /// Takes r4 (kept in r18), a selector in the low halfword of r5 and a value in r6 (kept in
        /// r16). The sign-extended selector goes to an optional indirect call, then is rebased by
        /// 136 to index the address table. Each case ends at the shared epilogue with 1 in r2,
        /// except the la6 entry and out-of-range selectors, which return 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.AggressiveInlining)]
        public static void sub_001F5110(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001F5110u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
            // Shifting left 16 and later arithmetic-right 16 sign-extends r5's low halfword into
            // r17. For example, 0x0000FF80 becomes -128 and 0x00000090 stays 144.
            ctx->SetS32(5, (int)((uint)(ctx->GetS32(5)) << 16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
            ctx->SetU64(16, (ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
            // This reads the object at offset 16 of r4; when it is zero, the indirect call is
            // skipped.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 16u)));
            bool cond5 = ctx->GetU64(7) == ctx->GetU64(0);
            ctx->SetS32(17, (int)(ctx->GetS32(5) >> 16));
            if (!(cond5))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7))));
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                // r4 becomes the object plus the signed halfword at offset 56 of its table, the
                // target is the word at 60, and r5 is the sign-extended selector.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 56u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 60u)));
                uint target4 = (ctx->GetU32(2));
                ctx->SetU64(31, (ulong)((int)2052436u));
                ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target4, ctx, ram);
            }

            // The index is the selector minus 136, cut to 16 bits and sign-extended, then compared
            // unsigned with 15. Selectors 136 to 150 give indices 0 to 14; 135 gives -1, which as
            // an unsigned value is far above 15 and so falls to la6.
            ctx->SetS32(2, (int)(ctx->GetS32(17) + -136));
            ctx->SetS32(2, (int)((uint)(ctx->GetS32(2)) << 16));
            ctx->SetS32(5, (int)(ctx->GetS32(2) >> 16));
            ctx->SetU64(3, (ulong)(ctx->GetU64(5) < 15ul ? 1 : 0));
            bool cond6 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, (int)4980736u);
            if (!(cond6))
            {
                // The table starts at 0x4C0000 - 28192 = 0x4B91E0 and each entry is four bytes.
                // For example, selector 140 gives index 4 and reads the word at 0x4B91F0.
                ctx->SetS32(3, (int)((uint)(ctx->GetS32(5)) << 2));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -28192));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                uint target5 = (ctx->GetU32(4));
                // Known targets are split into three address ranges and mapped to local labels.
                // Any other value goes to RuntimeDispatcher.JumpIndirect, and this method then
                // returns at once.
                if (target5 <= 0x001F51C0u)
                {
                    switch (target5)
                    {
                        case 0x001F5184u: goto la0;
                        case 0x001F51A8u: goto la1;
                        case 0x001F51C0u: goto la2;
                    }
                }
                else if (target5 <= 0x001F51F4u)
                {
                    switch (target5)
                    {
                        case 0x001F51E0u: goto la3;
                        case 0x001F51F4u: goto la4;
                    }
                }
                else
                {
                    switch (target5)
                    {
                        case 0x001F520Cu: goto la5;
                        case 0x001F5248u: goto la6;
                    }
                }

                RuntimeDispatcher.JumpIndirect(target5, ctx, ram);
                return;
            // Calls sub_00222388 with the word at 0x50A684 and the caller's r6, then sub_001B8DC8
            // with the word at 0x50A698. Each cond flag below is the constant 1, so every case
            // jumps to the epilogue with r2 = 1 instead of running into the next label.
            la0:
                ctx->SetS32(2, (int)5308416u);
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)((int)2052500u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944388u)));
                sub_00222388(ctx, ram);
                ctx->SetS32(2, (int)5308416u);
                ctx->SetU64(31, (ulong)((int)2052512u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944408u)));
                sub_001B8DC8(ctx, ram);
                int cond7 = 1;
                ctx->SetS32(2, (int)1u);
                if (!(cond7 == 0)) goto lhafa0;
            // Calls sub_001DFD10 with the word at 0x50A698 and the caller's r6.
            la1:
                ctx->SetS32(2, (int)5308416u);
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)((int)2052536u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944408u)));
                sub_001DFD10(ctx, ram);
                int cond8 = 1;
                ctx->SetS32(2, (int)1u);
                if (!(cond8 == 0)) goto lhafa0;
            // 0 OR 65531 loads 0xFFFB. If the caller's r6 equals exactly 65531, the call is
            // skipped and lda0 returns 1; otherwise sub_001DFCA8 receives the word at 0x50A698 and
            // r6.
            la2:
                ctx->SetU64(2, (ctx->GetU64(0) | 65531u));
                bool cond9 = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetS32(2, (int)5308416u);
                if (cond9) goto lda0;
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)((int)2052568u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944408u)));
                sub_001DFCA8(ctx, ram);
                int cond10 = 1;
                ctx->SetS32(2, (int)1u);
                if (!(cond10 == 0)) goto lhafa0;
            // Only r4 is loaded here; r5 is not reloaded and still holds the table index.
            la3:
                ctx->SetS32(2, (int)5308416u);
                ctx->SetU64(31, (ulong)((int)2052588u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944408u)));
                sub_001DFD78(ctx, ram);
                int cond11 = 1;
                ctx->SetS32(2, (int)1u);
                if (!(cond11 == 0)) goto lhafa0;
            // Splits the caller's r6: r5 gets its upper 16 bits sign-extended and r6 its lower 16
            // bits, with r4 restored to the caller's r4. For example, 0x00050003 gives r5 = 5 and
            // r6 = 3.
            la4:
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(16) & 65535u));
                ctx->SetU64(31, (ulong)((int)2052612u));
                ctx->SetS32(5, (int)(ctx->GetS32(16) >> 16));
                sub_001F4DB0(ctx, ram);
                int cond12 = 1;
                ctx->SetS32(2, (int)1u);
                if (!(cond12 == 0)) goto lhafa0;
            // sub_00255750 gets the word at 0x50A684 and the caller's r6. A zero result returns 1
            // through lda0.
            la5:
                ctx->SetS32(2, (int)5308416u);
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)((int)2052636u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944388u)));
                sub_00255750(ctx, ram);
                bool cond13 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, (int)2u);
                if (cond13) goto lda0;
                // For a nonzero result, this follows the word at offset 232 and compares its
                // signed halfword at 18 with 2. Any other value returns 1; only 2 goes on to call
                // sub_00206608 with the word at 0x50A6AC, which also ends with 1.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 232u)));
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 18u)));
                bool cond14 = !(ctx->GetU64(3) == ctx->GetU64(4));
                ctx->SetS32(2, (int)1u);
                if (cond14) goto lhafa0;
                ctx->SetS32(2, (int)5308416u);
                ctx->SetU64(31, (ulong)((int)2052672u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944428u)));
                sub_00206608(ctx, ram);
                int cond15 = 1;
                ctx->SetS32(2, (int)1u);
                if (!(cond15 == 0)) goto lhafa0;
            }

        // Reached through the la6 table entry or an out-of-range index, and returns 0.
        la6:
            int cond16 = 1;
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!(cond16 == 0)) goto lhafa0;
        lda0:
            ctx->SetS32(2, (int)1u);
        lhafa0:;
            // The shared epilogue restores r16–r18 and r31 from the frame and releases the 64
            // bytes, keeping whatever r2 the case left.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
    }
}
