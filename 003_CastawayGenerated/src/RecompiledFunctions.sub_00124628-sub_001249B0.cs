/*
 * Routines that work on a CpuContext register file and a flat byte array of memory. Each one
 * starts with RuntimeDispatcher.CheckEntry under its own address and skips its body when that
 * returns true, and each ends by passing register 31 to RuntimeDispatcher.OnReturn. Arguments
 * arrive in registers 4 to 7, values returned are left in register 2, and register 0 is read as
 * zero for both copies and clears. A routine that calls others first lowers register 29 and saves
 * the registers it reuses, plus register 31, at fixed offsets in that space. Before each call it
 * loads register 31, and afterwards it restores everything and raises register 29 by the same
 * amount.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Raises register 29 by 112 and then runs sub_00124630 in place rather than returning. That
    /// routine lowers register 29 by 128 straight away, so its frame starts 16 bytes below the
    /// value register 29 had on entry here, and its own OnReturn ends the pair.
    /// </summary>
    public static void sub_00124628(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00124628, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        sub_00124630(ctx, ram);
    }

    public static void sub_00124630(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00124630, ctx, ram)) return;
        // The 128-byte frame holds six 128-bit saves (registers 16 to 21) at offsets 32 to 112 and
        // register 31 at offset 16. The word at offset 0 is left free for the value passed to each
        // call.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // Register 3 is the row index (0 or 1), and 864 in register 21 is the row stride: 36
        // entries of 24 bytes each.
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(21));
        // The grid starts 6724 bytes past the object in register 4. Register 19 keeps the incoming
        // register 5 value for every call.
        ctx->SetS32(20, ctx->GetS32(4) + 6724);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
        ctx->SetS32(21, 864);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        // Row offset = row × 864, kept in LO/HI the same way a hardware multiply would leave it.
        // Only the low 32 bits go into register 2.
        var t1_e = (long)ctx->GetS32(3) * ctx->GetS32(21);
        ctx->LO = (ulong)(int)t1_e;
        ctx->HI = (ulong)(int)(t1_e >> 32);
        ctx->SetS32(2, (int)t1_e);
        while (true)
        {
            // Registers 16, 17 and 18 carry the loop state across sub_00124AB0, so that callee
            // must leave them unchanged.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(18, ctx->GetS32(3) + 1);
            // Register 16 points at the first entry of the current row. For example, row 1 starts
            // at register 4 + 6724 + 864 = register 4 + 7588.
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(20));
            bool more;
            do
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // Each call receives the entry address in register 4, and in register 5 a pointer
                // to the stack word that holds the saved register 19 value. The word is rewritten
                // before every call in case the callee changed it.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(19));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 1197708u);
                // The counter goes up before the call, so the test after it ends the row after
                // exactly 36 calls (counter values 1 to 36).
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                sub_00124AB0(ctx, ram);

                // This overwrites register 2, which is why the row offset is computed again at the
                // bottom of the outer loop instead of being reused.
                ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 36 ? 1 : 0));
                more = ctx->GetU64(2) != ctx->GetU64(0);
                // Advances to the next 24-byte entry. The last step leaves register 16 one entry
                // past the row, but the value is never used.
                ctx->SetS32(16, ctx->GetS32(16) + 24);
            } while (more);

            ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
            // The row counter was stored as row + 1 before the inner loop. Two rows give 72 calls
            // in total.
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 2 ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            var t11_e = (long)ctx->GetS32(3) * ctx->GetS32(21);
            ctx->LO = (ulong)(int)t11_e;
            ctx->HI = (ulong)(int)(t11_e >> 32);
            ctx->SetS32(2, (int)t11_e);
        }
        // Restores the saved registers from the same offsets they were written to, then releases
        // the 128 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same walk as sub_00124630, a 2 × 36 grid of 24-byte entries called through with register 19
    /// in a stack word. Here the grid starts 6712 bytes past register 4, twelve bytes lower than
    /// before, and every entry goes to sub_00124B40.
    /// </summary>
    public static void sub_001246D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001246d0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(21));
        ctx->SetS32(20, ctx->GetS32(4) + 6712);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
        ctx->SetS32(21, 864);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        var t1_e = (long)ctx->GetS32(3) * ctx->GetS32(21);
        ctx->LO = (ulong)(int)t1_e;
        ctx->HI = (ulong)(int)(t1_e >> 32);
        ctx->SetS32(2, (int)t1_e);
        while (true)
        {
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(18, ctx->GetS32(3) + 1);
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(20));
            bool more;
            do
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(19));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                // This return value for register 31 differs from the one in sub_00124630 only
                // because the call sits at a different place.
                ctx->SetU64(31, 1197868u);
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                sub_00124B40(ctx, ram);

                ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 36 ? 1 : 0));
                more = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(16) + 24);
            } while (more);

            // The outer loop stops once the next row number reaches 2. Row 1 therefore covers
            // register 4 + 6712 + 864 through + 864 + 35 × 24.
            ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 2 ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            var t11_e = (long)ctx->GetS32(3) * ctx->GetS32(21);
            ctx->LO = (ulong)(int)t11_e;
            ctx->HI = (ulong)(int)(t11_e >> 32);
            ctx->SetS32(2, (int)t11_e);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes a table of 36 word-sized pointers that begins 1152 bytes past register 4. For every
    /// record the table points to, it sets the word at +116 to 1 and clears the six words at +92 to
    /// +112.
    /// </summary>
    public static void sub_00124770(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00124770, ctx, ram)) return;
        ctx->SetS32(4, ctx->GetS32(4) + 1152);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, 1);
        bool more;
        do
        {
            // Register 2 holds the record pointer taken from the table. Register 4 steps 4 bytes
            // at a time, so the last pointer is read from register 4 + 1152 + 140.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
            ctx->SetS32(5, ctx->GetS32(5) + 1);
            ctx->SetS32(4, ctx->GetS32(4) + 4);
            ctx->SetU64(3, (ulong)(ctx->GetU64(5) < 36 ? 1 : 0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 116), ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 92), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 96), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 100), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 104), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 108), ctx->GetU32(0));
            more = ctx->GetU64(3) != ctx->GetU64(0);
            // This write still happens on the pass where the loop ends, because the exit decision
            // was already taken into a local. So all 36 records get all seven stores.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 112), ctx->GetU32(0));
        } while (more);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns in register 2 a pointer held in the word at 4784128 + 7908, and creates it on the
    /// first call when that word is zero. Registers 16 and 17 are saved because they hold the new
    /// pointer and the base address across the two calls.
    /// </summary>
    public static void sub_001247B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001247b8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetS32(17, 4784128);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 7908)));
        bool present = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        if (!present)
        {
            ctx->SetU64(31, 1198044u);
            // Calls sub_003C03B0 with 28 in register 4 and keeps its register 2 result in register
            // 16. It then passes that result to sub_0011A6B8 before storing it.
            ctx->SetS32(4, 28);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 1198056u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0011A6B8(ctx, ram);
            // The value stored is the result from sub_003C03B0, not whatever sub_0011A6B8 returns.
            // If that result was zero, the word stays zero and the next call tries again.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 7908), ctx->GetU32(16));
        }
        // Reading the word again gives the same return value on both paths, whether it was just
        // created or already there.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 7908)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns in register 2 word number register 5 of the array at register 4, for indices below
    /// 4, and returns 0 otherwise. For example, register 5 = 2 reads register 4 + 8.
    /// </summary>
    public static void sub_00124808(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00124808, ctx, ram)) return;
        // A signed comparison on the full 64-bit register, so only values of 4 or more take the
        // zero path.
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 4 ? 1 : 0));
        bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
        // The byte offset (index × 4) is computed before the branch but used only on the in-range
        // path.
        ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
        if (!inRange)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes four record pointers from the array at register 4. For each record p it clears the
    /// nine consecutive words from p+32 to p+64, in three groups of three starting at p+32, p+44
    /// and p+56.
    /// </summary>
    public static void sub_00124830(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00124830, ctx, ram)) return;
        // The array pointer is copied to register 7 because register 4 is reused inside the loop
        // as the base of the middle group.
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        bool more;
        do
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7))));
            ctx->SetS32(8, ctx->GetS32(8) + 1);
            ctx->SetS32(7, ctx->GetS32(7) + 4);
            ctx->SetU64(6, (ulong)(ctx->GetU64(8) < 4 ? 1 : 0));
            ctx->SetS32(2, ctx->GetS32(3) + 32);
            ctx->SetS32(4, ctx->GetS32(3) + 44);
            // The group base +4 and +8 addresses the second and third words. For example, the
            // first group clears p+36, p+40 and then p+32.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetU32(0));
            ctx->SetS32(5, ctx->GetS32(3) + 56);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 32), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 8), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 44), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 8), ctx->GetU32(0));
            more = ctx->GetU64(6) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 56), ctx->GetU32(0));
        } while (more);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Stores registers 5, 6 and 7 as the three consecutive words at register 4 + 640, +644 and
    /// +648. This is the array that sub_00124898 and sub_001248D0 read.
    /// </summary>
    public static void sub_00124888(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00124888, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 648), ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 640), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 644), ctx->GetU32(6));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns in register 2 word number register 5 of the three-word array at register 4 + 640, or
    /// 0 when register 5 is 3 or more under a signed comparison. For example, index 1 reads +644,
    /// the value that sub_00124888 stored from register 6.
    /// </summary>
    public static void sub_00124898(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00124898, ctx, ram)) return;
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 3 ? 1 : 0));
        bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
        if (!inRange)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 640)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Stores register 5 at register 4 + 688. Only when that value is zero does it also clear the
    /// word at +692, and a nonzero value leaves +692 unchanged.
    /// </summary>
    public static void sub_001248B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001248b8, ctx, ram)) return;
        bool nonZero = ctx->GetU64(5) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 688), ctx->GetU32(5));
        if (!nonZero)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 692), ctx->GetU32(0));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// For each of the three words at object + 640 to + 648, calls sub_003F4668 with the register 5
    /// argument in register 4, that word in register 5, and the matching 64-byte block in register
    /// 6. The blocks are at object + 64, + 128 and + 192. It then calls sub_0011AC90 with the
    /// object and the same argument.
    /// </summary>
    public static void sub_001248D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001248d0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        // Registers 16 to 20 hold the block cursor, word cursor, counter, object and argument
        // across the calls. This is why all of them are saved first.
        ctx->SetS32(16, ctx->GetS32(19) + 64);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        ctx->SetS32(17, ctx->GetS32(19) + 640);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        bool more;
        do
        {
            // For example, on the third pass register 17 is object + 648 and register 16 is object
            // + 192.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 1198356u);
            ctx->SetS32(18, ctx->GetS32(18) + 1);
            sub_003F4668(ctx, ram);

            ctx->SetS32(17, ctx->GetS32(17) + 4);
            ctx->SetU64(2, (ulong)(ctx->GetU64(18) < 3 ? 1 : 0));
            more = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(16) + 64);
        } while (more);

        // Registers 4 and 5 are reloaded from registers 19 and 20 because the calls in the loop
        // may have changed the argument registers.
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 1198384u);
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0011AC90(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 96);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Wraps sub_0011B4A0. It forwards every argument register unchanged, saves and restores only
    /// register 31 in a 16-byte frame, and leaves the callee's register 2 as its own result.
    /// </summary>
    public static void sub_00124950(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00124950, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 1198432u);
        sub_0011B4A0(ctx, ram);

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns bit (register 5 &amp; 31) of the word at register 4 as 0 or 1 in register 2. For
    /// example, register 5 = 35 tests bit 3, so a word of 8 gives 1.
    /// </summary>
    public static void sub_001249A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001249a0, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >> ((int)ctx->GetU32(5) & 31)));
        ctx->SetU64(2, ctx->GetU64(2) & 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Moves register 5 into register 4 and keeps register 7 in register 3, then chooses between
    /// two calls by an unsigned test of register 6 &lt; 9. Values below 9 go to sub_003C0748.
    /// Larger values, and any negative value (read as a large unsigned number), go to sub_003C07C8.
    /// </summary>
    public static void sub_001249B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001249b0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(2, (ulong)(ctx->GetU64(6) < 9 ? 1 : 0));
        bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(7) + ctx->GetU64(0));
        if (!inRange)
        {
            ctx->SetS32(7, 4849664);
            ctx->SetS32(10, 4849664);
            // Out-of-range path: the register 6 value and the original register 7 value move up to
            // registers 5 and 6. The two addresses 4849664 + 28512 and + 28520 go in registers 7
            // and 10, registers 8 and 9 are zero, and register 11 is 229.
            ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(7, ctx->GetS32(7) + 28512);
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(10, ctx->GetS32(10) + 28520);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 1198576u);
            ctx->SetS32(11, 229);
            sub_003C07C8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        }
        else
        {
            // In-range path: the same two addresses go in registers 5 and 8, registers 6 and 7 are
            // zero, and register 9 is 209. The original register 6 and 7 values are not passed on
            // here.
            ctx->SetS32(5, 4849664);
            ctx->SetS32(8, 4849664);
            ctx->SetS32(5, ctx->GetS32(5) + 28512);
            ctx->SetS32(8, ctx->GetS32(8) + 28520);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 1198616u);
            ctx->SetS32(9, 209);
            sub_003C0748(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        }
        // Each branch reloads register 31 itself, so this shared tail only releases the 16-byte
        // frame.
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
