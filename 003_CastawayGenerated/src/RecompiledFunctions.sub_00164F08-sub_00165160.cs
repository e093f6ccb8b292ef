/*
 * Two routines that work on a register context and a RAM byte array. They take arguments in
 * registers 4 to 6, read results from register 2 (and F[0] for a float), keep the stack pointer in
 * register 29 and the return address in register 31. The first takes a pointer in register 4 and a
 * value in register 5. It either works with one object obtained through a global and sub_002DFAF8,
 * or walks a linked list filled by sub_0034D128, testing each item against a box built around the
 * first argument's position and passing a per-item flag to sub_0034D498. The second resets a
 * 32-byte record chosen by an index in its argument, first releasing a held value when one is
 * stored. Each saves registers 16 to 19 and 31 in its own frame on entry and restores them before
 * calling RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
#pragma warning disable CS8981
#pragma warning disable CS8625
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Frame layout: 160 bytes, with registers 19, 18, 17 and 16 saved as 128-bit values at 80, 96,
    /// 112 and 128, the return address at 64 and F20 at 144. Offsets 0 to 8 hold a three-word block
    /// passed to sub_0034D128 and sub_003DD0C0, and offsets 16 to 39 hold the two three-float
    /// corners of the query box.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00164F08(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so the frame and the saved
        // registers are not touched.
        if (RuntimeDispatcher.CheckEntry(0x164F08, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-160));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        // Register 0 is used as zero, so adding it is a plain copy: register 18 keeps the first
        // argument and register 17 the second for the rest of the routine, while register 16
        // starts at zero.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        // If this global word or the word at its offset 144 is zero, sub_002DFAF8 is not called
        // and register 16 stays zero, which selects the list path below.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19460));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        bool managerIsZero = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetFpuBits(20));
        if (!managerIsZero) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144));
        if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
        ctx->SetU64(31, 0x164F50);
        sub_002DFAF8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        }
        }
        bool ownerIsZero = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 4 is loaded with the second argument before the branch, so sub_0034D0D8 and
        // sub_0034D128 both receive it as their first argument.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (!ownerIsZero) {
        ctx->SetU64(31, 0x164F64);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034D0D8(ctx, ram);
        // Dispatch through a table: the object's word at 80 points to a table whose entry holds a
        // signed 16-bit adjustment (at 176), added to the object pointer, and a target address (at
        // 180). The adjusted pointer goes in register 4. The other three indirect calls follow the
        // same pattern.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180));
        uint ownerTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x164F78);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ownerTarget, ctx, ram);
        bool resultIsZero = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 5 is set to 1 before the test. A non-zero result from the indirect call is
        // passed to sub_0034D498 with 1 in registers 5 and 6, and a zero result skips that call.
        ctx->SetS32(5, 1);
        if (!resultIsZero) {
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x164F8C);
        ctx->SetS32(6, 1);
        sub_0034D498(ctx, ram);
        }
        } else {
        // Builds a three-word block (0, 0, 1) at the stack pointer and passes its address in
        // register 5. After the call, the word at offset 0 is read as the list head, and each node
        // holds its item at offset 0 and the next node at offset 8.
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
        ctx->SetU64(31, 0x164FAC);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        sub_0034D128(ctx, ram);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        bool listIsEmpty = ctx->GetU64(17) == ctx->GetU64(0);
        // Register 19 points at the upper corner (stack offset 28), so the store through register
        // 19 plus 8 writes that corner's third component.
        ctx->SetS32(19, ctx->GetS32(29) + 28);
        if (!listIsEmpty) {
        // This fixed bit pattern in F20 becomes the upper third component of every query box, and
        // the lower third component is always stored as 0.
        ctx->SetS32(1, 1092616192);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        while (true) {
        // Zeroes a 12-byte block at offset 48, then copies it with the paired unaligned load and
        // store helpers to offset 28 and then to offset 16, clearing both corners before they are
        // filled.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 35);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 28);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(3));
        // The table for this call comes from the first argument's word at 104. Afterward, F[0]
        // holds the returned value, used as a half-width on both axes, and the first argument's
        // words at 8 and 12 give the centre.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 104));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 35);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 28);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(3));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 144)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 148));
        uint positionTarget = ctx->GetU32(3);
        ctx->SetU64(31, 0x165018);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(positionTarget, ctx, ram);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
        ctx->SetS32(5, ctx->GetS32(16) + 4);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
        // Worked example: a centre of (5, 3) with a returned value of 2 gives a lower corner of
        // (3, 1, 0) at offset 16 and an upper corner of (7, 5, F20) at offset 28.
        ctx->F[3] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
        ctx->F[4] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
        // The item's bounds come from another table call, with register 4 set to the item pointer
        // plus 4 plus the entry's adjustment. Register 2 then points at six floats: a lower corner
        // at 0 to 8 and an upper corner at 12 to 20.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
        uint boundsTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x165060);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(boundsTarget, ctx, ram);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
        // Six nested less-or-equal tests, two per axis: the item's lower value must not exceed the
        // query's upper value, and the query's lower value must not exceed the item's upper value.
        // Register 3 becomes 1 only when all six hold. Example: on the first axis, bounds 6 to 9
        // against 3 to 7 pass because 6 ≤ 7 and 3 ≤ 9.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
        bool firstFails = !ctx->Cop1Condition;
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!firstFails) {
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
        bool secondFails = !ctx->Cop1Condition;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        if (!secondFails) {
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
        bool thirdFails = !ctx->Cop1Condition;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
        if (!thirdFails) {
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
        bool fourthFails = !ctx->Cop1Condition;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
        if (!fourthFails) {
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
        bool fifthFails = !ctx->Cop1Condition;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
        if (!fifthFails) {
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
        if (ctx->Cop1Condition) ctx->SetS32(3, 1);
        }
        }
        }
        }
        }
        // Register 6 defaults to 0. It becomes 1 only for an overlapping item whose table call at
        // 312/316 returns non-zero, so items outside the box never reach that call.
        bool noOverlap = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noOverlap) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 312)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316));
        uint checkTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x1650FC);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(checkTarget, ctx, ram);
        bool checkPassed = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(6, 1);
        if (!checkPassed) ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // The first argument's word at 0 selects register 5 for sub_0034D498: 1 when that word is
        // zero, 8 otherwise. The item itself goes in register 4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        bool modeSet = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!modeSet) {
        ctx->SetU64(31, 0x16511C);
        ctx->SetS32(5, 1);
        sub_0034D498(ctx, ram);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        } else {
        ctx->SetU64(31, 0x16512C);
        ctx->SetS32(5, 8);
        sub_0034D498(ctx, ram);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        }
        // The next node is read from offset 8 of the current node after the call. A zero link ends
        // the loop; otherwise register 16 is reloaded with the next node's item.
        if (ctx->GetU64(17) == ctx->GetU64(0)) break;
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }
        }
        // Runs only on the list path, including when the list is empty, and passes the same stack
        // block that sub_0034D128 received.
        ctx->SetU64(31, 0x165140);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        }
        // Restores the saved registers and F20 before releasing the 160 bytes. This must come
        // before OnReturn, which reads the restored return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Frame is 80 bytes, with the return address at 0 and registers 19, 18, 17 and 16 saved as
    /// 128-bit values at 16, 32, 48 and 64.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00165160(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x165160, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-80));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // Register 17 keeps the argument. Its word at 0 is used as an index, and its words at 116
        // and 112 are each passed to sub_00462E08.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        // Reads a global word relative to the same base as the first routine, four bytes lower.
        // sub_002E1BC0 is called with it and 0 only when it is non-zero.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19456));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        bool managerIsZero = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!managerIsZero) {
        ctx->SetU64(31, 0x165190);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002E1BC0(ctx, ram);
        }
        // Register 18 holds a base whose word at 1664 is passed to sub_004111B8, sub_00411190 and
        // sub_004111C0. Register 19 holds -1 for the comparison and store below.
        ctx->SetS32(18, 4849664);
        ctx->SetS32(19, (-1));
        ctx->SetU64(31, 0x1651A0);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1664));
        sub_004111B8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1664));
        ctx->SetU64(31, 0x1651AC);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        // The result of sub_004111B8 becomes the second argument of sub_00411190. That call's
        // result, kept in register 16, is the first argument of the next two sub_00462E08 calls.
        sub_00411190(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 116));
        ctx->SetU64(31, 0x1651BC);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00462E08(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 112));
        ctx->SetU64(31, 0x1651C8);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00462E08(ctx, ram);
        ctx->SetS32(3, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8160));
        // Shifting the index left by 5 multiplies it by 32, the record size: index 3 with a table
        // base B selects the record at B + 96.
        ctx->SetS32(2, (int)(uint)ctx->GetU32(2) << 5);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        // A value of -1 at offset 20 skips the release. Otherwise the stored value is passed to
        // sub_00462E08 along with the result of sub_004111C0, and -1 is written back, so a
        // repeated call takes the short path.
        if (ctx->GetU64(4) == ctx->GetU64(19)) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        } else {
        ctx->SetU64(31, 0x1651F4);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1664));
        sub_004111C0(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        ctx->SetU64(31, 0x165200);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00462E08(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(19));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        }
        // Offsets 0 and 4 are treated as start and end addresses and compared unsigned. Register 5
        // keeps their difference.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
        bool noEntries = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(4) - ctx->GetS32(3));
        if (!noEntries) {
        // Steps register 3 in 12-byte strides from start plus 12 until it is no longer below end.
        // For start 1000 and end 1048 it stops at 1048.
        ctx->SetS32(3, ctx->GetS32(3) + 12);
        while (true) {
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        ctx->SetS32(3, ctx->GetS32(3) + 12);
        }
        }
        // End minus the saved difference equals start, so offset 4 is set back to the value at
        // offset 0 and offset 24 is cleared. Example: start 1000 and end 1048 give a difference of
        // 48, and offset 4 becomes 1000.
        ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
        // Restores the saved registers before releasing the frame, so OnReturn receives the
        // restored register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
