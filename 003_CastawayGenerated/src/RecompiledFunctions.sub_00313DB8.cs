/*
 * Splits a zero-terminated byte buffer into lines and applies each line's name and value to
 * entries found through 64 chained slots rooted at the first argument. The setup call to
 * sub_003C6858 must return nonzero. After that, sub_003BD250, sub_003BFB58, sub_0047C480 and an
 * indirect call produce and fill the pointer kept in register 30; a zero result at either step
 * sends control to the exit early. Each line is copied to a stack buffer and split into a name and
 * a value. The name selects a slot and is compared along that slot's chain, and a matching node's
 * word at offset 76 picks how the value is stored through the node's word at offset 80. After the
 * lines, a further indirect call, a memory clear and sub_003BFF60 run, and the registers saved in
 * the 640-byte frame are restored.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// Uses MIPS-style registers held in ctx: 4 to 10 carry arguments, 2 carries results, 29 is the
    /// stack pointer and 31 the return address. Register 0 always reads zero, so adding it to a
    /// register is a plain copy.
    /// </summary>
    public static void sub_00313DB8(CpuContext* ctx, byte* ram) {
        // When RuntimeDispatcher.CheckEntry reports true for this entry address, the method leaves
        // before moving the stack pointer or touching any register.
        if (RuntimeDispatcher.CheckEntry(0x00313DB8u, ctx, ram)) return;
        // Reserves 640 bytes. sp+464 to sp+635 hold saved registers, sp+16 to sp+463 hold the
        // line, name and value buffers plus lookup scratch, and sp+0 to sp+11 receive a copied
        // lookup result.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + (int)-640));
        ctx->SetS32(2, (int)(0x0053_0000));
        // Registers 16 to 23 and 30 are saved as full 128-bit values, 31 as 64 bits, and f20 and
        // f21 as 32-bit words; the shared exit reloads each one from the same slot.
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(608)), ctx->GetVec(16));
        ctx->SetS32(3, 1);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(592)), ctx->GetVec(17));
        // Register 16 points at the word at sp+448, which sub_003C6858 receives as its second
        // argument; later code reads an object pointer back from that word.
        ctx->SetS32(16, unchecked(ctx->GetS32(29) + (int)448));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(496)), ctx->GetVec(23));
        // Register 17 keeps 0x530000 + 4528 = 0x5311B0, the first argument to sub_003C6858 and to
        // both sub_003DA0A8 calls.
        ctx->SetS32(17, unchecked(ctx->GetS32(2) + (int)4528));
        // Register 23 keeps the incoming first argument. It is the base of the 64 slot words
        // searched for each name, and its word at offset 260 receives 1 before setup.
        ctx->SetU64(23, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(576)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(560)), ctx->GetVec(19));
        ctx->SetS32(6, (int)(0x004E_0000));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(544)), ctx->GetVec(20));
        ctx->SetS32(7, (int)(0x004D_0000));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(528)), ctx->GetVec(21));
        // Registers 6 and 7 become 0x4E0000 - 29064 = 0x4D8E78 and 0x4D0000 + 27536 = 0x4D6B90,
        // the third and fourth arguments to sub_003C6858.
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + (int)-29064));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(512)), ctx->GetVec(22));
        ctx->SetS32(7, unchecked(ctx->GetS32(7) + (int)27536));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(480)), ctx->GetVec(30));
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(464)), ctx->GetU64(31));
        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(632)), ctx->GetFpuBits(21));
        // Registers 8 and 9 both carry 0x80000000 and register 10 carries zero as the fifth to
        // seventh arguments.
        ctx->SetS32(8, unchecked((int)0x8000_0000));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(624)), ctx->GetFpuBits(20));
        ctx->SetS32(9, unchecked((int)0x8000_0000));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(23) + (uint)(260)), ctx->GetU32(3));
        // Before each call, register 31 is set to a return address just past the call site;
        // 3227180 is 0x313E2C, 116 bytes past this method's entry.
        ctx->SetU64(31, (ulong)(3227180L));
        ctx->SetU64(10, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_003C6858(ctx, ram);
        // A zero result from sub_003C6858 skips all work: register 16 is reloaded here and the
        // shared exit restores the rest.
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(608))));
        } else {
            ctx->SetU64(31, (ulong)(3227196L));
            // sub_003BD250 gets no arguments set here. Its result goes to sub_003BFB58 together
            // with the word at offset 20 of the object stored at sp+448, plus one, and a zero; a
            // word of 100 passes 101.
            sub_003BD250(ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(448)))));
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + (uint)(20)))));
            ctx->SetU64(31, (ulong)(3227220L));
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + 1));
            sub_003BFB58(ctx, ram);
            // Register 30 keeps the pointer returned by sub_003BFB58 for the rest of the method.
            // The line loop reads it through register 21, and sub_003BFF60 receives it at the end.
            ctx->SetU64(30, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            var branch0 = !(ctx->GetU64(30) == ctx->GetU64(0));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(448)))));
            // When sub_003BFB58 returns zero, sub_003DA0A8 gets the same two pointers as setup,
            // and control jumps straight to the exit, skipping the closing calls.
            if (!branch0) {
                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)(3227244L));
                ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003DA0A8(ctx, ram);
                var branch1 = 1;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(608))));
                if (branch1 != 0) goto L_00313F58_1;
            }
            ctx->SetU64(4, unchecked(ctx->GetU64(30) + ctx->GetU64(0)));
            // The word at sp+460 is a stop flag. It is cleared here, set to 1 only by the float
            // comparisons in the handler at L_003150D4_12, and read after each stored value.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(460)), ctx->GetU32(0));
            ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(21, unchecked(ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + (uint)(20)))));
            ctx->SetU64(31, (ulong)(3227280L));
            ctx->SetS32(6, unchecked(ctx->GetS32(6) + 1));
            // sub_0047C480 receives the register-30 pointer, zero, and the same offset-20 word
            // plus one that sub_003BFB58 was given.
            sub_0047C480(ctx, ram);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(448)))));
            ctx->SetU64(5, unchecked(ctx->GetU64(30) + ctx->GetU64(0)));
            // Calls through the object at sp+448. Its word at offset 40 points to a table whose
            // signed halfword at 24 is added to the object pointer and whose word at 28 is the
            // call target. The arguments are the adjusted pointer, the register-30 pointer and the
            // unadjusted offset-20 word.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(40)))));
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(20)))));
            ctx->SetS32(7, unchecked((short)(ushort)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + (uint)(24)))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + (uint)(28)))));
            var target = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)(3227312L));
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(7)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)(3227324L));
            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            // sub_003DA0A8 is then called with the same pair of pointers used on the early exit.
            sub_003DA0A8(ctx, ram);
            // Words sp+4 and sp+8 are cleared; after each lookup they hold the slot index and node
            // copied to sp+0.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(4)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(8)), ctx->GetU32(0));
            // An empty buffer (first byte zero) skips parsing. Register 2 is preset to 0x5B0000 on
            // both outcomes because the closing indirect call addresses memory relative to it.
            ctx->SetS32(2, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(30)))));
            var branch2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(0x005B_0000));
            if (!branch2) {
                // Each pass of this loop handles one line. The first byte of the line buffer at
                // sp+16 is cleared before the first pass and again before every later pass.
                Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(16)), (byte)(ctx->GetU32(0)));
                while (true) {
                    // Register 3 is the write cursor into the line buffer and register 10 keeps
                    // its start; register 21 is the read cursor into the input.
                    ctx->SetS32(3, unchecked(ctx->GetS32(29) + (int)16));
                    ctx->SetU64(10, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                    ctx->SetS32(5, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(21)))));
                    var branch3 = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetZ32(4, (byte)(Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(21)))));
                    // A zero input byte leaves the line empty. Otherwise bytes are copied until
                    // either a zero byte, which stops without being copied, or a byte equal to 10,
                    // which is also copied and consumed. For input A B 10 C, the line becomes A B
                    // 10 and register 21 is left on C.
                    if (!branch3) {
                        ctx->SetS32(2, (int)10);
                        if (ctx->GetU64(5) == ctx->GetU64(2)) {
                            ctx->SetS32(2, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(21)))));
                        } else {
                            ctx->SetS32(5, (int)10);
                            Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(3)), (byte)(ctx->GetU32(4)));
                            while (true) {
                                ctx->SetS32(21, unchecked(ctx->GetS32(21) + 1));
                                ctx->SetS32(3, unchecked(ctx->GetS32(3) + 1));
                                ctx->SetS32(2, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(21)))));
                                var branch4 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetZ32(4, (byte)(Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(21)))));
                                if (branch4) goto L_00313F90_4;
                                if (ctx->GetU64(2) == ctx->GetU64(5)) break;
                                Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(3)), (byte)(ctx->GetU32(4)));
                            }
                            ctx->SetS32(2, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(21)))));
                        }
                        var branch5 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetZ32(4, (byte)(Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(21)))));
                        if (!branch5) {
                            Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(3)), (byte)(ctx->GetU32(4)));
                            ctx->SetS32(21, unchecked(ctx->GetS32(21) + 1));
                            ctx->SetS32(3, unchecked(ctx->GetS32(3) + 1));
                        }
                    }
                    L_00313F90_4:
                    Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(3)), (byte)(ctx->GetU32(0)));
                    ctx->SetS32(3, (int)35);
                    ctx->SetS32(2, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(16)))));
                    // A line whose first byte is 35 is skipped without a lookup; register 7, the
                    // read index into the line, starts at zero for the parse.
                    var branch6 = ctx->GetU64(2) == ctx->GetU64(3);
                    ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!branch6) {
                        // The name buffer at sp+272 (register 17) and the value buffer at sp+336
                        // (register 20) start empty. Register 6 counts bytes written, and register
                        // 9 holds 0x510000 for the byte table at 0x510000 - 27607 = 0x509429.
                        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(272)), (byte)(ctx->GetU32(0)));
                        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(336)), (byte)(ctx->GetU32(0)));
                        ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetS32(17, unchecked(ctx->GetS32(29) + (int)272));
                        ctx->SetS32(9, unchecked((int)(0x0051_0000)));
                        ctx->SetS32(20, unchecked(ctx->GetS32(29) + (int)336));
                        // Registers 19, 18 and 22 point at sp+416, sp+452 and sp+432: the lookup
                        // result, the saved name pointer and the end marker built later.
                        ctx->SetS32(19, unchecked(ctx->GetS32(29) + (int)416));
                        ctx->SetS32(18, unchecked(ctx->GetS32(29) + (int)452));
                        var branch7 = 1;
                        ctx->SetS32(22, unchecked(ctx->GetS32(29) + (int)432));
                        if (branch7 != 0) goto L_00314088_2;
                        // Copy step of the name scan: the zero-extended byte is stored at the slot
                        // precomputed in register 2, then the line index and the count both
                        // advance.
                        L_00314080_1:
                        ctx->SetS32(7, unchecked(ctx->GetS32(7) + 1));
                        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(2)), (byte)(ctx->GetU32(5)));
                        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 1));
                        L_00314088_2:
                        ctx->SetS32(2, unchecked(ctx->GetS32(10) + ctx->GetS32(7)));
                        ctx->SetS32(3, unchecked(ctx->GetS32(9) + (int)-27607));
                        ctx->SetS32(4, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(2)))));
                        ctx->SetZ32(5, (byte)(Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(2)))));
                        ctx->SetS32(3, unchecked(ctx->GetS32(4) + ctx->GetS32(3)));
                        ctx->SetZ32(2, (byte)(Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(3)))));
                        ctx->SetU64(2, unchecked(ctx->GetU64(2) & (ulong)23));
                        var branch8 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)61);
                        if (!branch8) {
                            var branch9 = ctx->GetU64(4) == ctx->GetU64(2);
                            ctx->SetU64(2, (ctx->GetS64(6) < 64L ? 1UL : 0UL));
                            if (!branch9) {
                                var branch10 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(2, unchecked(ctx->GetS32(17) + ctx->GetS32(6)));
                                if (branch10) goto L_00314080_1;
                            }
                        }
                        // The name is zero-terminated at its count, and register 8 takes the table
                        // base for the separator and value scans that follow.
                        ctx->SetS32(2, unchecked(ctx->GetS32(17) + ctx->GetS32(6)));
                        ctx->SetS32(4, unchecked(ctx->GetS32(10) + ctx->GetS32(7)));
                        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(2)), (byte)(ctx->GetU32(0)));
                        ctx->SetS32(3, (int)(0x0051_0000));
                        ctx->SetS32(8, unchecked(ctx->GetS32(3) + (int)-27607));
                        ctx->SetU64(5, unchecked(ctx->GetU64(10) + ctx->GetU64(0)));
                        // Separator skip: from where the name stopped, bytes whose masked table
                        // value is zero and bytes equal to 61 are passed over. The scan halts at
                        // the line's zero terminator or at the first other byte, leaving register
                        // 7 on it.
                        ctx->SetS32(4, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(4)))));
                        var branch11 = 1;
                        ctx->SetS32(6, (int)61);
                        if (branch11 != 0) goto L_00314190_4;
                        L_00314188_3:
                        ctx->SetS32(2, unchecked(ctx->GetS32(5) + ctx->GetS32(7)));
                        ctx->SetS32(4, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(2)))));
                        L_00314190_4:
                        var branch12 = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(3, unchecked(ctx->GetS32(4) + ctx->GetS32(8)));
                        if (!branch12) {
                            ctx->SetZ32(2, (byte)(Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(3)))));
                            ctx->SetU64(2, unchecked(ctx->GetU64(2) & (ulong)23));
                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                ctx->SetS32(7, unchecked(ctx->GetS32(7) + 1));
                                goto L_00314188_3;
                            }
                            if (ctx->GetU64(4) == ctx->GetU64(6)) {
                                ctx->SetS32(7, unchecked(ctx->GetS32(7) + 1));
                                goto L_00314188_3;
                            }
                        }
                        // Value copy: if the current byte's masked table value is nonzero, bytes
                        // are copied to sp+336 while that stays true, up to 64 bytes. Here a byte
                        // of 61 does not end the copy by itself.
                        ctx->SetS32(8, unchecked(ctx->GetS32(9) + (int)-27607));
                        ctx->SetS32(3, unchecked(ctx->GetS32(4) + ctx->GetS32(8)));
                        ctx->SetZ32(2, (byte)(Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(3)))));
                        ctx->SetU64(2, unchecked(ctx->GetU64(2) & (ulong)23));
                        var branch13 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!branch13) {
                            ctx->SetS32(5, unchecked(ctx->GetS32(7) + ctx->GetS32(10)));
                            ctx->SetU64(7, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                            ctx->SetZ32(4, (byte)(Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(5)))));
                            while (true) {
                                ctx->SetS32(3, unchecked(ctx->GetS32(7) + ctx->GetS32(6)));
                                ctx->SetS32(5, unchecked(ctx->GetS32(5) + 1));
                                Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(3)), (byte)(ctx->GetU32(4)));
                                ctx->SetS32(2, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(5)))));
                                ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(8)));
                                ctx->SetZ32(3, (byte)(Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(2)))));
                                ctx->SetU64(3, unchecked(ctx->GetU64(3) & (ulong)23));
                                var branch14 = ctx->GetU64(3) == ctx->GetU64(0);
                                ctx->SetS32(6, unchecked(ctx->GetS32(6) + 1));
                                if (branch14) break;
                                ctx->SetU64(2, ((ctx->GetS64(6) < 64L ? 1UL : 0UL)));
                                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                ctx->SetZ32(4, (byte)(Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(5)))));
                            }
                        }
                        // The value is zero-terminated, and the name pointer is saved at sp+452 so
                        // each chain comparison can reload it as its second argument.
                        ctx->SetS32(2, unchecked(ctx->GetS32(20) + ctx->GetS32(6)));
                        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(2)), (byte)(ctx->GetU32(0)));
                        ctx->SetU64(31, (ulong)(3227756L));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(452)), ctx->GetU32(17));
                        // sub_003468C0 receives the name. Its result masked with 63 picks one of
                        // 64 words starting at register 23; a result of 130 gives slot 2, the word
                        // at register 23 + 8.
                        sub_003468C0(ctx, ram);
                        ctx->SetU64(2, unchecked(ctx->GetU64(2) & (ulong)63));
                        // sp+416 to sp+427 are filled with register 23, the slot index and a node
                        // word that starts at zero.
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(424)), ctx->GetU32(0));
                        ctx->SetS32(3, unchecked((int)(int)((uint)ctx->GetU32(2)) << 2));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(420)), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(416)), ctx->GetU32(23));
                        ctx->SetS32(3, unchecked(ctx->GetS32(23) + ctx->GetS32(3)));
                        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3)))));
                        // Walks the chain from the slot: each node's first word links to the next,
                        // and sub_003468E0 compares the node with the name. A nonzero result
                        // stores that node at sp+424; an empty or exhausted chain instead stores
                        // 64 at sp+420 and leaves the node word zero.
                        while (true) {
                            var branch15 = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)64);
                            if (branch15) goto L_00314368_5;
                            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18)))));
                            ctx->SetU64(31, (ulong)(3227804L));
                            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_003468E0(ctx, ram);
                            if (!(ctx->GetU64(2) == ctx->GetU64(0))) break;
                            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
                        }
                        var branch16 = 1;
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(424)), ctx->GetU32(16));
                        if (branch16 != 0) goto L_003143B8_6;
                        L_00314368_5:
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(19) + (uint)(4)), ctx->GetU32(2));
                        L_003143B8_6:
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(29) + (uint)423));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(29) + (uint)416));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(424)))));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(29) + (uint)407));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(29) + (uint)400));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(408)), ctx->GetU32(3));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, unchecked(ctx->GetU32(29) + (uint)407));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, unchecked(ctx->GetU32(29) + (uint)400));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(408)))));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, unchecked(ctx->GetU32(29) + (uint)7));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, unchecked(ctx->GetU32(29)));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(8)), ctx->GetU32(3));
                        // An end marker of register 23, 64 and 0 is built at sp+432 and copied to
                        // sp+400, so a failed lookup matches it word for word.
                        ctx->SetS32(2, (int)64);
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(436)), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(440)), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(432)), ctx->GetU32(23));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(22) + (uint)(4)), ctx->GetU32(2));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, unchecked(ctx->GetU32(29) + (uint)439));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, unchecked(ctx->GetU32(29) + (uint)432));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(440)))));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, unchecked(ctx->GetU32(29) + (uint)407));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, unchecked(ctx->GetU32(29) + (uint)400));
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(408)), ctx->GetU32(2));
                        // Register 2 ends up 1 when the result at sp+0 differs from the end marker
                        // in any of its three words, and 0 when all three match. The index and
                        // node are compared first, and the base only if both of those match.
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(4)))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(404)))));
                        var branch17 = !(ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetU64(4, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!branch17) {
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(8)))));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(408)))));
                            var branch18 = !(ctx->GetU64(3) == ctx->GetU64(2));
                            ctx->SetU64(2, unchecked(ctx->GetU64(4) ^ (ulong)1));
                            if (branch18) goto L_00314598_7;
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29)))));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(400)))));
                            ctx->SetU64(2, unchecked(ctx->GetU64(2) ^ ctx->GetU64(3)));
                            ctx->SetU64(4, ((ctx->GetU64(2) < 1UL ? 1UL : 0UL)));
                        }
                        ctx->SetU64(2, unchecked(ctx->GetU64(4) ^ (ulong)1));
                        L_00314598_7:
                        var branch19 = ctx->GetU64(2) == ctx->GetU64(0);
                        // Register 16 takes the found node. On a miss, register 2 is zero and no
                        // handler runs for this line.
                        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(8)))));
                        if (!branch19) {
                            // The node's word at offset 76, minus one, indexes the jump table at
                            // 0x4E0000 - 29024 = 0x4D8EA0. A word of 0 wraps to a huge unsigned
                            // index and, like any word above 8, skips the store.
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + (uint)(76)))));
                            ctx->SetS32(4, unchecked(ctx->GetS32(2) + (int)-1));
                            ctx->SetU64(3, ((ctx->GetU64(4) < 8UL ? 1UL : 0UL)));
                            var branch20 = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)(0x004E_0000));
                            if (!branch20) {
                                ctx->SetS32(3, unchecked((int)(int)((uint)ctx->GetU32(4)) << 2));
                                ctx->SetS32(2, unchecked(ctx->GetS32(2) + (int)-29024));
                                ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3)))));
                                var target1 = ctx->GetU32(4);
                                // Targets in the table jump to the handlers below; any other
                                // target is handed to RuntimeDispatcher.JumpIndirect and this
                                // method returns at once.
                                switch (target1) {
                                    case 3228020: goto L_00314EB4_8;
                                    case 3228044: goto L_00314F54_9;
                                    case 3228064: goto L_00314FF4_10;
                                    case 3228084: goto L_00315054_11;
                                    case 3228104: goto L_003150D4_12;
                                    case 3228336: goto L_003151B0_14;
                                    default: RuntimeDispatcher.JumpIndirect(target1, ctx, ram); return;
                                }
                                // The node's word at offset 80 is the destination. sub_003E0188
                                // receives the value buffer, and the stored word is 1 for a
                                // nonzero result and 0 for zero.
                                L_00314EB4_8:
                                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + (uint)(80)))));
                                ctx->SetU64(31, (ulong)(3228032L));
                                ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                                sub_003E0188(ctx, ram);
                                ctx->SetU64(2, ((ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL)));
                                var branch21 = 1;
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16)), ctx->GetU32(2));
                                if (branch21 != 0) goto L_003151C0_15;
                                // Same pattern with sub_003E0168, except the stored word is the
                                // raw bits of f0, the float result register.
                                L_00314F54_9:
                                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + (uint)(80)))));
                                ctx->SetU64(31, (ulong)(3228056L));
                                ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                                sub_003E0168(ctx, ram);
                                var branch22 = 1;
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16)), ctx->GetFpuBits(0));
                                if (branch22 != 0) goto L_003151C0_15;
                                // Stores only the low byte of the sub_003E0188 result; 0x1234
                                // writes 0x34.
                                L_00314FF4_10:
                                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + (uint)(80)))));
                                ctx->SetU64(31, (ulong)(3228076L));
                                ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                                sub_003E0188(ctx, ram);
                                var branch23 = 1;
                                Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(16)), (byte)(ctx->GetU32(2)));
                                if (branch23 != 0) goto L_003151C0_15;
                                // Stores only the low 16 bits; 0x12345 writes 0x2345.
                                L_00315054_11:
                                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + (uint)(80)))));
                                ctx->SetU64(31, (ulong)(3228096L));
                                ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                                sub_003E0188(ctx, ram);
                                var branch24 = 1;
                                Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(16)), (ushort)(ctx->GetU32(2)));
                                if (branch24 != 0) goto L_003151C0_15;
                                // f20 and f21 start as zero bits. sub_0047DE90 gets the name and
                                // 0x4D0000 + 29120 = 0x4D71C0, and whether it returns zero picks
                                // which of two checks runs.
                                L_003150D4_12:
                                ctx->SetFpuBits(20, ctx->GetU32(0));
                                ctx->SetS32(5, (int)(0x004D_0000));
                                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                                ctx->SetS32(5, unchecked(ctx->GetS32(5) + (int)29120));
                                ctx->SetU64(31, (ulong)(3228128L));
                                ctx->SetFpuBits(21, ctx->GetFpuBits(20));
                                sub_0047DE90(ctx, ram);
                                var branch25 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(2, (int)(0x004E_0000));
                                if (!branch25) {
                                    // sub_003D6C98 gets two fixed pointers and sp+456. Only a
                                    // return of exactly 1, held in register 18, copies the word at
                                    // sp+456 into f20; the second call does the same using the
                                    // value buffer and f21.
                                    ctx->SetS32(17, unchecked(ctx->GetS32(29) + (int)456));
                                    ctx->SetS32(19, unchecked(ctx->GetS32(2) + (int)-29040));
                                    ctx->SetS32(4, (int)(0x004E_0000));
                                    ctx->SetS32(4, unchecked(ctx->GetS32(4) + (int)-29048));
                                    ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                                    ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                                    ctx->SetU64(31, (ulong)(3228168L));
                                    ctx->SetS32(18, 1);
                                    sub_003D6C98(ctx, ram);
                                    if (ctx->GetU64(2) == ctx->GetU64(18)) {
                                        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(456))));
                                    }
                                    ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                                    ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                                    ctx->SetU64(31, (ulong)(3228192L));
                                    ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                                    sub_003D6C98(ctx, ram);
                                    if (ctx->GetU64(2) == ctx->GetU64(18)) {
                                        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(456))));
                                    }
                                    // On this branch the two floats must be equal. Equal values
                                    // reach sub_0047C954 with the node's destination and the value
                                    // buffer; unequal values set the stop flag instead.
                                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[21]);
                                    if (ctx->Cop1Condition) {
                                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + (uint)(80)))));
                                        goto L_003151A4_13;
                                    }
                                    ctx->SetS32(6, 1);
                                    var branch26 = 1;
                                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(460)), ctx->GetU32(6));
                                    if (branch26 != 0) goto L_003151C0_15;
                                }
                                // Other branch: the same two parses, but the first fixed pointer
                                // is 0x4E0000 - 29032. The store happens unless f21 is less than
                                // f20, which sets the stop flag instead.
                                ctx->SetS32(17, unchecked(ctx->GetS32(29) + (int)456));
                                ctx->SetS32(19, unchecked(ctx->GetS32(2) + (int)-29040));
                                ctx->SetS32(4, (int)(0x004E_0000));
                                ctx->SetS32(4, unchecked(ctx->GetS32(4) + (int)-29032));
                                ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                                ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                                ctx->SetU64(31, (ulong)(3228260L));
                                ctx->SetS32(18, 1);
                                sub_003D6C98(ctx, ram);
                                if (ctx->GetU64(2) == ctx->GetU64(18)) {
                                    ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(456))));
                                }
                                ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                                ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                                ctx->SetU64(31, (ulong)(3228284L));
                                ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                                sub_003D6C98(ctx, ram);
                                if (ctx->GetU64(2) == ctx->GetU64(18)) {
                                    ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(456))));
                                }
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[20]);
                                var branch27 = !ctx->Cop1Condition;
                                ctx->SetS32(2, 1);
                                if (!branch27) {
                                    var branch28 = 1;
                                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(460)), ctx->GetU32(2));
                                    if (branch28 != 0) goto L_003151C0_15;
                                }
                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + (uint)(80)))));
                                L_003151A4_13:
                                ctx->SetU64(31, (ulong)(3228328L));
                                ctx->SetU64(5, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                                sub_0047C954(ctx, ram);
                                var branch29 = 1;
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(460)))));
                                if (branch29 != 0) goto L_003151CC_16;
                                // Handler that passes the destination and the value buffer to
                                // sub_0047C954 without any range check.
                                L_003151B0_14:
                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + (uint)(80)))));
                                ctx->SetU64(31, (ulong)(3228348L));
                                ctx->SetU64(5, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                                sub_0047C954(ctx, ram);
                            }
                            // A nonzero stop flag ends line processing and jumps to the closing
                            // calls, with register 2 already set to 0x5B0000.
                            L_003151C0_15:
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(460)))));
                            L_003151CC_16:
                            var branch30 = !(ctx->GetU64(3) == ctx->GetU64(0));
                            ctx->SetS32(2, (int)(0x005B_0000));
                            if (branch30) goto L_00315290_17;
                        }
                    }
                    // Parsing continues while the input byte at register 21, the byte just past
                    // the last copied line, is nonzero.
                    ctx->SetS32(2, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(21)))));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(16)), (byte)(ctx->GetU32(0)));
                }
                ctx->SetS32(2, (int)(0x005B_0000));
            }
            // Closing indirect call. The unsigned offset 4294936180 wraps to -31116, so the object
            // pointer is read from 0x5A8674. The object's first word points to a table whose
            // halfword at 232 adjusts the object and whose word at 236 is the target; register 5
            // is zero.
            L_00315290_17:
            ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(4294936180)))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6)))));
            ctx->SetS32(4, unchecked((short)(ushort)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + (uint)(232)))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + (uint)(236)))));
            var target0 = ctx->GetU32(3);
            ctx->SetU64(31, (ulong)(3228404L));
            ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target0, ctx, ram);
            // Clears the word at offset 680 of the object whose pointer is stored at 0x4A0000 +
            // 1832, before calling sub_003BD250 a second time.
            ctx->SetS32(2, (int)(0x004A_0000));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + (uint)(1832)))));
            ctx->SetU64(31, (ulong)(3228420L));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + (uint)(680)), ctx->GetU32(0));
            sub_003BD250(ctx, ram);
            // The new sub_003BD250 result and the register-30 pointer from sub_003BFB58 are the
            // two arguments to sub_003BFF60.
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)(3228432L));
            ctx->SetU64(5, unchecked(ctx->GetU64(30) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(608))));
        }
        // Shared exit: reloads the registers saved on entry, releases the 640-byte frame and hands
        // the address in register 31 to RuntimeDispatcher.OnReturn.
        L_00313F58_1:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(592))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(576))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(560))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(544))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(528))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(512))));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(496))));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(480))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(464))));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(632))));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)(624))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + (int)640));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
