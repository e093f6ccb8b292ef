/*
 * Breaks a zero-terminated string of 16-bit characters into lines and either records line totals
 * in an object or passes each line on to an output callee. The object pointer arrives in register
 * 4 and the string pointer is the word at its offset 0. Register 5 picks the mode: zero records
 * the largest measured line (offset 28), the sum of line steps (32), the line count (64) and the
 * wrap count (68), while nonzero hands each line to sub_00442670 or sub_00442278. Lines end at a
 * line feed, after 254 characters, or when the value sub_00453510 returns for the line buffer goes
 * past the limit taken from offsets 12 and 20. On that overflow the line is cut back to its last
 * whitespace. Flag bits in the word at offset 56 make the routine call itself first in recording
 * mode, and report leading lines that were skipped and a y position that passed $f12.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Guest register conventions: 29 is the stack pointer, 31 the return address, 0 always reads
    /// zero, and 4–11 carry call arguments. Inputs are the object pointer (register 4), the mode
    /// (register 5), a pointer to a starting x,y pair (register 6), a y limit ($f12) and a scale
    /// ($f13).
    /// </summary>
    public static unsafe void sub_00198EB8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the method returns at once, before the
        // frame is built or any register is changed.
        if (RuntimeDispatcher.CheckEntry(0x198EB8u, ctx, ram)) return;
        // 00198eb8: addiu $sp,$sp,-848
        ctx->SetS32(29, ctx->GetS32(29) + -848);
        // 00198ebc: sq $s1,768($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 768u, ctx->GetVec(17));
        // 00198ec0: sq $s6,688($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 688u, ctx->GetVec(22));
        // Register 17 keeps the object pointer for the whole routine, and every object offset used
        // below is relative to it. Calls cannot change it, because this routine saves and restores
        // it around its own body, recursion included.
        ctx->SetU64(17, ((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
        // 00198ec8: swc1 $f24,832($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 832u, ctx->GetFpuBits(24));
        // 00198ecc: daddu $s6,$a1,$zero
        ctx->SetU64(22, ((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0)));
        // 00198ed0: swc1 $f23,824($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 824u, ctx->GetFpuBits(23));
        // 00198ed4: mov.s $f24,$f12
        ctx->SetFpuBits(24, ctx->GetFpuBits(12));
        // 00198ed8: sq $s0,784($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 784u, ctx->GetVec(16));
        // 00198edc: mov.s $f23,$f13
        ctx->SetFpuBits(23, ctx->GetFpuBits(13));
        // 00198ee0: sq $s2,752($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 752u, ctx->GetVec(18));
        // 00198ee4: sq $s3,736($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 736u, ctx->GetVec(19));
        // 00198ee8: sq $s4,720($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 720u, ctx->GetVec(20));
        // 00198eec: sq $s5,704($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 704u, ctx->GetVec(21));
        // 00198ef0: sq $s7,672($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 672u, ctx->GetVec(23));
        // 00198ef4: sq $s8,656($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 656u, ctx->GetVec(30));
        // 00198ef8: sd $ra,640($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 640u, ctx->GetU64(31));
        // 00198efc: swc1 $f22,816($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 816u, ctx->GetFpuBits(22));
        // 00198f00: swc1 $f21,808($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 808u, ctx->GetFpuBits(21));
        // 00198f04: swc1 $f20,800($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 800u, ctx->GetFpuBits(20));
        // 00198f08: lw $v0,0($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // The word at object offset 0 is the text pointer. When it is zero, control goes straight
        // to the register restore and nothing is measured or output.
        bool bc0 = ctx->GetU64(2) == ctx->GetU64(0);
        // 00198f10: sw $a2,624($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 624u, ctx->GetU32(6));
        // The third argument, the pointer to the starting x,y pair, was just stored at sp+624.
        // That keeps it past the calls below, which may overwrite register 6. It is read back
        // before the recursive call and at every line advance.
        if (!bc0) {
            // 00198f14: lw $v1,56($s1)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
            // 00198f18: lui $v0,0x1000
            ctx->SetS32(2, 268435456);
            // 00198f1c: and $v0,$v1,$v0
            ctx->SetU64(2, (ctx->GetU64(3) & ctx->GetU64(2)));
            // Tests bit 28 of the flag word at offset 56. Register 5 is cleared either way, and
            // that zero serves as the mode argument if the recursive call happens.
            bool bc1 = ctx->GetU64(2) == ctx->GetU64(0);
            // 00198f24: daddu $a1,$zero,$zero
            ctx->SetU64(5, ((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
            // Bit 28 asks for a recording pass before this one. The bit is cleared and written
            // back before the call, so the nested call sees it clear and does not recurse again.
            if (!bc1) {
                // Builds the mask 0xEFFF0000 | 0xFFFF = 0xEFFFFFFF. ANDing it with the flag word
                // clears only bit 28.
                ctx->SetS32(2, -268500992);
                // Places a fixed constant bit pattern in $f13, the recursive call's scale
                // argument. $f12, the y limit, is passed through unchanged because nothing above
                // writes it.
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(13, ctx->GetU32(1));
                ctx->SetU64(2, (ctx->GetU64(2) | 65535ul));
                ctx->SetU64(2, (ctx->GetU64(3) & ctx->GetU64(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56u, ctx->GetU32(2));
                // The return address is the call site inside this routine, so the dispatcher can
                // follow the nested call.
                ctx->SetU64(31, 1675080ul);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 624u));
                // The nested call runs with the same object pointer in register 4, mode zero and
                // the reloaded pair pointer. It fills the recorded totals that the flag-bit-3
                // adjustment further down reads.
                sub_00198EB8(ctx, ram);
            }
            // Calls sub_00440560 with the word at offset 48 in register 4, a 1 in register 5, the
            // float at offset 52 in $f12 and a constant pattern in $f13. The offset-48 word is
            // also the target of the 16-byte copy below and an argument to every later callee.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
            ctx->SetS32(5, 1);
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(13, ctx->GetU32(1));
            // $f22 gets the zero register's bits, so it holds 0.0. It stays the zero reference for
            // the comparisons that follow.
            ctx->SetFpuBits(22, ctx->GetU32(0));
            ctx->SetU64(31, 1675108ul);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u));
            sub_00440560(ctx, ram);
            // Copies four 32-bit words from the address held at offset 36 into sp+32..sp+47, one
            // word at a time.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
            ctx->SetS32(3, ctx->GetS32(29) + 32);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(1));
            // The fourth copied word, at sp+44, is multiplied by the scale in $f23 and written
            // back. When the product equals 0.0, everything from here to the register restore is
            // skipped.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[23]);
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[22]);
            bool bc2 = ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetFpuBits(0));
            if (!bc2) {
                // The scaled 16-byte block at sp+32 is written to offset 96 of the structure
                // addressed by the word at object offset 48.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                // Register 5 gets the mode again as an argument. Register 30 and the word at
                // sp+628 start at zero: register 30 counts width wraps, and sp+628 counts lines
                // skipped so far.
                ctx->SetU64(5, ((ulong)ctx->GetU64(22) + (ulong)ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                ctx->SetU64(30, ((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 628u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 96u, ctx->GetFpuBits(0));
                ctx->SetS32(2, ctx->GetS32(2) + 96);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
                ctx->SetU64(31, 1675232ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                // Calls sub_004537F8 with the offset-48 word. Register 16 keeps that word as the
                // next call's register-5 argument.
                sub_004537F8(ctx, ram);
                // The fixed address 0x510000 + 4816 is the argument to sub_00261C50. That call's
                // result in register 2 becomes the string argument (register 6) for sub_00453510.
                ctx->SetS32(4, 5308416);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                ctx->SetU64(31, 1675248ul);
                ctx->SetS32(4, ctx->GetS32(4) + 4816);
                sub_00261C50(ctx, ram);
                ctx->SetU64(6, ((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(5, ((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                ctx->SetS32(7, 1);
                ctx->SetS32(8, 1);
                ctx->SetU64(31, 1675276ul);
                ctx->SetU64(9, ((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                // sub_00453510 gets the output address sp+48 in register 4, the offset-48 word in
                // register 5, a string in register 6, 1 in registers 7 and 8, and 0 in register 9.
                // Every later call to it follows the same pattern.
                sub_00453510(ctx, ram);
                // $f20 becomes the width limit: the float at offset 12, reduced by twice the float
                // at offset 20 unless it is exactly 0.0. For example, 300 and 10 give 300 − 20 =
                // 280.
                ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 624u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 72u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[22]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // $f21 is the line step: the second float written at sp+48 (sp+52) plus the float
                // at offset 72. It is set once here and used unchanged for every line advance
                // below.
                ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                // Register 18 walks the string from its start at object offset 0. The x,y pair the
                // caller passed is copied to sp+576 and sp+580 as the current pen position.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->F[21] = Ps2Float.Add(ctx->F[21], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 576u, ctx->GetFpuBits(1));
                bool bc3 = ctx->Cop1Condition;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 580u, ctx->GetFpuBits(2));
                if (!bc3) {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
                    ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
                }
                // Only when flag bit 3 is set and the mode is nonzero is y moved: y becomes y −
                // (int at offset 64 converted to float) × $f21 × the constant loaded into $f1.
                // Offset 64 is the line count kept by a recording pass.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
                ctx->SetU64(2, (ctx->GetU64(2) & 8ul));
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
                } else if (ctx->GetU64(22) == ctx->GetU64(0)) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
                } else {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64u));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->SetS32(1, 1056964608);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 580u, ctx->GetFpuBits(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
                }
                // Builds 0x3FFF0000 | 0xFFFF = 0x3FFFFFFF. Writing the flag word back ANDed with
                // it clears bits 30 and 31, so both reflect only this call.
                ctx->SetS32(2, 1073676288);
                ctx->SetU64(2, (ctx->GetU64(2) | 65535ul));
                ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
                bool bc4 = !(ctx->GetU64(22) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56u, ctx->GetU32(3));
                // In recording mode, the eight bytes at sp+592 are zeroed and copied to offsets
                // 28..35 through the unaligned left/right load and store pairs. This resets the
                // running maximum at 28 and the running sum at 32. Offset 64 is cleared as well.
                if (!bc4) {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 596u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 592u, ctx->GetU32(0));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 599u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 592u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 35u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 28u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64u, ctx->GetU32(0));
                }
                // Register 19 is the line buffer at sp+64. It spans up to sp+576, 512 bytes or 256
                // sixteen-bit units. An empty string skips the line loop.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18)));
                bool bc5 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(19, ctx->GetS32(29) + 64);
                if (!bc5) {
                    ctx->SetU64(4, ((ulong)ctx->GetU64(19) + (ulong)ctx->GetU64(0)));
                    bool moreLines;
                    do {
                        ctx->SetU64(5, ((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                        ctx->SetS32(6, 512);
                        ctx->SetU64(31, 1675480ul);
                        ctx->SetU64(16, ((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                        // Each line starts by calling sub_0047C480 with the buffer in register 4,
                        // 0 in register 5 and 512 in register 6. It also resets three counters:
                        // register 16 (characters kept), register 21 (line-ended flag) and
                        // register 23 (index of the last whitespace, 0 when none has been seen).
                        sub_0047C480(ctx, ram);
                        // Register 20 is the write cursor into the line buffer. The first
                        // character is stored before the inner loop, and later ones are stored at
                        // the end of each pass.
                        ctx->SetU64(20, ((ulong)ctx->GetU64(19) + (ulong)ctx->GetU64(0)));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18)));
                        ctx->SetU64(21, ((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                        bool bc6 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(23, ((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                        if (!bc6) {
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(20), (ushort)ctx->GetU32(2));
                            while (true) {
                                // A line feed (code 10) is stepped over and ends the line, without
                                // being counted. Its unit, already in the buffer, is later
                                // overwritten by the terminator, so a blank line still produces an
                                // entry and advances y.
                                ctx->SetS32(3, 10);
                                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18)));
                                if (ctx->GetU64(2) == ctx->GetU64(3)) {
                                    ctx->SetS32(18, ctx->GetS32(18) + 2);
                                    ctx->SetS32(21, 1);
                                } else {
                                    // Calls sub_00453510 with the cursor as string, then copies
                                    // its eight-byte result from sp+592 to sp+48 with the
                                    // unaligned pairs.
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                                    ctx->SetS32(4, ctx->GetS32(29) + 592);
                                    ctx->SetU64(6, ((ulong)ctx->GetU64(20) + (ulong)ctx->GetU64(0)));
                                    ctx->SetS32(7, 1);
                                    ctx->SetS32(8, 1);
                                    ctx->SetU64(31, 1675556ul);
                                    ctx->SetU64(9, ((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                                    sub_00453510(ctx, ram);
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 599u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 592u);
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 55u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 48u);
                                    // Register 4 becomes 1 for space (32) or codes 9 to 13. The
                                    // subtraction of 9 followed by an unsigned compare with 5
                                    // covers all five of those codes in one test.
                                    ctx->SetS32(2, 32);
                                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18)));
                                    bool bc7 = ctx->GetU64(3) == ctx->GetU64(2);
                                    ctx->SetU64(4, ((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                                    if (!bc7) {
                                        ctx->SetS32(2, ctx->GetS32(3) + -9);
                                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 5ul ? 1 : 0));
                                    }
                                    if (bc7 || ctx->GetU64(2) != ctx->GetU64(0)) {
                                        ctx->SetS32(4, 1);
                                    }
                                    ctx->SetFpuBits(0, ctx->GetU32(0));
                                    // Wrapping is checked only when the width limit is greater
                                    // than 0.0; a zero or negative limit never wraps. A whitespace
                                    // character first records its index in register 23.
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                                    bool bc8 = !ctx->Cop1Condition;
                                    if (ctx->GetU64(4) != 0ul) {
                                        ctx->SetU64(23, ctx->GetU64(16));
                                    }
                                    if (!bc8) {
                                        // Calls sub_00453510 on the whole buffer. The line
                                        // overflows when the limit in $f20 is less than the float
                                        // it leaves at sp+592.
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                                        ctx->SetS32(4, ctx->GetS32(29) + 592);
                                        ctx->SetS32(6, ctx->GetS32(29) + 64);
                                        ctx->SetS32(7, 1);
                                        ctx->SetS32(8, 1);
                                        ctx->SetU64(31, 1675660ul);
                                        ctx->SetU64(9, ((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                                        sub_00453510(ctx, ram);
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 592u));
                                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                                        bool bc9 = ctx->Cop1Condition;
                                        ctx->SetS32(2, 1);
                                        if (!bc9) {
                                            ctx->SetU64(2, ((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                                        }
                                        bool bc10 = ctx->GetU64(2) == ctx->GetU64(0);
                                        // On overflow, register 3 = kept count − last whitespace
                                        // index, the number of characters to give back. The wrap
                                        // counter in register 30 goes up by one.
                                        ctx->SetS32(3, ctx->GetS32(16) - ctx->GetS32(23));
                                        if (!bc10) {
                                            ctx->SetS32(21, 1);
                                            bool bc11 = ctx->GetU64(3) == ctx->GetU64(0);
                                            ctx->SetS32(30, ctx->GetS32(30) + 1);
                                            if (!bc11) {
                                                // With a whitespace seen, the count drops back to
                                                // its index, and the text pointer backs up over the
                                                // dropped characters. Example: "ab cd" overflowing
                                                // at d (count 4, space at 2) backs up two units to
                                                // the space. The terminator replaces it, and the
                                                // next line starts at c.
                                                if (!(ctx->GetU64(16) == ctx->GetU64(3))) {
                                                    ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(3));
                                                } else {
                                                    ctx->SetU64(3, ((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                                                    ctx->SetS32(18, ctx->GetS32(18) + -2);
                                                    ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(3));
                                                }
                                                ctx->SetS32(2, (int)ctx->GetU32(16) << 1);
                                                ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
                                                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                                                ctx->SetS32(18, ctx->GetS32(18) - ctx->GetS32(3));
                                            } else {
                                                // Overflow on the whitespace character itself needs
                                                // no backing up. The terminator goes at that
                                                // character's slot.
                                                ctx->SetS32(2, (int)ctx->GetU32(16) << 1);
                                                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                                            }
                                            // The decrement cancels the increment below, so the
                                            // count stays at the cut point once the terminator is
                                            // written.
                                            ctx->SetS32(16, ctx->GetS32(16) + -1);
                                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(0));
                                        }
                                    }
                                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                                    ctx->SetS32(20, ctx->GetS32(20) + 2);
                                    // A line is capped at 254 characters. 254 units plus a
                                    // terminator take 510 bytes, which fits the 512-byte buffer.
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < 254L ? 1 : 0));
                                    bool bc12 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(18, ctx->GetS32(18) + 2);
                                    if (bc12) break;
                                }
                                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18)));
                                // The loop ends at the string terminator or once the line-ended
                                // flag is set. Otherwise the next character is stored and
                                // processed.
                                if (ctx->GetU64(2) == ctx->GetU64(0) || !(ctx->GetU64(21) == ctx->GetU64(0))) break;
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(20), (ushort)ctx->GetU32(2));
                            }
                        }
                        // A line that ended at the end of the string is skipped if the buffer's
                        // first unit is zero. A line ended by a line feed or a wrap is always
                        // processed.
                        bool bc13 = !(ctx->GetU64(21) == ctx->GetU64(0));
                        ctx->SetS32(2, (int)ctx->GetU32(16) << 1);
                        bool bc14 = false;
                        if (!bc13) {
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 64u));
                            bc14 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)ctx->GetU32(16) << 1);
                        }
                        if (!bc14) {
                            // Writes the terminator at index count and measures the finished line
                            // into sp+592.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                            ctx->SetS32(4, ctx->GetS32(29) + 592);
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(0));
                            ctx->SetU64(6, ((ulong)ctx->GetU64(19) + (ulong)ctx->GetU64(0)));
                            ctx->SetS32(7, 1);
                            ctx->SetS32(8, 1);
                            ctx->SetU64(31, 1675856ul);
                            ctx->SetU64(9, ((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                            sub_00453510(ctx, ram);
                            if (!(ctx->GetU64(22) == ctx->GetU64(0))) {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60u));
                            } else {
                                // In recording mode, the float at offset 28 is raised to this
                                // line's measured value when that is larger. Offset 28 therefore
                                // ends as the largest value over all lines.
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 592u));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                if (ctx->Cop1Condition) {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28u, ctx->GetFpuBits(1));
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60u));
                            }
                            // While sp+628 is below the signed int at offset 60, the line is
                            // skipped: the counter goes up and bit 31 of the flags is set. For
                            // example, 2 at offset 60 skips the first two lines and outputs from
                            // the third.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 628u));
                            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                            bool bc15 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 628u));
                            if (!bc15) {
                                bool bc16 = ctx->GetU64(22) == ctx->GetU64(0);
                                // Output mode builds two arguments. Register 8 is 2 unless flag
                                // bit 0 is set (then 0), and register 10 is 2 only when flag bit 2
                                // is set. Flag bit 7 picks the callee.
                                ctx->SetS32(8, 2);
                                if (!bc16) {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
                                    ctx->SetS32(10, 2);
                                    ctx->SetU64(3, (ctx->GetU64(2) & 1ul));
                                    ctx->SetU64(4, (ctx->GetU64(2) & 4ul));
                                    if (ctx->GetU64(3) != 0ul) {
                                        ctx->SetU64(8, ctx->GetU64(0));
                                    }
                                    ctx->SetU64(2, (ctx->GetU64(2) & 128ul));
                                    bool bc17 = ctx->GetU64(2) == ctx->GetU64(0);
                                    if (ctx->GetU64(4) == 0ul) {
                                        ctx->SetU64(10, ctx->GetU64(0));
                                    }
                                    if (!bc17) {
                                        // For sub_00442670: $f13 = float at offset 40 × scale,
                                        // $f12 = float at offset 44, register 7 points at the pen
                                        // position, and registers 9, 10 and 11 get the selected
                                        // value, 0 and 1.
                                        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                                        ctx->SetU64(9, ((ulong)ctx->GetU64(10) + (ulong)ctx->GetU64(0)));
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                                        ctx->SetU64(5, ((ulong)ctx->GetU64(22) + (ulong)ctx->GetU64(0)));
                                        ctx->F[13] = Ps2Float.Mul(ctx->F[13], ctx->F[23]);
                                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                                        ctx->SetU64(6, ((ulong)ctx->GetU64(19) + (ulong)ctx->GetU64(0)));
                                        ctx->SetS32(7, ctx->GetS32(29) + 576);
                                        ctx->SetU64(10, ((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                                        ctx->SetU64(31, 1675992ul);
                                        ctx->SetS32(11, 1);
                                        sub_00442670(ctx, ram);
                                    } else {
                                        // For sub_00442278: the pen position is copied to sp+608
                                        // and passed in register 8. The words at sp+0, sp+8 and
                                        // sp+16 are zeroed and sp+24 is set to 1; these sit at the
                                        // bottom of the frame.
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 576u));
                                        ctx->SetU64(9, ((ulong)ctx->GetU64(8) + (ulong)ctx->GetU64(0)));
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 580u));
                                        ctx->SetS32(7, 1);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                                        ctx->SetU64(5, ((ulong)ctx->GetU64(22) + (ulong)ctx->GetU64(0)));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 608u, ctx->GetFpuBits(0));
                                        ctx->SetS32(6, ctx->GetS32(29) + 64);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 612u, ctx->GetFpuBits(1));
                                        ctx->SetS32(8, ctx->GetS32(29) + 608);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                                        ctx->SetU64(11, ((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                                        ctx->SetU64(31, 1676064ul);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(7));
                                        sub_00442278(ctx, ram);
                                    }
                                }
                                // After a line is output or recorded, y advances by $f21 and x is
                                // reset from the caller's pair. Recording mode also counts the
                                // line at offset 64.
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 580u));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 624u));
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[21]);
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 580u, ctx->GetFpuBits(0));
                                bool bc18 = !(ctx->GetU64(22) == ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 576u, ctx->GetFpuBits(1));
                                if (!bc18) {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64u));
                                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64u, ctx->GetU32(2));
                                }
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 580u));
                                // Sets flag bit 30 when the new y is greater than the limit passed
                                // in $f12. The flag is set, but the loop carries on.
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[24], ctx->F[0]);
                                bool bc19 = !ctx->Cop1Condition;
                                ctx->SetS32(3, 1073741824);
                                if (!bc19) {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
                                    ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56u, ctx->GetU32(2));
                                }
                            } else {
                                ctx->SetS32(3, int.MinValue);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
                                ctx->SetS32(5, ctx->GetS32(5) + 1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 628u, ctx->GetU32(5));
                                ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56u, ctx->GetU32(2));
                            }
                            // Recording mode adds the line step to offset 32 for every processed
                            // line, skipped ones included.
                            if (ctx->GetU64(22) == ctx->GetU64(0)) {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[21]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetFpuBits(0));
                            }
                        }
                        // The outer loop runs again while text remains, so text that wrapped or a
                        // line cut at 254 characters continues on the next line.
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18)));
                        moreLines = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(4, ((ulong)ctx->GetU64(19) + (ulong)ctx->GetU64(0)));
                    } while (moreLines);
                }
                // Recording mode stores the number of width wraps in register 30 at offset 68.
                // Line feeds and the 254-character cap do not count toward it.
                if (ctx->GetU64(22) == ctx->GetU64(0)) {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 68u, ctx->GetU32(30));
                }
            }
        }
        // Restores the callee-saved registers, the return address and $f20–$f24 from the frame.
        // The stack pointer is then raised by 848 and control goes to the dispatcher with the
        // restored return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 784u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 768u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 752u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 736u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 720u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 704u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 688u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 672u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 656u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 640u));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 832u));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 824u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 816u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 808u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 800u));
        ctx->SetS32(29, ctx->GetS32(29) + 848);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
