/*
 * Runs one of several actions on the object whose pointer arrives in register 4, chosen by the
 * selector in register 5. If the selector is below 28, it indexes a 32-bit table entry in memory,
 * and each known entry value jumps to its handler. The object pointer is kept in register 20 so
 * the handlers can reach its fields across helper calls, mostly the flag word at offset 496.
 * Handlers set or clear flag bits, write fields, call helpers, or pass records built on the stack
 * to a function pointer read from object+524+12 and then to sub_00177A98. Every handler ends at
 * one shared exit that restores the registers saved in a 480-byte frame and returns through the
 * dispatcher.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions {
    public static void sub_001674A0(CpuContext* ctx, byte* ram) {
        // If the dispatcher reports that it has handled this entry, the method returns before
        // touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(1471648, ctx, ram)) return;
        // Register 29 is the stack pointer. This opens a 480-byte frame that the shared exit
        // releases by adding 480 back.
        ctx->SetS32(29, ctx->GetS32(29) + -480);
        // The unsigned compare also rejects negative selectors, so r2 is 1 only for 0 through 27.
        // For example, 5 gives 1, while 28 or -1 gives 0.
        ctx->SetU64(2, ctx->GetU64(5) < 28 ? 1UL : 0UL);
        // Registers 16 to 23 and 30 are saved as 128-bit values at sp+336 through sp+464, and the
        // return address at sp+320. __L23 and __L24 reload them from the same offsets, so the two
        // lists must stay in step.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 400), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 464), ctx->GetVec(16));
        // Adding register 0, the zero register, copies the object pointer into register 20. That
        // register survives the helper calls, which is why the handlers read object fields through
        // it.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 448), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 432), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 416), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 384), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 368), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 352), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 336), ctx->GetVec(30));
        // The branch operands are captured before the return-address store. A zero r2 (selector 28
        // or more) skips straight to the exit.
        var eLhs = ctx->GetU64(2);
        var eRhs = ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 320), ctx->GetU64(31));
        if (eLhs != eRhs) {
            // The table base is a high constant plus 2000, and r3 becomes selector*4 plus that
            // base. Selector 5 reads base+20, the sixth 32-bit entry.
            ctx->SetS32(2, 4915200);
            ctx->SetS32(3, ((int)ctx->GetU32(5) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + 2000);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            // The entry read here is a code address, not an offset, and the switch compares it
            // against the handler addresses it knows.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            var switchVal = ctx->GetU32(4);
            switch (switchVal) {
                case 1471732: goto __L0;
                case 1471832: goto __L1;
                case 1471872: goto __L2;
                case 1471908: goto __L3;
                case 1471940: goto __L4;
                case 1471972: goto __L5;
                case 1472004: goto __L6;
                case 1472036: goto __L7;
                case 1472064: goto __L8;
                case 1472080: goto __L9;
                case 1472140: goto __L10;
                case 1472284: goto __L14;
                case 1473348: goto __L20;
                case 1473368: goto __L21;
                case 1473384: goto __L22;
                case 1473412: goto __L23;
                // An entry value with no handler label goes to JumpIndirect, and this method
                // returns at once without running the register restore at the shared exit.
                default: RuntimeDispatcher.JumpIndirect(switchVal, ctx, ram); return;
            }
            // Handler: reads the flag word at object+496 and tests its 1 and 16 bits together
            // (mask 17).
            __L0:;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 496));
            ctx->SetU64(2, ctx->GetU64(3) & 17UL);
            {
                var lhs = ctx->GetU64(2);
                var rhs = ctx->GetU64(0);
                // r2 is replaced with flags|32 after the test value is captured. If either tested
                // bit was set, the store after this block writes that value back; flags 17, for
                // example, become 49.
                ctx->SetU64(2, ctx->GetU64(3) | 32UL);
                if (lhs == rhs) {
                    // With the 1 and 16 bits clear, the 512 bit is tested. r3 is preset to 1, so a
                    // set 512 bit skips the object+564 check and goes on to set the 1 and 2 bits
                    // below.
                    ctx->SetU64(2, ctx->GetU64(3) & 512UL);
                    var flagLhs = ctx->GetU64(2);
                    var flagRhs = ctx->GetU64(0);
                    ctx->SetS32(3, 1);
                    if (flagLhs == flagRhs) {
                        // With the 512 bit clear, r3 starts at 0, so a null pointer at object+564
                        // leads to __L11. Otherwise sub_002E9648 runs, and r3 becomes 1 only if it
                        // returned non-zero.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 564));
                        var ptrLhs = ctx->GetU64(4);
                        var ptrRhs = ctx->GetU64(0);
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (ptrLhs != ptrRhs) {
                            // Register 31 is set to a return address for this call site before
                            // each call, matching how this method hands its own register 31 to
                            // OnReturn at exit.
                            ctx->SetU64(31, 1471780UL);
                            sub_002E9648(ctx, ram);
                            // Unsigned 0 < r2 is a non-zero test: a return of 0 gives 0, and any
                            // other value gives 1.
                            ctx->SetU64(3, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
                        }
                    }
                    var doneLhs = ctx->GetU64(3);
                    var doneRhs = ctx->GetU64(0);
                    // r4 gets its upper part before the branch so that __L11 can add its low bits
                    // for every path that jumps there.
                    ctx->SetS32(4, 1848049664);
                    if (doneLhs == doneRhs) goto __L11;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 496));
                    ctx->SetS32(4, 927662080);
                    // The argument for sub_002E90C0 is built from an upper constant with low bits
                    // ORed in, as at the other calls to it.
                    ctx->SetU64(4, ctx->GetU64(4) | 56554UL);
                    // Sets the 1 and 2 flag bits and stores the word before sub_002E90C0 is
                    // called.
                    ctx->SetU64(2, ctx->GetU64(2) | 3UL);
                    ctx->SetU64(31, 1471816UL);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 496), ctx->GetU32(2));
                    sub_002E90C0(ctx, ram);
                    // Register 16 is reloaded here because __L24 restores only registers 17 and
                    // up. Paths that go to __L23 get it reloaded there instead.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464));
                    if (true) goto __L24;
                }
            }
            // Reached only when the 1 or 16 flag bit was set; it stores flags|32 and leaves
            // through __L23.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 496), ctx->GetU32(2));
            if (true) goto __L23;
            // Handler: when the 512 flag bit is clear, nothing changes. Otherwise the lowest bit
            // is cleared and the 4096 bit is set.
            __L1:;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 496));
            ctx->SetU64(2, ctx->GetU64(3) & 512UL);
            {
                var lhs = ctx->GetU64(2);
                var rhs = ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464));
                if (lhs == rhs) goto __L24;
            }
            // -65536 OR 65534 is a mask with every bit but the lowest set. For example, flags 513
            // become 512 after the AND and 4608 after adding 4096.
            ctx->SetS32(2, -65536);
            ctx->SetU64(2, ctx->GetU64(2) | 65534UL);
            ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
            ctx->SetU64(2, ctx->GetU64(2) | 4096UL);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 496), ctx->GetU32(2));
            if (true) goto __L24;
            // Handler: toggles the lowest bit of the word at a fixed address (a constant base plus
            // 8332), not an object field. It then calls sub_002E90C0 with an upper constant ORed
            // with 5397.
            __L2:;
            ctx->SetS32(3, 4784128);
            ctx->SetS32(4, 1115291648);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8332));
            ctx->SetU64(4, ctx->GetU64(4) | 5397UL);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
            ctx->SetU64(31, 1471900UL);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8332), ctx->GetU32(2));
            sub_002E90C0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464));
            if (true) goto __L24;
            // Handler: passes the object to sub_0017BE78. On a zero result nothing is written;
            // otherwise a fixed 32-bit pattern goes to object+56.
            __L3:;
            ctx->SetU64(31, 1471916UL);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_0017BE78(ctx, ram);
            {
                var lhs = ctx->GetU64(2);
                var rhs = ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464));
                if (lhs == rhs) goto __L24;
            }
            // The pattern passes through FPU register 0 as raw bits, so it is stored unchanged.
            ctx->SetS32(1, 1101004800);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 56), ctx->GetFpuBits(0));
            if (true) goto __L24;
            // Same check as above, but writes the second bit pattern to object+56.
            __L4:;
            ctx->SetU64(31, 1471948UL);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_0017BE78(ctx, ram);
            {
                var lhs = ctx->GetU64(2);
                var rhs = ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464));
                if (lhs == rhs) goto __L24;
            }
            ctx->SetS32(1, -1046478848);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 56), ctx->GetFpuBits(0));
            if (true) goto __L24;
            // Same check; writes the second bit pattern to object+52.
            __L5:;
            ctx->SetU64(31, 1471980UL);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_0017BE78(ctx, ram);
            {
                var lhs = ctx->GetU64(2);
                var rhs = ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464));
                if (lhs == rhs) goto __L24;
            }
            ctx->SetS32(1, -1046478848);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 52), ctx->GetFpuBits(0));
            if (true) goto __L24;
            // Same check; writes the first bit pattern to object+52. Between them, the four
            // handlers put each pattern into each of the two fields.
            __L6:;
            ctx->SetU64(31, 1472012UL);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_0017BE78(ctx, ram);
            {
                var lhs = ctx->GetU64(2);
                var rhs = ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464));
                if (lhs == rhs) goto __L24;
            }
            ctx->SetS32(1, 1101004800);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 52), ctx->GetFpuBits(0));
            if (true) goto __L24;
            // Handler: (flags XOR 1) AND 1 is 1 exactly when the lowest flag bit is clear. Flags 0
            // give 1 and store 16; flags 1 give 0 and exit without a store.
            __L7:;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 496));
            ctx->SetU64(2, ctx->GetU64(3) ^ 1UL);
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            {
                var lhs = ctx->GetU64(2);
                var rhs = ctx->GetU64(0);
                // flags|16 is computed before the branch so the store after this block can use it.
                ctx->SetU64(2, ctx->GetU64(3) | 16UL);
                if (lhs == rhs) goto __L23;
            }
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 496), ctx->GetU32(2));
            if (true) goto __L23;
            // Handler: adds the 64 bit to the flag word unconditionally.
            __L8:;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 496));
            ctx->SetU64(2, ctx->GetU64(2) | 64UL);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 496), ctx->GetU32(2));
            if (true) goto __L23;
            // Handler: if any of the 1, 8 or 16 bits (mask 25) is set, it calls sub_002E90C0
            // through __L11. Otherwise it builds a record of kind 7.
            __L9:;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 496));
            ctx->SetU64(2, ctx->GetU64(2) & 25UL);
            {
                var lhs = ctx->GetU64(2);
                var rhs = ctx->GetU64(0);
                // Upper part of the __L11 argument, set before the branch so it is in place if the
                // jump is taken.
                ctx->SetS32(4, 1848049664);
                if (lhs != rhs) goto __L11;
                // Starts a record at sp. sp+8 takes a constant plus 3624, and the 12-byte slots at
                // sp+24, sp+40 and sp+56 are zeroed partly here and partly at __L13, with r3, r5
                // and r2 pointing at them.
                ctx->SetS32(2, 4915200);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24), ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(2) + 3624);
                ctx->SetS32(3, ctx->GetS32(29) + 24);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8), ctx->GetU32(2));
                ctx->SetS32(5, ctx->GetS32(29) + 40);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8), ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(29) + 56);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4), ctx->GetU32(0));
                // Kind 7 marks this handler's record; __L12 uses 8. The shared code at __L13
                // writes r7 into sp+0.
                ctx->SetS32(7, 7);
                if (true) goto __L13;
            }
            // Handler: if the 1 or 16 bit (mask 17) is set, it falls into __L11. If both are
            // clear, it builds a kind-8 record at __L12.
            __L10:;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 496));
            ctx->SetU64(2, ctx->GetU64(2) & 17UL);
            {
                var lhs = ctx->GetU64(2);
                var rhs = ctx->GetU64(0);
                ctx->SetS32(4, 1848049664);
                if (lhs == rhs) goto __L12;
            }
            // Shared call: r4 must already hold the upper constant, and ORing 30903 completes the
            // argument for sub_002E90C0.
            __L11:;
            ctx->SetU64(31, 1472164UL);
            ctx->SetU64(4, ctx->GetU64(4) | 30903UL);
            sub_002E90C0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464));
            if (true) goto __L24;
            // Same record layout as in the kind-7 handler, ending with 8 in r7.
            __L12:;
            ctx->SetS32(2, 4915200);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24), ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(2) + 3624);
            ctx->SetS32(3, ctx->GetS32(29) + 24);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8), ctx->GetU32(2));
            ctx->SetS32(5, ctx->GetS32(29) + 40);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8), ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(29) + 56);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4), ctx->GetU32(0));
            ctx->SetS32(7, 8);
            // Finishes the record: zeroes the rest of the three slots, writes the kind at sp+0 and
            // copies the word at (object+524)+8 into sp+4.
            __L13:;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 40), ctx->GetU32(0));
            ctx->SetS32(6, ctx->GetS32(20) + 524);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 8), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 56), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU32(7));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4), ctx->GetU32(2));
            // The function pointer comes from (object+524)+12 and is called with r4 set to sp, the
            // address of the finished record.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
            {
                var popAddr = ctx->GetU32(3);
                ctx->SetU64(31, 1472264UL);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(popAddr, ctx, ram);
            }
            // After the indirect call, the same record goes to sub_00177A98 with 2 in r5.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 1472276UL);
            ctx->SetS32(5, 2);
            sub_00177A98(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464));
            if (true) goto __L24;
            // Handler: runs only when the 1 and 16 flag bits are both clear; otherwise it exits at
            // once. It may update fields from object+512 through object+560 and the 256 and 512
            // flag bits.
            __L14:;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 496));
            ctx->SetU64(2, ctx->GetU64(2) & 17UL);
            {
                var lhs = ctx->GetU64(2);
                var rhs = ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464));
                if (lhs != rhs) goto __L24;
            }
            // sub_00346710's result goes straight to sub_00346758. That result, r17, sits in
            // object+4 only for the duration of the sub_0016FBB8 call.
            ctx->SetU64(31, 1472308UL);
            sub_00346710(ctx, ram);
            ctx->SetU64(31, 1472316UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00346758(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 4), ctx->GetU32(17));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 1472340UL);
            ctx->SetS32(6, 1);
            // sub_0016FBB8 gets the object, sp and 1. object+4 is cleared before the branch, so it
            // ends up zero either way, and a zero result exits.
            sub_0016FBB8(ctx, ram);
            {
                var lhs = ctx->GetU64(2);
                var rhs = ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 4), ctx->GetU32(0));
                if (lhs == rhs) goto __L23;
            }
            // Calls through a table: r3 is the word at result+24, the target is the word at r3+36,
            // and r4 becomes result+4 plus the signed 16-bit value at r3+32. For example, a value
            // of -4 passes the result itself.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
            ctx->SetS32(5, ctx->GetS32(2) + 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
            {
                var popAddr = ctx->GetU32(2);
                ctx->SetU64(31, 1472372UL);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(popAddr, ctx, ram);
            }
            // The returned pointer in r16 addresses six 32-bit words. The first three are copied
            // to sp+16..24 through FPU registers, which moves their bits unchanged.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(19, ctx->GetS32(29) + 16);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(6, 2);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetU64(31, 1472420UL);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24), ctx->GetFpuBits(1));
            // sub_00152390 gets sp+16 as both its first and second argument, with 2 in r6. The
            // next three words, from r16+12, are then copied to sp+32 and passed the same way.
            sub_00152390(ctx, ram);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            ctx->SetS32(18, ctx->GetS32(29) + 32);
            ctx->SetS32(16, ctx->GetS32(16) + 12);
            ctx->SetS32(6, 2);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetFpuBits(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetU64(31, 1472468UL);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 40), ctx->GetFpuBits(1));
            sub_00152390(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 1472488UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_00153DF0 takes r17 and both buffers, with 0 in r7. Its result is kept in r21
            // until the zero test in the else branch below.
            sub_00153DF0(ctx, ram);
            ctx->SetS32(17, ctx->GetS32(29) + 48);
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1472508UL);
            ctx->SetU64(30, ctx->GetU64(17) + ctx->GetU64(0));
            // sp+48 and sp+64 are each passed to sub_00248AC0 and kept in r30 and r23. Every path
            // past here passes both to sub_00248BE0 with 2 at the end.
            sub_00248AC0(ctx, ram);
            ctx->SetS32(16, ctx->GetS32(29) + 64);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1472524UL);
            ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00248AC0(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 1472544UL);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // sub_00154078 gets both 3-word buffers plus sp+48 and sp+64. sub_00154378 and
            // sub_001ED7E0 then each take sp+48 and sp+64.
            sub_00154078(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1472556UL);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00154378(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1472568UL);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001ED7E0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 8);
            // A result of 8 from sub_001ED7E0 skips all further work and leaves only the final two
            // sub_00248BE0 calls. r4 is set to sp+64 as the argument of the first one.
            if (ctx->GetU64(4) == ctx->GetU64(2)) {
                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            } else {
                ctx->SetU64(31, 1472592UL);
                // r16 records whether the sub_00153DF0 result was zero (unsigned r21 < 1). It is
                // taken here because r21 is reused for sp+80 two steps later.
                ctx->SetU64(16, ctx->GetU64(21) < 1 ? 1UL : 0UL);
                // r4 still holds the sub_001ED7E0 result here. sub_001E2948's result is saved at
                // sp+304 and reread below as a kind value.
                sub_001E2948(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(29) + 80);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 304), ctx->GetU32(2));
                ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetU64(31, 1472612UL);
                ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                // sp+80 is paired with sp+48, and sp+96 with sp+64, through sub_00248AD0. r21 and
                // r22 keep these addresses for the rest of the handler.
                sub_00248AD0(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(29) + 96);
                ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(31, 1472628UL);
                ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
                sub_00248AD0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 304));
                ctx->SetS32(2, 16);
                // Kinds 16 and 32 go straight to __L16; any other kind gets the table lookup
                // below.
                var kindLhs = ctx->GetU64(3);
                var kindRhs = ctx->GetU64(2);
                ctx->SetS32(18, ctx->GetS32(29) + 304);
                if (kindLhs != kindRhs) {
                    ctx->SetS32(2, 32);
                    var altLhs = ctx->GetU64(3);
                    var altRhs = ctx->GetU64(2);
                    ctx->SetS32(2, 5308416);
                    if (altLhs == altRhs) goto __L16;
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, 1472668UL);
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                    // The sub_001ED7E0 result for sp+80 and sp+96, times 4, indexes words at a
                    // constant base plus 48. The word read becomes r17.
                    sub_001ED7E0(ctx, ram);
                    ctx->SetS32(3, 4915200);
                    ctx->SetS32(2, ((int)ctx->GetU32(2) << 2));
                    ctx->SetS32(3, ctx->GetS32(3) + 48);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 304));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(4, 1);
                    var countLhs = ctx->GetU64(5);
                    var countRhs = ctx->GetU64(4);
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    // For kind 1, a zero sub_00153DF0 result (r16 = 1) goes to __L15 and then
                    // fails the kind-2 test. A non-zero result calls sub_001E28E8 with 1 and
                    // stores its return as the new kind.
                    if (countLhs == countRhs) {
                        if (ctx->GetU64(16) != ctx->GetU64(0)) {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                            goto __L15;
                        }
                        ctx->SetU64(31, 1472716UL);
                        // r16 = 2*r17 + r17 + base, i.e. 3*r17 bytes past a second base plus 1952;
                        // r17 = 4 gives base+12. sp+80 and sp+96 are each passed with it to
                        // sub_00248CE8.
                        ctx->SetS32(16, ((int)ctx->GetU32(17) << 1));
                        sub_001E28E8(ctx, ram);
                        ctx->SetS32(3, 5308416);
                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(17));
                        ctx->SetS32(3, ctx->GetS32(3) + 1952);
                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 1472748UL);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 304), ctx->GetU32(2));
                        sub_00248CE8(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 1472760UL);
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        sub_00248CE8(ctx, ram);
                        ctx->SetS32(2, 5308416);
                        if (true) goto __L16;
                    }
                    // Kinds other than 1, 16 and 32 reread the kind from sp+304 for the test at
                    // __L15.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    __L15:;
                    // Only kind 2 with a zero sub_00153DF0 result (r16 == 1) goes on. It calls
                    // sub_001E28E8 with 2, stores the return as the new kind, and passes sp+80 and
                    // sp+96 with the same 3*r17 offset to sub_00248CC0.
                    ctx->SetS32(2, 2);
                    var modeLhs = ctx->GetU64(3);
                    var modeRhs = ctx->GetU64(2);
                    ctx->SetS32(2, 5308416);
                    if (modeLhs != modeRhs) goto __L16;
                    ctx->SetS32(2, 1);
                    var oneLhs = ctx->GetU64(16);
                    var oneRhs = ctx->GetU64(2);
                    ctx->SetS32(2, 5308416);
                    if (oneLhs != oneRhs) goto __L16;
                    ctx->SetU64(31, 1472804UL);
                    ctx->SetS32(4, 2);
                    sub_001E28E8(ctx, ram);
                    ctx->SetS32(16, ((int)ctx->GetU32(17) << 1));
                    ctx->SetS32(3, 5308416);
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(17));
                    ctx->SetS32(3, ctx->GetS32(3) + 1952);
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                    ctx->SetS32(4, ctx->GetS32(29) + 80);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 1472840UL);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)), ctx->GetU32(2));
                    sub_00248CC0(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 1472852UL);
                    ctx->SetS32(4, ctx->GetS32(29) + 96);
                    sub_00248CC0(ctx, ram);
                }
                // r2 must hold the base constant on every route into __L16, because the word read
                // there lies 30752 below it.
                ctx->SetS32(2, 5308416);
                __L16:;
                // sp+112 is passed to sub_001C5470 with a word from a fixed address and sp+80. It
                // then goes with the current kind to sub_001E2E40 and sub_001E2C08, whose results
                // land in r18 and r16.
                ctx->SetS32(16, ctx->GetS32(29) + 112);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 30752));
                ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1472880UL);
                ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001C5470(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 304));
                ctx->SetU64(31, 1472892UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001E2E40(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 304));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1472908UL);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                sub_001E2C08(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(2, 4784128);
                ctx->SetU64(31, 1472928UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8164));
                // sub_0015A078 gets the word at a fixed address and the object. A zero result
                // skips the field updates.
                sub_0015A078(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                if (ctx->GetU64(17) == ctx->GetU64(0)) {
                    // On that path r4 = sp+112 goes straight to the cleanup calls.
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                } else {
                    // If object+544 is already non-zero, sub_00151968 is called on r17 first. The
                    // field is then replaced by the sub_001E2C08 result, and object+548 is
                    // cleared.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 544));
                    var heldLhs = ctx->GetU64(2);
                    var heldRhs = ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (heldLhs != heldRhs) {
                        ctx->SetS32(5, -1693712384);
                        ctx->SetU64(31, 1472964UL);
                        ctx->SetU64(5, ctx->GetU64(5) | 25741UL);
                        sub_00151968(ctx, ram);
                    }
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 544), ctx->GetU32(16));
                    var nextLhs = ctx->GetU64(16);
                    var nextRhs = ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 548), ctx->GetU32(0));
                    // object+556 takes the sub_001E2E40 result when the sub_001E2C08 result is
                    // non-zero, and 1 otherwise. It is then passed to sub_002DB510.
                    if (nextLhs != nextRhs) {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 556), ctx->GetU32(18));
                        if (true) goto __L17;
                    }
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 556), ctx->GetU32(2));
                    __L17:;
                    ctx->SetU64(31, 1473000UL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 556));
                    // The sub_002DB510 result is stored at object+552 even when zero. Only a
                    // non-zero result runs the block that updates +560, +512, the flags and
                    // +516..523.
                    sub_002DB510(ctx, ram);
                    var entryLhs = ctx->GetU64(2);
                    var entryRhs = ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 552), ctx->GetU32(2));
                    if (entryLhs != entryRhs) {
                        ctx->SetS32(3, 5308416);
                        // r16, the word at entry+4, is the divisor below. The word at a fixed
                        // address plus 20792 decides whether object+560 is computed or set to -1.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20792));
                        var busyLhs = ctx->GetU64(2);
                        var busyRhs = ctx->GetU64(0);
                        // -1 is preset so that a non-zero word at that address, or a zero divisor,
                        // leaves -1 for the store to object+560.
                        ctx->SetS32(2, -1);
                        if (busyLhs == busyRhs) {
                            ctx->SetU64(31, 1473036UL);
                            sub_0034B3F8(ctx, ram);
                            if (ctx->GetU64(16) == ctx->GetU64(0)) {
                                ctx->SetS32(2, -1);
                            } else {
                                // Signed 32-bit divide of the sub_0034B3F8 result by r16: LO gets
                                // the quotient and HI the remainder. A zero divisor and
                                // int.MinValue / -1 get fixed results instead of a C# exception.
                                // For example, 7 / 2 puts 3 in LO and 1 in HI, and 3 is stored.
                                var __s = ctx->GetS32(2);
                                var __d = ctx->GetS32(16);
                                if (__d == 0) { ctx->LO = (ulong)(__s < 0 ? 1L : -1L); ctx->HI = (ulong)__s; }
                                else if (__s == int.MinValue && __d == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; }
                                else { ctx->LO = (ulong)(__s / __d); ctx->HI = (ulong)(__s % __d); }
                                if (ctx->GetU64(16) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7);
                                ctx->SetU64(2, ctx->LO);
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 560), ctx->GetU32(2));
                                if (true) goto __L18;
                            }
                        }
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 560), ctx->GetU32(2));
                        __L18:;
                        // Reloads the entry from object+552 and copies its word at +12 into
                        // object+512. object+544 then decides whether the 256 flag bit is set
                        // (after sub_00151660 on r17) or cleared.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 552));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 544));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                        var ownerLhs = ctx->GetU64(4);
                        var ownerRhs = ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 512), ctx->GetU32(3));
                        if (ownerLhs != ownerRhs) {
                            ctx->SetS32(5, -1693712384);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 1473108UL);
                            ctx->SetU64(5, ctx->GetU64(5) | 25741UL);
                            sub_00151660(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 496));
                            ctx->SetU64(3, ctx->GetU64(3) | 256UL);
                            if (true) goto __L19;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 496));
                        // -65536 OR 65279 is a mask with only the 256 bit clear; flags 768 become
                        // 512.
                        ctx->SetS32(2, -65536);
                        ctx->SetU64(2, ctx->GetU64(2) | 65279UL);
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                        __L19:;
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 496), ctx->GetU32(3));
                        // The left/right load pair reads the eight bytes at object+552..559 into
                        // r2 regardless of alignment. The store pair writes them to
                        // object+516..523, copying the entry pointer and the +556 word together.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(20) + 559);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(20) + 552);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(20) + 523));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(20) + 516));
                        // Builds a kind-9 record at sp+176 in the same layout as at __L13, with
                        // offset 12 (sp+188) holding object+552. The 512 flag bit is cleared by a
                        // mask from -65536 OR 65023; flags 768 become 256.
                        ctx->SetS32(6, 9);
                        ctx->SetS32(3, -65536);
                        ctx->SetS32(2, 4915200);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 496));
                        ctx->SetU64(3, ctx->GetU64(3) | 65023UL);
                        ctx->SetS32(2, ctx->GetS32(2) + 3624);
                        ctx->SetS32(5, ctx->GetS32(20) + 552);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 188), ctx->GetU32(5));
                        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 184), ctx->GetU32(2));
                        ctx->SetS32(7, ctx->GetS32(20) + 524);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 176), ctx->GetU32(6));
                        ctx->SetS32(16, ctx->GetS32(29) + 176);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 496), ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 200), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 204), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 208), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 216), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 220), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 224), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 232), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 236), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 240), ctx->GetU32(0));
                        // As at __L13, offset 4 takes the word at (object+524)+8. The function at
                        // (object+524)+12 is then called with the record, and sub_00177A98 gets
                        // the record and 2.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 180), ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12));
                        {
                            var popAddr = ctx->GetU32(3);
                            ctx->SetU64(31, 1473268UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            RuntimeDispatcher.CallIndirect(popAddr, ctx, ram);
                        }
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 1473280UL);
                        ctx->SetS32(5, 2);
                        sub_00177A98(ctx, ram);
                    }
                    // Sets r4 to sp+112 so the sub_001E2B20 call below receives it on this branch
                    // too.
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                }
                // sp+112 goes to sub_001E2B20, then sp+96 and sp+80 go to sub_00248BE0, each with
                // 2 in r5. r4 is then set to sp+64 for the shared calls below.
                ctx->SetU64(31, 1473292UL);
                ctx->SetS32(5, 2);
                sub_001E2B20(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(31, 1473304UL);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 1473316UL);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            }
            // sp+64 and then sp+48 (kept in r30) go to sub_00248BE0 with 2, on both the result-8
            // path and the full path.
            ctx->SetU64(31, 1473328UL);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetU64(31, 1473340UL);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464));
            if (true) goto __L24;
            // Handler: calls sub_0017BDA8 with the object and 25. A non-zero result falls into the
            // next handler.
            __L20:;
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 1473360UL);
            ctx->SetS32(5, 25);
            sub_0017BDA8(ctx, ram);
            {
                var lhs = ctx->GetU64(2);
                var rhs = ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464));
                if (lhs == rhs) goto __L24;
            }
            // Handler, also reached from the one above: calls sub_00169E20 with the object.
            __L21:;
            ctx->SetU64(31, 1473376UL);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00169E20(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464));
            if (true) goto __L24;
            // Handler: like the 25 case but with 24. On a non-zero result it calls sub_00169E20
            // itself and leaves through __L23, which reloads register 16.
            __L22:;
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 1473396UL);
            ctx->SetS32(5, 24);
            sub_0017BDA8(ctx, ram);
            {
                var lhs = ctx->GetU64(2);
                var rhs = ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464));
                if (lhs == rhs) goto __L24;
            }
            ctx->SetU64(31, 1473412UL);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00169E20(ctx, ram);
        }
        // Exit for paths that have not reloaded register 16; also the target when the selector is
        // 28 or more.
        __L23:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464));
        // Common exit: reloads the saved registers from the frame, releases the 480 bytes and
        // hands the return address in register 31 to the dispatcher.
        __L24:;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 448));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 432));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 320));
        ctx->SetS32(29, ctx->GetS32(29) + 480);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
