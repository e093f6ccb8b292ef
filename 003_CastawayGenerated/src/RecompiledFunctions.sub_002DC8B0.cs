/*
 * Runs one guest routine on a structure whose address arrives in register 4, using the context for
 * registers and the byte array as guest memory. It saves registers in a 208-byte stack frame, then
 * makes three table-dispatched calls on an object reached through a global word. It returns early
 * unless the first result is nonzero, the second is not 1 and the third is zero. On the full path
 * it fills fields of the structure through helper routines, writes three 16-byte records at
 * offsets 228, 244 and 260, and calls sub_002BB5B8 on the block at offset 136. Every exit past the
 * entry check restores the saved registers and hands the return address to OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
#pragma warning disable CS0162

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Registers are addressed by number. Register 0 is the always-zero register, so adding it
        /// to another register is a plain copy, and adding it to itself clears the target.
        /// </summary>
        public static unsafe void sub_002DC8B0(CpuContext* ctx, byte* ram)
        {
            // A true result returns before the frame is reserved, so neither the stack pointer nor
            // the saved registers are touched on that path.
            if (RuntimeDispatcher.CheckEntry(3000496u, ctx, ram)) { return; }
            // Reserves 208 bytes. Offset 48 holds the 64-bit return address, offsets 64 to 207
            // hold the 128-bit registers 30 and 23 down to 16, and offsets 0 to 47 are scratch for
            // the records built later.
            ctx->SetS32(29, (ctx->GetS32(29) + -208));
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(19));
            // Each incoming argument is copied into a register only after that register's old
            // value is stored. The mapping is 4 to 18 (the structure), 5 to 19, 6 to 20, 10 to 21,
            // 9 to 22, 8 to 23 and 7 to 30, so the arguments survive the calls below.
            ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(20));
            ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(21));
            ctx->SetU64(20, (ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(22));
            ctx->SetU64(21, (ctx->GetU64(10) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(23));
            ctx->SetU64(22, (ctx->GetU64(9) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(30));
            ctx->SetU64(23, (ctx->GetU64(8) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 192u), ctx->GetVec(16));
            ctx->SetU64(30, (ctx->GetU64(7) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176u), ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetU64(31));
            // The unsigned addition wraps modulo 2^32, so 4294944428 acts as -22868 and the word
            // is read from 5308416 - 22868 = 5285548.
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944428u))));
            // Field 288 is cleared before any call. Only the path that reaches the lookups later
            // stores the register-10 argument there.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 288u), ctx->GetU32(0));
            var t0 = (ctx->GetU64(2) == ctx->GetU64(0));
            // Register 17 stays 0 when the global word is zero and becomes that word plus 196
            // otherwise. It is the object for every table call below.
            ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!t0) { ctx->SetS32(17, (ctx->GetS32(2) + 196)); }
            // Each table call follows one pattern. The first word of register 17's object points
            // to a table, and its entry holds a signed 16-bit offset (here at 40) that is added to
            // register 17 to form argument 1. The entry also holds a target address (at 44) that
            // is passed to CallIndirect.
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u))));
            ctx->SetS32(5, 4);
            ctx->SetS32(6, 43);
            ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 40u))));
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 44u))));
            var t1 = ctx->GetU32(2);
            // Register 31 receives the resume address before each call. Here 3000620 is this
            // routine's start, 3000496, plus 124.
            ctx->SetU64(31, (3000620ul));
            ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t1, ctx, ram);
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u))));
            // The first result is parked in register 16 because the second call overwrites
            // register 2.
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(5, 4);
            // The second call repeats the first with the same table slot, changing only argument 3
            // from 43 to 42.
            ctx->SetS32(6, 42);
            ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 40u))));
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 44u))));
            var t2 = ctx->GetU32(2);
            ctx->SetU64(31, (3000652ul));
            ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t2, ctx, ram);
            // A zero first result, or a second result of exactly 1, skips straight to the register
            // restore.
            var t3 = (ctx->GetU64(16) == ctx->GetU64(0));
            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
            if (!t3) {
                ctx->SetS32(2, 1);
                var t4 = (ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(2, (((int)ctx->GetU32(19)) << 16));
                if (!t4) {
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u))));
                    // Shifting the second argument left 16 and then arithmetically right 16
                    // sign-extends its low half. For example, 0x00018000 becomes -32768 and 5
                    // stays 5.
                    ctx->SetS32(16, (ctx->GetS32(2) >> 16));
                    ctx->SetS32(5, 4);
                    ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 40u))));
                    // The third call uses the same slot at 40/44, with argument 2 still 4 and
                    // argument 3 the sign-extended value.
                    ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 44u))));
                    var t5 = ctx->GetU32(2);
                    ctx->SetU64(31, (3000704ul));
                    ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(t5, ctx, ram);
                    var t6 = (ctx->GetU64(2) == ctx->GetU64(0));
                    // L4 sits after the reload of register 16, so a nonzero third result reloads
                    // that register itself before jumping.
                    if (!t6) { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 192u))); goto L4; }
                    ctx->SetS32(2, 5308416);
                    ctx->SetS32(5, 78);
                    // From here on, register 19 no longer holds the second argument. It becomes
                    // 5308416 + 19760 = 5328176, the first argument of the lookups below.
                    ctx->SetS32(19, (ctx->GetS32(2) + 19760));
                    ctx->SetU64(31, (3000732ul));
                    ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 496u))));
                    // sub_00277070 receives the word at 5328176 + 496 and the value 78.
                    sub_00277070(ctx, ram);
                    var t7 = (ctx->GetU64(22) == ctx->GetU64(0));
                    // Field 288 now takes the argument that arrived in register 10.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 288u), ctx->GetU32(21));
                    // When the register-9 argument is nonzero, a fourth table call uses the entry
                    // at offsets 80/84, passing 4 and the sign-extended value.
                    if (!t7) {
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u))));
                        ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetS32(5, 4);
                        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 80u))));
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84u))));
                        var t8 = ctx->GetU32(3);
                        ctx->SetU64(31, (3000768ul));
                        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(t8, ctx, ram);
                    }
                    var t9 = (ctx->GetU64(23) == ctx->GetU64(0));
                    // Field 140 is cleared on both branches below.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 140u), ctx->GetU32(0));
                    // The register-8 argument chooses the lookup routine. When it is nonzero,
                    // sub_0034A810 runs with argument 3 = 0; otherwise sub_0034A8F8 gets only two
                    // arguments. The follow-up is identical either way.
                    if (!t9) {
                        ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
                        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(31, (3000796ul));
                        // The field address goes into register 16 before the lookup so it is still
                        // available to pass to sub_00261738 afterwards.
                        ctx->SetS32(16, (ctx->GetS32(18) + 184));
                        sub_0034A810(ctx, ram);
                        var t10 = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                        // A zero lookup result passes 0 on; otherwise the word it points to goes
                        // to sub_00261738 together with the address of field 184.
                        if (!t10) { ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u)))); }
                        ctx->SetU64(31, (3000816ul));
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00261738(ctx, ram);
                        // The second lookup uses the register-7 argument and feeds field 180 in
                        // the same way.
                        ctx->SetS32(16, (ctx->GetS32(18) + 180));
                        ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                        ctx->SetU64(31, (3000836ul));
                        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_0034A810(ctx, ram);
                        var t11 = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!t11) { ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u)))); }
                        ctx->SetU64(31, (3000856ul));
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00261738(ctx, ram);
                        // Both branches end with register 2 set to 1, which is the value stored in
                        // field 136 at L0.
                        if (true) { ctx->SetS32(2, 1); goto L0; }
                    }
                    ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
                    ctx->SetU64(31, (3000876ul));
                    ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                    sub_0034A8F8(ctx, ram);
                    ctx->SetS32(16, (ctx->GetS32(18) + 184));
                    var t12 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!t12) { ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u)))); }
                    ctx->SetU64(31, (3000900ul));
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00261738(ctx, ram);
                    ctx->SetS32(16, (ctx->GetS32(18) + 180));
                    ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                    ctx->SetU64(31, (3000916ul));
                    ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                    sub_0034A8F8(ctx, ram);
                    var t13 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!t13) { ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u)))); }
                    ctx->SetU64(31, (3000936ul));
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00261738(ctx, ram);
                    ctx->SetS32(2, 1);
                L0:
                    ctx->SetS32(5, 5046272);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 136u), ctx->GetU32(2));
                    ctx->SetS32(5, (ctx->GetS32(5) + -544));
                    ctx->SetS32(2, 5308416);
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(4, (ctx->GetS32(2) + 19760));
                    ctx->SetU64(31, (3000972ul));
                    ctx->SetS32(16, (ctx->GetS32(18) + 188));
                    sub_0034A810(ctx, ram);
                    var t14 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!t14) { ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u)))); }
                    ctx->SetU64(31, (3000992ul));
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00261738(ctx, ram);
                    ctx->SetS32(2, 5046272);
                    ctx->SetS32(3, 3080192);
                    ctx->SetS32(7, (ctx->GetS32(2) + 11712));
                    // The Left/Right load and store pairs move 8 bytes at any alignment. Here the
                    // 8 bytes at 5046272 + 11712 = 5057984 are copied to sp+16.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(7) + 7u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(7) + 0u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(29) + 23u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(29) + 16u));
                    ctx->SetS32(17, (ctx->GetS32(29) + 16));
                    // 3080192 - 25400 = 3054792 is the value placed at sp+12 in the first record.
                    ctx->SetS32(16, (ctx->GetS32(3) + -25400));
                    var t15 = (ctx->GetU64(18) == ctx->GetU64(0));
                    // Each record is built at sp+0..15, with the structure address at sp+8 and
                    // register 16 at sp+12. A zero structure address clears sp+0 instead of
                    // calling sub_00463750, which otherwise receives sp, the 8-byte copy and the
                    // length 8.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(18));
                    if (!t15) {
                        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, (3001052ul));
                        ctx->SetS32(6, 8);
                        sub_00463750(ctx, ram);
                        // The store inside the branch writes sp+12 on that path too, so both paths
                        // agree before joining.
                        if (true) { Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(16)); goto L1; }
                    }
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(16));
                L1:
                    ctx->SetS32(2, 3080192);
                    ctx->SetS32(3, 5046272);
                    ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(29) + 7u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(29) + 0u));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(29) + 15u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(29) + 8u));
                    // The assembled 16 bytes are copied into the structure at 228..243 as two
                    // unaligned doublewords.
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(18) + 235u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(18) + 228u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(18) + 243u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, (ctx->GetU32(18) + 236u));
                    ctx->SetS32(16, (ctx->GetS32(2) + -25280));
                    // The second record uses 3080192 - 25280 = 3054912, and the 8 bytes at 5046272
                    // + 11720 = 5057992 are copied to sp+32.
                    ctx->SetS32(6, (ctx->GetS32(3) + 11720));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(6) + 7u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(6) + 0u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 39u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 32u));
                    // Register 20 keeps 5046272 so that the third record can reach the same
                    // 5057992 source.
                    ctx->SetU64(20, (ctx->GetU64(3) + ctx->GetU64(0)));
                    ctx->SetS32(5, (ctx->GetS32(29) + 32));
                    var t16 = (ctx->GetU64(18) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(18));
                    if (!t16) {
                        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(31, (3001164ul));
                        ctx->SetS32(6, 8);
                        sub_00463750(ctx, ram);
                        if (true) { Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(16)); goto L2; }
                    }
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(16));
                L2:
                    ctx->SetS32(16, (ctx->GetS32(19) + -25280));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(29) + 7u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(29) + 0u));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 15u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 8u));
                    // The second record lands at 244..259.
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(18) + 251u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(18) + 244u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(18) + 259u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(18) + 252u));
                    // The third record recopies the 8 bytes at 5057992 into sp+16 and reuses
                    // register 17 as the pointer to them.
                    ctx->SetS32(2, (ctx->GetS32(20) + 11720));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(2) + 7u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(2) + 0u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(29) + 23u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, (ctx->GetU32(29) + 16u));
                    var t17 = (ctx->GetU64(18) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(18));
                    if (!t17) {
                        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(31, (3001260ul));
                        ctx->SetS32(6, 8);
                        sub_00463750(ctx, ram);
                        if (true) { Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(16)); goto L3; }
                    }
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(16));
                L3:
                    ctx->SetS32(2, 1630994432);
                    ctx->SetS32(3, 1);
                    // The OR combines the upper-half constant with 15559 into one word, which is
                    // stored in field 204.
                    ctx->SetU64(2, (ctx->GetU64(2) | 15559ul));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(29) + 7u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(29) + 0u));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(29) + 15u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(29) + 8u));
                    // The third record lands at 260..275.
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(18) + 267u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(18) + 260u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(18) + 275u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, (ctx->GetU32(18) + 268u));
                    ctx->SetS32(4, (ctx->GetS32(18) + 136));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 204u), ctx->GetU32(2));
                    // Fields 284 and 156 both receive 1.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 284u), ctx->GetU32(3));
                    ctx->SetU64(31, (3001340ul));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 156u), ctx->GetU32(3));
                    // sub_002BB5B8 gets the address of field 136 as argument 1, and control then
                    // falls into the full restore.
                    sub_002BB5B8(ctx, ram);
                }
            }
            // The normal path reloads register 16 here, while the early exit reloads it before
            // jumping to L4.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 192u)));
            L4:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48u)));
            // Popping the frame last ensures every reload reads the offsets that were used when
            // the registers were saved.
            ctx->SetS32(29, (ctx->GetS32(29) + 208));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
