/*
 * Walks a list of elements held by an object reachable from the first argument, runs a chain of
 * checks on each one, and hands each element that passes to a handler. It may then put one further
 * object through the same kind of checks. All work happens in the emulated register file of ctx
 * and in ram. Register 29 acts as the stack pointer and register 31 as the return address, and
 * registers 16–23 are saved in a 144-byte frame. Most calls read a signed 16-bit adjustment and a
 * target address from a table reached through an object's first word, add the adjustment to the
 * object pointer in register 4, and jump through RuntimeDispatcher.CallIndirect. The loop runs
 * indices from count−1 down to 0, and a failed check skips only the current element.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0019FCC0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the method returns
        // before touching the stack, so there is no frame to undo.
        if (RuntimeDispatcher.CheckEntry(0x0019FCC0u, ctx, ram)) return;
        // Reserves a 144-byte frame. Offsets 16 to 128 hold registers 16–23 as 128-bit values and
        // offset 0 holds the 64-bit return address; the epilogue at L8 reads them back from the
        // same slots.
        ctx->SetS32(29,ctx->GetS32(29)+-144);
        Ps2Memory.Write128(ctx,ram,(ctx->GetU32(29)+80u),ctx->GetVec(19));
        Ps2Memory.Write128(ctx,ram,(ctx->GetU32(29)+32u),ctx->GetVec(22));
        // Copies the first argument (register 4) into register 19 before register 4 is reused.
        // Words at [r19+0] and [r19+4] are read throughout the method.
        ctx->SetU64(19,ctx->GetU64(4)+ctx->GetU64(0));
        Ps2Memory.Write128(ctx,ram,(ctx->GetU32(29)+128u),ctx->GetVec(16));
        Ps2Memory.Write128(ctx,ram,(ctx->GetU32(29)+112u),ctx->GetVec(17));
        Ps2Memory.Write128(ctx,ram,(ctx->GetU32(29)+96u),ctx->GetVec(18));
        Ps2Memory.Write128(ctx,ram,(ctx->GetU32(29)+64u),ctx->GetVec(20));
        Ps2Memory.Write128(ctx,ram,(ctx->GetU32(29)+48u),ctx->GetVec(21));
        Ps2Memory.Write128(ctx,ram,(ctx->GetU32(29)+16u),ctx->GetVec(23));
        Ps2Memory.Write64(ctx,ram,(ctx->GetU32(29)+0u),ctx->GetU64(31));
        // Follows [r19+4] to its +232 pointer and reads a signed halfword at +20. If that halfword
        // is zero, the method goes straight to the element-count step.
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(19)+4u)));
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(4)+232u)));
        ctx->SetS32(2,(int)(short)Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3)+20u)));
        bool __cond1246 = ctx->GetU64(2)==ctx->GetU64(0);
        // Keeps the second argument (register 5) in register 22. It is later passed as the first
        // argument to sub_001DA9D8 and sub_001DAA68.
        ctx->SetU64(22,ctx->GetU64(5)+ctx->GetU64(0));
        if (!__cond1246) {
            // The halfword at +20 is nonzero. A positive signed halfword at +16 then ends the
            // method at once, while zero or negative falls through to the element-count step.
            ctx->SetS32(2,(int)(short)Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3)+16u)));
            bool __cond1247 = ctx->GetS64(2)>0;
            // Register 16 is restored before every jump to L8, because the epilogue there reloads
            // only registers 17–23 and the return address.
            ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29)+128u)));
            if (__cond1247) goto L8;
        }
        ctx->SetU64(31,0x0019FD14ul);
        // Passes the word at +236 of the same object to sub_001DA440. Its result in register 20 is
        // the list object, and a zero result ends the method.
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(4)+236u)));
        sub_001DA440(ctx,ram);
        ctx->SetU64(20,ctx->GetU64(2)+ctx->GetU64(0));
        bool __cond1248 = ctx->GetU64(20)==ctx->GetU64(0);
        ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29)+128u)));
        if (!__cond1248) {
            // Indirect call through table slot 112/116 of the list object. Its result minus one
            // becomes the loop index in register 18; for example, a result of 3 gives indices 2,
            // 1, 0.
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(20)+0u)));
            ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3)+112u)));
            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(3)+116u)));
            uint __ra1250 = ctx->GetU32(2);
            ctx->SetU64(31,0x0019FD34ul);
            ctx->SetS32(4,ctx->GetS32(20)+ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__ra1250,ctx,ram);
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(19)+0u)));
            ctx->SetS32(18,ctx->GetS32(2)+-1);
            // Two signed halfwords from the object at [r19+0] control the filters. Register 23 is
            // set when the one at +1378 is nonzero, because an unsigned 0 < x holds for any
            // nonzero x, including sign-extended negatives. Register 21, taken from +1386, is the
            // upper limit checked against the slot 480/484 result.
            ctx->SetS32(2,(int)(short)Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3)+1378u)));
            ctx->SetS32(21,(int)(short)Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3)+1386u)));
            // A count of zero or less gives a negative index, and the loop is skipped entirely.
            bool __cond1252 = ctx->GetS64(18)<0;
            ctx->SetU64(23,ctx->GetU64(0)<ctx->GetU64(2)?1u:0u);
            if (!__cond1252) {
                // Register 3 must hold the list object's table pointer at the top of every
                // iteration. It is loaded here for the first pass and reloaded after L7 for later
                // passes.
                ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(20)+0u)));
                while (true) {
                    // Passes the current index in register 5 to table slot 160/164 of the list.
                    // The element returned is kept in register 16 for the rest of the iteration.
                    ctx->SetU64(5,ctx->GetU64(18)+ctx->GetU64(0));
                    ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3)+160u)));
                    ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(3)+164u)));
                    uint __ra1253 = ctx->GetU32(2);
                    ctx->SetU64(31,0x0019FD64ul);
                    ctx->SetS32(4,ctx->GetS32(20)+ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(__ra1253,ctx,ram);
                    ctx->SetU64(16,ctx->GetU64(2)+ctx->GetU64(0));
                    ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(19)+0u)));
                    ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(19)+4u)));
                    // When the words at [r19+0] and [r19+4] are equal, the element must also pass
                    // table slot 264/268, and a zero result skips it.
                    bool __cond1256 = ctx->GetU64(3)==ctx->GetU64(2);
                    if (!__cond1256) {
                        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(19)+0u)));
                    } else {
                        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(16)+0u)));
                        ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3)+264u)));
                        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(3)+268u)));
                        uint __ra1257 = ctx->GetU32(2);
                        ctx->SetU64(31,0x0019FD8Cul);
                        ctx->SetS32(4,ctx->GetS32(16)+ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(__ra1257,ctx,ram);
                        if (ctx->GetU64(2)==ctx->GetU64(0)) {
                            ctx->SetS32(18,ctx->GetS32(18)+-1);
                            goto L7;
                        }
                        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(19)+0u)));
                    }
                    ctx->SetU64(31,0x0019FDA0ul);
                    // Register 17 starts at zero and is set only when the next result selects one
                    // of the six handlers below. If it stays zero, the element is skipped later.
                    ctx->SetU64(17,ctx->GetU64(0)+ctx->GetU64(0));
                    sub_001DD428(ctx,ram);
                    ctx->SetU64(3,ctx->GetU64(2)+ctx->GetU64(0));
                    // sub_001DD428 returns a selector. Only values 0–5 index the table, and
                    // anything larger leaves register 17 at zero.
                    ctx->SetU64(2,ctx->GetU64(3)<6u?1u:0u);
                    bool __cond1258 = ctx->GetU64(2)==ctx->GetU64(0);
                    ctx->SetS32(2,4915200);
                    if (!__cond1258) {
                        // The table entry sits at 4915200 + 19840 + selector×4; for example,
                        // selector 2 reads the word 8 bytes past 4915200 + 19840.
                        ctx->SetS32(3,(int)ctx->GetU32(3)<<2);
                        ctx->SetS32(2,ctx->GetS32(2)+19840);
                        ctx->SetS32(3,ctx->GetS32(3)+ctx->GetS32(2));
                        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(3)+0u)));
                        uint __switch_value1259 = ctx->GetU32(4);
                        // Each of the six known entry values picks one label, and each label calls
                        // a different table slot on the element. Any other value is handed to
                        // RuntimeDispatcher.JumpIndirect, and the method returns right after that.
                        if (__switch_value1259==(1703400)) goto L2; else if (__switch_value1259==(1703432)) goto L4; else if (__switch_value1259==(1703368)) goto L0; else if (__switch_value1259==(1703416)) goto L3; else if (__switch_value1259==(1703384)) goto L1; else if (__switch_value1259==(1703448)) goto L5; else { RuntimeDispatcher.JumpIndirect(__switch_value1259,ctx,ram); return; }
                        L0: ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(16)+0u)));
                        ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3)+136u)));
                        // Each of these flags is always 1, so every label jumps to L6 and never
                        // runs into the next label.
                        int __flag1262 = 1;
                        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(3)+140u)));
                        if (__flag1262 != 0) goto L6;
                        L1: ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(16)+0u)));
                        ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3)+216u)));
                        int __flag1263 = 1;
                        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(3)+220u)));
                        if (__flag1263 != 0) goto L6;
                        L2: ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(16)+0u)));
                        ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3)+168u)));
                        int __flag1266 = 1;
                        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(3)+172u)));
                        if (__flag1266 != 0) goto L6;
                        L3: ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(16)+0u)));
                        ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3)+184u)));
                        int __flag1269 = 1;
                        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(3)+188u)));
                        if (__flag1269 != 0) goto L6;
                        L4: ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(16)+0u)));
                        ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3)+200u)));
                        int __flag1272 = 1;
                        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(3)+204u)));
                        if (__flag1272 != 0) goto L6;
                        L5: ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(16)+0u)));
                        ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3)+232u)));
                        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(3)+236u)));
                        // Shared tail for all six labels. It calls the chosen slot with the
                        // element pointer plus its adjustment and keeps the result in register 17.
                        L6: uint __ra1275 = ctx->GetU32(2);
                        ctx->SetU64(31,0x0019FE2Cul);
                        ctx->SetS32(4,ctx->GetS32(16)+ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(__ra1275,ctx,ram);
                        ctx->SetU64(17,ctx->GetU64(2)+ctx->GetU64(0));
                    }
                    // This check runs only when the halfword at +1378 was nonzero. The element
                    // must then return nonzero from slot 56/60.
                    if (!(ctx->GetU64(23)==ctx->GetU64(0))) {
                        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(16)+0u)));
                        ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3)+56u)));
                        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(3)+60u)));
                        uint __ra1283 = ctx->GetU32(2);
                        ctx->SetU64(31,0x0019FE4Cul);
                        ctx->SetS32(4,ctx->GetS32(16)+ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(__ra1283,ctx,ram);
                        if (ctx->GetU64(2)==ctx->GetU64(0)) {
                            ctx->SetS32(18,ctx->GetS32(18)+-1);
                            goto L7;
                        }
                    }
                    // A zero register 17 means the selector was 6 or more, or the chosen slot
                    // returned zero. In either case the element is skipped.
                    if (ctx->GetU64(17)==ctx->GetU64(0)) {
                        ctx->SetS32(18,ctx->GetS32(18)+-1);
                        goto L7;
                    }
                    // A nonzero result from slot 296/300 rejects the element.
                    ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(16)+0u)));
                    ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3)+296u)));
                    ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(3)+300u)));
                    uint __ra1285 = ctx->GetU32(2);
                    ctx->SetU64(31,0x0019FE70ul);
                    ctx->SetS32(4,ctx->GetS32(16)+ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(__ra1285,ctx,ram);
                    if (!(ctx->GetU64(2)==ctx->GetU64(0))) {
                        ctx->SetS32(18,ctx->GetS32(18)+-1);
                        goto L7;
                    }
                    ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(16)+0u)));
                    // A slot 480/484 result greater than the signed limit in register 21 rejects
                    // the element, while an equal or smaller result lets it pass.
                    ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3)+480u)));
                    ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(3)+484u)));
                    uint __ra1287 = ctx->GetU32(2);
                    ctx->SetU64(31,0x0019FE8Cul);
                    ctx->SetS32(4,ctx->GetS32(16)+ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(__ra1287,ctx,ram);
                    ctx->SetU64(2,ctx->GetS64(21)<ctx->GetS64(2)?1u:0u);
                    if (!(ctx->GetU64(2)==ctx->GetU64(0))) {
                        ctx->SetS32(18,ctx->GetS32(18)+-1);
                        goto L7;
                    }
                    ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(16)+0u)));
                    // The element has passed every check. Slot 48/52 supplies the fourth argument,
                    // and sub_001DA9D8 receives the second argument, the two words at [r19+0] and
                    // [r19+4], that result, and zero in register 8.
                    ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3)+48u)));
                    ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(3)+52u)));
                    uint __ra1289 = ctx->GetU32(2);
                    ctx->SetU64(31,0x0019FEACul);
                    ctx->SetS32(4,ctx->GetS32(16)+ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(__ra1289,ctx,ram);
                    ctx->SetS32(5,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(19)+0u)));
                    ctx->SetU64(7,ctx->GetU64(2)+ctx->GetU64(0));
                    ctx->SetS32(6,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(19)+4u)));
                    ctx->SetU64(4,ctx->GetU64(22)+ctx->GetU64(0));
                    ctx->SetU64(31,0x0019FEC4ul);
                    ctx->SetU64(8,ctx->GetU64(0)+ctx->GetU64(0));
                    sub_001DA9D8(ctx,ram);
                    ctx->SetS32(18,ctx->GetS32(18)+-1);
                    // The loop ends when the index drops below zero. Every skip path decrements
                    // register 18 before jumping here, so each pass moves exactly one index down.
                    L7: if (ctx->GetS64(18)<0) break;
                    ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(20)+0u)));
                }
            }
            // After the loop, the object at [r19+4] is examined again. The extra step runs only
            // when its +232 pointer holds a signed halfword equal to 2 at +18.
            ctx->SetS32(5,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(19)+4u)));
            ctx->SetS32(2,2);
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(5)+232u)));
            ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3)+18u)));
            bool __cond1291 = ctx->GetU64(4)!=ctx->GetU64(2);
            ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29)+128u)));
            if (!__cond1291) {
                // This call reads its table pointer from +80 of the object instead of from its
                // first word. The adjustment is still added to that object's address in register
                // 4.
                ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(5)+80u)));
                ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3)+16u)));
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(3)+20u)));
                uint __ra1293 = ctx->GetU32(2);
                ctx->SetU64(31,0x0019FEFCul);
                ctx->SetS32(4,ctx->GetS32(5)+ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__ra1293,ctx,ram);
                ctx->SetU64(17,ctx->GetU64(2)+ctx->GetU64(0));
                ctx->SetU64(31,0x0019FF08ul);
                ctx->SetU64(4,ctx->GetU64(17)+ctx->GetU64(0));
                // The slot 16/20 result is kept in register 17 and passed to sub_001DCBA0, whose
                // result goes to sub_0024D5B8. A zero from the latter ends the method.
                sub_001DCBA0(ctx,ram);
                ctx->SetU64(31,0x0019FF10ul);
                ctx->SetU64(4,ctx->GetU64(2)+ctx->GetU64(0));
                sub_0024D5B8(ctx,ram);
                ctx->SetU64(16,ctx->GetU64(2)+ctx->GetU64(0));
                if (ctx->GetU64(16)==ctx->GetU64(0)) {
                    ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29)+128u)));
                } else {
                    // The object returned by sub_0024D5B8 must return nonzero from slot 72/76 and
                    // zero from slot 296/300, otherwise the method ends.
                    ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(16)+0u)));
                    ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3)+72u)));
                    ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(3)+76u)));
                    uint __ra1296 = ctx->GetU32(2);
                    ctx->SetU64(31,0x0019FF30ul);
                    ctx->SetS32(4,ctx->GetS32(16)+ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(__ra1296,ctx,ram);
                    if (ctx->GetU64(2)==ctx->GetU64(0)) {
                        ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29)+128u)));
                    } else {
                        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(16)+0u)));
                        ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3)+296u)));
                        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(3)+300u)));
                        uint __ra1300 = ctx->GetU32(2);
                        ctx->SetU64(31,0x0019FF4Cul);
                        ctx->SetS32(4,ctx->GetS32(16)+ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(__ra1300,ctx,ram);
                        if (!(ctx->GetU64(2)==ctx->GetU64(0))) {
                            ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29)+128u)));
                        } else {
                            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(16)+0u)));
                            ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,(ctx->GetU32(3)+480u)));
                            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(3)+484u)));
                            uint __ra1304 = ctx->GetU32(2);
                            ctx->SetU64(31,0x0019FF68ul);
                            ctx->SetS32(4,ctx->GetS32(16)+ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(__ra1304,ctx,ram);
                            // This uses the same upper limit in register 21 as the loop. Only a
                            // result no greater than it reaches sub_001DAA68, which receives the
                            // second argument, the word at [r19+0] and the slot 16/20 result kept
                            // in register 17.
                            ctx->SetU64(2,ctx->GetS64(21)<ctx->GetS64(2)?1u:0u);
                            bool __cond1307 = !(ctx->GetU64(2)==ctx->GetU64(0));
                            ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29)+128u)));
                            if (!__cond1307) {
                                ctx->SetS32(5,(int)Ps2Memory.Read32(ctx,ram,(ctx->GetU32(19)+0u)));
                                ctx->SetU64(4,ctx->GetU64(22)+ctx->GetU64(0));
                                ctx->SetU64(31,0x0019FF84ul);
                                ctx->SetU64(6,ctx->GetU64(17)+ctx->GetU64(0));
                                sub_001DAA68(ctx,ram);
                                ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29)+128u)));
                            }
                        }
                    }
                }
            }
        }
        // Common exit. It reloads registers 17–23 and the return address from the frame, releases
        // the 144 bytes, and reports the return to the dispatcher.
        L8: ctx->SetVec(17,Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29)+112u)));
        ctx->SetVec(18,Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29)+96u)));
        ctx->SetVec(19,Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29)+80u)));
        ctx->SetVec(20,Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29)+64u)));
        ctx->SetVec(21,Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29)+48u)));
        ctx->SetVec(22,Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29)+32u)));
        ctx->SetVec(23,Ps2Memory.Read128(ctx,ram,(ctx->GetU32(29)+16u)));
        ctx->SetU64(31,Ps2Memory.Read64(ctx,ram,(ctx->GetU32(29)+0u)));
        ctx->SetS32(29,ctx->GetS32(29)+144);
        RuntimeDispatcher.OnReturn(ctx,ctx->GetU32(31));
    }
}
