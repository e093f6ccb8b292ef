/*
 * Each routine works on the register file in CpuContext and the byte array ram through Ps2Memory,
 * with arguments in registers 4 to 7, register 29 used as a stack pointer and register 31 holding
 * the address passed to RuntimeDispatcher.OnReturn. Every routine first asks
 * RuntimeDispatcher.CheckEntry with its own address and returns at once if that call returns true.
 * The larger routines take an object pointer in r4, keep it in r16, copy 16-byte or 4-byte blocks
 * into fixed offsets of that object, and then pass the object, or fields inside it, to other
 * routines or indirect targets. The small routines at the end set or clear bits in a word, store a
 * halfword, or write one entry of a table whose base pointer is read from offset 48.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions {
    /// <summary>
    /// Releases 16 bytes of stack by raising r29 and then runs sub_00402DE8 with every other
    /// register unchanged, so it does that routine's work with r29 16 bytes higher; it has no
    /// OnReturn of its own.
    /// </summary>
    public static unsafe void sub_00402DE0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x402DE0, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        sub_00402DE8(ctx, ram);
    }
    public static unsafe void sub_00402DE8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x402DE8, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        // r6 keeps the source pointer from r5, and r16 keeps the object pointer from r4. Adding
        // register 0 makes these plain copies.
        ctx->SetU64(6, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(7, (ctx->GetS32(16) + 160));
        ctx->SetS32(4, (ctx->GetS32(16) + 224));
        // Copies 64 bytes, as four 128-bit loads and stores, from the source into the object at
        // offsets 160 through 223. r7 holds object+160, so offsets 16, 32 and 48 on r7 are
        // object+176, +192 and +208.
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(6))));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(16) + 160), ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(6) + 16)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(7) + 16), ctx->GetVec(2));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(6) + 32)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(7) + 32), ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(6) + 48)));
        // r31 is set to the address after the call so that the callee's OnReturn receives it. The
        // last 16-byte store still runs before the call, so sub_003C7878 sees the full copy.
        ctx->SetU64(31, 0x402e28ul);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(7) + 48), ctx->GetVec(2));
        // sub_003C7878 is entered with r4 = object+224 and r5 still holding the source pointer.
        sub_003C7878(ctx, ram);
        ctx->SetU64(31, 0x402e30ul);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        // The object pointer itself is passed in r4.
        sub_003EC258(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00402E40(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x402E40, ctx, ram)) return;
        // Opens a 48-byte frame and saves r16 at sp+32, r17 at sp+16 and r31 at sp+0, because both
        // saved registers are reused across three calls.
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(17));
        // r17 holds object+224. It is passed to sub_003C7F50 as r4 and again to sub_003C7878 as
        // r5, with r4 = object+160 for the second call.
        ctx->SetS32(17, (ctx->GetS32(16) + 224));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 0x402e60ul);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_003C7F50(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x402e6cul);
        ctx->SetS32(4, (ctx->GetS32(16) + 160));
        sub_003C7878(ctx, ram);
        ctx->SetU64(31, 0x402e74ul);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        // Finishes with the object itself in r4, the same closing call as in sub_00402DE8.
        sub_003EC258(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00402E88(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x402e88, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        // r2 holds the source pointer from r5, and r3 holds object+544 as the destination base.
        ctx->SetU64(2, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(3, (ctx->GetS32(16) + 544));
        // Copies four 32-bit words, through FPU registers 0 and 1 as raw bits, from the source
        // into object offsets 544, 548, 552 and 556. Going through the FPU bit accessors keeps the
        // words unchanged.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2))));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 544), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 4), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 8)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 8), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12)));
        ctx->SetU64(31, 0x402ec4ul);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 12), ctx->GetFpuBits(0));
        // r4 is not reassigned before this call, so sub_0040B8D0 receives the caller's object
        // pointer, with r2 and r3 still holding the source and destination.
        sub_0040B8D0(ctx, ram);
        ctx->SetU64(31, 0x402eccul);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003EA648(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00402EE0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x402EE0, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        // r5 = 4 is passed to sub_003C8710 together with r4 = sp, which points at the four
        // pointers built below.
        ctx->SetS32(5, 4);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(7, (ctx->GetS32(16) + 352));
        ctx->SetS32(6, (ctx->GetS32(16) + 416));
        // Copies the 64-byte block at object+352 to object+416 through object+479 with four
        // 128-bit moves through r7 (source) and r6 (destination).
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(16) + 352)));
        ctx->SetS32(10, (ctx->GetS32(16) + 432));
        ctx->SetS32(8, (ctx->GetS32(16) + 448));
        ctx->SetS32(9, (ctx->GetS32(16) + 464));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(16) + 416), ctx->GetVec(2));
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(7) + 16)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(6) + 16), ctx->GetVec(2));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(7) + 32)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(6) + 32), ctx->GetVec(3));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(7) + 48)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(6) + 48), ctx->GetVec(2));
        // Stores four 32-bit pointers at sp+0 to sp+12: object+416, +432, +448 and +464, which are
        // the starts of the four 16-byte rows just copied. r31 is saved at sp+16 and r16 at sp+32,
        // so these 16 bytes do not overlap them.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 4), ctx->GetU32(10));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 8), ctx->GetU32(8));
        ctx->SetU64(31, 0x402f40ul);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 12), ctx->GetU32(9));
        sub_003C8710(ctx, ram);
        ctx->SetU64(31, 0x402f48ul);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        // sub_00402F58 is then run on the same object; it reads the block at object+352, not the
        // copy at +416.
        sub_00402F58(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00402F58(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x402F58, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(16));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        // Passes r4 = object+288, r5 = object+160 and r6 = object+352 to sub_003DB2C8, and then
        // passes the object itself to sub_003EA738.
        ctx->SetS32(5, (ctx->GetS32(16) + 160));
        ctx->SetS32(6, (ctx->GetS32(16) + 352));
        ctx->SetU64(31, 0x402f78ul);
        ctx->SetS32(4, (ctx->GetS32(16) + 288));
        sub_003DB2C8(ctx, ram);
        ctx->SetU64(31, 0x402f80ul);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003EA738(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00402F90(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x402F90, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        // r17 keeps the second argument r5 across the calls below; sub_003FE168 receives both
        // arguments unchanged.
        ctx->SetU64(31, 0x402fac);
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        sub_003FE168(ctx, ram);
        // Copies four 32-bit words from object+80 to object+560 through FPU registers 0 and 1, in
        // the same pattern as sub_00402E88.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 80)));
        ctx->SetS32(2, (ctx->GetS32(16) + 80));
        ctx->SetS32(3, (ctx->GetS32(16) + 560));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 560), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 4), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 8)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 8), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 12), ctx->GetFpuBits(0));
        // Indirect call through a table whose pointer is at object+156. The halfword at table+40
        // is sign-extended and added to the object pointer to form r4, and the word at table+44 is
        // the target. The target is moved into t8 before r4 is overwritten, because r4 first holds
        // the halfword adjustment. For example, an adjustment of -8 with the object at 0x1000
        // passes 0x0FF8.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 156))));
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 40)))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 44))));
        uint t8 = ctx->GetU32(3);
        ctx->SetU64(31, 0x402fe8ul);
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t8, ctx, ram);
        ctx->SetU64(31, 0x402ff0ul);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003EA6B8(ctx, ram);
        // The next three indirect calls use the table pointer at r17+96, with entries at 200/204,
        // 256/260 and 264/268. Each passes r4 = r17 plus the entry's signed halfword, and r5 is
        // set to object+608, +160 and +352 in turn.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 96))));
        ctx->SetS32(5, (ctx->GetS32(16) + 608));
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 200)))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 204))));
        t8 = ctx->GetU32(3);
        ctx->SetU64(31, 0x403008ul);
        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t8, ctx, ram);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 96))));
        ctx->SetS32(5, (ctx->GetS32(16) + 160));
        // Before the second of these calls, FPU register 12 is set to all-zero bits and r6 is set
        // to 0, giving that call extra arguments. The table pointer is read again from r17+96
        // before each call.
        ctx->SetFpuBits(12, 0);
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 256)))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 260))));
        t8 = ctx->GetU32(3);
        ctx->SetU64(31, 0x403028ul);
        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t8, ctx, ram);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 96))));
        ctx->SetS32(5, (ctx->GetS32(16) + 352));
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 264)))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 268))));
        t8 = ctx->GetU32(3);
        ctx->SetU64(31, 0x403040ul);
        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t8, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00403058(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x403058, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        // Saves r31 in a 16-byte frame and forwards all argument registers unchanged to
        // sub_003EA6B8. sub_00403078 does the same for sub_003EA648.
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 0x403068ul);
        sub_003EA6B8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00403078(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x403078, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 0x403088ul);
        sub_003EA648(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_004030A0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x4030A0, ctx, ram)) return;
        // A leaf routine with no stack frame. F2 holds the bit pattern of the constant loaded into
        // r1. It writes F2 divided by the float at r4+372 to the address in r6, and F2 divided by
        // the float at r4+352 to the address in r5. Ps2Float.Div does each division.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 372)));
        ctx->SetS32(1, 0x3f800000);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Div(ctx->F[2], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6)), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 352)));
        // The second quotient overwrites F2 only after the first division has used it.
        ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5)), ctx->GetFpuBits(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_004030D0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x4030D0, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        // Compares the word at r4+796 with r5. If they are equal, it only restores r31 and
        // returns. Otherwise it stores r5 there and calls sub_003EA738, so repeating the same
        // value makes no call.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 796))));
        bool t6 = ctx->GetU64(2) == ctx->GetU64(5);
        // r31 is reloaded before the branch so the equal path returns correctly. It is reloaded
        // again after the call, which overwrites it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        if (!t6) {
            ctx->SetU64(31, 0x4030ecul);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 796), ctx->GetU32(5));
            sub_003EA738(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        }
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00403120(CpuContext* ctx, byte* ram) {
        // Only the entry check and the return; no register or memory is changed. sub_00403188 and
        // sub_004031B8 have the same form.
        if (RuntimeDispatcher.CheckEntry(0x403120, ctx, ram)) return;
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00403128(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x403128, ctx, ram)) return;
        // Sets in the word at r4+4 the bits that are set in r5. For example, 0b0001 with r5 =
        // 0b0100 becomes 0b0101.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 4))));
        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(5)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 4), ctx->GetU32(2));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00403138(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x403138, ctx, ram)) return;
        // Stores the low 16 bits of r5 at r4+2; the upper bits are dropped by the cast.
        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(4) + 2), (ushort)(ctx->GetU32(5)));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00403140(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x403140, ctx, ram)) return;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 4))));
        // ~(0 | r5) is the bitwise NOT of r5, so the AND clears in the word at r4+4 every bit set
        // in r5. For example, 0b1111 with r5 = 0b0101 becomes 0b1010.
        ctx->SetU64(5, ~(ctx->GetU64(0) | ctx->GetU64(5)));
        ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(5)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 4), ctx->GetU32(2));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00403158(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x403158, ctx, ram)) return;
        ctx->SetS32(3, 56);
        // Reads the table base from r4+48 and writes r5 to entry r6, where each entry is 56 bytes.
        // The signed 64-bit product puts its low half in LO and its high half in HI, each
        // sign-extended, and the low half becomes the offset. For example, index 3 gives offset
        // 168.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 48))));
        long t0 = ((long)(int)(ctx->GetU32(6)) * (long)(int)(ctx->GetU32(3)));
        ctx->LO = (ulong)(int)(t0);
        ctx->HI = (ulong)(int)((t0) >> 32);
        ctx->SetS32(6, (int)(t0));
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(6)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2)), ctx->GetU32(5));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00403170(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x403170, ctx, ram)) return;
        // Reads the pointer at r4+48, then the word array pointer at offset 4 inside it, and
        // stores r5 at element r6. The shift by 2 scales the index by 4 bytes, so index 5 writes
        // at offset 20.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 48))));
        ctx->SetS32(6, (int)(unchecked(ctx->GetU32(6) << 2)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4))));
        ctx->SetS32(6, (ctx->GetS32(6) + ctx->GetS32(3)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6)), ctx->GetU32(5));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00403188(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x403188, ctx, ram)) return;
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_004031A0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x4031a0, ctx, ram)) return;
        // Uses the same 56-byte stride as sub_00403158, with the index taken from r5, and writes
        // the raw bits of FPU register 12 at offset 16 inside the entry. For example, index 2
        // writes at base+128.
        ctx->SetS32(3, 56);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 48))));
        long t0 = ((long)(int)(ctx->GetU32(5)) * (long)(int)(ctx->GetU32(3)));
        ctx->LO = (ulong)(int)(t0);
        ctx->HI = (ulong)(int)((t0) >> 32);
        ctx->SetS32(5, (int)(t0));
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 16), ctx->GetFpuBits(12));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_004031B8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x4031b8, ctx, ram)) return;
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
