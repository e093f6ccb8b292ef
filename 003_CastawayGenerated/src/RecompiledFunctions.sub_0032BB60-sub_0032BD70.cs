/*
 * The routines here work on a shared CpuContext register file and the byte array of emulated RAM.
 * Each one first asks RuntimeDispatcher.CheckEntry whether to skip its body, and each returns by
 * handing control to the address in register 31. sub_0032BB60 fills a table of 16-bit single-bit
 * values at the address passed in register 4, ORs each 12-byte row into a per-row summary, and
 * stores the OR of all rows in the table's first halfword. sub_0032BD38 stores registers 5 to 11
 * and four FPU registers into a 128-byte stack frame that it then releases, and sub_0032BD30
 * raises the stack pointer by 96 before continuing into it. sub_0032BD70 sets register 2 to 0 when
 * register 4 equals one of a fixed set of constants and to 1 otherwise. Register 0 is read as zero
 * throughout, so adding or ORing it acts as a move or a constant load.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// Register 4 holds the table base on entry. Traced from the stores and the loop, the layout
    /// is: halfword 0 receives the combined flags, offsets 2 to 289 hold 24 rows of six halfwords,
    /// and offsets 290 to 336 receive one OR per row. Register 16 is saved and restored around the
    /// loop. Registers 13, 14, 15, 24 and 25 keep the values this routine leaves in them.
    /// </summary>
    public static unsafe void sub_0032BB60(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true the whole body is skipped, including the stack adjustment.
        if (RuntimeDispatcher.CheckEntry(0x32BB60u, ctx, ram)) return;
        // Copy the base out of register 4 before that register is loaded with 16 a few steps
        // below.
        ctx->SetU64(13, ((ctx->GetU64(4) + ctx->GetU64(0))));
        // Reserve 16 bytes of stack and save all 128 bits of register 16, which is overwritten
        // with the row pointer and read back after the loop.
        ctx->SetS32(29, ((int)(ctx->GetS32(29) + -16)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)), (ctx->GetVec(16)));
        // Load the single-bit values the stores use: 128, 16, 4, 2, 16384, then 32768 built by
        // ORing into register 0, then 8, 4096, 64, 8192 and 1. Register 0 supplies the zero
        // halfwords.
        ctx->SetS32(3, (int)(128));
        ctx->SetS32(4, (int)(16));
        ctx->SetS32(2, (int)(4));
        ctx->SetS32(5, (int)(2));
        ctx->SetS32(6, (int)(16384));
        ctx->SetU64(9, (ulong)((ctx->GetU64(0) | 32768ul)));
        ctx->SetS32(7, (int)(8));
        ctx->SetS32(10, (int)(4096));
        ctx->SetS32(8, (int)(64));
        ctx->SetS32(11, (int)(8192));
        // Each store keeps only the low 16 bits of its register, so 32768 still fits. Every store
        // finishes before the loop reads the table.
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 2u)), (ushort)(ctx->GetU32(7)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 4u)), (ushort)(ctx->GetU32(2)));
        ctx->SetS32(12, (int)(1));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 6u)), (ushort)(ctx->GetU32(6)));
        // Register 16 points at the first row (base + 2) and register 24 at the per-row results
        // (base + 290). Neither changes inside the loop.
        ctx->SetS32(16, (int)((ctx->GetS32(13) + 2)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 8u)), (ushort)(ctx->GetU32(3)));
        ctx->SetS32(24, (int)((ctx->GetS32(13) + 290)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 10u)), (ushort)(ctx->GetU32(5)));
        // Register 15 (running OR of all rows) and register 14 (row index) both start at zero.
        ctx->SetU64(15, ((ctx->GetU64(0) + ctx->GetU64(0))));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 12u)), (ushort)(ctx->GetU32(0)));
        ctx->SetU64(14, ((ctx->GetU64(0) + ctx->GetU64(0))));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 14u)), (ushort)(ctx->GetU32(5)));
        // Row stride in bytes: six halfwords per row.
        ctx->SetS32(25, (int)(12));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 16u)), (ushort)(ctx->GetU32(10)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 18u)), (ushort)(ctx->GetU32(8)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 20u)), (ushort)(ctx->GetU32(3)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 22u)), (ushort)(ctx->GetU32(2)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 24u)), (ushort)(ctx->GetU32(0)));
        // Offsets 26 to 36 get no store, and they make up all of row 2. Its summary is therefore
        // the OR of whatever those halfwords already held.
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 38u)), (ushort)(ctx->GetU32(4)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 40u)), (ushort)(ctx->GetU32(2)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 42u)), (ushort)(ctx->GetU32(2)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 44u)), (ushort)(ctx->GetU32(9)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 46u)), (ushort)(ctx->GetU32(4)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 48u)), (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 50u)), (ushort)(ctx->GetU32(11)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 52u)), (ushort)(ctx->GetU32(6)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 54u)), (ushort)(ctx->GetU32(9)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 56u)), (ushort)(ctx->GetU32(7)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 58u)), (ushort)(ctx->GetU32(2)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 60u)), (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 62u)), (ushort)(ctx->GetU32(8)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 64u)), (ushort)(ctx->GetU32(4)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 66u)), (ushort)(ctx->GetU32(2)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 68u)), (ushort)(ctx->GetU32(2)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 70u)), (ushort)(ctx->GetU32(3)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 72u)), (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 74u)), (ushort)(ctx->GetU32(3)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 76u)), (ushort)(ctx->GetU32(5)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 78u)), (ushort)(ctx->GetU32(5)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 80u)), (ushort)(ctx->GetU32(4)));
        // The stores no longer run in address order from here. Each offset is still written at
        // most once, so their order does not change the table.
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 114u)), (ushort)(ctx->GetU32(12)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 118u)), (ushort)(ctx->GetU32(7)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 150u)), (ushort)(ctx->GetU32(6)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 152u)), (ushort)(ctx->GetU32(8)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 160u)), (ushort)(ctx->GetU32(11)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 166u)), (ushort)(ctx->GetU32(3)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 206u)), (ushort)(ctx->GetU32(2)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 82u)), (ushort)(ctx->GetU32(6)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 84u)), (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 86u)), (ushort)(ctx->GetU32(4)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 88u)), (ushort)(ctx->GetU32(4)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 90u)), (ushort)(ctx->GetU32(12)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 92u)), (ushort)(ctx->GetU32(10)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 94u)), (ushort)(ctx->GetU32(10)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 96u)), (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 98u)), (ushort)(ctx->GetU32(5)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 100u)), (ushort)(ctx->GetU32(7)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 102u)), (ushort)(ctx->GetU32(3)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 104u)), (ushort)(ctx->GetU32(3)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 106u)), (ushort)(ctx->GetU32(6)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 108u)), (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 110u)), (ushort)(ctx->GetU32(8)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 112u)), (ushort)(ctx->GetU32(4)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 116u)), (ushort)(ctx->GetU32(3)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 120u)), (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 146u)), (ushort)(ctx->GetU32(3)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 148u)), (ushort)(ctx->GetU32(4)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 154u)), (ushort)(ctx->GetU32(9)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 156u)), (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 158u)), (ushort)(ctx->GetU32(9)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 162u)), (ushort)(ctx->GetU32(3)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 164u)), (ushort)(ctx->GetU32(5)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 168u)), (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 208u)), (ushort)(ctx->GetU32(10)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 210u)), (ushort)(ctx->GetU32(5)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 212u)), (ushort)(ctx->GetU32(9)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 214u)), (ushort)(ctx->GetU32(4)));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(13) + 216u)), (ushort)(ctx->GetU32(0)));
        // Outer loop, run once per row index 0 to 23 held in register 14. It ORs the row's six
        // halfwords into register 5, stores that at base + 290 + 2 * index, and folds it into
        // register 15. Example: row 0 holds 8, 4, 16384, 128, 2 and 0, so 16526 goes to base +
        // 290. Row 1 holds 2, 4096, 64, 128, 4 and 0, so 4294 goes to base + 292.
        do {
            // The row offset is index * 12, computed as a signed multiply. LO gets the low 32 bits
            // and HI the high 32 bits of the 64-bit product, and only the low half is used here.
            long product = (long)ctx->GetS32(14) * (long)ctx->GetS32(25);
            ctx->LO = (ulong)(unchecked((int)product));
            ctx->HI = (ulong)(unchecked((int)(product >> 32)));
            ctx->SetS32(2, (int)(unchecked((int)product)));
            ctx->SetU64(5, ((ctx->GetU64(0) + ctx->GetU64(0))));
            // Register 7 gets the byte offset of this row's summary slot (index * 2). Register 6
            // holds the next index, which is committed to register 14 only after the inner loop.
            ctx->SetS32(7, (int)((int)((ctx->GetU32(14) << 1))));
            ctx->SetS32(6, (int)((ctx->GetS32(14) + 1)));
            // The inner counter starts at 5 and is decremented before the test, so the body runs
            // for 4, 3, 2, 1, 0 and -1: six reads per row.
            ctx->SetS32(4, (int)(5));
            ctx->SetS32(3, (int)((ctx->GetS32(2) + ctx->GetS32(16))));
            do {
                // The halfword is zero-extended into register 2, so register 5 never gains bits
                // above bit 15.
                ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3)))));
                ctx->SetS32(4, (int)((ctx->GetS32(4) + -1)));
                ctx->SetS32(3, (int)((ctx->GetS32(3) + 2)));
                ctx->SetU64(5, ((ctx->GetU64(2) | ctx->GetU64(5))));
            } while ((ctx->GetS64(4) >= 0L));
            // Address of this row's slot: base + 290 + index * 2.
            ctx->SetS32(2, (int)((ctx->GetS32(24) + ctx->GetS32(7))));
            ctx->SetU64(3, ((ctx->GetU64(15) | ctx->GetU64(5))));
            // The index advances only now, after the row address and slot offset have both been
            // taken from the old value.
            ctx->SetU64(14, ((ctx->GetU64(6) + ctx->GetU64(0))));
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(2)), (ushort)(ctx->GetU32(5)));
            // Register 2 is 1 while the new index is below 24, so rows 0 to 23 run and the loop
            // stops after row 23.
            ctx->SetU64(2, (ulong)(ctx->GetS64(14) < 24L ? 1 : 0));
            // The running OR is held to 16 bits for the halfword store at base + 0.
            ctx->SetU64(15, ((ctx->GetU64(3) & 65535ul)));
        } while ((ctx->GetU64(2) != ctx->GetU64(0)));
        // Register 16 is restored before the final store. That store addresses through register
        // 13, which the restore leaves alone.
        ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)))));
        // Base + 0 receives the OR of all 24 summaries. Rows 0 and 1 alone contribute 16526 | 4294
        // = 20686.
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(13)), (ushort)(ctx->GetU32(15)));
        // Release the 16-byte frame and return through register 31.
        ctx->SetS32(29, (int)((ctx->GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises register 29 by 96 and then runs sub_0032BD38, whose frame therefore starts 32 bytes
    /// below the entry stack pointer. Register 5 lands at entry + 40 and the FPU words at entry +
    /// 24 to + 36. sub_0032BD38 takes back only its own 128 bytes, so register 29 is 96 higher when
    /// control returns.
    /// </summary>
    public static unsafe void sub_0032BD30(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x32BD30u, ctx, ram)) return;
        ctx->SetS32(29, (int)((ctx->GetS32(29) + 96)));
        // This method has no OnReturn of its own and relies on the one at the end of sub_0032BD38.
        // If CheckEntry there returns true, the 96 added here still stands.
        sub_0032BD38(ctx, ram);
    }

    /// <summary>
    /// Stores the 64-bit values of registers 5 to 11 at frame offsets 72 to 120 and the 32-bit
    /// patterns of FPU registers 12, 14, 16 and 18 at offsets 56 to 68. It then releases the frame,
    /// leaving register 29 as it was on entry. Frame offsets 0 to 55 are not written, and the
    /// stored data stays in memory below the stack pointer.
    /// </summary>
    public static unsafe void sub_0032BD38(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x32BD38u, ctx, ram)) return;
        ctx->SetS32(29, (int)((ctx->GetS32(29) + -128)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 72u), (ulong)(ctx->GetU64(5)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 80u), (ulong)(ctx->GetU64(6)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 88u), (ulong)(ctx->GetU64(7)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 96u), (ulong)(ctx->GetU64(8)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 104u), (ulong)(ctx->GetU64(9)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 112u), (ulong)(ctx->GetU64(10)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 120u), (ulong)(ctx->GetU64(11)));
        // FPU registers are stored by raw bit pattern through GetFpuBits, so no float conversion
        // alters them. Only the even-numbered registers 12 to 18 are stored.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 56u), (uint)(ctx->GetFpuBits(12)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 60u), (uint)(ctx->GetFpuBits(14)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64u), (uint)(ctx->GetFpuBits(16)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 68u), (uint)(ctx->GetFpuBits(18)));
        ctx->SetS32(29, (int)((ctx->GetS32(29) + 128)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets register 2 to 0 when the 64-bit value in register 4 equals one of the constants
    /// KeyMatches tests, and to 1 otherwise. KeyMatches writes only register 2, so the other
    /// registers are left as they were.
    /// </summary>
    public static unsafe void sub_0032BD70(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x32BD70u, ctx, ram)) return;
        if (KeyMatches(ctx)) {
            // A hit can leave register 2 holding a comparison result or a half-built constant, so
            // it is cleared to 0 here.
            ctx->SetU64(2, ((ctx->GetU64(0) + ctx->GetU64(0))));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));

        // Searches a fixed set of 32-bit constants as a binary tree. At each node SetS32 loads the
        // upper part into register 2 and an OR supplies the low 16 bits. The node tests equality
        // with register 4, then sets register 2 to 1 when the constant is below the key (signed
        // 64-bit compare). On a miss, a smaller key descends into the nested block and a larger
        // one continues after it. Each leaf puts 1 in register 2 before returning its result.
        static bool KeyMatches(CpuContext* ctx) {
            bool match;
            bool keyAbove;
            ctx->SetS32(2, (int)(938278912));
            ctx->SetU64(2, ((ctx->GetU64(2) | 53655ul)));
            match = ctx->GetU64(4) == ctx->GetU64(2);
            // This flag becomes keyAbove below. On a hit at this first node it is 0, because the
            // constant equals the key.
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0)));
            if (match) return true;
            keyAbove = ctx->GetU64(2) != ctx->GetU64(0);
            // The upper part of the next constant on the larger-key path is loaded before the
            // branch. The nested block overwrites register 2, and the OR after that block consumes
            // this value, so the two steps must stay paired.
            ctx->SetS32(2, (int)(1351614464));
            // The key is below the first node's constant, so search the lower subtree.
            if (!keyAbove) {
                ctx->SetS32(2, (int)(-1083441152));
                ctx->SetU64(2, ((ctx->GetU64(2) | 46442ul)));
                match = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0)));
                if (match) return true;
                // Register 2 still holds the comparison result, and zero means the key is below
                // this constant, so the search goes lower.
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)(-1642987520));
                    ctx->SetU64(2, ((ctx->GetU64(2) | 48956ul)));
                    match = ctx->GetU64(4) == ctx->GetU64(2);
                    ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0)));
                    if (match) return true;
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetS32(2, (int)(-2098593792));
                        ctx->SetU64(2, ((ctx->GetU64(2) | 8827ul)));
                        match = ctx->GetU64(4) == ctx->GetU64(2);
                        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0)));
                        if (match) return true;
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            ctx->SetS32(2, (int)(-2115633152));
                            ctx->SetU64(2, ((ctx->GetU64(2) | 48889ul)));
                            match = ctx->GetU64(4) == ctx->GetU64(2);
                            // Leaf: a 1 in register 2 marks a miss for the caller, and on a hit
                            // the caller replaces it with 0.
                            ctx->SetS32(2, (int)(1));
                            return match;
                        }
                        ctx->SetS32(2, (int)(-1741684736));
                        ctx->SetU64(2, ((ctx->GetU64(2) | 7233ul)));
                        match = ctx->GetU64(4) == ctx->GetU64(2);
                        ctx->SetS32(2, (int)(1));
                        return match;
                    }
                    ctx->SetS32(2, (int)(-1190789120));
                    ctx->SetU64(2, ((ctx->GetU64(2) | 45324ul)));
                    match = ctx->GetU64(4) == ctx->GetU64(2);
                    ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0)));
                    if (match) return true;
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetS32(2, (int)(-1430913024));
                        ctx->SetU64(2, ((ctx->GetU64(2) | 50848ul)));
                        match = ctx->GetU64(4) == ctx->GetU64(2);
                        ctx->SetS32(2, (int)(1));
                        return match;
                    }
                    ctx->SetS32(2, (int)(-1088684032));
                    ctx->SetU64(2, ((ctx->GetU64(2) | 24316ul)));
                    match = ctx->GetU64(4) == ctx->GetU64(2);
                    ctx->SetS32(2, (int)(1));
                    return match;
                }
                ctx->SetS32(2, (int)(-497942528));
                ctx->SetU64(2, ((ctx->GetU64(2) | 18130ul)));
                match = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0)));
                if (match) return true;
                keyAbove = ctx->GetU64(2) != ctx->GetU64(0);
                // As at the top level, this upper part is used only on the larger-key path after
                // the nested block.
                ctx->SetS32(2, (int)(197263360));
                if (!keyAbove) {
                    ctx->SetS32(2, (int)(-825098240));
                    ctx->SetU64(2, ((ctx->GetU64(2) | 26899ul)));
                    match = ctx->GetU64(4) == ctx->GetU64(2);
                    ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0)));
                    if (match) return true;
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetS32(2, (int)(-994181120));
                        ctx->SetU64(2, ((ctx->GetU64(2) | 10352ul)));
                        match = ctx->GetU64(4) == ctx->GetU64(2);
                        ctx->SetS32(2, (int)(1));
                        return match;
                    }
                    ctx->SetS32(2, (int)(-695730176));
                    ctx->SetU64(2, ((ctx->GetU64(2) | 46372ul)));
                    match = ctx->GetU64(4) == ctx->GetU64(2);
                    ctx->SetS32(2, (int)(1));
                    return match;
                }
                // Larger-key path of this subtree: the low half is ORed into the upper part loaded
                // just before the branch.
                ctx->SetU64(2, ((ctx->GetU64(2) | 24495ul)));
                match = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0)));
                if (match) return true;
                keyAbove = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, (int)(323420160));
                if (!keyAbove) {
                    ctx->SetS32(2, (int)(-308084736));
                    ctx->SetU64(2, ((ctx->GetU64(2) | 26313ul)));
                    match = ctx->GetU64(4) == ctx->GetU64(2);
                    ctx->SetS32(2, (int)(1));
                    return match;
                }
                ctx->SetU64(2, ((ctx->GetU64(2) | 3840ul)));
                match = ctx->GetU64(4) == ctx->GetU64(2);
                // The next constant's upper part is loaded before the early return, which is
                // harmless because the caller clears register 2 on a hit.
                ctx->SetS32(2, (int)(483917824));
                if (match) return true;
                // Final equality-only test on this path, with no ordering branch after it.
                ctx->SetU64(2, ((ctx->GetU64(2) | 37954ul)));
                match = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetS32(2, (int)(1));
                return match;
            }
            // Back at the top level with the key above the first node's constant. This node's
            // upper part came from the load just before the lower subtree.
            ctx->SetU64(2, ((ctx->GetU64(2) | 32262ul)));
            match = ctx->GetU64(4) == ctx->GetU64(2);
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0)));
            if (match) return true;
            keyAbove = ctx->GetU64(2) != ctx->GetU64(0);
            // Same pairing: this value survives only if the key is above the current node.
            ctx->SetS32(2, (int)(1791623168));
            if (!keyAbove) {
                ctx->SetS32(2, (int)(1070661632));
                ctx->SetU64(2, ((ctx->GetU64(2) | 33488ul)));
                match = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0)));
                if (match) return true;
                keyAbove = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, (int)(1306591232));
                if (!keyAbove) {
                    ctx->SetS32(2, (int)(980025344));
                    ctx->SetU64(2, ((ctx->GetU64(2) | 1064ul)));
                    match = ctx->GetU64(4) == ctx->GetU64(2);
                    ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0)));
                    if (match) return true;
                    keyAbove = ctx->GetU64(2) != ctx->GetU64(0);
                    // Used by the leaf test after this block, for keys above the current node.
                    ctx->SetS32(2, (int)(1035927552));
                    if (!keyAbove) {
                        ctx->SetS32(2, (int)(953155584));
                        ctx->SetU64(2, ((ctx->GetU64(2) | 22975ul)));
                        match = ctx->GetU64(4) == ctx->GetU64(2);
                        ctx->SetS32(2, (int)(1));
                        return match;
                    }
                    ctx->SetU64(2, ((ctx->GetU64(2) | 26451ul)));
                    match = ctx->GetU64(4) == ctx->GetU64(2);
                    ctx->SetS32(2, (int)(1));
                    return match;
                }
                ctx->SetU64(2, ((ctx->GetU64(2) | 5358ul)));
                match = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0)));
                if (match) return true;
                keyAbove = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, (int)(1345454080));
                if (!keyAbove) {
                    ctx->SetS32(2, (int)(1242300416));
                    ctx->SetU64(2, ((ctx->GetU64(2) | 22063ul)));
                    match = ctx->GetU64(4) == ctx->GetU64(2);
                    ctx->SetS32(2, (int)(1));
                    return match;
                }
                ctx->SetU64(2, ((ctx->GetU64(2) | 15797ul)));
                match = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetS32(2, (int)(1));
                return match;
            }
            // Next node on the larger-key path. Its upper part was loaded before the preceding
            // nested block.
            ctx->SetU64(2, ((ctx->GetU64(2) | 63149ul)));
            match = ctx->GetU64(4) == ctx->GetU64(2);
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0)));
            if (match) return true;
            keyAbove = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, (int)(1849556992));
            if (!keyAbove) {
                ctx->SetS32(2, (int)(1676214272));
                ctx->SetU64(2, ((ctx->GetU64(2) | 16314ul)));
                match = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0)));
                if (match) return true;
                keyAbove = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, (int)(1717567488));
                if (!keyAbove) {
                    ctx->SetS32(2, (int)(1639448576));
                    ctx->SetU64(2, ((ctx->GetU64(2) | 39299ul)));
                    match = ctx->GetU64(4) == ctx->GetU64(2);
                    ctx->SetS32(2, (int)(1));
                    return match;
                }
                ctx->SetU64(2, ((ctx->GetU64(2) | 623ul)));
                match = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetS32(2, (int)(1));
                return match;
            }
            // Same pattern one level further along the larger-key path. Each subtree's constants
            // must lie on the correct side of their parent, or a key stored there would never be
            // reached.
            ctx->SetU64(2, ((ctx->GetU64(2) | 50333ul)));
            match = ctx->GetU64(4) == ctx->GetU64(2);
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0)));
            if (match) return true;
            keyAbove = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, (int)(1895170048));
            if (!keyAbove) {
                ctx->SetS32(2, (int)(1823539200));
                ctx->SetU64(2, ((ctx->GetU64(2) | 7228ul)));
                match = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetS32(2, (int)(1));
                return match;
            }
            // The last two nodes on the largest-key path test equality only. The second takes its
            // upper part from the load placed before the early return.
            ctx->SetU64(2, ((ctx->GetU64(2) | 36994ul)));
            match = ctx->GetU64(4) == ctx->GetU64(2);
            ctx->SetS32(2, (int)(1897660416));
            if (match) return true;
            ctx->SetU64(2, ((ctx->GetU64(2) | 45116ul)));
            match = ctx->GetU64(4) == ctx->GetU64(2);
            // A key that matches nothing ends here or at another leaf with register 2 at 1.
            ctx->SetS32(2, (int)(1));
            return match;
        }
    }
}
