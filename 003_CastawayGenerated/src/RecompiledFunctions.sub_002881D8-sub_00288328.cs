/*
 * Two routines that drive emulated CPU registers held in `CpuContext` and guest memory behind
 * `ram`. They share one calling pattern: register 29 is the stack pointer, register 31 the return
 * address, registers 4 to 7 carry arguments, and register 2 carries results. Each routine first
 * runs `sub_001249A0` on the object passed in register 4 and stops early if that returns zero.
 * Otherwise it runs `sub_003E0188` on the second argument and branches on fields of the object. In
 * several branches it builds a small record on the stack and hands it to `sub_00142DD8` and then
 * `sub_00141A48`. Registers 16 to 18 and 31 are saved on entry and restored before
 * `RuntimeDispatcher.OnReturn`.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object pointer in register 4 and a second argument in register 5. Depending on the
    /// object's field at +1036 and on the result of `sub_003E0188`, it may store that result at
    /// +996, emit a record through the two record calls, and make an indirect call through a
    /// pointer reached from the field at +132.
    /// </summary>
    public static void sub_002881D8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, the body is skipped
        // entirely and no frame is built.
        if (RuntimeDispatcher.CheckEntry(0x2881D8u, ctx, ram)) return;
        // Reserves an 80-byte frame. The 128-bit saves of registers 16, 17 and 18 sit at +64, +48
        // and +32, and the return address sits at +16. Offsets 0 to 15 hold the record built
        // before the record calls. The frame is released by the matching +80 at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // Adding register 0 copies a value, so registers 4 and 5 are moved into 17 (the object)
        // and 16 (the second argument), where they survive the calls below.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Calls `sub_001249A0` with the address object+196 and the value 10. Register 31 is set to
        // the resume address before each call, as the dispatcher expects.
        ctx->SetS32(4, ctx->GetS32(17) + 196);
        ctx->SetU64(31, 0x288200UL);
        ctx->SetS32(5, 10);
        sub_001249A0(ctx, ram);
        // A zero result abandons all work: only register 16 is restored here, and the common
        // epilogue restores the rest.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        else
        {
            // Passes the saved second argument to `sub_003E0188` and keeps its result in register
            // 18 for the rest of the routine.
            ctx->SetU64(31, 0x288210UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003E0188(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // The +1036 field selects the path. Any value other than 4 just stores the result at
            // +996 and goes on to the indirect call.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1036u));
            ctx->SetS32(2, 4);
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 996u, ctx->GetU32(18));
            }
            else
            {
                // This unsigned comparison also sends negative results into the store-only path at
                // +996, because they read as huge values. In-range results are 0 to 4.
                ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(18) < (ulong)(ulong)5UL) ? 1 : 0));
                bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4980736);
                if (!outOfRange)
                {
                    // Scales the result by 4 to index a table of 32-bit code addresses based at
                    // 4980736+24960. For example, a result of 3 reads the entry at base+12.
                    ctx->SetS32(3, (int)((ctx->GetU32(18)) << 2));
                    ctx->SetS32(2, ctx->GetS32(2) + 24960);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    // Known table targets jump to the local labels. Any other address is passed to
                    // `JumpIndirect`, and this method returns at once.
                    switch ((uint)ctx->GetU64(4))
                    {
                        case 0x288248u:
                            goto L0;
                        case 0x28825Cu:
                            goto L1;
                        case 0x288270u:
                            goto L2;
                        case 0x288284u:
                            goto L3;
                        case 0x2882C4u:
                            goto L5;
                        default:
                            RuntimeDispatcher.JumpIndirect((uint)ctx->GetU64(4), ctx, ram);
                            return;
                    }
                    // Labels L0 to L3 differ only in the code placed in register 3 (2, 4, 5 or 6).
                    // Each also sets register 4 from the object's +136 field and register 16 to
                    // 4980736+31920.
                    L0:
                    ctx->SetS32(16, 4980736);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136u));
                    ctx->SetS32(16, ctx->GetS32(16) + 31920);
                    ctx->SetS32(3, 2);
                    if (1 != 0) goto L4;
                    L1:
                    ctx->SetS32(16, 4980736);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136u));
                    ctx->SetS32(16, ctx->GetS32(16) + 31920);
                    ctx->SetS32(3, 4);
                    if (1 != 0) goto L4;
                    L2:
                    ctx->SetS32(16, 4980736);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136u));
                    ctx->SetS32(16, ctx->GetS32(16) + 31920);
                    ctx->SetS32(3, 5);
                    if (1 != 0) goto L4;
                    L3:
                    ctx->SetS32(16, 4980736);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136u));
                    ctx->SetS32(16, ctx->GetS32(16) + 31920);
                    ctx->SetS32(3, 6);
                    // Builds the stack record as word 0 = 7, word 4 = register 16 and word 8 = the
                    // code, with register 5 pointing at the record for `sub_00142DD8`.
                    L4:
                    ctx->SetS32(2, 7);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                    ctx->SetU64(31, 0x2882ACUL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                    sub_00142DD8(ctx, ram);
                    // Register 16 is written to offset 4 again after the first call, so
                    // `sub_00141A48` sees that value whatever the first call left there.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2882BCUL);
                    // `sub_00141A48` receives the record address in register 4 and the value 2 in
                    // register 5.
                    ctx->SetS32(5, 2);
                    sub_00141A48(ctx, ram);
                    // Stores the result at +996, then skips the other branch and its duplicate
                    // store to reach the indirect call.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 996u, ctx->GetU32(18));
                    if (1 != 0) goto L6;
                    // Differs from L0 to L3 in storing 7 in both word 0 and word 8 instead of a
                    // separate code. After its calls, it falls through to the +996 store.
                    L5:
                    ctx->SetS32(16, 4980736);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136u));
                    ctx->SetS32(16, ctx->GetS32(16) + 31920);
                    ctx->SetS32(2, 7);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                    ctx->SetU64(31, 0x2882E8UL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                    sub_00142DD8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2882F8UL);
                    ctx->SetS32(5, 2);
                    sub_00141A48(ctx, ram);
                }
                // Reached after L5, or when the result was 5 or more, so every non-zero path
                // records the result at +996 before the indirect call.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 996u, ctx->GetU32(18));
            }
            L6:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 132u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 152u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 156u));
            ctx->SetU64(31, 0x288310UL);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect((uint)ctx->GetU64(3), ctx, ram);
            // Register 16 is restored on this branch and on the early-exit branch separately.
            // Registers 17, 18 and 31 are restored once below for both.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // Releasing the 80 bytes must follow the restores, because they read through the stack
        // pointer.
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same entry check and first two calls as `sub_002881D8`, but with a 176-byte frame. It
    /// records whether the result equals 1 at +928, then dispatches on the +1036 field through a
    /// 16-entry table.
    /// </summary>
    public static void sub_00288328(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x288328u, ctx, ram)) return;
        // Saves sit at +160, +144, +128 and +112. The record uses +0 to +27, a 60-byte copy goes
        // to +32, and an output word goes to +96.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(17) + 196);
        ctx->SetU64(31, 0x288350UL);
        ctx->SetS32(5, 10);
        sub_001249A0(ctx, ram);
        // A zero result from `sub_001249A0` restores register 16 and exits with no further changes
        // to the object.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        }
        else
        {
            ctx->SetU64(31, 0x288360UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003E0188(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // Writes 1 at +928 only when the result is exactly 1, and -1 otherwise. For example, a
            // result of 0 or 2 stores -1.
            ctx->SetS32(2, 1);
            bool differs = ctx->GetU64(18) != ctx->GetU64(2);
            ctx->SetS32(2, -1);
            if (!differs)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 928u, ctx->GetU32(18));
                goto L0;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 928u, ctx->GetU32(2));
            L0:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1036u));
            // The +1036 field is treated as unsigned: values 0 to 15 index the table at
            // 4980736+24992, and anything else jumps to L9 and exits.
            ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(3) < (ulong)(ulong)16UL) ? 1 : 0));
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!outOfRange)
            {
                ctx->SetS32(3, (int)((ctx->GetU32(3)) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + 24992);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // Three table targets are handled locally, and the 0x28860C target lands directly
                // on the exit at L9. Any other target goes to `JumpIndirect`.
                switch ((uint)ctx->GetU64(4))
                {
                    case 0x2883A4u:
                        goto L1;
                    case 0x2884B4u:
                        goto L6;
                    case 0x28860Cu:
                        goto L9;
                    default:
                        RuntimeDispatcher.JumpIndirect((uint)ctx->GetU64(4), ctx, ram);
                        return;
                }
                L1:
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 996u));
                ctx->SetS32(7, 1);
                if (ctx->GetU64(6) != ctx->GetU64(7))
                {
                    bool stateNonZero = ctx->GetU64(6) != ctx->GetU64(0);
                    ctx->SetS32(16, 4980736);
                    if (stateNonZero)
                    {
                        goto L5;
                    }
                    // With state 0, the code is 43 and word 12 becomes 1 when the result is zero,
                    // or 0 otherwise. Register 7 holds the 1 that is stored.
                    bool resultZero = ctx->GetU64(18) == ctx->GetU64(0);
                    ctx->SetS32(16, 4915200);
                    if (!resultZero)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136u));
                        ctx->SetS32(16, ctx->GetS32(16) + -12776);
                        ctx->SetS32(3, 43);
                        goto L2;
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136u));
                    ctx->SetS32(16, ctx->GetS32(16) + -12776);
                    ctx->SetS32(3, 43);
                    ctx->SetS32(2, 4);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(7));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                    goto L3;
                }
                // With state 1, the code is 39. A zero result takes L4, which stores register 6
                // (still 1) in word 12. A non-zero result stores 0 there.
                bool noResult = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetS32(16, 4915200);
                if (noResult)
                {
                    goto L4;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136u));
                ctx->SetS32(16, ctx->GetS32(16) + -12776);
                ctx->SetS32(3, 39);
                L2:
                ctx->SetS32(2, 4);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(0));
                L3:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
                ctx->SetU64(31, 0x288438UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
                sub_00142DD8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x288448UL);
                ctx->SetS32(5, 2);
                sub_00141A48(ctx, ram);
                // After the coded record is sent, register 16 is reset to 4980736 so that L5 can
                // add its own offset.
                ctx->SetS32(16, 4980736);
                goto L5;
                L4:
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136u));
                ctx->SetS32(16, ctx->GetS32(16) + -12776);
                ctx->SetS32(3, 39);
                ctx->SetS32(2, 4);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
                ctx->SetU64(31, 0x288484UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
                sub_00142DD8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x288494UL);
                ctx->SetS32(5, 2);
                sub_00141A48(ctx, ram);
                ctx->SetS32(16, 4980736);
                L5:
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184u));
                ctx->SetS32(16, ctx->GetS32(16) + 31856);
                ctx->SetS32(2, 3);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                if (1 != 0) goto L7;
                L6:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 996u));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 896u));
                ctx->SetS32(5, ctx->GetS32(29) + 32);
                // Clears the output word at +96 before `sub_0028B8C0` is given its address.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(0));
                ctx->SetS32(2, (int)((ctx->GetU32(2)) << 2));
                // The left/right load and store pairs copy 60 bytes, ending just below the pointer
                // held at +896, into the frame at +32 to +91. They work whatever the source
                // alignment. The final 4 bytes are moved as a single word.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 0xFFFFFFCBu);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 0xFFFFFFC4u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 0xFFFFFFD3u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 0xFFFFFFCCu);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 0xFFFFFFDBu);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 0xFFFFFFD4u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 0xFFFFFFE3u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 0xFFFFFFDCu);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 39u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 32u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 47u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 40u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 55u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 48u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 63u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 56u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 0xFFFFFFEBu);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 0xFFFFFFE4u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 0xFFFFFFF3u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 0xFFFFFFECu);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 0xFFFFFFFBu);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 0xFFFFFFF4u);
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFCu));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 71u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 64u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 79u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 72u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 87u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 80u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(9));
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                ctx->SetU64(31, 0x288550UL);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1000u));
                // `sub_0028BFE8` receives the object and the frame copy. Its result becomes the
                // second argument to `sub_0028B8C0`, alongside the +1000 table word and the output
                // word's address.
                sub_0028BFE8(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x288564UL);
                ctx->SetS32(7, ctx->GetS32(29) + 96);
                sub_0028B8C0(ctx, ram);
                // A zero return leaves without sending a record. Register 16 is restored before
                // the test, so the exit at L10 is complete.
                bool callFailed = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
                if (callFailed)
                {
                    goto L10;
                }
                bool resultMissing = ctx->GetU64(18) == ctx->GetU64(0);
                // The output word written by `sub_0028B8C0` becomes the record's code. Word 12 is
                // 0 here when the earlier result is non-zero, and L8 sets it to 1 when that result
                // is zero.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                if (resultMissing)
                {
                    goto L8;
                }
                ctx->SetS32(16, 4915200);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136u));
                ctx->SetS32(16, ctx->GetS32(16) + -12776);
                ctx->SetS32(2, 4);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
                L7:
                ctx->SetU64(31, 0x2885ACUL);
                sub_00142DD8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x2885BCUL);
                ctx->SetS32(5, 2);
                sub_00141A48(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
                goto L10;
                L8:
                ctx->SetS32(16, 4915200);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136u));
                ctx->SetS32(16, ctx->GetS32(16) + -12776);
                ctx->SetS32(6, 1);
                ctx->SetS32(2, 4);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
                ctx->SetU64(31, 0x2885FCUL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
                sub_00142DD8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x28860CUL);
                ctx->SetS32(5, 2);
                sub_00141A48(ctx, ram);
            }
            L9:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        }
        L10:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        // Frees the 176-byte frame only after registers 17, 18 and 31 have been read back from it.
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
