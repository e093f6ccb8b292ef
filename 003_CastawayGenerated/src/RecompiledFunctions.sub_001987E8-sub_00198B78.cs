/*
 * Eight routines that work on emulated CPU registers and RAM through `CpuContext` and `Ps2Memory`.
 * They pass arguments in registers 4–7 and return a value in register 2. Register 29 serves as the
 * stack pointer and register 31 as the return address. Registers 16–19 are saved into a stack
 * frame before use and restored before `RuntimeDispatcher.OnReturn`. Two routines visit seven
 * 4-byte object slots starting at offset 1136 of a record, query `sub_0018FA50` per index and call
 * through a table reached from each object. Three others clear a three-word header at offsets 0, 4
 * and 8, one is a bounded two-index table lookup, and one repeats a pair of calls a number of
 * times that an indirect call returns.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a record pointer in register 4. It acts only when the word at +0 is 2 and the word at
    /// +8 is 6, or when the word at +0 is 3 and the word at +12 is 6. Any other combination returns
    /// at once. When it acts, it visits the seven slots at +1136 and then copies a 64-byte block,
    /// filled by `sub_00350358`, into the object held in slot 2.
    /// </summary>
    public static void sub_001987E8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x001987E8u, ctx, ram)) return;
        // Frame layout: bytes 0–63 form a scratch buffer, byte 64 holds the return address, and
        // bytes 80, 96 and 112 hold registers 18, 17 and 16.
        ctx->SetS32(29, ctx->GetS32(29) + (-128));
        ctx->SetS32(2, 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)112, ctx->GetVec(16));
        // Register 17 keeps the record pointer for the whole body, because register 4 is reused as
        // an argument to every call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
        // Register 2 is reloaded with 3 before the branch. If the word at +0 is 2 but the word at
        // +8 is not 6, the later test compares 2 with 3, finds them different and leaves through
        // L1.
        bool firstDiffers = !(ctx->GetU64(4) == ctx->GetU64(2));
        ctx->SetS32(2, 3);
        if (!firstDiffers)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)8));
            ctx->SetS32(2, 6);
            bool matched = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 3);
            if (matched) goto L0;
        }
        bool secondDiffers = !(ctx->GetU64(4) == ctx->GetU64(2));
        // Register 16 has not been changed yet, so restoring it here covers both early exits,
        // which skip the restore after the copy block.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)112));
        if (secondDiffers) goto L1;
        // Reached only when the word at +0 is 3. Unless the word at +12 is 6, register 17 is
        // restored and control jumps to L2, which restores register 18 and the return address.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)12));
        ctx->SetS32(2, 6);
        if (!(ctx->GetU64(3) == ctx->GetU64(2)))
        {
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
            goto L2;
        }
    L0:
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(17) + 1136);
        bool again;
        do
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0019884Cu);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // `sub_0018FA50` receives the record in register 4 and the index in register 5. A zero
            // result skips that slot.
            sub_0018FA50(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(18, ctx->GetS32(18) + 1);
            }
            else
            {
                // On a non-zero result the slot's object goes to register 5, and the word at
                // object+20 points to a table. The table's entry at +88 is a signed 16-bit
                // adjustment and the entry at +92 is a code address. The call gets object plus
                // adjustment in register 4, with the raw object still in register 5.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)20));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)88));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)92));
                var ra_001986F0 = ctx->GetU32(3);
                ctx->SetU64(31, 0x0019886Cu);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ra_001986F0, ctx, ram);
                ctx->SetS32(18, ctx->GetS32(18) + 1);
            }
            // The index is incremented before the bound test, so indices 0 through 6 are
            // processed. After index 6, register 18 becomes 7, and 7 < 7 fails.
            ctx->SetU64(2, ctx->GetU64(18) < 7 ? 1u : 0u);
            again = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(16) + 4);
        } while (again);
        // Offset 1144 is slot 2 of the array (1136 + 2 × 4). If that slot is zero, the copy is
        // skipped.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)1144));
        bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(17) + 32);
        if (!isNull)
        {
            // Arguments to `sub_00350358` are record+32, 0, 53, and the stack buffer at frame
            // offset 0 in register 7.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, 53);
            ctx->SetU64(31, 0x00198898u);
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00350358(ctx, ram);
            // The slot is read again because register 5 was an argument and does not survive the
            // call. The 64 buffer bytes then go to object+576 through object+639 in four 16-byte
            // moves.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)1144));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0));
            ctx->SetS32(4, ctx->GetS32(5) + 576);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + (uint)576, ctx->GetVec(3));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + (uint)16, ctx->GetVec(2));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + (uint)32, ctx->GetVec(3));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + (uint)48, ctx->GetVec(2));
        }
        // Restores cascade. The normal path restores register 16 and falls into L1 (register 17)
        // and then L2 (register 18 and the return address). Each early exit enters where its own
        // restores leave off.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)112));
    L1:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
    L2:
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)64));
        // The 128-byte frame is released before control returns to the address in register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a record in register 4 and a value in register 5, kept in registers 18 and 19. For
    /// each index 0–6 it asks `sub_0018FA50` about that index, and on a non-zero answer it makes
    /// two table calls on the object in slot +1136 + 4 × index. The first call uses entries
    /// +96/+100; the second uses +104/+108 and passes the saved register 5 value as its second
    /// argument.
    /// </summary>
    public static void sub_001988D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001988D8u, ctx, ram)) return;
        // Frame layout: the return address is at 0, and registers 19, 18, 17 and 16 are at 16, 32,
        // 48 and 64.
        ctx->SetS32(29, ctx->GetS32(29) + (-80));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(17));
        ctx->SetS32(16, ctx->GetS32(18) + 1136);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        bool again;
        do
        {
            // The index passed in register 5 is the value before the increment, and register 17
            // becomes index+1 before the call. That is why the bound test is < 7: passes use
            // indices 0 through 6.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00198910u);
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            sub_0018FA50(ctx, ram);
            // The bound is computed early for the zero case. The non-zero path overwrites register
            // 2 with its calls and recomputes the bound afterwards.
            bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(17) < 7 ? 1u : 0u);
            if (!isZero)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)20));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)96));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)100));
                var ra_00198890 = ctx->GetU32(3);
                ctx->SetU64(31, 0x00198930u);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ra_00198890, ctx, ram);
                // The slot is reloaded because register 5 does not survive the first call.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)0));
                // The second call receives the value that arrived in register 5 on entry, kept in
                // register 19.
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)20));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)104));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)108));
                var ra_001988A0 = ctx->GetU32(3);
                ctx->SetU64(31, 0x0019894Cu);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ra_001988A0, ctx, ram);
                ctx->SetU64(2, ctx->GetU64(17) < 7 ? 1u : 0u);
            }
            again = !(ctx->GetU64(2) == ctx->GetU64(0));
            // The slot pointer advances in step with the index on every pass, including passes
            // where `sub_0018FA50` returned zero.
            ctx->SetS32(16, ctx->GetS32(16) + 4);
        } while (again);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Leaf lookup with no stack frame. Register 5 picks a row (0–6) and register 6 picks a column
    /// (0–3). Register 2 gets the word at 4915200 + row base + 4 × column, or 0 if either index is
    /// out of range.
    /// </summary>
    public static void sub_00198978(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00198978u, ctx, ram)) return;
        // Both tests compare the unsigned 64-bit register value, so a negative index counts as too
        // large and yields 0.
        ctx->SetU64(2, ctx->GetU64(6) < 4 ? 1u : 0u);
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(5) < 7 ? 1u : 0u);
        if (!outOfRange)
        {
            bool kindOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (!kindOutOfRange)
            {
                // Reads a 4-byte code address from the table at 4915200 + 14240 + 4 × row. For
                // example, row 2 reads from 4915200 + 14240 + 8 = 4929448.
                ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 14240);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)0));
                // Addresses that match a target inside this routine continue locally. Any other
                // value is handed to the dispatcher, and this routine returns without setting
                // register 2 itself.
                switch (ctx->GetU32(4))
                {
                    case 0x001989A4u:
                        goto L0;
                    case 0x001989BCu:
                        goto L2;
                    case 0x001989CCu:
                        goto L3;
                    case 0x001989DCu:
                        goto L4;
                    case 0x001989ECu:
                        goto L5;
                    case 0x001989FCu:
                        goto L6;
                    case 0x00198A0Cu:
                        goto L7;
                }
                RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                return;
            // The targets use row bases from 7984 to 8080 in steps of 16. Each row therefore holds
            // four 4-byte columns, which is why the column must be below 4.
            L0:
                ctx->SetS32(2, 4915200);
                ctx->SetS32(3, (int)ctx->GetU32(6) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 7984);
            // Shared tail. For example, base 8016 with column 3 loads the word at 4915200 + 8016 +
            // 12 = 4923228.
            L1:
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)0));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            L2:
                ctx->SetS32(2, 4915200);
                ctx->SetS32(3, (int)ctx->GetU32(6) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + (8000));
                // The branch is unconditional, so each target ends by joining L1.
                if (1 != 0) goto L1;
            L3:
                ctx->SetS32(2, 4915200);
                ctx->SetS32(3, (int)ctx->GetU32(6) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + (8016));
                if (1 != 0) goto L1;
            L4:
                ctx->SetS32(2, 4915200);
                ctx->SetS32(3, (int)ctx->GetU32(6) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + (8032));
                if (1 != 0) goto L1;
            L5:
                ctx->SetS32(2, 4915200);
                ctx->SetS32(3, (int)ctx->GetU32(6) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + (8048));
                if (1 != 0) goto L1;
            L6:
                ctx->SetS32(2, 4915200);
                ctx->SetS32(3, (int)ctx->GetU32(6) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + (8064));
                if (1 != 0) goto L1;
            L7:
                ctx->SetS32(2, 4915200);
                ctx->SetS32(3, (int)ctx->GetU32(6) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + (8080));
                if (1 != 0) goto L1;
            }
            // A row index of 7 or above returns 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // A column index of 4 or above returns 0 without checking the row.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a record in register 4 and flags in register 5. It passes `sub_003BD250`'s result and
    /// the word at +0 to `sub_003BFF60`, then zeroes the words at +0, +4 and +8. When bit 0 of the
    /// flags is set, it also calls `sub_003C0480` on the cleared record.
    /// </summary>
    public static void sub_00198A30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00198A30u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-64));
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU64(31));
        // The loop changes only register 3, counting down from the word at +4 minus one until it
        // passes -1. With a word of 3 it makes four passes and leaves register 3 at -2.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)4));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        bool again;
        do
        {
            again = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
        } while (again);
        ctx->SetU64(31, 0x00198A78u);
        // Register 16 is preserved across calls, so the word at +0 survives `sub_003BD250` and
        // becomes the second argument of `sub_003BFF60`. This is why the prologue saves register
        // 16.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
        // `sub_003BD250` receives this routine's own registers 4 and 5 unchanged.
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00198A84u);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        // The flag bit is taken from register 18, the saved register 5, because the calls do not
        // preserve argument registers.
        ctx->SetU64(2, ctx->GetU64(18) & 1u);
        // Clearing happens only after `sub_003BFF60` has received the old word at +0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)0, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)8, ctx->GetU32(0));
        bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)4, ctx->GetU32(0));
        if (!flagClear)
        {
            ctx->SetU64(31, 0x00198AA0u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Zeroes the words at +0, +8 and +4 of the record in register 4 and returns the same pointer
    /// in register 2. It uses no frame and makes no calls.
    /// </summary>
    public static void sub_00198AB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00198AB8u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)0, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)4, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same effect as `sub_00198AB8`: the three header words are zeroed and the pointer is
    /// returned.
    /// </summary>
    public static void sub_00198AD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00198AD8u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)0, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)4, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same sequence as `sub_00198A30`, differing only in the return addresses placed in register
    /// 31 around its calls.
    /// </summary>
    public static void sub_00198AF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00198AF0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-64));
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)4));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        bool again;
        do
        {
            again = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
        } while (again);
        ctx->SetU64(31, 0x00198B38u);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)0));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00198B44u);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(18) & 1u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)0, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)8, ctx->GetU32(0));
        bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)4, ctx->GetU32(0));
        if (!flagClear)
        {
            ctx->SetU64(31, 0x00198B60u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4 and a second pointer in register 5, kept in registers 16 and
    /// 17. After `sub_003DD0C0` runs on the second pointer, a table call on the object writes a
    /// count to frame offset 0. Then, count times, `sub_003DE0C0` writes a value to frame offset 4
    /// from the object, and `sub_003DCF30` passes that value to the second pointer. Returns the
    /// object pointer.
    /// </summary>
    public static void sub_00198B78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00198B78u, ctx, ram)) return;
        // Frame layout: bytes 0–15 hold the count and value, 16 holds the return address, and 32,
        // 48 and 64 hold registers 18, 17 and 16.
        ctx->SetS32(29, ctx->GetS32(29) + (-80));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU64(31));
        ctx->SetU64(31, 0x00198B9Cu);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // `sub_003DD0C0` gets the second pointer in register 4, with the same value still in
        // register 5.
        sub_003DD0C0(ctx, ram);
        // The word at object+24 points to a table whose entry at +48 is a signed 16-bit adjustment
        // added to the object pointer and whose entry at +52 is the code address. The call also
        // gets the frame buffer in register 5 and the constant 4 in register 6.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)24));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)48));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)52));
        var ra_00198BE8 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00198BB8u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ra_00198BE8, ctx, ram);
        // The count is decremented and stored before the test. A count of 0 skips the loop, and a
        // count of N runs the body N times; for 3, the stored values go 2, 1, 0, -1.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0));
        ctx->SetS32(2, -1);
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        bool exhausted = ctx->GetU64(3) == ctx->GetU64(2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU32(3));
        if (!exhausted)
        {
            // The constant -1 is kept in register 18, because register 2 does not survive the
            // calls inside the loop.
            ctx->SetS32(18, -1);
            bool again;
            do
            {
                // Each pass passes the object with the address of frame offset 4 to
                // `sub_003DE0C0`, then reads that slot back for `sub_003DCF30`.
                ctx->SetS32(5, ctx->GetS32(29) + 4);
                ctx->SetU64(31, 0x00198BDCu);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DE0C0(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
                ctx->SetU64(31, 0x00198BE8u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DCF30(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0));
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                again = !(ctx->GetU64(3) == ctx->GetU64(18));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU32(3));
            } while (again);
        }
        // The object pointer from entry is returned in register 2 before the saved registers are
        // restored.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
