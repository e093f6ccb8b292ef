/*
 * Walks two linked lists for each of 36 entries in each of two blocks of a structure passed in
 * register 4, and pushes per-node updates into an object looked up per entry. The method works on
 * a MIPS-style register file in CpuContext and on emulated RAM: register 29 is the stack pointer,
 * registers 4 to 7 carry call arguments, register 2 carries results, and register 31 holds the
 * return address. For each list node it calls a helper to produce a three-float vector and sends
 * the change from a stored vector to the entry's object. It then writes the new vector back, makes
 * a virtual call whose low result bit can skip the rest, and otherwise sends the node's clamped
 * float and a mode-chosen pointer to a second virtual method. Nothing runs when a global word read
 * at entry is zero.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the structure base in register 4 and a pass-through value in register 5, and returns
    /// to the address in register 31 through RuntimeDispatcher.OnReturn.
    /// </summary>
    public static unsafe void sub_0011A110(CpuContext* ctx, byte* ram)
    {
        // The dispatcher may handle this entry itself, in which case nothing below runs and no
        // registers or memory are touched here.
        if (RuntimeDispatcher.CheckEntry(0x0011A110, ctx, ram)) return;
        // Opens a 336-byte stack frame; the saves below put registers 16 to 23, 30 and 31 at
        // offsets 176 to 320 so that they can be restored at L0 before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -336);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(21));
        // Adding register 0, which always reads as zero, is a plain register copy: register 19
        // keeps the second argument for the later virtual calls, and register 21 keeps the
        // structure base.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // The unsigned offset wraps modulo 2^32, so the address is 4849664 - 452 = 4849212. The
        // word read there is kept in register 23 and passed to every first virtual call.
        ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966844u));
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(30));
        // A zero global word sends control straight to L0, so neither loop runs.
        var _t0 = ctx->GetU64(23) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176, ctx->GetU64(31));
        if (_t0) goto L0;
        // Stack slot 172 holds base + 864, the start of a table of object pointers. Slot 160 is
        // the outer index i, which starts at 0.
        ctx->SetS32(2, ctx->GetS32(21) + 864);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 172, ctx->GetU32(2));
    // Outer loop over i = 0 and 1. The products below also write LO and HI, as a MIPS mult does.
    L1:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetS32(3, 864);
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        { var _p = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)_p; ctx->HI = (ulong)(int)(_p >> 32); ctx->SetS32(2, (int)_p); }
        ctx->SetS32(3, 432);
        // Register 22 = base + i*864 locates the list heads, and register 30 (set below) = base +
        // i*432 locates the stored vectors. For i = 1 these are base + 864 and base + 432.
        ctx->SetS32(22, ctx->GetS32(2) + ctx->GetS32(21));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));
        { var _p = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)_p; ctx->HI = (ulong)(int)(_p >> 32); ctx->SetS32(2, (int)_p); }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));
        // Slot 164 holds i + 1 for the loop test at L18.
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164, ctx->GetU32(3));
        ctx->SetS32(30, ctx->GetS32(2) + ctx->GetS32(21));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));
    // Inner loop over j in register 20, which starts at 0 and runs 0 to 35. Slot 168 holds j + 1.
    L2:
        ctx->SetS32(4, 144);
        ctx->SetS32(2, 24);
        ctx->SetS32(5, ctx->GetS32(20) + 1);
        { var _p = (long)ctx->GetS32(3) * (long)ctx->GetS32(4); ctx->LO = (ulong)(int)_p; ctx->HI = (ulong)(int)(_p >> 32); ctx->SetS32(4, (int)_p); }
        { var _p = (long)ctx->GetS32(20) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)_p; ctx->HI = (ulong)(int)(_p >> 32); ctx->SetS32(2, (int)_p); }
        ctx->SetS32(3, (int)ctx->GetU32(20) << 2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168, ctx->GetU32(5));
        // The object address for entry (i, j) is base + 864 + i*144 + j*4. For example, i = 1 and
        // j = 2 gives base + 1016, and the word there becomes register 17.
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(22));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 172));
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        // The list head for this entry sits at base + i*864 + j*24 + 6712. Its address is the end
        // marker saved in slot 32, and the first node pointer is read from it.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 6712));
        ctx->SetS32(2, ctx->GetS32(2) + 6712);
        ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
        // When the head points to itself the list is empty, and the second list at L3 is handled
        // next.
        var _t1 = ctx->GetU64(6) == ctx->GetU64(2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        if (_t1) goto L3;
        ctx->SetS32(2, 12);
        { var _p = (long)ctx->GetS32(20) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)_p; ctx->HI = (ulong)(int)(_p >> 32); ctx->SetS32(3, (int)_p); }
        // Register 18 = base + i*432 + j*12, which points at the three stored floats for this
        // entry.
        ctx->SetS32(18, ctx->GetS32(3) + ctx->GetS32(30));
    // Slot 0 holds the current node. The word at node + 8 becomes register 16, the node's payload.
    L4:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(4, ctx->GetS32(29) + 64);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        ctx->SetU64(31, 1155596ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // The helper gets the output buffer at stack offset 64 in register 4 and the payload in
        // register 5. Its three results are then read back from stack offsets 64, 68 and 72.
        sub_0018CD60(ctx, ram);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        ctx->SetS32(5, ctx->GetS32(29) + 80);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
        // Subtracts the stored vector component by component, giving the change at stack offsets
        // 80 to 88. This must happen before register 18 is overwritten below.
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[2]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetFpuBits(0));
        ctx->SetU64(31, 1155656ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetFpuBits(1));
        // Called with the object in register 4 and the change vector at stack offset 80 in
        // register 5.
        sub_00192550(ctx, ram);
        // Copies the 12-byte new vector into register 18's slot, using an unaligned 8-byte
        // load/store pair plus one word. The next node's change is therefore measured from this
        // vector.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 71);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 64);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(5));
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        // Virtual call on the object: the table pointer is at object + 20, the signed 16-bit
        // adjustment at table + 24 is added to the object pointer, and the target is at table +
        // 28. Register 5 carries the global word.
        var _fnTgt = ctx->GetU32(2);
        ctx->SetU64(31, 1155704ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_fnTgt, ctx, ram);
        // If the low bit of the result is set, the clamp and second call are skipped, and control
        // goes to the advance step at L16.
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L5;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        goto L16;
    // Reads the payload's float at offset 0 and compares it with 0.0, because register 0 reads as
    // zero bits.
    L5:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        ctx->SetFpuBits(1, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        if (ctx->Cop1Condition) goto L7;
        // 1065353216 is the IEEE bit pattern of 1.0. Values below 0 store 0, values above 1 store
        // 1, and all others are stored unchanged at object + 0.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        if (ctx->Cop1Condition) goto L7;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(0));
        goto L8;
    L7:
        ctx->SetFpuBits(0, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(0));
    // The word at payload + 964 picks register 7. Value 1 gives base + 5616, value 3 gives base +
    // 6164, and 0, 2 and all other values give 0. For example, 3 fails the ==1 and <2 tests, fails
    // ==2 at L10, and matches ==3, so control reaches L13.
    L8:
        ctx->SetS32(2, 1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 964));
        var _t2 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1u : 0u);
        if (_t2) goto L9;
        var _t7 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 2);
        if (_t7) goto L10;
        var _t8 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
        if (_t8) goto L11;
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        goto L17;
    // Register 2 was set to 2 just before the branch, so this tests mode == 2. The next test uses
    // 3.
    L10:
        var _t9 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, 3);
        if (_t9) goto L12;
        var _t10 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
        if (_t10) goto L13;
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        goto L17;
    L12:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
    L11:
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        goto L15;
    L9:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(7, ctx->GetS32(21) + 5616);
        goto L15;
    L13:
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(7, ctx->GetS32(21) + 6164);
    // Second virtual call: adjustment at table + 144 and target at table + 148. Register 5 is the
    // saved second argument and register 6 is the payload.
    L15:
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 144));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 148));
        var _fnTgt_2 = ctx->GetU32(3);
        ctx->SetU64(31, 1155912ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_fnTgt_2, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        goto L16;
    // Same call as L15, with register 7 set to 0.
    L17:
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 144));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 148));
        var _fnTgt_3 = ctx->GetU32(3);
        ctx->SetU64(31, 1155944ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_fnTgt_3, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
    // Each node's first word is its next pointer. The walk stops once that pointer equals the head
    // address saved in slot 32.
    L16:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        var _t3 = !(ctx->GetU64(3) == ctx->GetU64(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        if (_t3) goto L4;
    // Second list for the same entry, with its head at base + i*864 + j*24 + 6724. Its end marker
    // is saved in slot 96.
    L3:
        ctx->SetS32(2, 24);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        { var _p = (long)ctx->GetS32(20) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)_p; ctx->HI = (ulong)(int)(_p >> 32); ctx->SetS32(2, (int)_p); }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(22));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 6724));
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 6724);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(2));
        var _t4 = ctx->GetU64(4) == ctx->GetU64(2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
        if (_t4) goto L18;
        ctx->SetS32(2, 12);
        { var _p = (long)ctx->GetS32(20) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)_p; ctx->HI = (ulong)(int)(_p >> 32); ctx->SetS32(3, (int)_p); }
        ctx->SetS32(18, ctx->GetS32(3) + ctx->GetS32(30));
    // Same walk as L4, except that sub_00338580 fills stack offset 128 and the change goes to
    // stack offset 144.
    L19:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(4, ctx->GetS32(29) + 128);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        ctx->SetU64(31, 1156052ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00338580(ctx, ram);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        ctx->SetS32(5, ctx->GetS32(29) + 144);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136));
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[2]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148, ctx->GetFpuBits(0));
        ctx->SetU64(31, 1156112ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152, ctx->GetFpuBits(1));
        sub_00192550(ctx, ram);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 135);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 128);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(5));
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        var _fnTgt_4 = ctx->GetU32(2);
        ctx->SetU64(31, 1156160ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_fnTgt_4, ctx, ram);
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L20;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        goto L31;
    L20:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetFpuBits(1, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        if (ctx->Cop1Condition) goto L22;
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        if (ctx->Cop1Condition) goto L22;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(0));
        goto L23;
    L22:
        ctx->SetFpuBits(0, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(0));
    L23:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 440));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 444));
        var _fnTgt_5 = ctx->GetU32(2);
        ctx->SetU64(31, 1156256ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_fnTgt_5, ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, 1);
        var _t5 = ctx->GetU64(3) == ctx->GetU64(2);
        // The result is tested as a signed 64-bit value, so a negative mode takes the <2 path and
        // then the zero-pointer call at L32.
        ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1u : 0u);
        if (_t5) goto L24;
        var _t11 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 2);
        if (_t11) goto L25;
        var _t12 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
        if (_t12) goto L26;
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        goto L32;
    L25:
        var _t13 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, 3);
        if (_t13) goto L27;
        var _t14 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
        if (_t14) goto L28;
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        goto L32;
    L27:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
    L26:
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        goto L30;
    L24:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(7, ctx->GetS32(21) + 5616);
        goto L30;
    L28:
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(7, ctx->GetS32(21) + 6164);
    L30:
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 152));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 156));
        var _fnTgt_6 = ctx->GetU32(3);
        ctx->SetU64(31, 1156388ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_fnTgt_6, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        goto L31;
    L32:
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 152));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 156));
        var _fnTgt_7 = ctx->GetU32(3);
        ctx->SetU64(31, 1156420ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_fnTgt_7, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
    L31:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        var _t6 = !(ctx->GetU64(3) == ctx->GetU64(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        if (_t6) goto L19;
    // Reloads j + 1. The unsigned test against 36 repeats L2 for j = 0 to 35, and register 3
    // carries i back in.
    L18:
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168));
        ctx->SetU64(2, ctx->GetU64(20) < 36ul ? 1u : 0u);
        var _t15 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));
        if (_t15) goto L2;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164));
        // After 36 entries, i + 1 is stored as the new i, and L1 repeats while it is below 2, so
        // exactly two blocks are processed.
        ctx->SetU64(2, ctx->GetU64(4) < 2ul ? 1u : 0u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetU32(4));
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L1;
    // Restores the saved registers from the same offsets used in the prologue, then frees the
    // 336-byte frame.
    L0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetS32(29, ctx->GetS32(29) + 336);
        // Control goes back through the dispatcher to the address restored into register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
