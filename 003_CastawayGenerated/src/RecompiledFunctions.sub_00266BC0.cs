/*
 * Runs one step of a sequence kept in the object passed in register 4. The word at offset 12 of
 * that object picks one of 33 table-driven cases. Each case does its work and usually adds one to
 * that word, so the next call runs a later case. When the word at offset 140 of the block at
 * 5308416 + 19376 is nonzero, a short side path runs instead of the cases. Cases that must wait
 * leave the step word unchanged, so the same case runs again on the next call. Registers 16 to 23,
 * 30 and 31 are saved on a 256-byte frame at entry and reloaded at L39 before
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// The only input is register 4, the object holding the step word. The effects are writes to
    /// that object, writes to global areas addressed from 4784128 and 5308416, and the calls made
    /// along the chosen path.
    /// </summary>
    public static void sub_00266BC0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method leaves before the stack pointer or any register
        // is touched, so there is no frame to unwind on that path.
        if (RuntimeDispatcher.CheckEntry(2517952u, ctx, ram)) return;
        // Register 29 serves as the stack pointer. It drops by 256 here and rises by 256 at L39.
        // Saved registers sit at offsets 96 to 255, and scratch buffers and the result flag sit
        // below offset 96.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -256));
        ctx->SetS32(3, (int)5308416);
        // The saves are interleaved with setup, but registers 19 and 23 are each stored before
        // their first overwrite. Without that, the restore at L39 would hand the caller the
        // changed values.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(23));
        // Register 19 keeps the incoming object pointer for the whole call. Adding register 0,
        // which always reads zero, is how every register copy in this method is written. The
        // object's word at 8 is passed to sub_0026EE40, the word at 12 is the step, and the word
        // at 28 holds a handle that several cases poll and clear.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(16));
        ctx->SetS32(4, (int)(ctx->GetS32(3) + 19376));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        // The side path is taken when this word, at offset 140 of the 5308416 + 19376 block, is
        // nonzero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 140u));
        bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 23 keeps the base 5308416 across calls. Adding 19376 to it gives the shared
        // block that most cases read and that the tail passes to sub_00328C40.
        ctx->SetU64(23, ctx->GetU64(3) + ctx->GetU64(0));
        if (!flagClear) {
            // Register 31 gets a new value before each call. That value matters only to the
            // callee, because register 31 is reloaded from offset 96 of the frame at L39 and
            // handed to OnReturn.
            ctx->SetU64(31, (ulong)2518028);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // The stack buffer at register 29 goes to sub_003E20B0, and then to sub_003E20E0 with
            // 16. After that the global word is read and sub_003E20B8 runs with 2. This three-call
            // sequence recurs in many cases and acts as a gate on the loaded word.
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2518040);
            ctx->SetS32(5, (int)16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, (int)5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // The 32-bit unsigned addition wraps, so this offset subtracts 22776, reading address
            // 5285640. Every offset near 4294967296 in this method works the same way as a
            // negative offset. The value tested afterwards is the one read here, before
            // sub_003E20B8 runs.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
            ctx->SetU64(31, (ulong)2518060);
            ctx->SetS32(5, (int)2);
            sub_003E20B8(ctx, ram);
            // A zero word ends the side path right away. Register 16 is reloaded just before the
            // jump because L39 restores only registers 17 and up. The case path reloads register
            // 16 on its own just above L39.
            bool entryBlocked = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
            if (entryBlocked) goto L39;
            // A nonzero handle at offset 28 makes sub_0026FDD0 run on the object first. Both
            // branches then pass the object's word at 8, with 0, to sub_0026EE40.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28u));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            } else {
                ctx->SetU64(31, (ulong)2518088);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_0026FDD0(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            }
            ctx->SetU64(31, (ulong)2518100);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0026EE40(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
            goto L39;
        }
        // Register 30 keeps the step read here for the rest of the call. It picks the table entry
        // and is later passed as the old step to sub_00328C40, so increments to offset 12 made by
        // the cases do not change it.
        ctx->SetU64(31, (ulong)2518116);
        ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
        sub_00349EE8(ctx, ram);
        // The frame slot at offset 80 is the result flag read in the tail. It starts at zero, and
        // only the L33 case sets it to 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(0));
        ctx->SetU64(31, (ulong)2518128);
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        sub_00270280(ctx, ram);
        // The comparison is unsigned, so values of 33 and above, and negative values, fail it.
        // Those steps skip every case and the tail and go straight to the frame restore.
        ctx->SetU64(2, ctx->GetU64(30) < (ulong)33 ? 1UL : 0UL);
        bool stepOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 2 is loaded before the branch so the table base below can be computed from it.
        ctx->SetS32(2, (int)4980736);
        if (!stepOutOfRange) {
            // The entry address is step × 4 + (4980736 − 6512), which is 4974224. For example,
            // step 5 reads the word at 4974224 + 20 = 4974244, and that word decides which label
            // runs.
            ctx->SetS32(3, (int)(ctx->GetU32(30) << 2));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -6512));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint jumpTarget = ctx->GetU32(4);
            // Different table entries may hold the same value and so share a label. Labels not
            // listed, such as L16, L28, L29 and L31, are reached only from other cases.
            switch (jumpTarget) {
                case 2518164: goto L0;
                case 2518252: goto L1;
                case 2518316: goto L2;
                case 2518352: goto L3;
                case 2518388: goto L4;
                case 2518568: goto L5;
                case 2518860: goto L6;
                case 2518924: goto L7;
                case 2519000: goto L8;
                case 2519016: goto L9;
                case 2519068: goto L10;
                case 2519112: goto L11;
                case 2519176: goto L12;
                case 2519232: goto L13;
                case 2519280: goto L14;
                case 2519296: goto L15;
                case 2519376: goto L17;
                case 2519632: goto L18;
                case 2519720: goto L19;
                case 2519784: goto L20;
                case 2519844: goto L21;
                case 2519856: goto L22;
                case 2519940: goto L23;
                case 2519960: goto L24;
                case 2520024: goto L25;
                case 2520088: goto L26;
                case 2520120: goto L27;
                case 2520196: goto L30;
                case 2520552: goto L32;
                case 2520644: goto L33;
                case 2520940: goto L34;
            }
            // A value with no matching case goes to JumpIndirect, and this method returns at once.
            // That skips the register restore and OnReturn at L39.
            RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
            return;
        // L0 calls sub_00353140 with the global word at 5308416 − 22876. It then sets offset 32 of
        // the object found at offset 156 of the shared block to 1, and passes 3, 1 and that object
        // to sub_00249FB8.
        L0: ;
            ctx->SetS32(2, (int)5308416);
            ctx->SetU64(31, (ulong)2518176);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944420u));
            sub_00353140(ctx, ram);
            ctx->SetS32(2, (int)(ctx->GetS32(23) + 19376));
            ctx->SetS32(3, (int)5308416);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 156u));
            ctx->SetS32(6, (int)1);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944404u));
            ctx->SetS32(5, (int)3);
            ctx->SetU64(31, (ulong)2518208);
            // The L22 case clears this same field.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 32u, ctx->GetU32(6));
            sub_00249FB8(ctx, ram);
            ctx->SetU64(31, (ulong)2518216);
            sub_002704F8(ctx, ram);
            // A zero result from sub_002704F8 goes to L36 without advancing, so L0 runs again on
            // the next call.
            bool step0Failed = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, (int)5832704);
            if (step0Failed) goto L36;
            // The handle is built as a high constant with 4208 ORed into its low bits. The same
            // value is stored at offset 28 and passed in register 5 to sub_004128A0 through L28.
            ctx->SetS32(2, (int)-295108608);
            ctx->SetU64(2, ctx->GetU64(2) | 4208UL);
            ctx->SetS32(5, (int)-295108608);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 28u, ctx->GetU32(2));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + -30144));
            ctx->SetU64(5, ctx->GetU64(5) | 4208UL);
            goto L28;
        // L1 polls the handle at offset 28 through sub_00411600 on the object at 5832704 − 30144.
        // A zero result goes to L37 with the step unchanged, so polling repeats on the next call.
        L1: ;
            ctx->SetS32(2, (int)5832704);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28u));
            // Register 16 holds that object address across the calls, so it can be reused as the
            // first argument of sub_0040DD78.
            ctx->SetS32(16, (int)(ctx->GetS32(2) + -30144));
            ctx->SetU64(31, (ulong)2518272);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00411600(ctx, ram);
            bool step1NotReady = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)4980736);
            if (step1NotReady) goto L37;
            ctx->SetU64(31, (ulong)2518288);
            sub_001520D0(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28u));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2518304);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // After sub_0040DD78 receives the object, the handle and 0, the handle slot is zeroed.
            // The side path's test of offset 28 then sees no pending handle.
            sub_0040DD78(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 28u, ctx->GetU32(0));
            goto L35;
        // L2 zeroes the word at 4784128 + 8488 before branching, so both outcomes clear it. L22
        // and L30 set it back to 1. A zero word at 5308416 + 20224 advances without calling
        // sub_00346220.
        L2: ;
            ctx->SetS32(2, (int)5308416);
            ctx->SetS32(3, (int)4784128);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20224u));
            bool step2Empty = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8488u, ctx->GetU32(0));
            if (step2Empty) goto L34;
            ctx->SetU64(31, (ulong)2518344);
            sub_00346220(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            goto L35;
        // L3 makes two calls on global words, then advances and falls into L4. When L4's check
        // passes, the step ends two higher after one call. When the check fails, it ends one
        // higher.
        L3: ;
            ctx->SetS32(2, (int)5308416);
            ctx->SetU64(31, (ulong)2518364);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u));
            sub_0021F9B8(ctx, ram);
            ctx->SetS32(2, (int)5308416);
            ctx->SetU64(31, (ulong)2518376);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944408u));
            sub_001B97A0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetU32(2));
        // The object pointer comes from the global word at 5963776 − 31116, and its first word
        // points to a table. The signed halfword at table offset 152 is added to the object
        // pointer to form register 4. The word at table offset 156 is the function called.
        L4: ;
            ctx->SetS32(16, (int)5963776);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294936180u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156u));
            uint step4Check = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)2518416);
            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(step4Check, ctx, ram);
            // A nonzero result from that call goes to L37 without advancing, so L4 waits until the
            // check returns zero.
            bool step4Busy = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)4980736);
            if (step4Busy) goto L37;
            // The same lookup runs through table offsets 192 and 196. The result of this second
            // call is not tested.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294936180u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
            uint step4Action = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)2518448);
            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(step4Action, ctx, ram);
            ctx->SetU64(31, (ulong)2518456);
            ctx->SetS32(17, (int)5308416);
            sub_0019E280(ctx, ram);
            // Register 18 points to a buffer at offset 16 of the frame. sub_003D6990 fills it from
            // 4980736 − 6640 and the word at 1168 of the block at 5308416 + 19760. The buffer is
            // then handed to sub_00411420.
            ctx->SetS32(18, (int)(ctx->GetS32(29) + 16));
            ctx->SetS32(17, (int)(ctx->GetS32(17) + 19760));
            ctx->SetS32(3, (int)4784128);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1168u));
            ctx->SetS32(5, (int)4980736);
            // The result of sub_0019E280 is stored at 4784128 + 10472.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10472u, ctx->GetU32(2));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -6640));
            ctx->SetU64(31, (ulong)2518492);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003D6990(ctx, ram);
            ctx->SetS32(16, (int)5832704);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(16, (int)(ctx->GetS32(16) + -30144));
            ctx->SetU64(31, (ulong)2518512);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_00411420 runs twice on the 5832704 − 30144 object. The first call gets the stack
            // buffer and the second gets 4980736 − 6624, an address L5 also passes to
            // sub_00412938.
            sub_00411420(ctx, ram);
            ctx->SetS32(5, (int)4980736);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2518528);
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -6624));
            sub_00411420(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1168u));
            ctx->SetS32(5, (int)4980736);
            ctx->SetU64(31, (ulong)2518544);
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -8656));
            // The result of sub_0034B488 becomes the handle at offset 28, which L1, L5 and L30
            // later poll through sub_00411600.
            sub_0034B488(ctx, ram);
            ctx->SetS32(3, (int)5308416);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 28u, ctx->GetU32(2));
            ctx->SetU64(31, (ulong)2518560);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944404u));
            sub_0024A078(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            goto L35;
        // L5 polls the handle at offset 28. A zero result goes to L36 with the step unchanged.
        L5: ;
            ctx->SetS32(2, (int)5832704);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28u));
            ctx->SetS32(20, (int)(ctx->GetS32(2) + -30144));
            ctx->SetU64(31, (ulong)2518588);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00411600(ctx, ram);
            bool step5NotReady = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)5308416);
            if (step5NotReady) goto L36;
            ctx->SetS32(2, (int)5308416);
            ctx->SetS32(16, (int)(ctx->GetS32(3) + 19760));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1168u));
            // Register 22 keeps the base 5308416 through the calls so the block at 5308416 + 19760
            // can be addressed again after the loop.
            ctx->SetU64(22, ctx->GetU64(3) + ctx->GetU64(0));
            // The first argument is the global word at 5308416 − 22868 plus 384. L7 passes the
            // same sum to sub_0024FB48.
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 384));
            ctx->SetU64(31, (ulong)2518628);
            ctx->SetS32(17, (int)5308416);
            sub_0024FAD8(ctx, ram);
            ctx->SetS32(21, (int)5832704);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28u));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2518652);
            // Registers 18 and 21 are set here and survive the calls to drive the loop below.
            // Register 18 is the countdown and register 21 is the base for the loop's first
            // argument.
            ctx->SetS32(18, (int)3);
            sub_0040DD78(ctx, ram);
            ctx->SetS32(5, (int)4980736);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -6624));
            ctx->SetU64(31, (ulong)2518672);
            ctx->SetS32(6, (int)1);
            sub_00412938(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1168u));
            ctx->SetS32(5, (int)4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2518692);
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -6640));
            // The frame's own base serves as a buffer. sub_003D6990 fills it and sub_00412980
            // receives it with 1.
            sub_003D6990(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(6, (int)1);
            ctx->SetU64(31, (ulong)2518708);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00412980(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944404u));
            ctx->SetU64(31, (ulong)2518720);
            // The handle slot is zeroed before sub_0024A078, so no later poll sees this handle
            // again.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 28u, ctx->GetU32(0));
            sub_0024A078(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944404u));
            ctx->SetU64(31, (ulong)2518732);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // sub_0024A028 gets 0 here, while L32 passes 1 with the same global word.
            sub_0024A028(ctx, ram);
            ctx->SetU64(31, (ulong)2518740);
            sub_003636B0(ctx, ram);
            ctx->SetU64(31, (ulong)2518748);
            sub_0024B278(ctx, ram);
            ctx->SetS32(2, (int)4784128);
            ctx->SetS32(16, (int)(ctx->GetS32(2) + 10456));
            bool moreEntries;
            // The loop runs while register 18 stays at or above zero after its decrement. Starting
            // from 3, it calls sub_004127D8 four times. The calls pass the words at 4784128 +
            // 10456, 10460, 10464 and 10468, each with 5832704 − 6384 and two zero arguments.
            do {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)(ctx->GetS32(21) + -6384));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)2518780);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_004127D8(ctx, ram);
                ctx->SetS32(18, (int)(ctx->GetS32(18) + -1));
                moreEntries = ctx->GetS64(18) >= 0L;
                ctx->SetS32(16, (int)(ctx->GetS32(16) + 4));
            } while (moreEntries);
            ctx->SetU64(31, (ulong)2518800);
            ctx->SetS32(16, (int)(ctx->GetS32(22) + 19760));
            sub_0034BD80(ctx, ram);
            ctx->SetU64(31, (ulong)2518808);
            sub_001210B8(ctx, ram);
            ctx->SetS32(2, (int)4784128);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1168u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9400u));
            ctx->SetU64(31, (ulong)2518828);
            // Offset 376 of the block at 5308416 + 19760 is zeroed here. L33 calls sub_00339300
            // only while that field is nonzero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 376u, ctx->GetU32(0));
            sub_00252978(ctx, ram);
            ctx->SetU64(31, (ulong)2518836);
            sub_0024FBC0(ctx, ram);
            // This is the signed 16-bit value at the start of the offset-1168 field, the same
            // field read as a full word for sub_00252978 just above.
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 1168u));
            ctx->SetU64(31, (ulong)2518848);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_001FCCE8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            // Advancing here and falling into L6 lets L5 and L6 both finish in one call, moving
            // the step by two unless L6's gate stops it.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetU32(2));
        // L6 runs the three-call gate. A zero gate word goes to L37 with no advance. Otherwise
        // sub_00345190 runs and the step advances.
        L6: ;
            ctx->SetU64(31, (ulong)2518868);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2518880);
            ctx->SetS32(5, (int)16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, (int)5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
            ctx->SetU64(31, (ulong)2518900);
            ctx->SetS32(5, (int)2);
            sub_003E20B8(ctx, ram);
            bool step6Blocked = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, (int)4980736);
            if (step6Blocked) goto L37;
            ctx->SetU64(31, (ulong)2518916);
            sub_00345190(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            goto L35;
        L7: ;
            ctx->SetU64(31, (ulong)2518932);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2518944);
            ctx->SetS32(5, (int)16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, (int)5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
            ctx->SetU64(31, (ulong)2518964);
            ctx->SetS32(5, (int)2);
            sub_003E20B8(ctx, ram);
            bool step7Blocked = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, (int)5308416);
            // L7 goes to L36 instead of L37 when blocked. Both labels leave the step unchanged and
            // register 2 at 4980736, so the outcome is the same.
            if (step7Blocked) goto L36;
            ctx->SetS32(3, (int)5308416);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20928u));
            ctx->SetU64(31, (ulong)2518992);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 384));
            sub_0024FB48(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            goto L35;
        // L8 calls sub_00270900 with 1, then advances through L29 by exactly one and ends at L36.
        L8: ;
            ctx->SetU64(31, (ulong)2519008);
            ctx->SetS32(4, (int)1);
            sub_00270900(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            goto L29;
        // L9 branches on the result of sub_00270940. A result of 1 advances via L34. A result of 2
        // or 3 makes result − 2 fall below 2 unsigned, so sub_00270900 runs with 1 and the step is
        // kept. A result of 0 wraps to a huge unsigned value and, like 4 and above, keeps the step
        // without the call.
        L9: ;
            ctx->SetU64(31, (ulong)2519024);
            ctx->SetS32(4, (int)1);
            sub_00270940(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)1);
            bool step9Done = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, (int)(ctx->GetS32(3) + -2));
            if (step9Done) goto L34;
            ctx->SetU64(2, ctx->GetU64(2) < (ulong)2 ? 1UL : 0UL);
            bool step9OutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)4980736);
            if (step9OutOfRange) goto L37;
            ctx->SetU64(31, (ulong)2519060);
            ctx->SetS32(4, (int)1);
            sub_00270900(ctx, ram);
            ctx->SetS32(2, (int)4980736);
            goto L37;
        // L10 runs only the table offset 152/156 check from L4. A nonzero result waits, and a zero
        // result advances.
        L10: ;
            ctx->SetS32(2, (int)5963776);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294936180u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156u));
            uint step10Check = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)2519096);
            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(step10Check, ctx, ram);
            bool step10Busy = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)4980736);
            if (step10Busy) goto L37;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            goto L35;
        // L11 is the three-call gate followed by sub_003450D0 and an advance. A zero gate word
        // waits.
        L11: ;
            ctx->SetU64(31, (ulong)2519120);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2519132);
            ctx->SetS32(5, (int)16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, (int)5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
            ctx->SetU64(31, (ulong)2519152);
            ctx->SetS32(5, (int)2);
            sub_003E20B8(ctx, ram);
            bool step11Blocked = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, (int)4980736);
            if (step11Blocked) goto L37;
            ctx->SetU64(31, (ulong)2519168);
            sub_003450D0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            goto L35;
        // L12 is the gate alone, advancing once the gate word is nonzero.
        L12: ;
            ctx->SetU64(31, (ulong)2519184);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2519196);
            ctx->SetS32(5, (int)16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, (int)5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
            ctx->SetU64(31, (ulong)2519216);
            ctx->SetS32(5, (int)2);
            sub_003E20B8(ctx, ram);
            bool step12Blocked = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, (int)4980736);
            if (step12Blocked) goto L37;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            goto L35;
        // L13 waits on the same indirect check as L10. On success it also zeroes the handle at
        // offset 28.
        L13: ;
            ctx->SetS32(2, (int)5963776);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294936180u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156u));
            uint step13Check = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)2519260);
            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(step13Check, ctx, ram);
            bool step13Busy = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)4980736);
            if (step13Busy) goto L37;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 28u, ctx->GetU32(0));
            goto L35;
        // L14 zeroes the handle, advances, and falls into L15, which advances again. The step
        // moves by two in one call.
        L14: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 28u, ctx->GetU32(0));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetU32(2));
        L15: ;
            // L15 has two paths depending on the word at offset 192 of the shared block. When that
            // word is nonzero, offset 168 gets a value from the list at offset 200 and the step
            // advances. When it is zero, sub_003497D0 runs instead and the step advances.
            ctx->SetS32(4, (int)(ctx->GetS32(23) + 19376));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 192u));
            bool step15Empty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(16, (int)(ctx->GetS32(4) + 200));
            if (!step15Empty) {
                bool step15NoList = ctx->GetU64(16) == ctx->GetU64(0);
                // Register 17 defaults to 0, so offset 168 receives 0 when sub_0034E188 finds
                // nothing.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                if (!step15NoList) {
                    ctx->SetU64(31, (ulong)2519328);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // sub_0034E188 is called twice on the same list. The first result is only
                    // tested for zero. The signed halfword at offset 4 of the second result is
                    // what gets stored.
                    sub_0034E188(ctx, ram);
                    bool step15NoEntry = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(ctx->GetS32(23) + 19376));
                    if (step15NoEntry) goto L16;
                    ctx->SetU64(31, (ulong)2519344);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0034E188(ctx, ram);
                    ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
                }
                ctx->SetS32(2, (int)(ctx->GetS32(23) + 19376));
            L16: ;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 168u, ctx->GetU32(17));
                goto L34;
            }
            ctx->SetU64(31, (ulong)2519368);
            sub_003497D0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            goto L35;
        // L17 calls sub_00254D58 with the global word at 5308416 − 22908. A zero word at offset
        // 192 of the shared block advances at once. Otherwise a record is built in the frame.
        L17: ;
            ctx->SetS32(2, (int)5308416);
            ctx->SetU64(31, (ulong)2519388);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
            sub_00254D58(ctx, ram);
            ctx->SetS32(2, (int)(ctx->GetS32(23) + 19376));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192u));
            bool step17Empty = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, (int)80);
            if (step17Empty) goto L34;
            ctx->SetS32(3, (int)80);
            // After all the stores below, the frame holds: 80 at offsets 0, 4, 20 and 24; 1 at 16,
            // 28, 40 and 44; −1 at 32; and 0 at 36 and 48. Several slots are written twice, and
            // the later value wins.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            ctx->SetS32(16, (int)(ctx->GetS32(29) + 16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
            ctx->SetS32(5, (int)1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
            ctx->SetS32(2, (int)-1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(5));
            ctx->SetS32(3, (int)5308416);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
            ctx->SetS32(18, (int)(ctx->GetS32(3) + 19760));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(5));
            // The left/right load pair reads the 8 bytes at frame offsets 0 to 7. The store pair
            // writes them to offsets 20 to 27, copying both 80 words.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 27u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 20u);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(5));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(5));
            ctx->SetU64(31, (ulong)2519508);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
            // A nonzero sub_0034ABB0 result is fetched again and passed to sub_002139D8 with the
            // record at offset 16 and the frame base. Register 17 takes that call's result and
            // otherwise stays 0.
            sub_0034ABB0(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetU64(31, (ulong)2519524);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0034ABB0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)2519540);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_002139D8(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            }
            // A zero register 17 skips the two indirect calls and just advances.
            if (ctx->GetU64(17) == ctx->GetU64(0)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
                goto L35;
            }
            ctx->SetU64(31, (ulong)2519560);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0034ABB0(ctx, ram);
            // The object returned by sub_0034ABB0 holds a table pointer at offset 80. The halfword
            // at table offset 312 adjusts the object pointer, and the word at 316 is called with
            // the frame base in register 5 and zero in registers 6, 7 and 8.
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80u));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(9) + 312u));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 316u));
            uint step17Setup = ctx->GetU32(3);
            ctx->SetU64(31, (ulong)2519596);
            ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(step17Setup, ctx, ram);
            ctx->SetU64(31, (ulong)2519604);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0034ABB0(ctx, ram);
            // A second call goes through table offsets 376 and 380 of the same object, and then
            // the step advances.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 376u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 380u));
            uint step17Apply = ctx->GetU32(5);
            ctx->SetU64(31, (ulong)2519624);
            ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(step17Apply, ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            goto L35;
        // L18 stores 4 at offset 94 of the global object at 5308416 − 22912 when the word at
        // offset 192 of the shared block is nonzero, and 1 when it is zero. Register 3 starts at 1
        // and is replaced only in the nonzero case.
        L18: ;
            ctx->SetS32(2, (int)(ctx->GetS32(23) + 19376));
            ctx->SetS32(16, (int)5308416);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192u));
            ctx->SetS32(3, (int)1);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944384u));
            ctx->SetS32(2, (int)4);
            if (ctx->GetU64(4) != 0UL) {
                ctx->SetU64(3, ctx->GetU64(2));
            }
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 94u, (ushort)ctx->GetU32(3));
            ctx->SetU64(31, (ulong)2519672);
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            sub_001E08F8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944384u));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, (int)(ctx->GetS32(2) + 204));
            ctx->SetU64(31, (ulong)2519692);
            // Offset 104 of that object is zeroed before sub_001E3138 receives the frame base and
            // the object address plus 204.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 104u, (ushort)ctx->GetU32(0));
            sub_001E3138(ctx, ram);
            ctx->SetS32(3, (int)5308416);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2519708);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944420u));
            // sub_00353288 gets the same global word L0 passes to sub_00353140, plus the frame
            // buffer.
            sub_00353288(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            // L18 advances and falls into L19's gate, so a passing gate moves the step by two in
            // one call.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetU32(2));
        L19: ;
            ctx->SetU64(31, (ulong)2519728);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2519740);
            ctx->SetS32(5, (int)16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, (int)5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
            ctx->SetU64(31, (ulong)2519760);
            ctx->SetS32(5, (int)2);
            sub_003E20B8(ctx, ram);
            bool step19Blocked = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, (int)4980736);
            if (step19Blocked) goto L37;
            ctx->SetU64(31, (ulong)2519776);
            sub_00345110(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            goto L35;
        // L20 passes its gate, advances, and falls into L21, which advances again. L22's gate then
        // either ends at L37, for +2, or completes through L34, for +3.
        L20: ;
            ctx->SetU64(31, (ulong)2519792);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2519804);
            ctx->SetS32(5, (int)16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, (int)5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
            ctx->SetU64(31, (ulong)2519824);
            ctx->SetS32(5, (int)2);
            sub_003E20B8(ctx, ram);
            bool step20Blocked = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, (int)4980736);
            if (step20Blocked) goto L37;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetU32(2));
        L21: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetU32(2));
        L22: ;
            ctx->SetU64(31, (ulong)2519864);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2519876);
            ctx->SetS32(5, (int)16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, (int)5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
            ctx->SetU64(31, (ulong)2519896);
            ctx->SetS32(5, (int)2);
            sub_003E20B8(ctx, ram);
            bool step22Blocked = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, (int)4980736);
            if (step22Blocked) goto L37;
            // L22 calls sub_003093E8 with the word at offset 208 of the shared block. It then sets
            // 4784128 + 8488 to 1 and clears the offset-32 field that L0 set to 1.
            ctx->SetS32(16, (int)(ctx->GetS32(23) + 19376));
            ctx->SetU64(31, (ulong)2519916);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 208u));
            sub_003093E8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156u));
            ctx->SetS32(2, (int)4784128);
            ctx->SetS32(3, (int)1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8488u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetU32(0));
            goto L34;
        // L23 zeroes offsets 1148 and 1156 of the block at 5308416 + 19760 and advances.
        L23: ;
            ctx->SetS32(3, (int)5308416);
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 19760));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1156u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1148u, ctx->GetU32(0));
            goto L34;
        // L24 is the gate followed by sub_00345150.
        L24: ;
            ctx->SetU64(31, (ulong)2519968);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2519980);
            ctx->SetS32(5, (int)16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, (int)5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
            ctx->SetU64(31, (ulong)2520000);
            ctx->SetS32(5, (int)2);
            sub_003E20B8(ctx, ram);
            bool step24Blocked = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, (int)4980736);
            if (step24Blocked) goto L37;
            ctx->SetU64(31, (ulong)2520016);
            sub_00345150(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            goto L35;
        // L25 advances itself after the gate and then again through L34, so a passing gate moves
        // the step by two.
        L25: ;
            ctx->SetU64(31, (ulong)2520032);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2520044);
            ctx->SetS32(5, (int)16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, (int)5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
            ctx->SetU64(31, (ulong)2520064);
            ctx->SetS32(5, (int)2);
            sub_003E20B8(ctx, ram);
            bool step25Blocked = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, (int)4980736);
            if (step25Blocked) goto L37;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetU32(2));
            goto L34;
        // L26 calls sub_00317DE0 only while the word at 5308416 + 20136 is nonzero, and advances
        // either way.
        L26: ;
            ctx->SetS32(2, (int)5308416);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20136u));
            if (ctx->GetU64(4) == ctx->GetU64(0)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
                goto L35;
            }
            ctx->SetU64(31, (ulong)2520112);
            sub_00317DE0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            goto L35;
        L27: ;
            ctx->SetS32(2, (int)5308416);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20136u));
            if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
                ctx->SetU64(31, (ulong)2520144);
                sub_00317DE0(ctx, ram);
            }
            // L27 stores a different composed handle at offset 28 than L0 does, then shares L28
            // with L0.
            ctx->SetS32(2, (int)-445382656);
            ctx->SetS32(4, (int)5832704);
            ctx->SetU64(2, ctx->GetU64(2) | 63014UL);
            ctx->SetS32(5, (int)-445382656);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 28u, ctx->GetU32(2));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + -30144));
            ctx->SetU64(5, ctx->GetU64(5) | 63014UL);
        // L28 hands the 5832704 − 30144 object and the new handle to sub_004128A0, then loads the
        // step for L29.
        L28: ;
            ctx->SetU64(31, (ulong)2520180);
            sub_004128A0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
        // L29 expects the step in register 3 and advances it once. It exits through L36 so L35
        // does not add a second increment.
        L29: ;
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetU32(3));
            goto L36;
        // L30 polls the handle like L1 and L5. A zero result waits at L36.
        L30: ;
            ctx->SetS32(4, (int)5832704);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28u));
            ctx->SetU64(31, (ulong)2520212);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + -30144));
            sub_00411600(ctx, ram);
            bool step30NotReady = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)5308416);
            if (step30NotReady) goto L36;
            ctx->SetS32(17, (int)(ctx->GetS32(2) + 19760));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1172u));
            bool step30NoPending = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(6, (int)(ctx->GetS32(23) + 19376));
            // A nonzero word at offset 1172 of the 5308416 + 19760 block is consumed here. The
            // word is zeroed and the object at offset 156 gets 1 at offset 20 and 0 at offset 24.
            // The global object at 5308416 − 22912 gets 0 at offset 152 and bit 0 set in its
            // halfword at 90. Then sub_00463AF0 runs with the word at offset 456.
            if (!step30NoPending) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1172u, ctx->GetU32(0));
                ctx->SetS32(2, (int)1);
                ctx->SetS32(4, (int)5308416);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 156u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294944384u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 20u, ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 156u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 152u, ctx->GetU32(0));
                // The halfword is read zero-extended, ORed with 1 and written back, so only bit 0
                // changes.
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 90u));
                ctx->SetU64(2, ctx->GetU64(2) | 1UL);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 90u, (ushort)ctx->GetU32(2));
                ctx->SetU64(31, (ulong)2520292);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 456u));
                sub_00463AF0(ctx, ram);
            }
            ctx->SetS32(16, (int)(ctx->GetS32(23) + 19376));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156u));
            // Offset 28 of the object at offset 156 is zeroed on every path through L30 that gets
            // past the poll.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192u));
            // A nonzero word at offset 192 runs sub_00345700, clears offset 40 of the object, and
            // sets 4784128 + 8484 and + 8488 to 1. It then calls sub_002704D8 and sub_00346590,
            // and jumps to L31. A zero word takes the lower branch instead.
            if (ctx->GetU64(3) == ctx->GetU64(0)) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156u));
            } else {
                ctx->SetU64(31, (ulong)2520324);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 208u));
                sub_00345700(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156u));
                ctx->SetS32(3, (int)1);
                ctx->SetS32(5, (int)4784128);
                ctx->SetS32(2, (int)4784128);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8488u, ctx->GetU32(3));
                ctx->SetU64(31, (ulong)2520356);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8484u, ctx->GetU32(3));
                sub_002704D8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 464u));
                ctx->SetU64(31, (ulong)2520368);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00346590(ctx, ram);
                ctx->SetS32(20, (int)5308416);
                goto L31;
            }
            // In the lower branch, sub_002701C0 runs with the object and the word at offset 464
            // only when offset 12 of the object is zero. When offset 116 of the shared block is
            // also nonzero, a fixed float bit pattern is copied through FPU register 0 into offset
            // 16 of the object.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
            bool step30Loaded = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(20, (int)5308416);
            if (!step30Loaded) {
                ctx->SetU64(31, (ulong)2520396);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 464u));
                sub_002701C0(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116u));
                bool step30NoFlag = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(20, (int)5308416);
                if (!step30NoFlag) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156u));
                    ctx->SetS32(1, (int)1092616192);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetFpuBits(0));
                }
            }
        // L31 runs only while the global word at 5308416 − 22860 is nonzero. Register 20 holds
        // 5308416 on each branch that reaches this label.
        L31: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944436u));
            bool noActiveObject = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)5308416);
            if (!noActiveObject) {
                ctx->SetS32(4, (int)4);
                ctx->SetS32(17, (int)(ctx->GetS32(2) + 19760));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 512u));
                bool modeMismatch = !(ctx->GetU64(3) == ctx->GetU64(4));
                ctx->SetS32(4, (int)(ctx->GetS32(23) + 19376));
                // Only a word of 4 at offset 512 of the 5308416 + 19760 block takes the inner
                // path. That path gathers a halfword from the list result, the sub_0024FBC0 result
                // and a signed byte from offset 516 for sub_001FCF58.
                if (!modeMismatch) {
                    ctx->SetU64(31, (ulong)2520468);
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 200));
                    sub_0034E188(ctx, ram);
                    ctx->SetU64(31, (ulong)2520476);
                    ctx->SetS32(18, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
                    sub_0024FBC0(ctx, ram);
                    ctx->SetS32(3, (int)5308416);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944428u));
                    ctx->SetU64(31, (ulong)2520496);
                    ctx->SetS32(17, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 516u));
                    sub_00251EB0(ctx, ram);
                    // Shifting left by 24 and then arithmetically right by 24 sign-extends the low
                    // byte of the sub_00251EB0 result. For example, 5 stays 5, 255 becomes −1, and
                    // 384 becomes −128.
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 24));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(7, (int)(ctx->GetS32(2) >> 24));
                    ctx->SetU64(31, (ulong)2520524);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001FCF58(ctx, ram);
                }
                ctx->SetU64(31, (ulong)2520532);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944436u));
                sub_0024C228(ctx, ram);
                ctx->SetU64(31, (ulong)2520540);
                sub_001FB320(ctx, ram);
            }
            // L31 advances and falls into L32, which can advance again.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetU32(2));
        // L32 advances without the gate while the word at 5308416 + 20136, the one L26 and L27
        // test, is zero. Otherwise the gate must pass before sub_0024A028 with 1 and then
        // sub_003451D0 run.
        L32: ;
            ctx->SetS32(2, (int)5308416);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20136u));
            if (ctx->GetU64(3) == ctx->GetU64(0)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
                goto L35;
            }
            ctx->SetU64(31, (ulong)2520576);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2520588);
            ctx->SetS32(5, (int)16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, (int)5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
            ctx->SetU64(31, (ulong)2520608);
            ctx->SetS32(5, (int)2);
            sub_003E20B8(ctx, ram);
            bool step32Blocked = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, (int)5308416);
            if (step32Blocked) goto L36;
            ctx->SetS32(5, (int)1);
            ctx->SetU64(31, (ulong)2520628);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944404u));
            sub_0024A028(ctx, ram);
            ctx->SetU64(31, (ulong)2520636);
            sub_003451D0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            goto L35;
        // L33 runs when its gate passes. Register 17 then holds the shared block address for the
        // rest of the case.
        L33: ;
            ctx->SetU64(31, (ulong)2520652);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2520664);
            ctx->SetS32(5, (int)16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, (int)5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520u));
            ctx->SetU64(31, (ulong)2520684);
            ctx->SetS32(5, (int)2);
            sub_003E20B8(ctx, ram);
            bool step33Blocked = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, (int)4980736);
            if (step33Blocked) goto L37;
            ctx->SetU64(31, (ulong)2520700);
            ctx->SetS32(17, (int)(ctx->GetS32(23) + 19376));
            sub_0034E2D0(ctx, ram);
            ctx->SetU64(31, (ulong)2520708);
            sub_00177FC8(ctx, ram);
            ctx->SetS32(3, (int)4849664);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2520724);
            // FPU register 12 is loaded with the word at 4849664 − 572 as an argument for
            // sub_00177DA8, whose first argument is the result of sub_00177FC8.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966724u));
            sub_00177DA8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
            // Offset 80 of the shared block caches an object. When it is zero, the object is made
            // once by sub_003C03B0 with 204, then passed through sub_002C5B50 and stored.
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28u));
            } else {
                ctx->SetU64(31, (ulong)2520744);
                ctx->SetS32(4, (int)204);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, (ulong)2520752);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_002C5B50(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 80u, ctx->GetU32(2));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28u));
            }
            ctx->SetS32(4, (int)5832704);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + -30144));
            ctx->SetU64(31, (ulong)2520776);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0040DD78(ctx, ram);
            ctx->SetS32(16, (int)1);
            // The handle is released through sub_0040DD78 and its slot at offset 28 is zeroed.
            // Register 16 starts the slot loop at 1.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 28u, ctx->GetU32(0));
            ctx->SetS32(3, (int)4784128);
            ctx->SetS32(5, (int)1);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10172u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156u));
            ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(22, (int)5308416);
            bool noSlots = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, ctx->GetU32(5));
            // The loop visits slots 1 through the count at 4784128 + 10172, and it rereads that
            // count after each call. For example, a count of 3 visits slots 1, 2 and 3. A count of
            // zero skips the loop.
            if (!noSlots) {
                ctx->SetS32(18, (int)4784128);
                ctx->SetS32(17, (int)(ctx->GetS32(22) + 19760));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 9400u));
                bool moreSlots;
                do {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 304u));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
                    // A slot is skipped when it equals the word at offset 304 of the record at
                    // 4784128 + 9400 plus one. Every slot is skipped while offset 1208 of the
                    // 5308416 + 19760 block is nonzero.
                    bool isCurrentSlot = ctx->GetU64(16) == ctx->GetU64(2);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 10172u));
                    if (!isCurrentSlot) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1208u));
                        bool slotLocked = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 10172u));
                        if (!slotLocked) {
                            ctx->SetU64(31, (ulong)2520868);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_0020BE20(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 10172u));
                        }
                    }
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
                    ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(16) ? 1UL : 0UL);
                    moreSlots = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 9400u));
                } while (moreSlots);
            }
            ctx->SetS32(2, (int)1);
            ctx->SetS32(16, (int)(ctx->GetS32(23) + 19376));
            // The shared block's offset 152 and the frame's result flag both become 1. The flag
            // makes the tail run the follow-up calls.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(2));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(2));
            ctx->SetU64(31, (ulong)2520916);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            // This is the same call the side path makes, with the object's word at 8 and 0.
            sub_0026EE40(ctx, ram);
            ctx->SetS32(2, (int)(ctx->GetS32(22) + 19760));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 376u));
            // sub_00339300 runs only while offset 376 of the 5308416 + 19760 block is nonzero, the
            // field L5 clears. It receives the shared block address plus 4.
            if (ctx->GetU64(3) == ctx->GetU64(0)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
                goto L35;
            }
            ctx->SetU64(31, (ulong)2520940);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 4));
            sub_00339300(ctx, ram);
        // L34 reloads the step for L35. Cases jump here when register 2 does not already hold the
        // step.
        L34: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
        // L35 is the single-increment exit. Cases arriving here have already loaded the step into
        // register 2.
        L35: ;
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetU32(2));
        // L36 leaves the step unchanged. It only sets register 2 to the same value every L37
        // arrival carries.
        L36: ;
            ctx->SetS32(2, (int)4980736);
        // Every path into L37 arrives with register 2 at 4980736. So sub_00328C40 always gets
        // 4980736 − 6608 = 4974128 in register 5, along with the old step in register 6 and the
        // current step in register 7.
        L37: ;
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
            ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(ctx->GetS32(23) + 19376));
            ctx->SetU64(31, (ulong)2520976);
            ctx->SetS32(5, (int)(ctx->GetS32(2) + -6608));
            sub_00328C40(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
            bool noResult = ctx->GetU64(3) == ctx->GetU64(0);
            // The type word is the first word of the shared block. It is read whether or not the
            // flag is set.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 19376u));
            if (!noResult) {
                // Each comparison value is loaded into register 2 before the branch that uses it.
                // A type of 3 picks 4980736 − 6576, 2 picks −6560, 4 picks −6544, and any other
                // type picks −6528.
                ctx->SetS32(2, (int)3);
                bool notType3 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(2, (int)2);
                if (!notType3) {
                    ctx->SetS32(2, (int)4980736);
                    ctx->SetS32(6, (int)(ctx->GetS32(2) + -6576));
                    goto L38;
                }
                bool notType2 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(2, (int)4);
                if (!notType2) {
                    ctx->SetS32(2, (int)4980736);
                    ctx->SetS32(6, (int)(ctx->GetS32(2) + -6560));
                    goto L38;
                }
                bool notType4 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(2, (int)4980736);
                if (!notType4) {
                    ctx->SetS32(2, (int)4980736);
                    ctx->SetS32(6, (int)(ctx->GetS32(2) + -6544));
                    goto L38;
                }
                ctx->SetS32(6, (int)(ctx->GetS32(2) + -6528));
            L38: ;
                ctx->SetS32(2, (int)4980736);
                ctx->SetS32(4, (int)(ctx->GetS32(23) + 19376));
                ctx->SetS32(5, (int)(ctx->GetS32(2) + -6608));
                ctx->SetU64(31, (ulong)2521076);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                // sub_00349F38 receives the shared block, 4974128, the chosen address and 0, and
                // then sub_00270288 runs.
                sub_00349F38(ctx, ram);
                ctx->SetU64(31, (ulong)2521084);
                sub_00270288(ctx, ram);
            }
        }
        // Only the case path reaches this reload of register 16. The side path reloaded it before
        // jumping to L39.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
    // L39 reloads the saved registers from their frame slots and raises the stack pointer by 256.
    // It then passes the restored register 31 to OnReturn.
    L39: ;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 256));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
