/*
 * Builds two seven-word (0x1C-byte) entries inside a per-record area and then advances that
 * record's entry counter, working entirely on the CpuContext registers and byte RAM through
 * Ps2Memory. R15 (from R4) is the base, the record index is read from base+0x820, and the counter
 * at base+0x6CC+index*0x140 selects which entry slot R12 and R13 point at. Inputs arrive in R5 to
 * R11 and in four words the caller leaves just past this function's 0xB0-byte frame. The first
 * entry is built from full-size values, the second from halved ones. Flags at base+0x87C and in
 * R24 choose between alternative address and rounding formulas. Callee-saved registers are stored
 * in the frame on entry and reloaded before control returns through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    // 0x00471BA0
    // Frame size: 176 (0xB0)
    // StoredRegs: s7, s6, s5, s4, s3, s2, s1, s0, fp
    public static unsafe void sub_00471BA0(CpuContext* ctx, byte* ram) {
        // When the entry check returns true the whole body is skipped, so no frame is reserved and
        // nothing is saved, written or restored.
        if (RuntimeDispatcher.CheckEntry(0x00471BA0, ctx, ram)) return;
        // Reserves the 0xB0-byte frame. The matching add at the end must stay equal to it, because
        // every SP-relative offset below assumes this value, including offsets 0xB0 and up, which
        // reach the caller's area.
        ctx->SetS32(Cpu.R29, (int)((ctx->GetS32(Cpu.R29) + unchecked((int)0xFFFFFF50))));
        // R15 keeps R4's value for the whole function and is the base for every record, index,
        // counter and flag offset below.
        ctx->SetU64(Cpu.R15, (ulong)((ulong)((ulong)(ctx->GetU64(Cpu.R4) + ctx->GetU64(Cpu.R0)))));
        // Saving R30, R21, R18, R17, R16, R23, R22, R20 and R19 is interleaved with argument
        // setup. Each slot is read back just before the frame is released, so these registers may
        // be used freely as temporaries in between.
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0xA0), (ulong)(ctx->GetU64(Cpu.R30)));
        // R3 = base+0x6CC. It is parked at SP+0xC, and adding index*0x140 to it gives the address
        // of the record's entry counter.
        ctx->SetS32(Cpu.R3, (int)((int)(ctx->GetS32(Cpu.R15) + (int)0x6CC)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x70), (ulong)(ctx->GetU64(Cpu.R21)));
        ctx->SetS32(Cpu.R2, (int)0x140);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x40), (ulong)(ctx->GetU64(Cpu.R18)));
        // The argument registers R9, R6, R11 and R8 are moved into R14, R18, R17 and R16 before
        // the originals are reused as scratch.
        ctx->SetU64(Cpu.R14, (ulong)((ulong)((ulong)(ctx->GetU64(Cpu.R9) + ctx->GetU64(Cpu.R0)))));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x30), (ulong)(ctx->GetU64(Cpu.R17)));
        ctx->SetU64(Cpu.R18, (ulong)((ulong)((ulong)(ctx->GetU64(Cpu.R6) + ctx->GetU64(Cpu.R0)))));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x20), (ulong)(ctx->GetU64(Cpu.R16)));
        ctx->SetU64(Cpu.R17, (ulong)((ulong)((ulong)(ctx->GetU64(Cpu.R11) + ctx->GetU64(Cpu.R0)))));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x90), (ulong)(ctx->GetU64(Cpu.R23)));
        ctx->SetU64(Cpu.R16, (ulong)(ctx->GetU64(Cpu.R8) + ctx->GetU64(Cpu.R0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x80), (ulong)(ctx->GetU64(Cpu.R22)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x60), (ulong)(ctx->GetU64(Cpu.R20)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x50), (ulong)(ctx->GetU64(Cpu.R19)));
        // R19 holds the record index stored at base+0x820. With 0x140 bytes per record, index 2
        // yields a record offset of 0x280.
        ctx->SetS32(Cpu.R19, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R15) + (uint)0x820))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0xC), (uint)(ctx->GetU64(Cpu.R3)));
        {
            // Only the low 32 bits of the product are kept in R2. LO and HI are also set, split
            // into sign-extended halves.
            long __product = (long)(ctx->GetS32(Cpu.R19)) * (long)(ctx->GetS32(Cpu.R2));
            ctx->LO = (ulong)(int)(__product); ctx->HI = (ulong)(int)(__product >> 32);
            ctx->SetS32(Cpu.R2, (int)(__product));
        };
        // SP+0xB0 is the first word past this frame. This read and the later reads at 0xB8, 0xC0
        // and 0xC8 fetch values the caller placed on its own stack.
        ctx->SetS32(Cpu.R30, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0xB0))));
        // The word at base+0x830 is parked at SP+8. It is reloaded twice later as the starting
        // value of word 0 in both entries.
        ctx->SetS32(Cpu.R4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R15) + (uint)0x830))));
        // SP+4 holds the incoming R10 and SP+0 holds the incoming R7. Both registers are reused as
        // temporaries, so these slots are the only copies of their argument values.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x4), (uint)(ctx->GetU64(Cpu.R10)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x8), (uint)(ctx->GetU64(Cpu.R4)));
        // This is an arithmetic shift, so a negative R30 rounds toward minus infinity; for example
        // -5 gives -3.
        ctx->SetS32(Cpu.R10, (int)(ctx->GetS32(Cpu.R30) >> 1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x0), (uint)(ctx->GetU64(Cpu.R7)));
        ctx->SetS32(Cpu.R3, (int)((int)(ctx->GetS32(Cpu.R3) + ctx->GetS32(Cpu.R2))));
        ctx->SetS32(Cpu.R4, (int)0x1C);
        ctx->SetS32(Cpu.R2, (int)(ctx->GetS32(Cpu.R2) + (int)0x5A0));
        // R25 is the record's current entry counter, read from base+0x6CC+index*0x140. The same
        // word is incremented at the end.
        ctx->SetS32(Cpu.R25, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R3)))));
        ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R15) + ctx->GetS32(Cpu.R2))));
        ctx->SetS32(Cpu.R6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x4))));
        {
            // Entries are 28 bytes each (words at offsets 0 through 0x18), so R4 is the counter's
            // byte offset into an entry array.
            long __product = (long)(ctx->GetS32(Cpu.R25)) * (long)(ctx->GetS32(Cpu.R4));
            ctx->LO = (ulong)(int)(__product); ctx->HI = (ulong)(int)(__product >> 32);
            ctx->SetS32(Cpu.R4, (int)(__product));
        };
        ctx->SetS32(Cpu.R24, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0xC0))));
        ctx->SetS32(Cpu.R10, (int)((int)(ctx->GetS32(Cpu.R10) + ctx->GetS32(Cpu.R6))));
        ctx->SetS32(Cpu.R21, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0xB8))));
        ctx->SetS32(Cpu.R3, (int)((int)(ctx->GetS32(Cpu.R4) + (int)0xB8)));
        ctx->SetS32(Cpu.R4, (int)((int)(ctx->GetS32(Cpu.R4) + (int)0x48)));
        // R13 and R12 point at entry R25 of two arrays inside the record, at record+0xB8 and
        // record+0x48, where the record is base+0x5A0+index*0x140. For example, index 1 and
        // counter 2 give R12 = base+0x5A0+0x140+0x38+0x48.
        ctx->SetS32(Cpu.R13, (int)((int)(ctx->GetS32(Cpu.R2) + ctx->GetS32(Cpu.R3))));
        ctx->SetS32(Cpu.R12, (int)((int)(ctx->GetS32(Cpu.R2) + ctx->GetS32(Cpu.R4))));
        // When R24 is nonzero the halved R21 has its low bit cleared. R21 = 7 gives 6 here but 3
        // in the else branch. R11 then becomes that value plus R17, R16 and R18.
        if (ctx->GetU64(Cpu.R24) != ctx->GetU64(Cpu.R0)) {
            ctx->SetS32(Cpu.R2, (int)(ctx->GetS32(Cpu.R21) >> 1));
            ctx->SetS32(Cpu.R3, (int)((int)(ctx->GetS32(Cpu.R16) + ctx->GetS32(Cpu.R18))));
            ctx->SetS32(Cpu.R2, (int)(ctx->GetU32(Cpu.R2) << 1));
        } else {
            ctx->SetS32(Cpu.R2, (int)(ctx->GetS32(Cpu.R21) >> 1));
            ctx->SetS32(Cpu.R3, (int)((int)(ctx->GetS32(Cpu.R16) + ctx->GetS32(Cpu.R18))));
        }
        ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R2) + ctx->GetS32(Cpu.R17))));
        ctx->SetS32(Cpu.R11, (int)((int)(ctx->GetS32(Cpu.R2) + ctx->GetS32(Cpu.R3))));
        // R5 is a pointer argument: its word 0 goes to R9 and its word at +0x10 goes to R7.
        ctx->SetS32(Cpu.R7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R5) + (uint)0x10))));
        // R22 = R10 >> 4 is a floor division by 16, and the remainder is taken a few lines below.
        // For example, R10 = 37 gives R22 = 2 and remainder 5.
        ctx->SetS32(Cpu.R22, (int)(ctx->GetS32(Cpu.R10) >> 4));
        ctx->SetS32(Cpu.R2, (int)0x140);
        ctx->SetS32(Cpu.R9, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R5)))));
        {
            long __product = (long)(ctx->GetS32(Cpu.R22)) * (long)(ctx->GetS32(Cpu.R7));
            ctx->LO = (ulong)(int)(__product); ctx->HI = (ulong)(int)(__product >> 32);
            ctx->SetS32(Cpu.R3, (int)(__product));
        };
        // Mult1 receives the record index R19 and R2 = 0x140. The R2 result is next added to R25*4
        // and then to the base, addressing a per-counter word slot inside the record.
        Ps2Mmi.Mult1(ctx, Cpu.R2, Cpu.R19, Cpu.R2);
        ctx->SetS32(Cpu.R23, (int)(ctx->GetS32(Cpu.R11) >> 4));
        // R25*4 is also saved at SP+0x10 so the same slot offset can be rebuilt after R25 is
        // overwritten.
        ctx->SetS32(Cpu.R8, (int)(ctx->GetU32(Cpu.R25) << 2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x10), (uint)(ctx->GetU64(Cpu.R8)));
        ctx->SetS32(Cpu.R6, (int)0x180);
        ctx->SetS32(Cpu.R5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R29)))));
        ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R8) + ctx->GetS32(Cpu.R2))));
        // R8 = (R22*W + R23)*0x180 and R7 = (R22*W + R23 + W)*0x180, where W is the word at
        // R5+0x10. Adding R9 to each means R20 always ends up exactly W*0x180 above R19.
        ctx->SetS32(Cpu.R3, (int)((int)(ctx->GetS32(Cpu.R3) + ctx->GetS32(Cpu.R23))));
        {
            long __product = (long)(ctx->GetS32(Cpu.R3)) * (long)(ctx->GetS32(Cpu.R6));
            ctx->LO = (ulong)(int)(__product); ctx->HI = (ulong)(int)(__product >> 32);
            ctx->SetS32(Cpu.R8, (int)(__product));
        };
        ctx->SetS32(Cpu.R4, (int)((int)(ctx->GetS32(Cpu.R5) + ctx->GetS32(Cpu.R16))));
        ctx->SetS32(Cpu.R3, (int)((int)(ctx->GetS32(Cpu.R3) + ctx->GetS32(Cpu.R7))));
        // Word 0 of the first entry becomes word830 + (incoming R7 + R16)*32.
        ctx->SetS32(Cpu.R4, (int)((int)(ctx->GetS32(Cpu.R4) << 5)));
        {
            long __product = (long)(ctx->GetS32(Cpu.R3)) * (long)(ctx->GetS32(Cpu.R6));
            ctx->LO = (ulong)(int)(__product); ctx->HI = (ulong)(int)(__product >> 32);
            ctx->SetS32(Cpu.R7, (int)(__product));
        };
        ctx->SetS32(Cpu.R5, (int)((int)(ctx->GetS32(Cpu.R22) << 4)));
        ctx->SetS32(Cpu.R3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x8))));
        // This is the remainder of R10 after the division by 16. Because the shift floors, it
        // stays in 0..15 even when R10 is negative.
        ctx->SetS32(Cpu.R5, (int)((int)(ctx->GetS32(Cpu.R10) - ctx->GetS32(Cpu.R5))));
        ctx->SetS32(Cpu.R19, (int)((int)(ctx->GetS32(Cpu.R9) + ctx->GetS32(Cpu.R8))));
        // The low bit of the caller-supplied R21 selects between the two threshold variants below.
        ctx->SetU64(Cpu.R10, (ulong)((ulong)((ulong)(ctx->GetU64(Cpu.R21) & 1ul))));
        ctx->SetS32(Cpu.R4, (int)((int)(ctx->GetS32(Cpu.R3) + ctx->GetS32(Cpu.R4))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R12) + (uint)0x4), (uint)(ctx->GetU64(Cpu.R5)));
        ctx->SetS32(Cpu.R20, (int)((int)(ctx->GetS32(Cpu.R7) + ctx->GetS32(Cpu.R9))));
        ctx->SetS32(Cpu.R3, (int)((int)(ctx->GetS32(Cpu.R23) << 4)));
        ctx->SetS32(Cpu.R7, (int)((int)(ctx->GetS32(Cpu.R15) + ctx->GetS32(Cpu.R2))));
        // R11 is reduced the same way to R11 mod 16, giving a value in 0..15.
        ctx->SetS32(Cpu.R11, (int)((int)(ctx->GetS32(Cpu.R11) - ctx->GetS32(Cpu.R3))));
        ctx->SetU64(Cpu.R2, (ulong)((ulong)((ulong)(ctx->GetU64(Cpu.R7) + ctx->GetU64(Cpu.R0)))));
        // R19 and R20 are stored 0x10 apart, at base+index*0x140+counter*4+0x588 and +0x598.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R7) + (uint)0x588), (uint)(ctx->GetU64(Cpu.R19)));
        // The low bit of R30 is kept for the lookup-table index built later.
        ctx->SetU64(Cpu.R7, (ulong)((ulong)(ctx->GetU64(Cpu.R30) & 1ul)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R2) + (uint)0x598), (uint)(ctx->GetU64(Cpu.R20)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R12) + (uint)0x0), (uint)(ctx->GetU64(Cpu.R4)));
        // Odd R21 path. If (R14 << R24) + R11 < 16, word 8 gets R14 and word 0xC gets R0.
        // Otherwise R14 is split. For example, with R24 = 0, R14 = 10 and R11 = 9: 19 >= 16, so
        // word 8 = 16-9-1 = 6 and word 0xC = 10-6 = 4.
        if (ctx->GetU64(Cpu.R10) != ctx->GetU64(Cpu.R0)) {
            ctx->SetS32(Cpu.R2, (int)(ctx->GetU32(Cpu.R14) << ((int)(ctx->GetU32(Cpu.R24) & 31))));
            ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R11) + ctx->GetS32(Cpu.R2))));
            ctx->SetU64(Cpu.R2, (ulong)((((ctx->GetS64(Cpu.R2) < 16L) ? 1UL : 0UL))));
            if (ctx->GetU64(Cpu.R2) != ctx->GetU64(Cpu.R0)) {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R12) + (uint)0x8), (uint)(ctx->GetU64(Cpu.R14)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R12) + (uint)0xC), (uint)(ctx->GetU64(Cpu.R0)));
            } else {
                ctx->SetS32(Cpu.R2, (int)0x10);
                ctx->SetS32(Cpu.R3, (int)(ctx->GetS32(Cpu.R11) >> ((int)(ctx->GetU32(Cpu.R24) & 31))));
                ctx->SetS32(Cpu.R2, (int)(ctx->GetS32(Cpu.R2) >> ((int)(ctx->GetU32(Cpu.R24) & 31))));
                ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R2) - ctx->GetS32(Cpu.R3))));
                ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R2) + unchecked((int)0xFFFFFFFF))));
                ctx->SetS32(Cpu.R3, (int)((int)(ctx->GetS32(Cpu.R14) - ctx->GetS32(Cpu.R2))));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R12) + (uint)0x8), (uint)(ctx->GetU64(Cpu.R2)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R12) + (uint)0xC), (uint)(ctx->GetU64(Cpu.R3)));
            }
        } else {
            // Even R21 path. The limit is 17 and no 1 is subtracted, so the same inputs (R14 = 10,
            // R11 = 9) give word 8 = 7 and word 0xC = 3. With R14 = 5, the sum 14 is below the
            // limit and 5 is stored unsplit.
            ctx->SetS32(Cpu.R2, (int)(ctx->GetU32(Cpu.R14) << ((int)(ctx->GetU32(Cpu.R24) & 31))));
            ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R11) + ctx->GetS32(Cpu.R2))));
            ctx->SetU64(Cpu.R2, (ulong)((((ctx->GetS64(Cpu.R2) < 17L) ? 1UL : 0UL))));
            if (ctx->GetU64(Cpu.R2) != ctx->GetU64(Cpu.R0)) {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R12) + (uint)0x8), (uint)(ctx->GetU64(Cpu.R14)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R12) + (uint)0xC), (uint)(ctx->GetU64(Cpu.R0)));
            } else {
                ctx->SetS32(Cpu.R2, (int)0x10);
                ctx->SetS32(Cpu.R3, (int)(ctx->GetS32(Cpu.R11) >> ((int)(ctx->GetU32(Cpu.R24) & 31))));
                ctx->SetS32(Cpu.R2, (int)(ctx->GetS32(Cpu.R2) >> ((int)(ctx->GetU32(Cpu.R24) & 31))));
                ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R2) - ctx->GetS32(Cpu.R3))));
                ctx->SetS32(Cpu.R4, (int)((int)(ctx->GetS32(Cpu.R14) - ctx->GetS32(Cpu.R2))));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R12) + (uint)0x8), (uint)(ctx->GetU64(Cpu.R2)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R12) + (uint)0xC), (uint)(ctx->GetU64(Cpu.R4)));
            }
        }
        // The word at base+0x87C chooses where entry words 0x14 and 0x18 point. Whichever branch
        // runs also sets R8, which the second entry's address calculation depends on.
        ctx->SetS32(Cpu.R2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R15) + (uint)0x87C)));
        if (ctx->GetU64(Cpu.R2) == ctx->GetU64(Cpu.R0)) {
            ctx->SetS32(Cpu.R2, (int)(ctx->GetU32(Cpu.R11) << 4));
            // Zero-flag path. The index is re-read and R8 becomes the record's first word plus
            // counter*0x600. Words 0x14 and 0x18 are then R8 + R11*16 and that value plus 0x300.
            ctx->SetS32(Cpu.R6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R15) + (uint)0x820))));
            ctx->SetS32(Cpu.R2, (int)0x140);
            ctx->SetS32(Cpu.R3, (int)0x600);
            ctx->SetS32(Cpu.R5, (int)((int)(ctx->GetS32(Cpu.R11) << 4)));
            {
                long __product = (long)(ctx->GetS32(Cpu.R6)) * (long)(ctx->GetS32(Cpu.R2));
                ctx->LO = (ulong)(int)(__product); ctx->HI = (ulong)(int)(__product >> 32);
                ctx->SetS32(Cpu.R4, (int)(__product));
            };
            {
                long __product = (long)(ctx->GetS32(Cpu.R25)) * (long)(ctx->GetS32(Cpu.R3));
                ctx->LO = (ulong)(int)(__product); ctx->HI = (ulong)(int)(__product >> 32);
                ctx->SetS32(Cpu.R3, (int)(__product));
            };
            ctx->SetS32(Cpu.R6, (int)((int)(ctx->GetS32(Cpu.R4) + ctx->GetS32(Cpu.R15))));
            ctx->SetS32(Cpu.R2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R6) + (uint)0x5A0))));
            ctx->SetS32(Cpu.R4, (int)((int)(ctx->GetS32(Cpu.R5) + (int)0x300)));
            ctx->SetS32(Cpu.R8, (int)((int)(ctx->GetS32(Cpu.R2) + ctx->GetS32(Cpu.R3))));
            ctx->SetS32(Cpu.R4, (int)((int)(ctx->GetS32(Cpu.R8) + ctx->GetS32(Cpu.R4))));
            ctx->SetS32(Cpu.R5, (int)((int)(ctx->GetS32(Cpu.R8) + ctx->GetS32(Cpu.R5))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R12) + (uint)0x14), (uint)(ctx->GetU64(Cpu.R5)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R12) + (uint)0x18), (uint)(ctx->GetU64(Cpu.R4)));
        } else {
            ctx->SetS32(Cpu.R2, (int)(ctx->GetU32(Cpu.R11) << 4));
            // Nonzero-flag path. R8 takes R19, and words 0x14 and 0x18 are R19 and R20 each offset
            // by R11*16.
            ctx->SetU64(Cpu.R8, (ulong)((ulong)((ulong)(ctx->GetU64(Cpu.R19) + ctx->GetU64(Cpu.R0)))));
            ctx->SetS32(Cpu.R3, (int)((int)(ctx->GetS32(Cpu.R20) + ctx->GetS32(Cpu.R2))));
            ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R19) + ctx->GetS32(Cpu.R2))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R12) + (uint)0x18), (uint)(ctx->GetU64(Cpu.R3)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R12) + (uint)0x14), (uint)(ctx->GetU64(Cpu.R2)));
        }
        // The caller's fourth stack word, shifted left by 2, is stored at SP+0x14 and supplies the
        // top bits of both table indices.
        ctx->SetS32(Cpu.R2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0xC8))));
        ctx->SetS32(Cpu.R3, (int)(ctx->GetU32(Cpu.R7) << 1));
        // Adding the sign bit before shifting makes R25 = R30/2 rounded toward zero, so -5 gives
        // -2 rather than -3. R4 later becomes R25 >> 1.
        ctx->SetS32(Cpu.R4, (int)(ctx->GetU32(Cpu.R30) >>> 31));
        ctx->SetS32(Cpu.R5, (int)0x10);
        ctx->SetS32(Cpu.R2, (int)(ctx->GetU32(Cpu.R2) << 2));
        ctx->SetS32(Cpu.R4, (int)((int)(ctx->GetS32(Cpu.R30) + ctx->GetS32(Cpu.R4))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x14), (uint)(ctx->GetU64(Cpu.R2)));
        ctx->SetS32(Cpu.R25, (int)(ctx->GetS32(Cpu.R4) >> 1));
        // R21 is halved the same way. R6 keeps R21 plus its sign bit for the >>2 used below.
        ctx->SetS32(Cpu.R2, (int)(ctx->GetU32(Cpu.R21) >>> 31));
        // Word 0x10 of the first entry is 16 << R24.
        ctx->SetS32(Cpu.R5, (int)(ctx->GetU32(Cpu.R5) << ((int)(ctx->GetU32(Cpu.R24) & 31))));
        ctx->SetS32(Cpu.R7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x14))));
        ctx->SetS32(Cpu.R6, (int)((int)(ctx->GetS32(Cpu.R21) + ctx->GetS32(Cpu.R2))));
        ctx->SetS32(Cpu.R4, (int)(ctx->GetS32(Cpu.R4) >> 2));
        ctx->SetS32(Cpu.R21, (int)(ctx->GetS32(Cpu.R6) >> 1));
        ctx->SetU64(Cpu.R3, (ulong)((ulong)(ctx->GetU64(Cpu.R7) | ctx->GetU64(Cpu.R3))));
        // The second entry is built from R14/2 and R16/2 in place of R14 and R16.
        ctx->SetS32(Cpu.R9, (int)(ctx->GetS32(Cpu.R14) >> 1));
        // R30 now holds (arg4 << 2) | ((R30 & 1) << 1) | (R21 & 1). For example, arg4 = 1 with odd
        // R30 and even R21 gives 6, which indexes the word at 0x4A4AA8 + 24.
        ctx->SetU64(Cpu.R30, (ulong)((ulong)(ctx->GetU64(Cpu.R3) | ctx->GetU64(Cpu.R10))));
        ctx->SetS32(Cpu.R7, (int)(ctx->GetS32(Cpu.R16) >> 1));
        ctx->SetS32(Cpu.R3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x4))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R12) + (uint)0x10), (uint)(ctx->GetU64(Cpu.R5)));
        ctx->SetS32(Cpu.R2, (int)(ctx->GetS32(Cpu.R3) >> 1));
        // R10 = (R25 >> 1) + (incoming R10 >> 1) is the second entry's counterpart of the earlier
        // R10.
        ctx->SetS32(Cpu.R10, (int)((int)(ctx->GetS32(Cpu.R4) + ctx->GetS32(Cpu.R2))));
        // This uses the same R24 rule as the first entry, applied to R6 >> 2 and R17 >> 1. R18 is
        // added without halving.
        if (ctx->GetU64(Cpu.R24) != ctx->GetU64(Cpu.R0)) {
            ctx->SetS32(Cpu.R2, (int)(ctx->GetS32(Cpu.R6) >> 2));
            ctx->SetS32(Cpu.R4, (int)(ctx->GetS32(Cpu.R17) >> 1));
            ctx->SetS32(Cpu.R2, (int)(ctx->GetU32(Cpu.R2) << 1));
            ctx->SetS32(Cpu.R3, (int)((int)(ctx->GetS32(Cpu.R7) + ctx->GetS32(Cpu.R18))));
            ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R2) + ctx->GetS32(Cpu.R4))));
            ctx->SetS32(Cpu.R11, (int)((int)(ctx->GetS32(Cpu.R2) + ctx->GetS32(Cpu.R3))));
        } else {
            ctx->SetS32(Cpu.R2, (int)(ctx->GetS32(Cpu.R6) >> 2));
            ctx->SetS32(Cpu.R3, (int)(ctx->GetS32(Cpu.R17) >> 1));
            ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R2) + ctx->GetS32(Cpu.R3))));
            ctx->SetS32(Cpu.R4, (int)((int)(ctx->GetS32(Cpu.R7) + ctx->GetS32(Cpu.R18))));
            ctx->SetS32(Cpu.R11, (int)((int)(ctx->GetS32(Cpu.R2) + ctx->GetS32(Cpu.R4))));
        }
        ctx->SetS32(Cpu.R4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R29))));
        // R6 and R5 are floor quotients by 8, and the lines below reduce R10 and R11 to remainders
        // in 0..7.
        ctx->SetS32(Cpu.R6, (int)(ctx->GetS32(Cpu.R10) >> 3));
        ctx->SetS32(Cpu.R5, (int)(ctx->GetS32(Cpu.R11) >> 3));
        ctx->SetS32(Cpu.R3, (int)((int)(ctx->GetS32(Cpu.R6) << 3)));
        // Word 0 of the second entry is word830 + ((incoming R7 + R16/2) << 4) + 0x200.
        ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R4) + ctx->GetS32(Cpu.R7))));
        ctx->SetS32(Cpu.R3, (int)((int)(ctx->GetS32(Cpu.R10) - ctx->GetS32(Cpu.R3))));
        ctx->SetS32(Cpu.R7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x8))));
        ctx->SetS32(Cpu.R2, (int)(ctx->GetS32(Cpu.R2) << 4));
        ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R2) + (int)0x200)));
        ctx->SetS32(Cpu.R4, (int)((int)(ctx->GetS32(Cpu.R5) << 3)));
        ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R7) + ctx->GetS32(Cpu.R2))));
        ctx->SetS32(Cpu.R11, (int)((int)(ctx->GetS32(Cpu.R11) - ctx->GetS32(Cpu.R4))));
        // R7 holds the low bit of the halved R30 and R10 holds the low bit of the halved R21. They
        // feed the second table index and the threshold choice.
        ctx->SetU64(Cpu.R7, (ulong)((ulong)((ulong)(ctx->GetU64(Cpu.R25) & 1ul))));
        ctx->SetU64(Cpu.R10, (ulong)((ulong)((ulong)(ctx->GetU64(Cpu.R21) & 1ul))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R13) + (uint)0x4), (uint)(ctx->GetU64(Cpu.R3)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R13) + (uint)0x0), (uint)(ctx->GetU64(Cpu.R2)));
        // This is the same split as for the first entry, with limit 8 or 9, applied to R9 = R14/2.
        if (ctx->GetU64(Cpu.R10) != ctx->GetU64(Cpu.R0)) {
            ctx->SetS32(Cpu.R2, (int)(ctx->GetU32(Cpu.R9) << ((int)(ctx->GetU32(Cpu.R24) & 31))));
            ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R11) + ctx->GetS32(Cpu.R2))));
            ctx->SetU64(Cpu.R2, (ulong)((((ctx->GetS64(Cpu.R2) < 8L) ? 1UL : 0UL))));
            if (ctx->GetU64(Cpu.R2) != ctx->GetU64(Cpu.R0)) {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R13) + (uint)0x8), (uint)(ctx->GetU64(Cpu.R9)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R13) + (uint)0xC), (uint)(ctx->GetU64(Cpu.R0)));
            } else {
                ctx->SetS32(Cpu.R2, (int)0x8);
                ctx->SetS32(Cpu.R3, (int)(ctx->GetS32(Cpu.R11) >> ((int)(ctx->GetU32(Cpu.R24) & 31))));
                ctx->SetS32(Cpu.R2, (int)(ctx->GetS32(Cpu.R2) >> ((int)(ctx->GetU32(Cpu.R24) & 31))));
                ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R2) - ctx->GetS32(Cpu.R3))));
                ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R2) + unchecked((int)0xFFFFFFFF))));
                ctx->SetS32(Cpu.R3, (int)((int)(ctx->GetS32(Cpu.R9) - ctx->GetS32(Cpu.R2))));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R13) + (uint)0x8), (uint)(ctx->GetU64(Cpu.R2)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R13) + (uint)0xC), (uint)(ctx->GetU64(Cpu.R3)));
            }
        } else {
            ctx->SetS32(Cpu.R2, (int)(ctx->GetU32(Cpu.R9) << ((int)(ctx->GetU32(Cpu.R24) & 31))));
            ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R11) + ctx->GetS32(Cpu.R2))));
            ctx->SetU64(Cpu.R2, (ulong)((((ctx->GetS64(Cpu.R2) < 9L) ? 1UL : 0UL))));
            if (ctx->GetU64(Cpu.R2) != ctx->GetU64(Cpu.R0)) {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R13) + (uint)0x8), (uint)(ctx->GetU64(Cpu.R9)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R13) + (uint)0xC), (uint)(ctx->GetU64(Cpu.R0)));
            } else {
                ctx->SetS32(Cpu.R2, (int)0x8);
                ctx->SetS32(Cpu.R3, (int)(ctx->GetS32(Cpu.R11) >> ((int)(ctx->GetU32(Cpu.R24) & 31))));
                ctx->SetS32(Cpu.R2, (int)(ctx->GetS32(Cpu.R2) >> ((int)(ctx->GetU32(Cpu.R24) & 31))));
                ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R2) - ctx->GetS32(Cpu.R3))));
                ctx->SetS32(Cpu.R4, (int)((int)(ctx->GetS32(Cpu.R9) - ctx->GetS32(Cpu.R2))));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R13) + (uint)0x8), (uint)(ctx->GetU64(Cpu.R2)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R13) + (uint)0xC), (uint)(ctx->GetU64(Cpu.R4)));
            }
        }
        // The difference in 8-unit rows from the first entry's 16-unit rows is combined as
        // 2*(R6-R22) + (R5-R23) and scaled by 0x180. It is then added to the R8 left by the
        // earlier flag branch.
        ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R6) - ctx->GetS32(Cpu.R22))));
        ctx->SetS32(Cpu.R3, (int)((int)(ctx->GetS32(Cpu.R5) - ctx->GetS32(Cpu.R23))));
        ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R2) << 1)));
        ctx->SetS32(Cpu.R4, (int)0x180);
        ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R2) + ctx->GetS32(Cpu.R3))));
        ctx->SetS32(Cpu.R5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R15) + (uint)0x87C))));
        {
            long __product = (long)(ctx->GetS32(Cpu.R2)) * (long)(ctx->GetS32(Cpu.R4));
            ctx->LO = (ulong)(int)(__product); ctx->HI = (ulong)(int)(__product >> 32);
            ctx->SetS32(Cpu.R3, (int)(__product));
        };
        ctx->SetS32(Cpu.R4, (int)((int)(ctx->GetS32(Cpu.R8) + ctx->GetS32(Cpu.R3))));
        // Zero-flag path: words 0x14 and 0x18 are R4 + R11*8 + 0x100 and R4 + R11*8 + 0x400.
        if (ctx->GetU64(Cpu.R5) == ctx->GetU64(Cpu.R0)) {
            ctx->SetS32(Cpu.R2, (int)(ctx->GetU32(Cpu.R11) << 3));
            ctx->SetS32(Cpu.R3, (int)((int)(ctx->GetS32(Cpu.R2) + (int)0x400)));
            ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R2) + (int)0x100)));
            ctx->SetS32(Cpu.R3, (int)((int)(ctx->GetS32(Cpu.R4) + ctx->GetS32(Cpu.R3))));
            ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R4) + ctx->GetS32(Cpu.R2))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R13) + (uint)0x18), (uint)(ctx->GetU64(Cpu.R3)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R13) + (uint)0x14), (uint)(ctx->GetU64(Cpu.R2)));
        } else {
            ctx->SetS32(Cpu.R4, (int)(ctx->GetU32(Cpu.R11) << 3));
            ctx->SetS32(Cpu.R5, (int)((int)(ctx->GetS32(Cpu.R4) + (int)0x100)));
            ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R3) + ctx->GetS32(Cpu.R5))));
            // The sum is compared unsigned against 0x301, so a negative sum takes the wrap branch.
            // For example, offset 0x300 with R11 = 0 gives 0x400 > 0x300, so word 0x14 =
            // R20+0x100. Offset 0x180 with R11 = 4 gives 0x2A0, so word 0x14 = R19+0x2A0.
            ctx->SetU64(Cpu.R2, (ulong)((((ctx->GetU64(Cpu.R2) < 0x301UL) ? 1UL : 0UL))));
            if (ctx->GetU64(Cpu.R2) != ctx->GetU64(Cpu.R0)) {
                ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R19) + ctx->GetS32(Cpu.R3))));
                ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R2) + ctx->GetS32(Cpu.R5))));
                ctx->SetS32(Cpu.R3, (int)((int)(ctx->GetS32(Cpu.R20) + ctx->GetS32(Cpu.R3))));
            } else {
                ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R19) + ctx->GetS32(Cpu.R3))));
                ctx->SetS32(Cpu.R3, (int)((int)(ctx->GetS32(Cpu.R20) + ctx->GetS32(Cpu.R3))));
                ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R3) + ctx->GetS32(Cpu.R5))));
                ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R2) + unchecked((int)0xFFFFFD00))));
            }
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R13) + (uint)0x14), (uint)(ctx->GetU64(Cpu.R2)));
            ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R4) + (int)0x100)));
            ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R3) + ctx->GetS32(Cpu.R2))));
            // Word 0x18 is always based on R20 in this path: R20 + offset + R11*8 + 0x100.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R13) + (uint)0x18), (uint)(ctx->GetU64(Cpu.R2)));
        }
        // Word 0x10 of the second entry is 8 << R24, half the first entry's 16 << R24.
        ctx->SetS32(Cpu.R2, (int)0x8);
        ctx->SetS32(Cpu.R4, (int)0x4A0000);
        ctx->SetS32(Cpu.R2, (int)(ctx->GetU32(Cpu.R2) << ((int)(ctx->GetU32(Cpu.R24) & 31))));
        ctx->SetS32(Cpu.R4, (int)((int)(ctx->GetS32(Cpu.R4) + (int)0x4AA8)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R13) + (uint)0x10), (uint)(ctx->GetU64(Cpu.R2)));
        ctx->SetS32(Cpu.R3, (int)(ctx->GetU32(Cpu.R7) << 1));
        ctx->SetS32(Cpu.R2, (int)(ctx->GetU32(Cpu.R30) << 2));
        ctx->SetS32(Cpu.R6, (int)0x140);
        ctx->SetS32(Cpu.R8, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x14))));
        ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R2) + ctx->GetS32(Cpu.R4))));
        // The first table lookup reads the word at 0x4A4AA8 + R30*4.
        ctx->SetS32(Cpu.R7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R2)))));
        ctx->SetS32(Cpu.R5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R15) + (uint)0x820))));
        ctx->SetU64(Cpu.R3, (ulong)((ulong)(ctx->GetU64(Cpu.R8) | ctx->GetU64(Cpu.R3))));
        // The second index is (arg4 << 2) | ((R25 & 1) << 1) | (R21 & 1). Its table starts 0x20
        // bytes after the first.
        ctx->SetU64(Cpu.R3, (ulong)((ulong)((ulong)(ctx->GetU64(Cpu.R3) | ctx->GetU64(Cpu.R10)))));
        ctx->SetS32(Cpu.R2, (int)0x4A0000);
        {
            long __product = (long)(ctx->GetS32(Cpu.R5)) * (long)(ctx->GetS32(Cpu.R6));
            ctx->LO = (ulong)(int)(__product); ctx->HI = (ulong)(int)(__product >> 32);
            ctx->SetS32(Cpu.R5, (int)(__product));
        };
        ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R2) + (int)0x4AC8)));
        ctx->SetS32(Cpu.R3, (int)(ctx->GetU32(Cpu.R3) << 2));
        ctx->SetS32(Cpu.R6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0xC))));
        ctx->SetS32(Cpu.R3, (int)((int)(ctx->GetS32(Cpu.R3) + ctx->GetS32(Cpu.R2))));
        // Reloading the saved registers is interleaved with the final stores. These reloads never
        // touch R2 to R7, which still hold the values being written.
        ctx->SetU64(Cpu.R30, (ulong)((ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0xA0)))));
        ctx->SetS32(Cpu.R2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x10))));
        ctx->SetU64(Cpu.R23, (ulong)((ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x90)))));
        ctx->SetS32(Cpu.R4, (int)((int)(ctx->GetS32(Cpu.R2) + ctx->GetS32(Cpu.R5))));
        ctx->SetU64(Cpu.R22, (ulong)((ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x80)))));
        // R5 is rebuilt as the counter address base+0x6CC+index*0x140, the same word read into R25
        // earlier.
        ctx->SetS32(Cpu.R5, (int)((int)(ctx->GetS32(Cpu.R6) + ctx->GetS32(Cpu.R5))));
        ctx->SetU64(Cpu.R21, (ulong)((ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x70)))));
        // R6 = base + index*0x140 + counter*4. The two looked-up words go to +0x5C8 and +0x5D8 of
        // it.
        ctx->SetS32(Cpu.R6, (int)((int)(ctx->GetS32(Cpu.R15) + ctx->GetS32(Cpu.R4))));
        ctx->SetS32(Cpu.R2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R5)))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R6) + (uint)0x5C8), (uint)(ctx->GetU64(Cpu.R7)));
        ctx->SetU64(Cpu.R4, (ulong)((ulong)((ulong)(ctx->GetU64(Cpu.R6) + ctx->GetU64(Cpu.R0)))));
        // The counter is increased by one and written back, so the next call fills the following
        // entry slot. No bound or wrap is applied here.
        ctx->SetS32(Cpu.R2, (int)((int)(ctx->GetS32(Cpu.R2) + (int)0x1)));
        ctx->SetU64(Cpu.R20, (ulong)((ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x60)))));
        ctx->SetS32(Cpu.R6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(Cpu.R3)))));
        ctx->SetU64(Cpu.R19, (ulong)((ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x50)))));
        ctx->SetU64(Cpu.R18, (ulong)((ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x40)))));
        ctx->SetU64(Cpu.R17, (ulong)((ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x30)))));
        ctx->SetU64(Cpu.R16, (ulong)((ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(Cpu.R29) + (uint)0x20)))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R5)), (uint)(ctx->GetU64(Cpu.R2)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(Cpu.R4) + (uint)0x5D8), (uint)(ctx->GetU64(Cpu.R6)));
        // Releasing the frame must come after the last SP-relative read. The return address is
        // taken from R31, which this function never changes.
        ctx->SetS32(Cpu.R29, (int)((int)(ctx->GetS32(Cpu.R29) + (int)0xB0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Cpu.R31));
    }
}
