/*
 * Runs one step of a counter-driven sequence each time it is entered. The structure passed in r4
 * (kept in r20) holds a step counter at offset 12, a handle at offset 28 and a pointer at offset
 * 8, and the counter selects a target from a jump table of 32-bit addresses. When the word at
 * offset 140 of the block at 5308416 + 19376 is nonzero, the table is bypassed and a short path
 * runs instead. Each case calls helpers, often gates on a repeated three-call sequence or on
 * sub_00411600 polling the handle, and either advances the counter (sometimes by more than one) or
 * leaves it so the same case runs again on the next entry. Every case ends in sub_00328C40, and
 * sub_00349F38 and sub_00270288 are added only after the case at L28.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The body uses registers this way: r0 reads as zero, so x + r0 is a plain copy and storing r0
    /// clears memory; r29 is the stack pointer; r31 is written with a return address just before
    /// each call; r2 carries call results back; r4 to r8 carry arguments.
    /// </summary>
    public static unsafe void sub_00267C28(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, the body must not
        // run, so nothing is saved or changed.
        if (RuntimeDispatcher.CheckEntry(0x00267C28u, ctx, ram))
        {
            return;
        }

        // Opens a 240-byte frame. r16 to r23 and r30 are saved as full 128-bit values at offsets
        // 224 down to 96 so the epilogue can hand the caller back exactly what it had. The area
        // below offset 80 is scratch space that several helpers receive as a buffer at sp or sp +
        // 16.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
        // r20 keeps the incoming r4 structure for the whole body. r4 is reused for arguments right
        // after this, so every access to the counter at offset 12, the handle at offset 28 and the
        // pointer at offset 8 goes through r20.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        ctx->SetS32(4, ctx->GetS32(3) + 19376);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(30));
        // r31 must be saved because every call below overwrites it with its own return address.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        // A nonzero word at offset 140 of the block at r3 + 19376 selects the bypass path below
        // instead of the step table.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 140u));
        var c = ctx->GetU64(2) == ctx->GetU64(0);
        // r21 takes the base 5308416 here, before the branch, so it is set on both paths. The body
        // later rebuilds the same block address as r21 + 19376 many times.
        ctx->SetU64(21, ctx->GetU64(3) + ctx->GetU64(0));
        if (!c)
        {
            // Bypass path. sub_003E20B0, sub_003E20E0 (r5 = 16) and sub_003E20B8 (r5 = 2) each get
            // the stack buffer at sp. The word read between the second and third calls decides
            // what follows. Many cases below repeat this exact sequence as a gate.
            ctx->SetU64(31, 0x00267C74ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00267C80ul);
            ctx->SetS32(5, 16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // The gate word sits 22776 bytes below 5308416, because adding 4294944520u wraps
            // around in 32-bit address arithmetic. It is read before sub_003E20B8 runs, so the
            // test below sees the value as it was before that call.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
            ctx->SetU64(31, 0x00267C94ul);
            ctx->SetS32(5, 2);
            sub_003E20B8(ctx, ram);
            var d = ctx->GetU64(16) == ctx->GetU64(0);
            // r16 is restored from its slot before the jump because L32 lies past the fall-through
            // restore of r16. This way the caller gets its r16 back on either branch.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            if (d)
            {
                goto L32;
            }

            // If a handle is stored at offset 28, it is passed to sub_0040DE70 along with 5832704
            // − 30144 and 1. The slot is then cleared, so a later pass does not see a handle
            // there.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28u));
            var e = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(4, 5832704);
            if (!e)
            {
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 0x00267CB4ul);
                ctx->SetS32(4, ctx->GetS32(4) + -30144);
                sub_0040DE70(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 28u, ctx->GetU32(0));
            }

            // sub_0026EE40 gets the word at offset 8 of the object that the structure's offset 8
            // points to, with r5 = 1. The L29 path makes the same call with r5 = 2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 0x00267CC8ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            sub_0026EE40(ctx, ram);
            // This jump is always taken because the constant makes the test true, but the r16
            // restore before it still runs first. Many cases below end with this same pattern, so
            // the line just before each such test always executes before the jump.
            const int f = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            if (f != 0)
            {
                goto L32;
            }
        }

        // Step path. r23 takes the counter at offset 12 and keeps it until L31, where it is passed
        // on as the step that was dispatched. r30 starts at zero here, and L29 is the only place
        // that sets it.
        ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
        ctx->SetU64(31, 0x00267CDCul);
        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
        // r4 still holds 5308416 + 19376 from the start, so sub_00349EE8 receives the same block
        // address that the cases later use as r21 + 19376.
        sub_00349EE8(ctx, ram);
        ctx->SetU64(31, 0x00267CE4ul);
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        // sub_00270280 receives the step value. Its counterpart sub_00270288 is called at the end
        // only when r30 is nonzero.
        sub_00270280(ctx, ram);
        // Steps of 27 and above skip every case, including the L31 tail, and go straight to the
        // epilogue. The compare is unsigned, so a counter with its high bit set is skipped too.
        ctx->SetU64(2, (ulong)(ctx->GetU64(23) < 27ul ? 1 : 0));
        var g = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4980736);
        if (!g)
        {
            // Each table entry is a 4-byte target address at 4980736 − 6304 + 4 × step; for step
            // 5, the entry is read 20 bytes past that base. Each known target maps to its label.
            // An unlisted entry hands control to the dispatcher and returns from here directly,
            // skipping the L31 tail and the frame restore.
            ctx->SetS32(3, (int)ctx->GetU32(23) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + -6304);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            switch (ctx->GetU32(4))
            {
                case 2522376u: goto L0;
                case 2522532u: goto L1;
                case 2522596u: goto L2;
                case 2522628u: goto L3;
                case 2522796u: goto L4;
                case 2523068u: goto L5;
                case 2523132u: goto L6;
                case 2523228u: goto L7;
                case 2523320u: goto L8;
                case 2523332u: goto L9;
                case 2523416u: goto L10;
                case 2523480u: goto L11;
                case 2523568u: goto L12;
                case 2523588u: goto L13;
                case 2523600u: goto L14;
                case 2523612u: goto L15;
                case 2523676u: goto L16;
                case 2523756u: goto L17;
                case 2523816u: goto L18;
                case 2523836u: goto L19;
                case 2523868u: goto L20;
                case 2523988u: goto L22;
                case 2524132u: goto L23;
                case 2524308u: goto L25;
                case 2524416u: goto L26;
                case 2524432u: goto L28;
                default:
                    RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                    return;
            }

// Case L0 works on the 5308416 + 19376 block held in r16. sub_00353140 gets the word 22876 below
// 5308416 (4294944420u wraps). Then a 1 is written at offset 32 of the object at block offset 156;
// L16 later clears it.
L0:
            ctx->SetS32(2, 5308416);
            ctx->SetS32(16, ctx->GetS32(21) + 19376);
            ctx->SetU64(31, 0x00267D18ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944420u));
            sub_00353140(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156u));
            ctx->SetS32(2, 5308416);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944404u));
            ctx->SetS32(3, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 32u, ctx->GetU32(3));
            ctx->SetU64(31, 0x00267D34ul);
            ctx->SetS32(5, 3);
            // sub_00249FB8 is called with the word 22892 below 5308416 and r5 = 3. The word at
            // 4784128 + 8488 is cleared here, while L16 and L23 set it to 1.
            sub_00249FB8(ctx, ram);
            ctx->SetS32(3, 4784128);
            // The value built from −295108608 ORed with 4208 is stored as the handle at offset 28
            // and also passed in r5 to sub_004128A0. Later cases hand that slot to sub_00411600
            // and sub_0040DD78.
            ctx->SetS32(2, -295108608);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8488u, ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(2) | 4208ul);
            ctx->SetS32(4, 5832704);
            ctx->SetS32(5, -295108608);
            ctx->SetS32(4, ctx->GetS32(4) + -30144);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 28u, ctx->GetU32(2));
            ctx->SetU64(31, 0x00267D5Cul);
            ctx->SetU64(5, ctx->GetU64(5) | 4208ul);
            sub_004128A0(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
            // If the block holds a nonzero word at offset 80, sub_002E1990 receives it. r2 is set
            // to 5373952 again after the call because the call returns in r2, so both paths reach
            // the next load with the same base.
            var h = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5373952);
            if (!h)
            {
                ctx->SetU64(31, 0x00267D70ul);
                sub_002E1990(ctx, ram);
                ctx->SetS32(2, 5373952);
            }

            // Stores 10 at 4784128 + 10504. It then calls sub_00306610 with the word at 5373952 +
            // 22284, the address 4980736 − 6376 and three zero arguments.
            ctx->SetS32(6, 10);
            ctx->SetS32(3, 4784128);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 22284u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10504u, ctx->GetU32(6));
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, ctx->GetS32(5) + -6376);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00267D9Cul);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00306610(ctx, ram);
            // r2 gets the current counter, and L27 adds one and stores it.
            const int i = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            if (i != 0)
            {
                goto L27;
            }

// Case L1 polls the handle at offset 28 through sub_00411600 with r4 = 5832704 − 30144. A zero
// result jumps to L31 without changing the counter, so the next entry dispatches this same case
// again.
L1:
            ctx->SetS32(2, 5832704);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28u));
            ctx->SetS32(16, ctx->GetS32(2) + -30144);
            ctx->SetU64(31, 0x00267DB8ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00411600(ctx, ram);
            var j = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (j)
            {
                goto L31;
            }

            // Once the poll returns nonzero, sub_001520D0 runs and the handle is passed to
            // sub_0040DD78 with r6 = 0. The slot is cleared before the counter advances by one.
            ctx->SetU64(31, 0x00267DC8ul);
            sub_001520D0(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28u));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00267DD8ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0040DD78(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            const int k = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 28u, ctx->GetU32(0));
            if (k != 0)
            {
                goto L27;
            }

// Case L2 always advances the counter by one. sub_00346220 runs first only if the word at 5308416
// + 20224 is nonzero.
L2:
            ctx->SetS32(2, 5308416);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20224u));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
                goto L27;
            }

            ctx->SetU64(31, 0x00267DFCul);
            sub_00346220(ctx, ram);
            const int l = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            if (l != 0)
            {
                goto L27;
            }

// Case L3 calls through a table. r5 is the object whose address sits 31116 below 5963776, and r3
// is the table its first word points to. The entry at 152/156 gives a signed 16-bit adjustment,
// added to r5 to form the call's r4, and the 32-bit target. A nonzero result leaves the counter
// unchanged via L31.
L3:
            ctx->SetS32(16, 5963776);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294936180u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156u));
            var m = ctx->GetU32(2);
            ctx->SetU64(31, 0x00267E20ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(m, ctx, ram);
            var n = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 4980736);
            if (n)
            {
                goto L31;
            }

            // The object and its table are read again after the call. Then the entry at 192/196 is
            // called the same way; its result is not tested.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294936180u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
            var o = ctx->GetU32(2);
            ctx->SetU64(31, 0x00267E40ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(o, ctx, ram);
            ctx->SetU64(31, 0x00267E48ul);
            // r17 = 5308416 + 19760 is set around sub_0019E280, whose result is stored at 4784128
            // + 10476. sub_003D6990 then receives the buffer at sp + 16 (r18), the address 4980736
            // − 6640 and the word at r17 + 1168. That same buffer then goes to sub_00411420 with
            // the 5832704 − 30144 object.
            ctx->SetS32(17, 5308416);
            sub_0019E280(ctx, ram);
            ctx->SetS32(18, ctx->GetS32(29) + 16);
            ctx->SetS32(17, ctx->GetS32(17) + 19760);
            ctx->SetS32(3, 4784128);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1168u));
            ctx->SetS32(5, 4980736);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10476u, ctx->GetU32(2));
            ctx->SetS32(5, ctx->GetS32(5) + -6640);
            ctx->SetU64(31, 0x00267E6Cul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003D6990(ctx, ram);
            ctx->SetS32(16, 5832704);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(16) + -30144);
            ctx->SetU64(31, 0x00267E80ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00411420(ctx, ram);
            // A second sub_00411420 call on the same object passes the fixed address 4980736 −
            // 6624 instead of the buffer.
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00267E90ul);
            ctx->SetS32(5, ctx->GetS32(5) + -6624);
            sub_00411420(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1168u));
            ctx->SetS32(5, 4980736);
            ctx->SetU64(31, 0x00267EA0ul);
            ctx->SetS32(5, ctx->GetS32(5) + -8656);
            sub_0034B488(ctx, ram);
            // r3 takes the counter for L21, and the value returned by sub_0034B488 becomes the new
            // handle at offset 28. L21 adds one and jumps to L30, bypassing L27.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            const int p = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 28u, ctx->GetU32(2));
            if (p != 0)
            {
                goto L21;
            }

// Case L4 polls the handle like L1, keeping the object address in r18 for the calls that follow. A
// zero result goes to L30 with the counter unchanged.
L4:
            ctx->SetS32(2, 5832704);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28u));
            ctx->SetS32(18, ctx->GetS32(2) + -30144);
            ctx->SetU64(31, 0x00267EC0ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00411600(ctx, ram);
            var q = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(16, 5308416);
            if (q)
            {
                goto L30;
            }

            // r22 keeps 5308416 for use after the loop. r16 becomes 5308416 + 19760, r19 holds
            // 5832704 for the loop arguments, and r17 = 3 is the loop count. sub_0024FAD8 gets
            // (the word 22868 below 5308416) + 384 and the word at r16 + 1168.
            ctx->SetS32(2, 5308416);
            ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
            ctx->SetS32(16, ctx->GetS32(16) + 19760);
            ctx->SetS32(19, 5832704);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1168u));
            ctx->SetS32(4, ctx->GetS32(4) + 384);
            ctx->SetU64(31, 0x00267EECul);
            ctx->SetS32(17, 3);
            sub_0024FAD8(ctx, ram);
            // The handle is released to sub_0040DD78. sub_00412938 and sub_00412980 run on the
            // same object with r6 = 1, and between them sub_003D6990 works on the buffer at sp.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28u));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00267EFCul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0040DD78(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -6624);
            ctx->SetU64(31, 0x00267F10ul);
            ctx->SetS32(6, 1);
            sub_00412938(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1168u));
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00267F24ul);
            ctx->SetS32(5, ctx->GetS32(5) + -6640);
            sub_003D6990(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00267F34ul);
            ctx->SetS32(6, 1);
            sub_00412980(ctx, ram);
            // Both the handle slot and the word at offset 136 of the 5308416 + 19376 block are
            // cleared before sub_003636B0 and sub_0024B278 run.
            ctx->SetS32(2, ctx->GetS32(21) + 19376);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 28u, ctx->GetU32(0));
            ctx->SetU64(31, 0x00267F44ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 136u, ctx->GetU32(0));
            sub_003636B0(ctx, ram);
            ctx->SetU64(31, 0x00267F4Cul);
            sub_0024B278(ctx, ram);
            // This loop walks the four words at 4784128 + 10456 to 10468. r17 starts at 3 and the
            // test runs after the decrement, so the body runs with r17 = 3, 2, 1, 0 and stops at
            // −1. Each word goes to sub_004127D8 as r5, with r4 = 5832704 − 6384 and r6 = r7 = 0.
            // The loop depends on that call leaving r16, r17 and r19 unchanged.
            ctx->SetS32(2, 4784128);
            ctx->SetS32(16, ctx->GetS32(2) + 10456);
            do
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, ctx->GetS32(19) + -6384);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00267F6Cul);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_004127D8(ctx, ram);
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                ctx->SetS32(16, ctx->GetS32(16) + 4);
            } while (ctx->GetS64(17) >= 0L);

            ctx->SetU64(31, 0x00267F80ul);
            // r16 is rebuilt from r22 because the loop advanced it past its base.
            ctx->SetS32(16, ctx->GetS32(22) + 19760);
            sub_0034BD80(ctx, ram);
            ctx->SetU64(31, 0x00267F88ul);
            sub_001210B8(ctx, ram);
            // Offset 376 of the r16 block is cleared. Then sub_00252978 gets the word at 4784128 +
            // 9400 and the word at r16 + 1168. Next, the value returned by sub_0024FBC0 and the
            // sign-extended low 16 bits at r16 + 1168 go to sub_001FCCE8.
            ctx->SetS32(2, 4784128);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1168u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9400u));
            ctx->SetU64(31, 0x00267F9Cul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 376u, ctx->GetU32(0));
            sub_00252978(ctx, ram);
            ctx->SetU64(31, 0x00267FA4ul);
            sub_0024FBC0(ctx, ram);
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 1168u));
            ctx->SetU64(31, 0x00267FB0ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_001FCCE8(ctx, ram);
            // L4 advances the counter and then falls straight into L5 with no jump. One entry can
            // therefore run L4 and L5 back to back and advance the counter by two.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12u, ctx->GetU32(2));

// Case L5 runs the gate sequence. A zero gate word leaves the counter as it is via L31; otherwise
// sub_00345190 runs and the counter advances.
L5:
            ctx->SetU64(31, 0x00267FC4ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00267FD0ul);
            ctx->SetS32(5, 16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
            ctx->SetU64(31, 0x00267FE4ul);
            ctx->SetS32(5, 2);
            sub_003E20B8(ctx, ram);
            var s = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (s)
            {
                goto L31;
            }

            ctx->SetU64(31, 0x00267FF4ul);
            sub_00345190(ctx, ram);
            const int t = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            if (t != 0)
            {
                goto L27;
            }

// Case L6 uses the same gate, with zero going to L30. Otherwise it calls sub_0024FB48 with (the
// word 22868 below 5308416) + 384 and the word at 5308416 + 20928. It then calls sub_00270900 with
// 1 and sub_0024A078 with the word 22892 below 5308416, and advances.
L6:
            ctx->SetU64(31, 0x00268004ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00268010ul);
            ctx->SetS32(5, 16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
            ctx->SetU64(31, 0x00268024ul);
            ctx->SetS32(5, 2);
            sub_003E20B8(ctx, ram);
            var u = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (u)
            {
                goto L30;
            }

            ctx->SetS32(3, 5308416);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20928u));
            ctx->SetU64(31, 0x00268040ul);
            ctx->SetS32(4, ctx->GetS32(4) + 384);
            sub_0024FB48(ctx, ram);
            ctx->SetU64(31, 0x00268048ul);
            ctx->SetS32(4, 1);
            sub_00270900(ctx, ram);
            ctx->SetS32(3, 5308416);
            ctx->SetU64(31, 0x00268054ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944404u));
            sub_0024A078(ctx, ram);
            const int v = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            if (v != 0)
            {
                goto L27;
            }

// Case L7 branches on what sub_00270940 returns for argument 1, kept in r3. Subtracting 2 and
// comparing unsigned below 2 picks results 2 and 3. For 3: 3 − 2 = 1 < 2, so sub_00270900 runs
// with 1 and L31 follows without advancing. For 0: 0 − 2 is a huge unsigned value, so the test
// fails.
L7:
            ctx->SetU64(31, 0x00268064ul);
            ctx->SetS32(4, 1);
            sub_00270940(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(3) + -2);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 2ul ? 1 : 0));
            var w = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!w)
            {
                ctx->SetU64(31, 0x00268080ul);
                ctx->SetS32(4, 1);
                sub_00270900(ctx, ram);
                const int x = 1;
                ctx->SetS32(2, 4980736);
                if (x != 0)
                {
                    goto L31;
                }
            }

            // Of the remaining results, only 1 continues; any other goes to L31 with the counter
            // unchanged. For 1, the object 22892 below 5308416 goes to sub_0024A078 and then to
            // sub_0024A028 with r5 = 0. Offset 16 of the object 22860 below 5308416 is cleared
            // before the counter advances through L26.
            var y = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(2, 4980736);
            if (y)
            {
                goto L31;
            }

            ctx->SetS32(16, 5308416);
            ctx->SetU64(31, 0x0026809Cul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944404u));
            sub_0024A078(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944404u));
            ctx->SetU64(31, 0x002680A8ul);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0024A028(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944436u));
            const int z = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU32(0));
            if (z != 0)
            {
                goto L26;
            }

// Case L8 only advances the counter and falls through into L9.
L8:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12u, ctx->GetU32(2));

// Case L9 calls sub_003473C0 with 5308416 + 15408 and moves the 32 bits it returns in r2 into F1
// unchanged. It then tests F1 <= F0, with F0 as the call leaves it. When the test is true, the
// counter stays put via L31.
L9:
            ctx->SetS32(4, 5308416);
            ctx->SetU64(31, 0x002680D0ul);
            ctx->SetS32(4, ctx->GetS32(4) + 15408);
            sub_003473C0(ctx, ram);
            ctx->SetFpuBits(1, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
            var aa = ctx->Cop1Condition;
            ctx->SetS32(2, 4980736);
            if (aa)
            {
                goto L31;
            }

            // This repeats L3's first table call (entry 152/156 of the object 31116 below
            // 5963776). A nonzero result stays via L31; zero advances the counter and falls into
            // L10.
            ctx->SetS32(2, 5963776);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294936180u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156u));
            var ab = ctx->GetU32(2);
            ctx->SetU64(31, 0x00268104ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ab, ctx, ram);
            var ac = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 4980736);
            if (ac)
            {
                goto L31;
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12u, ctx->GetU32(2));

// Case L10 runs the gate sequence. Zero stays via L31; otherwise sub_003450D0 runs and the counter
// advances.
L10:
            ctx->SetU64(31, 0x00268120ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0026812Cul);
            ctx->SetS32(5, 16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
            ctx->SetU64(31, 0x00268140ul);
            ctx->SetS32(5, 2);
            sub_003E20B8(ctx, ram);
            var ad = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (ad)
            {
                goto L31;
            }

            ctx->SetU64(31, 0x00268150ul);
            sub_003450D0(ctx, ram);
            const int ae = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            if (ae != 0)
            {
                goto L27;
            }

// Case L11 runs the gate sequence, with zero going to L30; r2 = 5963776 is set before the branch
// for the L3-style table call at 152/156. A nonzero result stays via L31, and zero advances with
// no further call.
L11:
            ctx->SetU64(31, 0x00268160ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0026816Cul);
            ctx->SetS32(5, 16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
            ctx->SetU64(31, 0x00268180ul);
            ctx->SetS32(5, 2);
            sub_003E20B8(ctx, ram);
            var af = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, 5963776);
            if (af)
            {
                goto L30;
            }

            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294936180u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156u));
            var ag = ctx->GetU32(2);
            ctx->SetU64(31, 0x002681A0ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ag, ctx, ram);
            var ah = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 4980736);
            if (ah)
            {
                goto L31;
            }

            const int ai = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            if (ai != 0)
            {
                goto L27;
            }

// Case L12 clears the handle slot and stores counter + 1, then jumps to L26. L26 reloads that
// stored value and L27 adds one more, so a counter of n leaves as n + 2.
L12:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 28u, ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            const int aj = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12u, ctx->GetU32(2));
            if (aj != 0)
            {
                goto L26;
            }

// L13 and L14 each add one and fall through. Entering at L13 therefore advances the counter by two
// before L15's gate, and by three if L15 also advances.
L13:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12u, ctx->GetU32(2));

L14:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12u, ctx->GetU32(2));

// Case L15 runs the gate sequence. Zero stays via L31; otherwise sub_00345110 runs and the counter
// advances.
L15:
            ctx->SetU64(31, 0x002681E4ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002681F0ul);
            ctx->SetS32(5, 16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
            ctx->SetU64(31, 0x00268204ul);
            ctx->SetS32(5, 2);
            sub_003E20B8(ctx, ram);
            var ak = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (ak)
            {
                goto L31;
            }

            ctx->SetU64(31, 0x00268214ul);
            sub_00345110(ctx, ram);
            const int al = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            if (al != 0)
            {
                goto L27;
            }

// Case L16 runs the gate sequence, with r16 set to the 5308416 + 19376 block before the branch;
// zero goes to L30. Otherwise sub_003093E8 gets the word at block offset 208. The word at 4784128
// + 8488 is set to 1, and offset 32 of the object at block offset 156 is cleared, the reverse of
// what L0 writes. The counter advances via L26.
L16:
            ctx->SetU64(31, 0x00268224ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00268230ul);
            ctx->SetS32(5, 16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
            ctx->SetU64(31, 0x00268244ul);
            ctx->SetS32(5, 2);
            sub_003E20B8(ctx, ram);
            var am = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(21) + 19376);
            if (am)
            {
                goto L30;
            }

            ctx->SetU64(31, 0x00268254ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 208u));
            sub_003093E8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156u));
            ctx->SetS32(2, 4784128);
            ctx->SetS32(3, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8488u, ctx->GetU32(3));
            const int an = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetU32(0));
            if (an != 0)
            {
                goto L26;
            }

// Case L17 runs the gate sequence. Zero stays via L31; otherwise the counter advances and control
// falls into L18.
L17:
            ctx->SetU64(31, 0x00268274ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00268280ul);
            ctx->SetS32(5, 16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
            ctx->SetU64(31, 0x00268294ul);
            ctx->SetS32(5, 2);
            sub_003E20B8(ctx, ram);
            var ao = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (ao)
            {
                goto L31;
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12u, ctx->GetU32(2));

// Case L18 passes the word at 5308416 + 20136 to sub_00317DE0 and advances. L29 tests the same
// word before calling sub_00339300.
L18:
            ctx->SetS32(2, 5308416);
            ctx->SetU64(31, 0x002682B4ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20136u));
            sub_00317DE0(ctx, ram);
            const int ap = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            if (ap != 0)
            {
                goto L27;
            }

// Case L19 calls sub_0024C228 with the object 22860 below 5308416 and then sub_001FB320. It
// advances the counter and falls into L20.
L19:
            ctx->SetS32(2, 5308416);
            ctx->SetU64(31, 0x002682C8ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944436u));
            sub_0024C228(ctx, ram);
            ctx->SetU64(31, 0x002682D0ul);
            sub_001FB320(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12u, ctx->GetU32(2));

// Case L20 first calls sub_0024A028 on the object 22892 below 5308416 with r5 = 1; L7 makes the
// same call with 0. It then runs the gate, and zero stays via L31.
L20:
            ctx->SetS32(2, 5308416);
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 0x002682ECul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944404u));
            sub_0024A028(ctx, ram);
            ctx->SetU64(31, 0x002682F4ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00268300ul);
            ctx->SetS32(5, 16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
            ctx->SetU64(31, 0x00268314ul);
            ctx->SetS32(5, 2);
            sub_003E20B8(ctx, ram);
            var aq = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (aq)
            {
                goto L31;
            }

            ctx->SetU64(31, 0x00268324ul);
            sub_003451D0(ctx, ram);
            // After sub_003451D0, a new handle is built the same way as L0's, from −445382656 ORed
            // with 63014. It is stored at offset 28 and passed to sub_004128A0, and r3 then takes
            // the counter for L21.
            ctx->SetS32(2, -445382656);
            ctx->SetS32(4, 5832704);
            ctx->SetU64(2, ctx->GetU64(2) | 63014ul);
            ctx->SetS32(5, -445382656);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 28u, ctx->GetU32(2));
            ctx->SetS32(4, ctx->GetS32(4) + -30144);
            ctx->SetU64(31, 0x00268344ul);
            ctx->SetU64(5, ctx->GetU64(5) | 63014ul);
            sub_004128A0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));

// Shared increment for L3 and L20. The counter arrives in r3 rather than r2, is stored back plus
// one, and the path joins L30 directly.
L21:
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            const int ar = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12u, ctx->GetU32(3));
            if (ar != 0)
            {
                goto L30;
            }

// Case L22 needs both the gate and a nonzero sub_00411600 poll of the handle; if either fails, it
// goes to L30 with the counter unchanged.
L22:
            ctx->SetU64(31, 0x0026835Cul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00268368ul);
            ctx->SetS32(5, 16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
            ctx->SetU64(31, 0x0026837Cul);
            ctx->SetS32(5, 2);
            sub_003E20B8(ctx, ram);
            var @as = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(4, 5832704);
            if (@as)
            {
                goto L30;
            }

            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28u));
            ctx->SetU64(31, 0x00268390ul);
            ctx->SetS32(4, ctx->GetS32(4) + -30144);
            sub_00411600(ctx, ram);
            var at = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(21) + 19376);
            if (at)
            {
                goto L30;
            }

            // The 16-bit field at offset 94 of the object 22912 below 5308416 gets 4 when the word
            // at block offset 192 is nonzero, and 1 when it is zero. That object then goes to
            // sub_001E08F8.
            ctx->SetS32(16, 5308416);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192u));
            ctx->SetS32(3, 1);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944384u));
            ctx->SetS32(2, 4);
            if (ctx->GetU64(4) != 0)
            {
                ctx->SetU64(3, ctx->GetU64(2));
            }

            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002683BCul);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 94u, (ushort)ctx->GetU32(3));
            sub_001E08F8(ctx, ram);
            // The object pointer is read again after the call, and its 16-bit field at offset 104
            // is cleared. Then sub_0034E2D0 runs, the word at 5308416 + 20908 is cleared, and
            // sub_0021EC60 gets the word 22884 below 5308416. The counter advances.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944384u));
            ctx->SetU64(31, 0x002683C8ul);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 104u, (ushort)ctx->GetU32(0));
            sub_0034E2D0(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, 5308416);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u));
            ctx->SetU64(31, 0x002683DCul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20908u, ctx->GetU32(0));
            sub_0021EC60(ctx, ram);
            const int au = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            if (au != 0)
            {
                goto L27;
            }

// Case L23 works on the block at r21 + 19376 (r16) and the address 200 bytes into it (r17).
// sub_001E3138 gets the stack buffer and (the object 22912 below 5308416) + 204. sub_00353288 then
// gets the object 22876 below 5308416 and the same buffer.
L23:
            ctx->SetS32(2, 5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
            ctx->SetS32(16, ctx->GetS32(21) + 19376);
            ctx->SetS32(17, ctx->GetS32(16) + 200);
            ctx->SetU64(31, 0x00268400ul);
            ctx->SetS32(5, ctx->GetS32(5) + 204);
            sub_001E3138(ctx, ram);
            ctx->SetS32(3, 5308416);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00268410ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944420u));
            sub_00353288(ctx, ram);
            // Offsets 28 and 40 of the object at block offset 156 are cleared around sub_00345700,
            // which gets the word at r17 + 8. Both 4784128 + 8488 and 4784128 + 8484 are set to 1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(0));
            ctx->SetU64(31, 0x00268420ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            sub_00345700(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156u));
            ctx->SetS32(2, 5308416);
            ctx->SetS32(18, ctx->GetS32(2) + 19760);
            ctx->SetS32(4, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 40u, ctx->GetU32(0));
            ctx->SetS32(2, 4784128);
            ctx->SetS32(3, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8488u, ctx->GetU32(4));
            // A nonzero signed 16-bit value at 5308416 + 19760 + 1224 is copied to block offset
            // 168, and sub_00254D58 gets the object 22908 below 5308416. The 16-bit source is then
            // cleared, and the counter advances via L26.
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 1224u));
            var av = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8484u, ctx->GetU32(4));
            if (!av)
            {
                ctx->SetS32(2, 5308416);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168u, ctx->GetU32(5));
                ctx->SetU64(31, 0x0026845Cul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
                sub_00254D58(ctx, ram);
                const int aw = 1;
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 1224u, (ushort)ctx->GetU32(0));
                if (aw != 0)
                {
                    goto L26;
                }
            }

            // When that 16-bit value is zero, offset 168 gets 0 instead, or, if sub_0034E188
            // returns nonzero for r17, the signed 16-bit field at offset 4 of a second call's
            // result. sub_0034E188 is called once to test and again to fetch.
            var ax = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!ax)
            {
                ctx->SetU64(31, 0x00268474ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0034E188(ctx, ram);
                var ay = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(21) + 19376);
                if (ay)
                {
                    goto L24;
                }

                ctx->SetU64(31, 0x00268484ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0034E188(ctx, ram);
                ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
            }

            // r2 must hold the block address at L24 on every path, so it is set here as well as
            // before the jump from the zero test.
            ctx->SetS32(2, ctx->GetS32(21) + 19376);

L24:
            const int az = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 168u, ctx->GetU32(16));
            if (az != 0)
            {
                goto L26;
            }

// Case L25 advances the counter in every outcome. The extra work runs only when sub_0034E188
// returns nonzero for the block address + 200.
L25:
            ctx->SetS32(2, ctx->GetS32(21) + 19376);
            ctx->SetS32(16, ctx->GetS32(2) + 200);
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
                goto L27;
            }

            ctx->SetU64(31, 0x002684ACul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0034E188(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
                goto L27;
            }

            // From the object that sub_0034E188 returns, r19 gets the signed 16-bit value at
            // offset 4 and r18 the signed byte at offset 194. r17 keeps what sub_0024FBC0 returns,
            // and sub_00251EB0 gets the object 22868 below 5308416.
            ctx->SetU64(31, 0x002684BCul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0034E188(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002684C8ul);
            ctx->SetS32(19, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4u));
            sub_0024FBC0(ctx, ram);
            ctx->SetS32(3, 5308416);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944428u));
            ctx->SetU64(31, 0x002684DCul);
            ctx->SetS32(18, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 194u));
            sub_00251EB0(ctx, ram);
            ctx->SetS32(3, 5308416);
            // Shifting left by 24 and then arithmetically right by 24 sign-extends the low byte of
            // sub_00251EB0's result: 0x1FF gives −1, while 0x7F stays 127. It goes to sub_001FCF58
            // as r7, with r8 the signed byte at offset 520 of the object 22872 below 5308416.
            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944424u));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(8, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 520u));
            ctx->SetU64(31, 0x00268500ul);
            ctx->SetS32(7, ctx->GetS32(2) >> 24);
            sub_001FCF58(ctx, ram);

// Shared tail: L26 loads the counter, L27 adds one and stores it, and control then goes to L30.
// Cases that already hold the counter in r2 jump straight to L27.
L26:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));

L27:
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            const int ba = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12u, ctx->GetU32(2));
            if (ba != 0)
            {
                goto L30;
            }

// Case L28 writes 1 at block offsets 164 and 160 and leaves the counter unchanged. If the word at
// offset 80 is zero, it is replaced by what sub_002C5B50 returns for the result of
// sub_003C03B0(204), and sub_002E19B8 is skipped. If it is nonzero, it is passed to sub_002E19B8
// instead.
L28:
            ctx->SetS32(16, ctx->GetS32(21) + 19376);
            ctx->SetS32(2, 1);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetU32(2));
            var bb = !(ctx->GetU64(4) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetU32(2));
            if (!bb)
            {
                ctx->SetU64(31, 0x00268530ul);
                ctx->SetS32(4, 204);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x00268538ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_002C5B50(ctx, ram);
                const int bc = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetU32(2));
                if (bc != 0)
                {
                    goto L29;
                }
            }

            ctx->SetU64(31, 0x00268548ul);
            sub_002E19B8(ctx, ram);

// L29 releases the handle through sub_0040DD78 with r6 = 0 and clears its slot. It calls
// sub_00339300 with (block address) + 4 only when the word at 5308416 + 20136 is nonzero, then
// calls sub_0026EE40 with r5 = 2.
L29:
            ctx->SetS32(4, 5832704);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28u));
            ctx->SetS32(4, ctx->GetS32(4) + -30144);
            ctx->SetU64(31, 0x0026855Cul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0040DD78(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 28u, ctx->GetU32(0));
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20136u));
            var bd = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(21) + 19376);
            if (!bd)
            {
                ctx->SetU64(31, 0x00268578ul);
                ctx->SetS32(4, ctx->GetS32(4) + 4);
                sub_00339300(ctx, ram);
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
            ctx->SetS32(5, 2);
            // The flag is set before the call and read only after sub_00328C40, so both calls are
            // relied on to leave r30 unchanged.
            ctx->SetS32(30, 1);
            ctx->SetU64(31, 0x0026858Cul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            sub_0026EE40(ctx, ram);

// Every path into L31 has r2 = 4980736: L30 sets it, and each direct jump sets it just before
// jumping. L31 derives r17 = 4980736 − 6360 from it.
L30:
            ctx->SetS32(2, 4980736);

L31:
            ctx->SetS32(16, ctx->GetS32(21) + 19376);
            ctx->SetS32(17, ctx->GetS32(2) + -6360);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
            ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002685ACul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00328C40(ctx, ram);
            // With r30 set, sub_00349F38 gets the same block and address along with 4980736 − 6328
            // and zero. sub_00270288 then closes the pairing with sub_00270280 from the start.
            var be = ctx->GetU64(30) == ctx->GetU64(0);
            ctx->SetS32(6, 4980736);
            if (!be)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(6) + -6328);
                ctx->SetU64(31, 0x002685C8ul);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00349F38(ctx, ram);
                ctx->SetU64(31, 0x002685D0ul);
                sub_00270288(ctx, ram);
            }
        }

        // The ordinary exit restores r16 here. The bypass path restored it before jumping to L32,
        // so each path restores it once.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
L32:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        // Restores the remaining saved registers and r31, pops the 240-byte frame, and returns
        // through the dispatcher to the address in r31.
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
