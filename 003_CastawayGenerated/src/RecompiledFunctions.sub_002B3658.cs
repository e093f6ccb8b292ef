/*
 * Runs one guest routine over the CPU context and emulated RAM. It saves r16–r18 and r31 in a
 * 0xA0-byte stack frame and builds a 44-byte record at sp+0x00..0x2B. The record's fields come
 * from the first argument (kept in r17), from words read through the second argument (kept in r16,
 * which may be zero), and from the results of several called routines. When sub_00178038 succeeds
 * and the chosen bit in byte 0x3C of the object it was given is clear, the routine sets that bit
 * and copies the record into a block it obtains. It then stores an 8-byte pair for that block in a
 * table, returns 1 in r2, and returns 0 on every other path.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Follows the guest calling convention: arguments arrive in r4–r6, r29 is the stack pointer,
    /// r31 holds the return address, r0 reads as zero, and results come back in r2.
    /// </summary>
    public static unsafe void sub_002B3658(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the body is skipped and no
        // frame is built.
        if (RuntimeDispatcher.CheckEntry(0x002B3658UL, ctx, ram))
            return;
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + unchecked((int)0xFFFFFF60L)));
        // Each callee-saved register is written to the frame before the next line overwrites it
        // with an argument copy, so r17, r16 and r18 are loaded with r4, r5 and r6 only after
        // their old values are safe.
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x80), (*ctx).GetVec(17));
        (*ctx).SetU64(17, (ulong)((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x90), (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x70), (*ctx).GetVec(18));
        (*ctx).SetU64(16, (ulong)((*ctx).GetU64(5) + (*ctx).GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetU32(29) + 0x60), (*ctx).GetU64(31));
        (*ctx).SetU64(18, (ulong)((*ctx).GetU64(6) + (*ctx).GetU64(0)));
        (*ctx).SetU64(31, (ulong)(0x002B3680UL));
        (*ctx).SetU64(4, (ulong)((*ctx).GetU64(29) + (*ctx).GetU64(0)));
        sub_0017AF38(ctx, ram);
        (*ctx).SetS32(3, (int)(0x002C0000UL));
        (*ctx).SetS32(2, (int)((*ctx).GetS32(17) + (int)0x254));
        (*ctx).SetS32(3, (int)((*ctx).GetS32(3) + unchecked((int)0xFFFFF808L)));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0x28), (*ctx).GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0xC), (*ctx).GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0x4), (*ctx).GetU32(0));
        var swCond0 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0x8), (*ctx).GetU32(17));
        if (!swCond0)
        {
            (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16) + 0x4))));
            (*ctx).SetS32(5, (int)(0x00000001L));
            if ((*ctx).GetU64(4) != (*ctx).GetU64(5))
            {
                (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)))));
                goto label_0;
            }
        }
        (*ctx).SetS32(2, (int)(0x00000001L));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0x14), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0x20), (*ctx).GetU32(2));
        (*ctx).SetU64(31, (ulong)(0x002B36C4UL));
        (*ctx).SetS32(4, (int)(0x00000001L));
        sub_002DB510(ctx, ram);
        // This condition is constant, so the jump to label_2 is unconditional.
        var swCond1 = true;
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0x1C), (*ctx).GetU32(2));
        if (swCond1)
            goto label_2;
        // Reached with r3 = [r16]. Only [r16] == 2 together with a non-zero [r16+0x14] continues
        // to label_1. Any other case leaves with r2 = 0 and skips all record work.
        label_0:
        (*ctx).SetS32(2, (int)(0x00000002L));
        var swCond2 = (*ctx).GetU64(3) != (*ctx).GetU64(2);
        (*ctx).SetS32(3, (int)(0x004B0000L));
        if (!swCond2)
        {
            (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16) + 0x14))));
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0x14), (*ctx).GetU32(5));
                goto label_1;
            }
            (*ctx).SetS32(3, (int)(0x004B0000L));
        }
        var swCond3 = true;
        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        if (swCond3)
            goto label_11;
        // Stores [r16+4] (still in r4) at sp+0x20 and [r16+0x14] (in r2) at sp+0x1C.
        label_1:
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0x20), (*ctx).GetU32(4));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0x1C), (*ctx).GetU32(2));
        // r2 defaults to 0, and a zero r16 goes straight to label_7 with that 0.
        label_2:
        var swCond4 = (*ctx).GetU64(16) != (*ctx).GetU64(0);
        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        if (!swCond4)
            goto label_7;
        (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16)))));
        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < 5UL ? 0x00000001UL : 0x00000000UL));
        var swCond5 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, (int)(0x004D0000));
        if (swCond5)
            goto label_6;
        (*ctx).SetS32(3, (int)((*ctx).GetU32(3) << 2));
        (*ctx).SetS32(2, (int)((*ctx).GetS32(2) + unchecked((int)0xFFFFD730L)));
        (*ctx).SetS32(3, (int)((*ctx).GetS32(3) + (*ctx).GetS32(2)));
        (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3)))));
        // The loaded table word selects a case. Each known value is handled inline, and r2 carries
        // the case's result to label_7.
        var swValue0 = (*ctx).GetU32(4) == 0x002B3728;
        if (swValue0)
        {
            (*ctx).SetU64(31, (ulong)(0x002B3730UL));
            (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16) + 0x14))));
            // The value at r16+0x14 is passed in r4, and r2 afterwards is this call's result.
            sub_002E8AE0(ctx, ram);
            goto label_7;
        }
        var swValue1 = (*ctx).GetU32(4) == 0x002B3738;
        if (swValue1)
        {
            (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16) + 0x14))));
            // A zero pointer at r16+0x14 yields 0. Otherwise the word at offset 4 of the object it
            // points to is the result.
            var swCond6 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(0) + (*ctx).GetU64(0)));
            if (swCond6)
                goto label_7;
            var swCond7 = true;
            (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 0x4))));
            if (swCond7)
                goto label_7;
        }
        var swValue2 = (*ctx).GetU32(4) == 0x002B374C;
        if (swValue2)
        {
            (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16) + 0x14))));
            // Same as the previous case, but the result is the word at offset 0 of the pointed-to
            // object.
            var swCond8 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(0) + (*ctx).GetU64(0)));
            if (swCond8)
                goto label_7;
            var swCond9 = true;
            (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3)))));
            if (swCond9)
                goto label_7;
        }
        var swValue3 = (*ctx).GetU32(4) == 0x002B3760;
        // A table word matching no case is handed to the dispatcher. This method then returns
        // without restoring registers or the frame.
        if (!swValue3)
        {
            Castaway.Core.RuntimeDispatcher.JumpIndirect((*ctx).GetU32(4), ctx, ram);
            return;
        }
        label_6:
        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        // The case result goes to sub_0017AF70 in r4, and that call's result is kept at sp+0x24.
        label_7:
        (*ctx).SetU64(31, (ulong)(0x002B376CUL));
        (*ctx).SetU64(4, (ulong)((*ctx).GetU64(2) + (*ctx).GetU64(0)));
        sub_0017AF70(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0x24), (*ctx).GetU32(2));
        var swCond10 = (*ctx).GetU64(18) == (*ctx).GetU64(0);
        // r18 is written to r17+0xF4. sp+0x18 becomes 1 when r18 is zero and 0 otherwise.
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(17) + 0xF4), (*ctx).GetU32(18));
        if (!swCond10)
        {
            var swCond11 = true;
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0x18), (*ctx).GetU32(0));
            if (swCond11)
                goto label_8;
        }
        (*ctx).SetS32(2, (int)(0x00000001L));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0x18), (*ctx).GetU32(2));
        label_8:
        (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(17) + 0x240))));
        // When the word at r17+0x240 is non-zero, field 0xB8 of what it addresses gets 6 if r18 is
        // zero and 3 if not.
        if ((*ctx).GetU64(4) != (*ctx).GetU64(0))
        {
            var swCond12 = (*ctx).GetU64(18) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (int)(0x00000006L));
            if (!swCond12)
            {
                (*ctx).SetS32(2, (int)(0x00000003L));
            }
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(4) + 0xB8), (*ctx).GetU32(2));
        }
        (*ctx).SetU64(31, (ulong)(0x002B37ACUL));
        // After this call, r17 holds its result and r16 holds the word reloaded from sp+4. Both
        // are passed to sub_00178038.
        sub_00177FC8(ctx, ram);
        (*ctx).SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(29) + 0x4))));
        (*ctx).SetU64(17, (ulong)((*ctx).GetU64(2) + (*ctx).GetU64(0)));
        (*ctx).SetU64(4, (ulong)((*ctx).GetU64(17) + (*ctx).GetU64(0)));
        (*ctx).SetU64(31, (ulong)(0x002B37C0UL));
        (*ctx).SetU64(5, (ulong)((*ctx).GetU64(16) + (*ctx).GetU64(0)));
        sub_00178038(ctx, ram);
        var swCond13 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, (int)(0x00000001L));
        // Builds a one-bit mask from the low 5 bits of r16, truncated to 8 bits. Example: r16 = 3
        // gives mask 0x08, and a byte of 0x05 goes on with 0x0D. When r16 is 8 or more the mask is
        // 0, so the test passes and the byte is stored back unchanged.
        if (!swCond13)
        {
            (*ctx).SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, (uint)((*ctx).GetU32(17) + 0x3C))));
            (*ctx).SetS32(2, (int)((*ctx).GetU32(2) << (int)(((*ctx).GetU32(16) & 31))));
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(2) & 0xFFL));
            (*ctx).SetU64(3, (ulong)((*ctx).GetU64(4) & (*ctx).GetU64(2)));
            var swCond14 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(2) | (*ctx).GetU64(4)));
            if (swCond14)
                goto label_9;
        }
        // A zero result from sub_00178038 or an already-set bit skips the copy, and r7 = 0 makes
        // the routine return 0.
        var swCond15 = true;
        (*ctx).SetU64(7, (ulong)((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        if (swCond15)
            goto label_10;
        label_9:
        (*ctx).SetS32(4, (int)(0x0000002C));
        (*ctx).SetU64(31, (ulong)(0x002B37F4UL));
        // The updated bitmask is stored before the block is requested with r4 = 0x2C, which equals
        // the size of the record copied below.
        Ps2Memory.Write8(ctx, ram, (uint)((*ctx).GetU32(17) + 0x3C), (byte)((*ctx).GetU32(2)));
        sub_003C03B0(ctx, ram);
        (*ctx).SetU64(31, (ulong)(0x002B37FCUL));
        (*ctx).SetU64(4, (ulong)((*ctx).GetU64(2) + (*ctx).GetU64(0)));
        // The result of sub_003C03B0 is passed on, and after this call r2 addresses the
        // destination block.
        sub_0017AF38(ctx, ram);
        (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 0x10))));
        (*ctx).SetS32(6, (int)((*ctx).GetU32(16) << 3));
        (*ctx).SetS32(7, (int)(0x00000001L));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0x30), (*ctx).GetU32(3));
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((*ctx).GetU32(29) + 0x7));
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)((*ctx).GetU32(29)));
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)((*ctx).GetU32(29) + 0xF));
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)((*ctx).GetU32(29) + 0x8));
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)((*ctx).GetU32(29) + 0x17));
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)((*ctx).GetU32(29) + 0x10));
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)((*ctx).GetU32(29) + 0x1F));
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)((*ctx).GetU32(29) + 0x18));
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((*ctx).GetU32(2) + 0x7));
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(2));
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)((*ctx).GetU32(2) + 0xF));
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)((*ctx).GetU32(2) + 0x8));
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)((*ctx).GetU32(2) + 0x17));
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)((*ctx).GetU32(2) + 0x10));
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)((*ctx).GetU32(2) + 0x1F));
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)((*ctx).GetU32(2) + 0x18));
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((*ctx).GetU32(29) + 0x27));
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)((*ctx).GetU32(29) + 0x20));
        (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(29) + 0x28))));
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((*ctx).GetU32(2) + 0x27));
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)((*ctx).GetU32(2) + 0x20));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(2) + 0x28), (*ctx).GetU32(4));
        (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(29) + 0x30))));
        (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2)))));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(2) + 0x10), (*ctx).GetU32(4));
        (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(17) + 0x2C))));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0x40), (*ctx).GetU32(5));
        (*ctx).SetS32(3, (int)((*ctx).GetS32(3) + (*ctx).GetS32(6)));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0x44), (*ctx).GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0x50), (*ctx).GetU32(5));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0x54), (*ctx).GetU32(2));
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((*ctx).GetU32(29) + 0x47));
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((*ctx).GetU32(29) + 0x40));
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((*ctx).GetU32(3) + 0x7));
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(3));
        // r2 takes r7: 1 after a completed copy, 0 when the copy was skipped.
        label_10:
        (*ctx).SetS32(3, (int)(0x004B0000L));
        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(7) + (*ctx).GetU64(0)));
        // Restores the callee-saved registers and r31 from the frame, then releases it.
        label_11:
        (*ctx).SetS32(3, (int)((*ctx).GetS32(3) + (int)0x16D8));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(29) + 0x10), (*ctx).GetU32(3));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x90)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x80)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x70)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(29) + 0x60)));
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + (int)0xA0L));
        // Control returns through the dispatcher using the restored return address.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
