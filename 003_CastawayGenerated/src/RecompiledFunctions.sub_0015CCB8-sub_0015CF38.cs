/*
 * Two routines work on an object whose address arrives in register 4, through the CpuContext
 * register file and the byte-addressed ram. Arguments go in registers 4–6 and results come back in
 * register 2, and register 29 is a stack pointer that is lowered on entry and restored before
 * RuntimeDispatcher.OnReturn receives the saved register 31. sub_0015CCB8 clears and then fills a
 * 24-byte block at a fixed address from the object held in the object's +400 slot. It then posts a
 * small record through the indirect slot pair at +504/+508 and follows either a bounded retry loop
 * or a table-driven notification chain. sub_0015CF38 posts the same kind of record with a
 * different first word and gathers an 8-byte result through the same table calls. It passes that
 * result to sub_0017BB38 and then marks +448. Both routines call sub_00215868, sub_00170010,
 * sub_0017BB38 and sub_002800F0/sub_002803B0 with matching argument shapes, so the field offsets
 * used here must stay in step between them.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

#pragma warning disable CS0164 // unreferenced labels (dead gotos)
#pragma warning disable CS0219 // unused local initialized
#pragma warning disable CS1720 // null deref from (T*)0 in delay-slot-only usage

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_0015CCB8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the method returns at once, before any stack frame is
            // built or any register is saved.
            if (RuntimeDispatcher.CheckEntry(0x0015CCB8u, ctx, ram)) return;
            // The frame is 224 bytes. Saved registers sit at sp+112..223, and the lower part holds
            // an 8-byte copy at sp+0, a scratch area at sp+16..27, the record at sp+32..55, and
            // output buffers at sp+80 and sp+96.
            ctx->SetS32(29, ctx->GetS32(29) + -224);
            // Adding register 0 to itself yields zero, and adding it to another register copies
            // that register; every "+ GetU64(0)" below is such a copy.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 176u, ctx->GetVec(18));
            ctx->SetS32(6, 24);
            // Register 18 keeps the incoming object pointer for the whole routine, and offsets
            // such as +400, +496, +520 and +536 are relative to it.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 144u, ctx->GetVec(20));
            ctx->SetS32(4, 5308416);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 208u, ctx->GetVec(16));
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 160u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 192u, ctx->GetVec(17));
            // Worked value: r20 keeps 5308416, and r4 becomes 5308416 − 21488 = 5286928, so
            // sub_0047C480 receives (5286928, 0, 24). The same 24 bytes are filled further down.
            ctx->SetS32(4, ctx->GetS32(4) + -21488);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 128u, ctx->GetVec(21));
            // Register 31 is overwritten before every call, so its incoming value is parked at
            // sp+112 and reloaded in the epilogue.
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 112u, ctx->GetU64(31));
            ctx->SetU64(31, 1428728u);
            ctx->SetS32(16, ctx->GetS32(18) + 400);
            sub_0047C480(ctx, ram);
            // r19 is the pointer stored in the +400 slot; when it is null, only the clearing call
            // above has run and control goes straight to the epilogue.
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 400u));
            if (ctx->GetU64(19) == ctx->GetU64(0)) {
                goto L9;
            }
            // The Left load at +203 and the Right load at +196 together read the 8 bytes at
            // r19+196..203 without needing alignment; the Store pair writes them to sp+0..7, which
            // later serves as r5 for sub_0015D5E8.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(19) + 203u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(19) + 196u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(29));
            ctx->SetS32(4, ctx->GetS32(19) + 132);
            // sp+16..27 is zeroed (two halfwords, two words) before its address is handed to
            // sub_0015D720 as r5.
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(29) + 16u, (ushort)ctx->GetU32(0));
            ctx->SetS32(5, 1);
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(29) + 18u, (ushort)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 20u, ctx->GetU32(0));
            ctx->SetU64(31, 1428784u);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 24u, ctx->GetU32(0));
            sub_00215868(ctx, ram);
            ctx->SetS32(17, ctx->GetS32(29) + 16);
            // sub_00215868 returns a pointer in r2; the signed halfword there is kept in r21 and
            // later stored at r18+536 and written into the block at +10.
            ctx->SetS32(21, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1428804u);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_0015D720 is called with (r18+400, sp+16); only a result of exactly 1 takes the
            // fill path, and any other value goes to sub_0015D5E8 with (r18+400, sp+0, sp+16).
            sub_0015D720(ctx, ram);
            ctx->SetS32(3, 1);
            if (!(ctx->GetU64(2) == ctx->GetU64(3))) {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                goto L10;
            }
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // A nonzero word at r18+520 selects 105, and zero selects 104.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 520u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(2, 105);
            } else {
                ctx->SetS32(2, 104);
            }
            // As a uint, adding 4294945808 wraps to subtracting 21488, so this writes word 0 of
            // the block at 5286928, the same address r16 takes next.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(20) + 4294945808u, ctx->GetU32(2));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(19) + 192u));
            ctx->SetS32(16, ctx->GetS32(20) + -21488);
            // The block layout is: +0 the 104/105 code, +8 the zero-extended halfword from
            // r19+192, +10 r21, +12..19 the 8 bytes from r19+196, +20 the result of sub_002E8AE0
            // on the word at r19+236. Together these are the 24 bytes cleared at the start.
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(16) + 10u, (ushort)ctx->GetU32(21));
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(16) + 8u, (ushort)ctx->GetU32(2));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)ctx->GetS32(19) + 203u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)ctx->GetS32(19) + 196u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)ctx->GetS32(16) + 19u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)ctx->GetS32(16) + 12u);
            ctx->SetU64(31, 1428876u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(19) + 236u));
            sub_002E8AE0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 20u, ctx->GetU32(2));
            if (!(ctx->GetU64(19) != ctx->GetU64(0))) {
                goto L1;
            }
            // sub_00253C98 is called with (r19, 1) only when r19 is nonzero.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 1428896u);
            ctx->SetS32(5, 1);
            sub_00253C98(ctx, ram);
        L1:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 524u));
            ctx->SetS32(2, 4915200);
            ctx->SetS32(2, ctx->GetS32(2) + 4168);
            // The record at sp+32 holds +32 = 0, +36 = word at r18+504, +40 = 4915200 + 4168 =
            // 4919368, +44 = 0, +48 = word at r18+524, +52 = r19. sub_0015CF38 builds the same
            // layout with 4 as its first word.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 44u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 40u, ctx->GetU32(2));
            ctx->SetS32(16, ctx->GetS32(18) + 496);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 48u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 52u, ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 32u, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 36u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 12u));
            {
                // The target is the word at r18+508, and r4 points at the record.
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 1428952u);
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // sp+44 was zeroed before the call, so a nonzero value there comes from the callee.
            // Zero leads to the notification path at L4, and r2 is set to 1 before the branch so
            // both paths carry 1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 44u));
            bool noResult = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (noResult) {
                goto L4;
            }
            // r21 is recorded at r18+536 and flag 1 at r18+532; the retry loop compares against
            // +536, and the check after sub_00179648 reads +532.
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(18) + 536u, (ushort)ctx->GetU32(21));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(18) + 532u, ctx->GetU32(2));
            if (ctx->GetU64(16) == ctx->GetU64(0)) {
                goto L3;
            }
            // The word at r18+512 is written back unchanged and also saved at sp+64. sub_00179648
            // then receives r18+400, the word at r18+524 and the zero-extended byte at r18+528.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 512u));
            ctx->SetS32(4, ctx->GetS32(18) + 400);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 524u));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(18) + 512u, ctx->GetU32(2));
            ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, (uint)ctx->GetS32(18) + 528u));
            ctx->SetU64(31, 1429008u);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 64u, ctx->GetU32(2));
            sub_00179648(ctx, ram);
            // A zero result goes to L2 with r2 already 4915200, so r2 leaves as 4921072.
            bool notHandled = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (notHandled) {
                goto L2;
            }
            // If either the +532 flag or the pointer reloaded from r18+400 is zero, the loop is
            // skipped and L5 is reached with r2 = 1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 532u));
            bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (noEntry) {
                goto L5;
            }
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 400u));
            // r17 counts the sub_0015DAB0 calls, starting from 0.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(16) == ctx->GetU64(0)) {
                goto L5;
            }
            ctx->SetU64(2, ctx->GetU64(17) < 4 ? 1u : 0u);
            goto L6;
        // Each retry calls sub_0015DAB0(r18+400, 0) and increments r17. Worked example: counts 0
        // to 3 allow at most four calls; after the fourth mismatch r17 = 4, r2 = 0, and L6 leaves
        // through L8.
        L7:
            ctx->SetU64(31, 1429056u);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0015DAB0(ctx, ram);
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            ctx->SetU64(2, ctx->GetU64(17) < 4 ? 1u : 0u);
        L6:
            ctx->SetS32(4, ctx->GetS32(16) + 132);
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                goto L8;
            }
            ctx->SetU64(31, 1429080u);
            ctx->SetS32(5, 1);
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(2)));
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(18) + 536u));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            if (ctx->GetU64(3) != ctx->GetU64(2)) {
                goto L7;
            }
        L8:
            ctx->SetS32(2, 1);
        // Every path into L5 carries r2 = 1, so +448 is cleared and +492 is set to 1.
        L5:
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(18) + 448u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(18) + 492u, ctx->GetU32(2));
            goto L3;
        L4:
            ctx->SetS32(17, ctx->GetS32(29) + 80);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(18) + 448u, ctx->GetU32(2));
            ctx->SetS32(16, ctx->GetS32(29) + 96);
            // This is a two-step table call. The table pointer is at r19+80, its signed halfword
            // at +176 is added to r19 to form r4, and its word at +180 is the target; for example,
            // a halfword of −8 gives r4 = r19 − 8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(19) + 80u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(3) + 176u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 180u));
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 1429144u);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // The returned object's own table supplies the next call: r5 = r2 + the signed
            // halfword at +448, the target is the word at +452, and r4 = sp+96 receives the
            // output.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(3) + 448u));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 452u));
            {
                uint target = ctx->GetU32(6);
                ctx->SetU64(31, 1429168u);
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1429184u);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // sub_00170010 gets (sp+80, r18, sp+96), and sub_0017BB38 then gets (r18, sp+80), so
            // the buffer filled by the first call is the second argument of the next one.
            sub_00170010(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1429196u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0017BB38(ctx, ram);
            // A zero word at r18+100 skips the listener step. Otherwise the result of sub_002800F0
            // goes to sub_002803B0 with r18+100 and 4915200 + 792 = 4915992.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 100u));
            bool noListener = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (noListener) {
                goto L2;
            }
            ctx->SetU64(31, 1429216u);
            sub_002800F0(ctx, ram);
            ctx->SetS32(6, 4915200);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(18) + 100);
            ctx->SetU64(31, 1429236u);
            ctx->SetS32(6, ctx->GetS32(6) + 792);
            sub_002803B0(ctx, ram);
        L3:
            ctx->SetS32(2, 4915200);
        L2:
            ctx->SetS32(2, ctx->GetS32(2) + 5872);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 40u, ctx->GetU32(2));
            goto L9;
        L10:
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1429264u);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0015D5E8(ctx, ram);
        L9:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 208u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 192u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 176u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 160u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 144u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 128u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 112u));
            ctx->SetS32(29, ctx->GetS32(29) + 224);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Works on the object passed in r4, which is kept in r19 for the whole method.
        /// </summary>
        public static void sub_0015CF38(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0015CF38u, ctx, ram)) return;
            // The frame is 160 bytes: a record at sp+0..23, 8-byte buffers at sp+32, sp+48 and
            // sp+64, and saved registers at sp+80..159.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            ctx->SetS32(2, 4915200);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 96u, ctx->GetVec(19));
            ctx->SetS32(2, ctx->GetS32(2) + 4168);
            ctx->SetS32(3, 4);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 112u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 144u, ctx->GetVec(16));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 128u, ctx->GetVec(17));
            // r5 = r19+496 is the slot pair used in sub_0015CCB8 (+504 argument, +508 target).
            // Here the record's first word is 4, and the call's result is not examined.
            ctx->SetS32(5, ctx->GetS32(19) + 496);
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 80u, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 8u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 0u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 12u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 16u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 20u, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + 8u));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 4u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5) + 12u));
            {
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 1429388u);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // r18 is the pointer in the +400 slot; when it is null, everything up to L2 is
            // skipped, including the table calls, sub_0017BB38 and the listener step.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(19) + 400u));
            ctx->SetS32(4, ctx->GetS32(18) + 132);
            if (ctx->GetU64(18) == ctx->GetU64(0)) {
                goto L2;
            }
            ctx->SetU64(31, 1429408u);
            ctx->SetS32(5, 16);
            // sub_00215868 is called with (r18+132, 16); when the signed halfword at its result
            // equals 1, the sub_00245708 check is skipped.
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(2)));
            ctx->SetS32(2, 1);
            if (!(ctx->GetU64(3) == ctx->GetU64(2))) {
                ctx->SetU64(31, 1429432u);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // Only a result of 8 from sub_00245708(r18) proceeds. sub_0019ECD0 is called on
                // the word at r18+236, and its result's table gives an adjustment halfword at +112
                // and a target at +116, which is called with 15.
                sub_00245708(ctx, ram);
                ctx->SetS32(3, 8);
                if (!(ctx->GetU64(2) == ctx->GetU64(3))) {
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 36u, ctx->GetU32(0));
                    goto L0_else;
                }
                ctx->SetU64(31, 1429452u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 236u));
                sub_0019ECD0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2)));
                ctx->SetS32(5, 15);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(3) + 112u));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 116u));
                {
                    uint target = ctx->GetU32(6);
                    ctx->SetU64(31, 1429476u);
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 36u, ctx->GetU32(0));
                goto L0_else;
            }
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 36u, ctx->GetU32(0));
        L0_else:
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 32u, ctx->GetU32(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 80u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(3) + 176u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 180u));
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 1429504u);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                // The first +176/+180 table call only tests its result; zero jumps to L1.
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            ctx->SetS32(17, ctx->GetS32(29) + 48);
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                goto L1;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 80u));
            ctx->SetS32(16, ctx->GetS32(29) + 64);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(3) + 176u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 180u));
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 1429536u);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                // The same call is repeated to get the pointer again, then the +448/+452 entry of
                // the returned object writes into sp+64.
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(3) + 448u));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 452u));
            {
                uint target = ctx->GetU32(6);
                ctx->SetU64(31, 1429560u);
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 1429576u);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_00170010 gets (sp+48, r19, sp+64). The unaligned-safe pair that follows copies
            // sp+48..55 over sp+32..39.
            sub_00170010(ctx, ram);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(29) + 55u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(29) + 48u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(29) + 39u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(29) + 32u);
        L1:
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 1429604u);
            ctx->SetS32(5, ctx->GetS32(29) + 32);
            sub_0017BB38(ctx, ram);
            // This is the same listener step as in sub_0015CCB8, with 4915200 + 840 = 4916040 as
            // the third argument.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(19) + 100u));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                goto L2;
            }
            ctx->SetU64(31, 1429624u);
            sub_002800F0(ctx, ram);
            ctx->SetS32(6, 4915200);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(6) + 840);
            ctx->SetU64(31, 1429644u);
            ctx->SetS32(5, ctx->GetS32(19) + 100);
            sub_002803B0(ctx, ram);
        L2:
            ctx->SetU64(31, 1429652u);
            ctx->SetS32(4, ctx->GetS32(19) + 400);
            sub_0015D7D0(ctx, ram);
            ctx->SetS32(3, 4784128);
            ctx->SetS32(2, 1);
            // The word at 4784128 + 8332 = 4792460 is tested. +448 is set to 1 before the branch,
            // and sub_0016D6F8(r19) runs only when that word is nonzero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 8332u));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(19) + 448u, ctx->GetU32(2));
            if (ctx->GetU64(4) == ctx->GetU64(0)) {
                goto L3;
            }
            ctx->SetU64(31, 1429680u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0016D6F8(ctx, ram);
        L3:
            ctx->SetS32(2, 4915200);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 144u));
            ctx->SetS32(2, ctx->GetS32(2) + 5872);
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 128u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 112u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 96u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 80u));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 8u, ctx->GetU32(2));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
