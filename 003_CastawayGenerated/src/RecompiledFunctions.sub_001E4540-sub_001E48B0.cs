/*
 * Each routine works on a MIPS-style register file kept in CpuContext and on emulated memory in
 * ram, with arguments in registers 4 to 8 and results in register 2. Most of them read a grid
 * table from the structure passed in register 4, at offset 28, 32 or 36. They get a row index from
 * sub_00248DB8 and a column index from sub_00248DC0, passing the second argument each time. The
 * row selects a pointer from the table's array at +12, and the column offsets into that row.
 * sub_001E4848 creates an object through sub_001E48B0 the first time it is needed, caches it at
 * offset 48, and passes it to sub_00252308.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns in register 2 the 16-bit cell at (row, column) of the table at offset 28 of the
    /// register 4 structure, or 0 if the table pointer is zero or either index fails its check. The
    /// row must lie in 0 up to (but not including) the word at table+8, and the column in 0 up to
    /// the word at table+4.
    /// </summary>
    public static unsafe void sub_001E4540(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the routine leaves at once, before any register or stack
        // change. Every routine in this file starts this way.
        if (RuntimeDispatcher.CheckEntry(1983808, ctx, ram)) return;
        // Register 29 works as the stack pointer. Lowering it by 64 makes a frame that holds
        // registers 16 to 18 and 31, and the frame is freed by the matching +64 in the epilogue.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // Adding register 0 (zero) makes this a plain copy. Register 4 is overwritten before each
        // call, so the structure pointer is kept in register 16.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // A zero table pointer skips every lookup and falls through to the zero result below the
        // block.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        // The second argument is kept in register 17 so that it can be passed again as register 4
        // to each of the index routines.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!isEmpty)
        {
            ctx->SetU64(31, 1983852);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00248DB8(ctx, ram);
            // The sign is captured before register 2 is cleared. This way, a branch to L1 on a
            // negative row leaves 0 as the result.
            bool isNegative = ctx->GetS64(2) < 0;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (isNegative) goto L1;
            ctx->SetU64(31, 1983868);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00248DB8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            // This is a signed compare against the row limit. For example, with a limit of 10, row
            // 10 gives 0, so the lookup is treated as out of range and the routine returns 0,
            // while row 9 passes.
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0));
            // The result is cleared before the branch for the same reason as the negative check
            // above.
            bool isOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (isOutOfRange) goto L1;
            ctx->SetU64(31, 1983896);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00248DC0(ctx, ram);
            isNegative = ctx->GetS64(2) < 0;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (isNegative) goto L1;
            ctx->SetU64(31, 1983912);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00248DC0(ctx, ram);
            // The table pointer is reloaded into register 18 because the code at L0 uses it for
            // the row array. L0 is only reached from the branch below, so register 18 is always
            // set there.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
            if (ctx->GetU64(2) != ctx->GetU64(0)) goto L0;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        goto L1;
    L0:
        ctx->SetU64(31, 1983948);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 1983960);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
        // Row pointers are 4 bytes apart and cells are 2 bytes apart. Example: row 3, column 5 and
        // row array 0x1000 read the pointer at 0x100C, then the halfword 10 bytes past that
        // pointer.
        ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
        ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        // The halfword is zero-extended, so the result is always between 0 and 65535.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
    L1:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes the low 16 bits of register 6 into cell (row, column) of the table at offset 28 of
    /// the register 4 structure. It uses the same addressing as sub_001E4540 but does no bounds or
    /// null checks.
    /// </summary>
    public static unsafe void sub_001E4610(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1984016, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // Only the low 16 bits of the value are kept, matching the halfword store at the end.
        ctx->SetU64(19, ctx->GetU64(6) & 65535);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        // The table pointer is read before register 4 is reused as the argument to the index
        // routines.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28));
        ctx->SetU64(31, 1984060);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 1984072);
        // The row from the first call moves to register 16 because the second call returns the
        // column in register 2.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
        ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
        ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
        // Saved registers are restored while the address is still being built. Each restore
        // happens after its register's last use.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // The store comes before register 19 is restored on the next line, because it still needs
        // the masked value held there.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(19));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns bit 2 of the byte cell at (row, column) of the table at offset 32, as 0 or 1 in
    /// register 2.
    /// </summary>
    public static unsafe void sub_001E4680(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1984128, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // Offset 32 selects a different table from the 16-bit routines. Its cells are single
        // bytes, so the column is added without scaling.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32));
        ctx->SetU64(31, 1984164);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 1984176);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
        ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // Example: a cell byte of 0x2C shifted right by 2 gives 11, and masking with 1 gives a
        // result of 1.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 2);
        ctx->SetU64(2, ctx->GetU64(2) & 1);
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises register 29 by 128 and then runs the body of sub_001E46F0. That body's 64-byte frame
    /// is therefore built 128 bytes higher on the stack than at a direct entry.
    /// </summary>
    public static unsafe void sub_001E46E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1984232, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        sub_001E46F0(ctx, ram);
    }

    /// <summary>
    /// Reads the first byte of the 8-byte cell at (row, column) of the table at offset 36. It
    /// returns 1 in register 2 if that byte is nonzero and 0 if it is zero.
    /// </summary>
    public static unsafe void sub_001E46F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1984240, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36));
        ctx->SetU64(31, 1984276);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 1984288);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
        ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
        // Cells in this table are 8 bytes wide, so the column is shifted left by 3. Example:
        // column 2 lands 16 bytes into the row.
        ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
        // This is an unsigned test of 0 < byte. Any value from 1 to 255 gives 1, and only 0 gives
        // 0.
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the address of the 8-byte cell at (row, column) of the table at offset
    /// 36, without reading the cell.
    /// </summary>
    public static unsafe void sub_001E4758(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1984344, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36));
        ctx->SetU64(31, 1984380);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00248DB8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 1984392);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
        ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
        // The scaled column goes to register 4, so register 2 can receive the row pointer before
        // the two are added.
        ctx->SetS32(4, (int)ctx->GetU32(2) << 3);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises register 29 by 80 and then runs the body of sub_001E47C0, moving that routine's frame
    /// up by 80 bytes.
    /// </summary>
    public static unsafe void sub_001E47B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1984440, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        sub_001E47C0(ctx, ram);
    }

    /// <summary>
    /// Returns 1 in register 2 when a word reached through a fixed address is nonzero. Otherwise it
    /// returns 1 only when bit 5 of the byte cell at (row, column) of the table at offset 32 is
    /// clear.
    /// </summary>
    public static unsafe void sub_001E47C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1984448, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // The 32-bit address sum wraps, so the word read lies below the base held in register 2.
        // That word serves as a pointer for the next read.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944424));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1044));
        // A nonzero word at +1044 skips the table lookup entirely.
        bool isSet = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        if (!isSet)
        {
            // The table pointer is held in register 17, which this routine saved in its frame.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32));
            ctx->SetU64(31, 1984500);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00248DB8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 1984512);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00248DC0(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
            ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
            // Example: a byte of 0x20 gives 1 after the shift, and XOR with 1 turns that into 0. A
            // byte of 0x04 gives 0, which turns into 1.
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 5);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1);
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            goto L0;
        }
        // This is the result whenever the word at +1044 is nonzero.
        ctx->SetS32(2, 1);
    L0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Ensures that the object at offset 48 of the register 4 structure exists, then calls
    /// sub_00252308 with that object and a second value. That value is the register 5 argument when
    /// it is nonzero, or else the word at offset 36. Register 2 is left as sub_00252308 sets it.
    /// </summary>
    public static unsafe void sub_001E4848(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1984584, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
        // A zero word at offset 48 means the object has not been made yet.
        bool hasObject = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!hasObject)
        {
            ctx->SetU64(31, 1984624);
            // Register 4 still holds the structure, so sub_001E48B0 receives it as its argument.
            // Its result is stored at offset 48 so that later calls reuse it.
            sub_001E48B0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(2));
        }
        // A zero second argument is replaced by the word at offset 36.
        if (ctx->GetU64(17) == ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
            ctx->SetU64(31, 1984648);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00252308(ctx, ram);
            // Register 16 is restored only after the call, because it held the structure pointer
            // used to load the object.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            goto L0;
        }
        // The two branches pass the same object. They differ only in where the second argument
        // comes from.
        ctx->SetU64(31, 1984664);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
        sub_00252308(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
    L0:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Allocates or obtains an object by calling sub_003C03B0 with 24 in register 4. It then runs
    /// sub_00261070, sub_00252140 and sub_00261160 around it using a scratch area at the bottom of
    /// the frame. If the object is nonzero, it calls sub_00252308 with the word at offset 36 of the
    /// argument structure. It returns the object, or 0 when none is obtained.
    /// </summary>
    public static unsafe void sub_001E48B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1984688, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        // Register 31 is saved at +16 rather than +0, leaving the lowest 16 bytes of the frame
        // free. The address of that area is passed to the three helper calls.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(31, 1984724);
        ctx->SetS32(4, 24);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(5, 4915200);
        // The object returned by sub_003C03B0 is held in register 18 across the later calls.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // Register 5 is built from two constant parts to form a fixed address for sub_00261070.
        ctx->SetS32(5, ctx->GetS32(5) + 27624);
        // The words at offsets 16 and 20 are loaded before the call into saved registers, and they
        // become arguments 6 and 7 of sub_00252140.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
        ctx->SetU64(31, 1984752);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20));
        sub_00261070(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, 8);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 1984776);
        ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
        // This call passes the object, the constant 8, the two words read from the structure, and
        // the scratch area in register 8.
        sub_00252140(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 1984788);
        ctx->SetS32(5, 2);
        // The scratch area goes into register 4 again, this time with 2 in register 5.
        sub_00261160(ctx, ram);
        // The result is preset to 0 so that a zero object returns 0 without calling sub_00252308.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(18) == ctx->GetU64(0)) goto __L0__;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 36));
        ctx->SetU64(31, 1984808);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00252308(ctx, ram);
        // On success the object itself becomes the return value.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
    __L0__:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
