/*
 * Walks a structure of up to eight 24-byte slots that starts 16 bytes into the object passed in
 * register 4. It calls one entry of each slot item's table indirectly, with calls to sub_001DFA00
 * on the object before and during the walk. Each slot's first word points to an item whose word at
 * offset 12 points to a table of pairs: a signed 16-bit adjustment added to the item pointer, then
 * a target address. Every routine returns early when RuntimeDispatcher.CheckEntry says so.
 * Otherwise it builds a stack frame through register 29, keeps its working values in registers 16
 * to 23 and 30, and restores them before calling RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    /// <summary>
    /// Calls table entry 120/124 on each item with the caller's register 5, summing the results in
    /// register 19. It returns that sum sign-extended from 16 bits, or 0 as soon as sub_001DF9F8
    /// reports nonzero for a slot.
    /// </summary>
    public static unsafe void sub_00247AB8(CpuContext* ctx, byte* ram) {
        // The constant is the hex address in the method name written in decimal; a true result
        // skips the whole body, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(2390712u, ctx, ram)) return;
        // The 96-byte frame holds the saved return address at offset 0 and five 128-bit register
        // saves at 16 to 80. The block after L0 reads back the same offsets and must add back the
        // same 96.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        // The object and the caller's register 5 move into saved registers because every call
        // below may overwrite the argument registers.
        ctx->SetU64(17, ctx->GetU64(4));
        ctx->SetU64(20, ctx->GetU64(5));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        // The first sub_001DFA00 call gets the object in register 4, untouched so far, and 0 in
        // register 5.
        ctx->SetU64(5, 0ul);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // Before each call, register 31 is set to an address inside this routine's own range, as a
        // MIPS jal would.
        ctx->SetU64(31, 2390760ul);
        ctx->SetU64(19, 0ul);
        sub_001DFA00(ctx, ram);
        // A zero first slot word at object+16 means no items: the loop is skipped and the
        // sign-extended sum of 0 is returned.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        bool cmp0 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 18 counts the items processed; with the check after the increment, at most 8
        // slots are visited.
        ctx->SetU64(18, 0ul);
        if (!cmp0) {
            // Register 16 walks the slot addresses object+16, +40, +64 and so on, 24 bytes apart.
            ctx->SetS32(16, ctx->GetS32(17) + 16);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            while(true){
                ctx->SetU64(5, ctx->GetU64(20));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
                // The table entry holds a signed halfword adjustment at offset 120 and the call
                // target at offset 124.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
                uint __target0 = ctx->GetU32(2);
                ctx->SetU64(31, 2390808ul);
                // The adjusted pointer goes in register 4. For example, an item at 0x100000 with
                // adjustment -8 is called with 0xFFFF8.
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__target0, ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                ctx->SetU64(31, 2390820ul);
                // The handler's register 2 is added to the running 32-bit sum. The slot word is
                // then read again from memory, not reused from register 6.
                ctx->SetS32(19, ctx->GetS32(19) + ctx->GetS32(2));
                sub_001DF9F8(ctx, ram);
                bool cmp1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                // On a nonzero sub_001DF9F8 result, the slot word is passed to sub_001DF9F8 once
                // more and that result goes to sub_001DFA00 with the object. The routine then
                // returns 0, jumping past the sign extension.
                if (!cmp1) {
                    ctx->SetU64(31, 2390836ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    sub_001DF9F8(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2));
                    ctx->SetU64(31, 2390848ul);
                    ctx->SetU64(4, ctx->GetU64(17));
                    sub_001DFA00(ctx, ram);
                    ctx->SetU64(2, 0ul);
                    goto L0;
                }
                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 8? 1 : 0));
                bool cmp3 = ctx->GetU64(2) == ctx->GetU64(0);
                // The slot pointer advances before the limit break, but after a break it is no
                // longer used.
                ctx->SetS32(16, ctx->GetS32(16) + 24);
                if (cmp3) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                bool cmp4 = ctx->GetU64(2) == ctx->GetU64(0);
                // A zero word in the next slot ends the walk early; otherwise that same word
                // becomes the next item in register 6.
                if (cmp4) break;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            }
        }
        // These two shifts keep the low 16 bits of the sum, sign-extended. For example, 0x18000
        // becomes 0x80000000 after the left shift, then 0xFFFF8000 (-32768) after the arithmetic
        // right shift.
        ctx->SetS32(2, (int)ctx->GetU32(19) << 16);
        ctx->SetS32(2, ctx->GetS32(2) >> 16);
    L0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // Control goes back through the dispatcher with the restored return address; register 2
        // carries the result.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls table entry 152/156 on each item until one returns nonzero. Registers 5 to 8 are set
    /// from the caller's arguments before every call: register 6 sign-extended from 16 bits,
    /// register 7 from 8 bits. That nonzero value is returned, otherwise 0.
    /// </summary>
    public static unsafe void sub_00247B88(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(2390920u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // Shifting left by 16 here and arithmetically right by 16 later sign-extends register 6.
        // Register 7 gets the same treatment with 24, so 0x1FF becomes 0xFF000000 and then -1.
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        ctx->SetS32(7, (int)ctx->GetU32(7) << 24);
        ctx->SetU64(17, ctx->GetU64(4));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(8));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        ctx->SetS32(23, ctx->GetS32(7) >> 24);
        // Register 5 is parked as a 32-bit word at the frame base and reloaded each iteration.
        // Register 5 is overwritten between item calls by the sub_001DF9F8 result.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(5));
        ctx->SetS32(30, ctx->GetS32(6) >> 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        ctx->SetU64(5, 0ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        // Register 20 holds the last handler result and register 21 counts handler calls; both
        // start at 0.
        ctx->SetU64(20, 0ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 2391008ul);
        ctx->SetU64(21, 0ul);
        sub_001DFA00(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17));
        ctx->SetU64(31, 2391020ul);
        // sub_001DFA00 is called twice on the object before the walk, first with 0 and then with
        // -98.
        ctx->SetS32(5, -98);
        sub_001DFA00(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        bool cmp0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(17) + 16);
        if (!cmp0) {
            // Register 18 is the slot base, register 19 a byte offset growing by 24, and register
            // 16 the current slot. Later, register 2 is set to base plus offset, which equals
            // register 16.
            ctx->SetU64(18, ctx->GetU64(3));
            ctx->SetU64(19, 0ul);
            ctx->SetU64(16, ctx->GetU64(18));
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            while(true){
                ctx->SetU64(6, ctx->GetU64(30));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                ctx->SetU64(7, ctx->GetU64(23));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 12u));
                ctx->SetU64(8, ctx->GetU64(22));
                // This table entry uses offsets 152 for the adjustment and 156 for the target.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156u));
                uint __target0 = ctx->GetU32(2);
                ctx->SetU64(31, 2391084ul);
                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__target0, ctx, ram);
                ctx->SetU64(20, ctx->GetU64(2));
                bool cmp2 = ctx->GetU64(20) == ctx->GetU64(0);
                ctx->SetS32(21, ctx->GetS32(21) + 1);
                // A nonzero handler result stops the walk at once; that item gets no sub_001DF9F8
                // or per-item sub_001DFA00 call.
                if (!cmp2) goto L0;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                ctx->SetS32(19, ctx->GetS32(19) + 24);
                ctx->SetU64(31, 2391112ul);
                ctx->SetS32(16, ctx->GetS32(16) + 24);
                // After a zero result, the slot word goes to sub_001DF9F8, and that result is
                // passed with the object to sub_001DFA00, once for every item.
                sub_001DF9F8(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2));
                ctx->SetU64(31, 2391124ul);
                ctx->SetU64(4, ctx->GetU64(17));
                sub_001DFA00(ctx, ram);
                ctx->SetU64(2, (ulong)(ctx->GetS64(21) < 8? 1 : 0));
                bool cmp3 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 2 is reused as the next slot's address after the limit test has read
                // it.
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(19));
                if (cmp3) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                bool cmp4 = ctx->GetU64(3) == ctx->GetU64(0);
                if (cmp4) break;
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            }
        }
        // The loop's own exits leave register 20 at 0, so only a nonzero handler result reaches L0
        // below.
        bool cmp5 = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(20));
        if (cmp5) goto L1;
    // After a nonzero result, sub_001DFA00 is called on the object with 0, and the handler's value
    // is restored into register 2 as the result.
    L0:
        ctx->SetU64(4, ctx->GetU64(17));
        ctx->SetU64(31, 2391168ul);
        ctx->SetU64(5, 0ul);
        sub_001DFA00(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(20));
    // The register saves in the 176-byte frame are read back from 32 to 160, and the return
    // address from 16.
    L1:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls table entry 152/156 on the single item in register 4. Register 6 is sign-extended from
    /// 16 bits, the caller's register 7 is moved to register 8, and register 7 becomes 0. The
    /// handler's register 2 is left as the result, and the 16-byte frame saves only the return
    /// address.
    /// </summary>
    public static unsafe void sub_00247CB8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(2391224u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(8, ctx->GetU64(7));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetU64(7, 0ul);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        ctx->SetS32(9, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156u));
        uint __target0 = ctx->GetU32(2);
        ctx->SetU64(31, 2391268ul);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(9));
        RuntimeDispatcher.CallIndirect(__target0, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same walk as sub_00247B88, but it uses the table entry at 136/140 and passes the caller's
    /// registers 5, 6 and 7 through unchanged. Register 8 holds the current item.
    /// </summary>
    public static unsafe void sub_00247CF0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(2391280u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
        // Object, register 5, register 6 and register 7 are kept in registers 17, 30, 23 and 22
        // across the calls.
        ctx->SetU64(17, ctx->GetU64(4));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        ctx->SetU64(30, ctx->GetU64(5));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(7));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        ctx->SetU64(23, ctx->GetU64(6));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        ctx->SetU64(5, 0ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        ctx->SetU64(20, 0ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(31, 2391356ul);
        ctx->SetU64(21, 0ul);
        sub_001DFA00(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17));
        ctx->SetU64(31, 2391368ul);
        // As in sub_00247B88, the object gets a sub_001DFA00 call with 0 and then with -98 before
        // the first slot is read.
        ctx->SetS32(5, -98);
        sub_001DFA00(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        bool cmp0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(17) + 16);
        if (!cmp0) {
            ctx->SetU64(18, ctx->GetU64(3));
            ctx->SetU64(19, 0ul);
            ctx->SetU64(16, ctx->GetU64(18));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            while(true){
                ctx->SetU64(5, ctx->GetU64(30));
                ctx->SetU64(6, ctx->GetU64(23));
                ctx->SetU64(7, ctx->GetU64(22));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12u));
                // Offset 136 holds the signed adjustment and 140 the target.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140u));
                uint __target0 = ctx->GetU32(2);
                ctx->SetU64(31, 2391432ul);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__target0, ctx, ram);
                ctx->SetU64(20, ctx->GetU64(2));
                bool cmp2 = ctx->GetU64(20) == ctx->GetU64(0);
                ctx->SetS32(21, ctx->GetS32(21) + 1);
                // A nonzero result ends the walk without the per-item sub_001DF9F8 and
                // sub_001DFA00 pair.
                if (!cmp2) goto L0;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                ctx->SetS32(19, ctx->GetS32(19) + 24);
                ctx->SetU64(31, 2391460ul);
                ctx->SetS32(16, ctx->GetS32(16) + 24);
                sub_001DF9F8(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2));
                ctx->SetU64(31, 2391472ul);
                ctx->SetU64(4, ctx->GetU64(17));
                sub_001DFA00(ctx, ram);
                // At most 8 handler calls are made, since the count is tested after each
                // increment.
                ctx->SetU64(2, (ulong)(ctx->GetS64(21) < 8? 1 : 0));
                bool cmp3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(19));
                if (cmp3) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                bool cmp4 = ctx->GetU64(3) == ctx->GetU64(0);
                if (cmp4) break;
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            }
        }
        // Register 20 is 0 when the loop exits on its own, so this skips the final sub_001DFA00
        // call.
        bool cmp5 = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(20));
        if (cmp5) goto L1;
    // Only a nonzero handler result gets here; it calls sub_001DFA00 on the object with 0 and
    // returns that result.
    L0:
        ctx->SetU64(4, ctx->GetU64(17));
        ctx->SetU64(31, 2391516ul);
        ctx->SetU64(5, 0ul);
        sub_001DFA00(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(20));
    // The 160-byte frame is restored from offsets 16 to 144, with the return address at 0.
    L1:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
