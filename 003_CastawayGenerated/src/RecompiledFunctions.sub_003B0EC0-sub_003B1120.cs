using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    // 0x003B0EC0: func_003B0EC0
    public static unsafe void sub_003B0EC0(CpuContext* ctx, byte* ram) {
        // The +48 is undone by the -48 at the start of sub_003B0EC8, so that routine builds its
        // frame at the caller's stack pointer instead of 48 bytes below it.
        if (RuntimeDispatcher.CheckEntry(0x003B0EC0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 48);  // addiu r29
        sub_003B0EC8(ctx, ram);  // b
    }

    // 0x003B0EC8: func_003B0EC8
    public static unsafe void sub_003B0EC8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003B0EC8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);  // addiu r29
        ctx->SetS32(2, 5177344);  // lui r2 (0x4F0000)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));  // sq r16
        ctx->SetS32(2, ctx->GetS32(2) + 27696);  // addiu r2
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));  // sq r17
        // The caller's r5 goes into r16, which is saved in this frame and restored on exit. It is
        // carried across the call to sub_003B1DC8, and only its bit 0 is tested afterwards.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));  // move r16, r5
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd r31
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // move r17, r4
        // Field 8 of the object in r4 is set to 0x4F6C30 (0x4F0000 + 27696) before the call, so
        // the callee already sees it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));  // sw r2
        ctx->SetU64(31, 0x003B0EF4UL);  // jal
        // This move sits in the jal delay slot and runs before the call, so sub_003B1DC8 gets the
        // object in r4 and zero in r5.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // move r5, r0
        sub_003B1DC8(ctx, ram);
        // Only bit 0 of the original r5 decides the second call. For example, r5 = 6 skips it and
        // r5 = 7 makes it.
        ctx->SetU64(16, ctx->GetU64(16) & 1UL);  // andi r16
        bool isZero = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2, 5439488);  // lui r2 (0x530000)
        if (!isZero) {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));  // move r5, r17
            // r2 holds 0x530000, so the word comes from 0x52991C (0x530000 - 26340). It is passed
            // first, with the object second and 44 third.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-26340)));  // lw r4
            ctx->SetU64(31, 0x003B0F10UL);  // jal
            ctx->SetS32(6, 44);  // addiu r6, r0
            sub_003AD028(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // lq r16
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq r17
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld r31
        ctx->SetS32(29, ctx->GetS32(29) + 48);  // addiu r29
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x003B0F28: func_003B0F28
    public static unsafe void sub_003B0F28(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003B0F28, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);  // addiu r29
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));  // sq r16
        ctx->SetS32(16, 4849664);  // lui r16 (0x4A0000)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd r31
        // Four word slots at 0x49F5F4, 0x49F5F8, 0x49F5FC and 0x49F600 (0x4A0000 - 2572 through -
        // 2560) are handled in turn. A zero slot is skipped.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)-2572)));  // lw r8
        bool firstEmpty = ctx->GetU64(8) == ctx->GetU64(0);
        // This lui sits in the branch delay slot, so it runs even when the slot is empty.
        ctx->SetS32(5, 5177344);  // lui r5 (0x4F0000)
        if (!firstEmpty) {
            // The word at +8 of the slot's pointer points to a table. The signed halfword at +16
            // is added to the slot pointer to form r4, and the word at +20 is the address called.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));  // lw r3
            ctx->SetS32(6, 5177344);  // lui r6 (0x4F0000)
            ctx->SetS32(5, ctx->GetS32(5) + 27264);  // addiu r5
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));  // lh r4
            ctx->SetS32(6, ctx->GetS32(6) + 27312);  // addiu r6
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));  // lw r2
            // Every slot passes r5 = 0x4F6A80 and r6 = 0x4F6AB0 (0x4F0000 + 27264 and + 27312).
            // Only this third argument differs: 81, 82, 84, 85.
            ctx->SetS32(7, 81);  // addiu r7, r0
            uint jmpAddrFirst = ctx->GetU32(2);  // jr r2
            ctx->SetU64(31, 0x003B0F68UL);  // jal
            ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));  // addu
            RuntimeDispatcher.CallIndirect(jmpAddrFirst, ctx, ram);
            // The slot is zeroed only after the call returns, so the callee still finds it set.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)-2572), ctx->GetU32(0));  // sw r0
        }
        ctx->SetS32(16, 4849664);  // lui r16 (0x4A0000)
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)-2568)));  // lw r8
        bool secondEmpty = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, 5177344);  // lui r5 (0x4F0000)
        if (!secondEmpty) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));  // lw r3
            ctx->SetS32(6, 5177344);  // lui r6 (0x4F0000)
            ctx->SetS32(5, ctx->GetS32(5) + 27264);  // addiu r5
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));  // lh r4
            ctx->SetS32(6, ctx->GetS32(6) + 27312);  // addiu r6
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));  // lw r2
            ctx->SetS32(7, 82);  // addiu r7, r0
            uint jmpAddrSecond = ctx->GetU32(2);  // jr r2
            ctx->SetU64(31, 0x003B0FA0UL);  // jal
            ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));  // addu
            RuntimeDispatcher.CallIndirect(jmpAddrSecond, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)-2568), ctx->GetU32(0));  // sw r0
        }
        ctx->SetS32(16, 4849664);  // lui r16 (0x4A0000)
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)-2564)));  // lw r8
        bool thirdEmpty = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, 5177344);  // lui r5 (0x4F0000)
        if (!thirdEmpty) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));  // lw r3
            ctx->SetS32(6, 5177344);  // lui r6 (0x4F0000)
            ctx->SetS32(5, ctx->GetS32(5) + 27264);  // addiu r5
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));  // lh r4
            ctx->SetS32(6, ctx->GetS32(6) + 27312);  // addiu r6
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));  // lw r2
            ctx->SetS32(7, 84);  // addiu r7, r0
            uint jmpAddrThird = ctx->GetU32(2);  // jr r2
            ctx->SetU64(31, 0x003B0FD8UL);  // jal
            ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));  // addu
            RuntimeDispatcher.CallIndirect(jmpAddrThird, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)-2564), ctx->GetU32(0));  // sw r0
        }
        ctx->SetS32(16, 4849664);  // lui r16 (0x4A0000)
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)-2560)));  // lw r8
        bool fourthEmpty = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, 5177344);  // lui r5 (0x4F0000)
        if (!fourthEmpty) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));  // lw r3
            ctx->SetS32(6, 5177344);  // lui r6 (0x4F0000)
            ctx->SetS32(5, ctx->GetS32(5) + 27264);  // addiu r5
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));  // lh r4
            ctx->SetS32(6, ctx->GetS32(6) + 27312);  // addiu r6
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));  // lw r2
            ctx->SetS32(7, 85);  // addiu r7, r0
            uint jmpAddrFourth = ctx->GetU32(2);  // jr r2
            ctx->SetU64(31, 0x003B1010UL);  // jal
            ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));  // addu
            RuntimeDispatcher.CallIndirect(jmpAddrFourth, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)-2560), ctx->GetU32(0));  // sw r0
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq r16
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld r31
        ctx->SetS32(29, ctx->GetS32(29) + 32);  // addiu r29
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x003B1028: func_003B1028
    public static unsafe void sub_003B1028(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003B1028, ctx, ram)) return;
        // Together with the -48 at the start of sub_003B1030, the net move is -16, so that frame
        // starts 16 bytes below the caller's stack pointer.
        ctx->SetS32(29, ctx->GetS32(29) + 32);  // addiu r29
        sub_003B1030(ctx, ram);  // b
    }

    // 0x003B1030: func_003B1030
    public static unsafe void sub_003B1030(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003B1030, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);  // addiu r29
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // move r6, r0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));  // sq r16
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));  // sq r17
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));  // move r16, r5
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // move r17, r4
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd r31
        ctx->SetU64(31, 0x003B1054UL);  // jal
        ctx->SetS32(5, 33);  // addiu r5, r0
        // sub_003B1D40 gets the object, 33 and zero. Field 8 is set to 0x4F6C30 only after it
        // returns.
        sub_003B1D40(ctx, ram);
        ctx->SetS32(2, 5177344);  // lui r2 (0x4F0000)
        ctx->SetS32(6, 1);  // addiu r6, r0
        ctx->SetS32(2, ctx->GetS32(2) + 27696);  // addiu r2
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));  // sw r2
        // The top 7 bits of the word at r16 (>> 25) pick the path. Only 1 and 42 go on to test bit
        // 4. For example, 0x02000010 gives 1 with bit 4 set, so r5 becomes 1.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw r4
        ctx->SetS32(3, (int)(ctx->GetU32(4) >> 25));  // srl
        bool isKindOne = ctx->GetU64(3) == ctx->GetU64(6);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // move r5, r0
        bool kindMatches = isKindOne;
        if (!isKindOne) {
            ctx->SetS32(2, 42);
            kindMatches = ctx->GetU64(3) == ctx->GetU64(2);
        }
        if (kindMatches) {
            ctx->SetS32(2, (ctx->GetS32(4) >> 4));  // sra r2
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // move r5, r0
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);  // andi r2
            if (ctx->GetU64(2) != 0UL) {
                ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));  // move r5, r6
            }
        }
        // Both branches call the entry at offset 12 of the table reached through the word at
        // 0x49DF90 (0x4A0000 - 8304). With the flag set it is addressed as r8 + 4, that is r3 + 8
        // + 4.
        bool flagClear = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 4849664);  // lui r2 (0x4A0000)
        if (!flagClear) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw r4
            // r2 still holds 0x4A0000 here; it is overwritten two lines later.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-8304)));  // lw r5
            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));  // move r7, r16
            ctx->SetS32(4, (int)(ctx->GetU32(4) >> 25));  // srl
            ctx->SetS32(6, 1);  // addiu r6, r0
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lw r3
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));  // lh r2
            ctx->SetS32(8, ctx->GetS32(3) + 8);  // addiu r8
            // For kind 1 the record in r16 itself supplies the word at +12. For 42 the pointer at
            // its +36 is followed first.
            bool isOne = ctx->GetU64(4) == ctx->GetU64(6);
            ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));  // addu
            if (!isOne) {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 36));  // lw r7
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12));  // lw r5
            // r4 must take the adjusted pointer before r2 is reloaded with the call address.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // move r4, r2
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4));  // lw r2
            uint jmpAddrSet = ctx->GetU32(2);  // jr r2
            ctx->SetU64(31, 0x003B10D8UL);  // jal
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 8));  // addiu
            RuntimeDispatcher.CallIndirect(jmpAddrSet, ctx, ram);
        } else {
            // With the flag clear, the second argument is zero and r6 holds the word at 0x49DF90
            // instead of 1.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // move r5, r0
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-8304)));  // lw r6
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));  // lw r3
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));  // lh r4
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));  // lw r2
            uint jmpAddrClear = ctx->GetU32(2);  // jr r2
            ctx->SetU64(31, 0x003B10FCUL);  // jal
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));  // addu
            RuntimeDispatcher.CallIndirect(jmpAddrClear, ctx, ram);
        }
        // A zero result leaves field 36 of the object unchanged. A non-zero one is stored there.
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36, ctx->GetU32(2));  // sw r2
        }
        // The object passed in r4 is returned in r2.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));  // move r2, r17
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // lq r16
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq r17
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld r31
        ctx->SetS32(29, ctx->GetS32(29) + 48);  // addiu r29
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x003B1120: func_003B1120
    public static unsafe void sub_003B1120(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003B1120, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);  // addiu r29
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));  // sq r16
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd r31
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // move r16, r4
        // Field 36 is the word sub_003B1030 fills with a non-zero call result. When it is set, the
        // entry at offset 12 of its table is called with the adjusted pointer and 3.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));  // lw r6
        bool isEmpty = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(5, 3);  // addiu r5, r0
        if (!isEmpty) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));  // lw r2
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));  // lh r4
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));  // lw r3
            uint jmpAddr52 = ctx->GetU32(3);  // jr r3
            ctx->SetU64(31, 0x003B1150UL);  // jal
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));  // addu
            RuntimeDispatcher.CallIndirect(jmpAddr52, ctx, ram);
        }
        // Field 36 is zeroed even when it was already zero, so a second run on the same object
        // makes no call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(0));  // sw r0
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));  // lq r16
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld r31
        ctx->SetS32(29, ctx->GetS32(29) + 32);  // addiu r29
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
} // class RecompiledFunctions
