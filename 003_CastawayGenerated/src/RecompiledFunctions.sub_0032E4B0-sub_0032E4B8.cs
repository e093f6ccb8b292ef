/*
 * Two entry points share one routine. The first raises register 29 (the stack pointer) by 0x130
 * and then runs the second. The second saves callee registers in a 0x110-byte frame and builds a
 * 12-byte vector from a per-index table entry. It passes that vector and a scaled copy to an
 * indirect call on the object loaded from register 5's +0x98. It then walks a linked list from the
 * object in register 4 at +0x108, making up to five table-dispatched calls per node depending on a
 * computed float. Finally it clears two words, restores the saved registers and returns through
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>SCE Entry: 0x0032E4B0</summary>
    public static unsafe void sub_0032E4B0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the method returns at once without touching the stack
        // pointer, so the body below runs only when the dispatcher declines the entry.
        if (RuntimeDispatcher.CheckEntry(0x0032E4B0U, ctx, ram)) return;

        // The stack pointer ends 0x130 higher on the way out, because sub_0032E4B8 subtracts 0x110
        // and later adds the same 0x110 back. For example, 0x1000 becomes 0x1130, then 0x1020
        // inside the frame, and 0x1130 again on return.
        ctx->SetS32(29, ctx->GetS32(29) + 0x130);
        sub_0032E4B8(ctx, ram);
    }

    /// <summary>SCE Entry: 0x0032E4B8</summary>
    public static unsafe void sub_0032E4B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0032E4B8U, ctx, ram)) return;

        // Opens the 0x110-byte frame. The saves below use slots 0x70 through 0x108, and the
        // epilogue at L_0032E920 reads back exactly the same slots.
        ctx->SetS32(29, ctx->GetS32(29) + -0x110);
        ctx->SetS32(2, 0x51_0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xF0, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xD0, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xC0, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xB0, ctx->GetVec(20));
        // Adding register 0 (zero) copies a value. Register 19 keeps the second argument and
        // register 20 the first, because argument registers are overwritten by the calls below.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xA0, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xE0, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x108, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x100, ctx->GetFpuBits(20));
        // The 32-bit address wraps: 0x00510000 + 0xFFFFA698 gives 0x0050A698.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA698));
        ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 0x80));
        ctx->SetU64(31, 0x32E504UL);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x98));
        sub_001DFEA0(ctx, ram);
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        // The halfword is reloaded because the call to sub_001DFEA0 may overwrite register 4.
        // Register 21 holds that call's result only until the loop setup reuses it.
        ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 0x80));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1C));
        ctx->SetU64(31, 0x32E518UL);
        ctx->SetS32(18, ctx->GetS32(2) + 0x18);
        sub_001BAAA8(ctx, ram);
        ctx->SetS32(3, 0xB8);
        // The product is written to LO and HI as well, so later code reading those registers sees
        // the multiply. The index is scaled by the entry size 0xB8 and offset by 0x601C. For
        // example, an index of 2 gives 0x170 + 0x601C = 0x618C bytes past register 18.
        var prod3216 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
        ctx->LO = (ulong)(int)(prod3216);
        ctx->HI = (ulong)(int)(prod3216 >> 32);
        ctx->SetS32(2, (int)prod3216);
        ctx->SetS32(2, ctx->GetS32(2) + 0x601C);
        ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1C));
        // A zero word at entry+0x1C selects the all-zero vector path. Slot 0x28 is cleared here
        // and slots 0x20 and 0x24 are cleared at the label.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x28, ctx->GetU32(0));
            goto L_0032E5A8;
        }
        // The left/right load pair reads an 8-byte value at entry+0x10 whatever its alignment.
        // Together with the word at +0x18, it copies 12 bytes into stack slots 0x00–0x0B.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 0x17);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 0x10);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x18));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x07);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x00);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x08, ctx->GetU32(3));
        {
            // The constant is 1, so the assignment to register 16 always runs and the jump is
            // always taken. Both paths reach L_0032E5F4 with register 16 set to the table base at
            // register 18 + 0x601C.
            const int delaySlotTaken_32E560 = 1;
            ctx->SetS32(16, ctx->GetS32(18) + 0x601C);
            if (delaySlotTaken_32E560 != 0) goto L_0032E5F4;
        }

    L_0032E5A8:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x27);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x20);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x28));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x07);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x00);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x08, ctx->GetU32(3));
        ctx->SetS32(16, ctx->GetS32(18) + 0x601C);

    L_0032E5F4:
        ctx->SetU64(31, 0x32E580UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00195048(ctx, ram);
        { bool _condTaken = ctx->GetS64(2) < 0; ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << 5));
        if (_condTaken) goto L_0032E6A8; }
        ctx->SetFpuBits(4, ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(2));
        // The scale is read from register 18 + 0x6044 + index*32, and the vector from register 18
        // + 0x604C + index*32. For index 1 these are 0x6064 and 0x606C.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6044));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
        ctx->SetS32(2, ctx->GetS32(2) + 0x30);
        ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x8));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4));
        // Taking the maximum with F4 (zero) after negation keeps the factor non-negative: a stored
        // value of 2 gives max(-2, 0) = 0, and -2 gives 2.
        ctx->F[0] = Ps2Float.Max(ctx->F[0], ctx->F[4]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x28, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetFpuBits(1));
        // The products land at slots 0x20, 0x24 and 0x28 in the order of the source vector's +0,
        // +4 and +8 components.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x24, ctx->GetFpuBits(0));
        {
            const int delaySlotTaken_32E668 = 1;
            if (delaySlotTaken_32E668 != 0) goto L_0032E6CC;
        }

    L_0032E6A8:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x28, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetU32(0));

    L_0032E6CC:
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x27);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x20);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x28));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x17);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x10);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x18, ctx->GetU32(3));
        // The function table is found at register 17 + 0x60. The signed halfword at +0x178 is
        // added to the object pointer passed in register 4, and the word at +0x17C is the target.
        // Register 5 points at the stack copy at slot 0, register 6 at the scaled copy at slot
        // 0x10, and F12 holds the float at register 21 + 0x50.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x60));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0x50));
        ctx->SetS32(6, ctx->GetS32(29) + 0x10);
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x178));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x17C));
        {
            uint targetFn = ctx->GetU32(3);
            ctx->SetU64(31, 0x32E610UL);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(targetFn, ctx, ram);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0xB8, ctx->GetU32(0));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x108));
        // An empty list (a zero head at register 20 + 0x108) skips straight to the epilogue.
        if (ctx->GetU64(18) == ctx->GetU64(0)) goto L_0032E920;
        ctx->SetS32(2, 0x51_0000);
        // Loads the bit pattern 0x40400000 into F21. It is stored later as the third component of
        // the scratch vector.
        ctx->SetS32(1, 0x4040_0000);
        ctx->SetFpuBits(21, ctx->GetU32(1));
        // Register 23 becomes 0x514D30. Registers 21 and 22 point at stack slots 0x30 and 0x20,
        // and these stay fixed for the whole loop.
        ctx->SetS32(23, ctx->GetS32(2) + 0x4D30);
        ctx->SetS32(21, ctx->GetS32(29) + 0x30);
        ctx->SetS32(22, ctx->GetS32(29) + 0x20);
        ctx->SetS32(4, ctx->GetS32(29) + 0x30);

    L_0032E7B0:
        ctx->SetU64(31, 0x32E640UL);
        // Register 16 is cleared each pass. If neither lookup below finds a non-zero pointer, it
        // stays zero.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003DB680(ctx, ram);
        // F20 defaults to the pattern 0x3F800000 unless a later branch reloads it or clears it.
        ctx->SetS32(1, 0x3F80_0000);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x138));
        { bool _condTaken = ctx->GetU64(2) == ctx->GetU64(0); ctx->SetS32(2, 0x4A_0000);
        if (_condTaken) goto L_0032E8A8; }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFAD90));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14));
        // Picks register 16 from the holder: its +0x14 if non-zero, otherwise the +0x14 of the
        // object at its +0x18 if that is non-zero.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_0032E864;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x18));
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L_0032E864;
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x14));

    L_0032E864:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x14));
        { bool condTaken_32E880 = ctx->GetU64(2) == ctx->GetU64(0); ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        if (condTaken_32E880) goto L_0032E898; }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(29) + 0x30);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x24, ctx->GetU32(0));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x134));
        ctx->SetU64(31, 0x32E698UL);
        // Builds the scratch vector (0, 0, F21) at slot 0x20 and reloads F20 from register 20 +
        // 0x134 before the call receives slots 0x30 and 0x20.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 0x8, ctx->GetFpuBits(21));
        sub_003DB6D0(ctx, ram);
        {
            const int delaySlotTaken_32E8B0 = 1;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4C));
            if (delaySlotTaken_32E8B0 != 0) goto L_0032E8D4;
        }

    L_0032E898:
        ctx->SetFpuBits(20, ctx->GetU32(0));
        {
            const int delaySlotTaken_32E8A0 = 1;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4C));
            if (delaySlotTaken_32E8A0 != 0) goto L_0032E8D4;
        }

    L_0032E8A8:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x10));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            goto L_0032E8D0;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x18));
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L_0032E8D0;
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x14));

    L_0032E8D0:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4C));

    L_0032E8D4:
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14));
        {
            uint targetFn = ctx->GetU32(2);
            ctx->SetU64(31, 0x32E6E8UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(targetFn, ctx, ram);
        }
        // The upper half is loaded first and the low 16 bits are ORed in: 0x3D4C0000 | 0xCCCD =
        // 0x3D4CCCCD.
        ctx->SetS32(1, 0x3D4C_0000);
        ctx->SetU64(1, ctx->GetU64(1) | 0xCCCDUL);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
        // The node's remaining calls run only when this constant is less than F20. Otherwise
        // control moves to the next node.
        if (!ctx->Cop1Condition) goto L_0032EAD8;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0x178));
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L_0032EA18;
        if (ctx->GetU64(16) == ctx->GetU64(0)) goto L_0032EA18;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x30));
        ctx->SetS32(4, 0x1);
        // Checks the four 2-bit fields of the byte at (register 16's +0x30)+0xF. Bits 0–1 must
        // equal 1 and the other fields must be 0, so only a byte of exactly 0x01 passes. For
        // example, 0x05 fails at bits 2–3.
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 0xF));
        ctx->SetU64(3, ctx->GetU64(2) & 0x3UL);
        if (ctx->GetU64(3) != ctx->GetU64(4)) goto L_0032EA18;
        ctx->SetU64(3, ctx->GetU64(2) & 0xFFUL);
        ctx->SetS32(2, (int)((uint)ctx->GetS32(3) >> 2));
        ctx->SetU64(2, ctx->GetU64(2) & 0x3UL);
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L_0032EA18;
        ctx->SetS32(2, (int)((uint)ctx->GetS32(3) >> 4));
        ctx->SetU64(2, ctx->GetU64(2) & 0x3UL);
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L_0032EA18;
        ctx->SetS32(2, (int)((uint)ctx->GetS32(3) >> 6));
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L_0032EA18;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x60));
        ctx->SetS32(2, 0x51_0000);
        // On the matching path F12 comes from the float at +0xA0 of the object pointed to by
        // 0x0050A6A4. The L_0032EA18 path passes F20 instead, and both use table slot
        // +0x268/+0x26C.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6A4));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x268));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x26C));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xA0));
        {
            uint targetFn = ctx->GetU32(2);
            ctx->SetU64(31, 0x32E784UL);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(targetFn, ctx, ram);
        }
        {
            const int delaySlotTaken_32E9F0 = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0xAC));
            if (delaySlotTaken_32E9F0 != 0) goto L_0032EA44;
        }

    L_0032EA18:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x60));
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x268));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x26C));
        {
            uint targetFn = ctx->GetU32(3);
            ctx->SetU64(31, 0x32E7A0UL);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(targetFn, ctx, ram);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0xAC));

    L_0032EA44:
        { bool condTaken_32EA44 = ctx->GetU64(2) == ctx->GetU64(21); ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        if (condTaken_32EA44) goto L_0032EA80; }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0xB4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0xAC, ctx->GetU32(21));
        ctx->SetS32(6, 0x1);
        // The object is reloaded from register 19 + 0x98 rather than taken from register 17. The
        // call uses table slot +0xF0/+0xF4 with a third argument of 1.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x98));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x60));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0xF0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xF4));
        {
            uint targetFn = ctx->GetU32(3);
            ctx->SetU64(31, 0x32E7D0UL);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(targetFn, ctx, ram);
        }

    L_0032EA80:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x60));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // Builds 0x3E4C0000 | 0xCCCD = 0x3E4CCCCD as the float argument to slot +0x1C8/+0x1CC,
        // with a second argument of zero.
        ctx->SetS32(1, 0x3E4C_0000);
        ctx->SetU64(1, ctx->GetU64(1) | 0xCCCDUL);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x1C8));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1CC));
        {
            uint targetFn = ctx->GetU32(2);
            ctx->SetU64(31, 0x32E7F4UL);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(targetFn, ctx, ram);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x60));
        // Passes the node's +0x4 word to table slot +0xC0/+0xC4.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x4));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xC0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xC4));
        {
            uint targetFn = ctx->GetU32(2);
            ctx->SetU64(31, 0x32E80CUL);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(targetFn, ctx, ram);
        }

    L_0032EAD8:
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x0));
        if (ctx->GetU64(18) != ctx->GetU64(0))
        {
            ctx->SetS32(4, ctx->GetS32(29) + 0x30);
            goto L_0032E7B0;
        }

    L_0032E920:
        ctx->SetS32(2, 0x51_0000);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xF0));
        // The address 0x00510000 + 0xFFFFA6B8 wraps to 0x0050A6B8. This word and register 19 +
        // 0xA8 are cleared on every exit, including the empty-list one.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6B8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0xA8, ctx->GetU32(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xE0));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xD0));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xC0));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xB0));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x70));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x108));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x100));
        // Releases the 0x110-byte frame after every saved register has been read back. Register 31
        // holds the saved return address used by OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + 0x110);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
