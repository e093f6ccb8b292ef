/*
 * Two routines that act on an object whose address arrives in register 4 and dispatch through
 * per-object tables: each entry holds a signed 16-bit adjustment and a target address, and the
 * adjustment is added to the object pointer before the indirect call. sub_0020F8C0 runs only when
 * register 5 is zero. It queries the object's state and then either takes values from sub_00253520
 * or runs a fixed update sequence on the object itself or on every node of a list. Either way it
 * finishes with calls keyed on fields 180 and 192. sub_0020FBB0 writes a 5-bit value into the low
 * bits of word 228, either on the object or on each node of the same kind of list, which starts at
 * field 320 and links through field 316. Both save callee registers and the return address, do
 * their work, restore them in the same layout and report the return address to
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        // MIPS: sub_0020F8C0
        public static unsafe void sub_0020F8C0(CpuContext* ctx, byte* ram) {
            // When CheckEntry reports true for this address, the body is skipped before any frame
            // is built, so nothing is saved or restored.
            if (RuntimeDispatcher.CheckEntry(0x20F8C0, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -112);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
            // Register 18 keeps the object for the whole function. Every later field access and
            // table lookup uses it or a node derived from it.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
            // A nonzero register 5 skips the entire body and goes straight to the epilogue.
            bool b = !(ctx->GetU64(5) == ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
            bool reloadS16 = true;
            if (!b) {
                // Register 31 is loaded with the resume address before each call, so the callee
                // and the dispatcher see the same link value.
                ctx->SetU64(31, 0x20F8E8);
                // sub_0019ECD0 takes the word at field 236 and returns a pointer in register 2.
                // That pointer's first word addresses a table whose entry at offsets 112/116 is
                // called with register 5 set to 3.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 236));
                sub_0019ECD0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(5, 3);
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116));
                uint call_addr = ctx->GetU32(6);
                ctx->SetU64(31, 0x20F900);
                // The halfword adjustment read at 112 is added to the pointer from sub_0019ECD0 to
                // form the first argument of the indirect call.
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(call_addr, ctx, ram);
                // Shifting left 16 keeps only the low halfword of the result. For example,
                // 0x00010000 becomes 0, so only the low 16 bits decide the branch below.
                ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                bool reachedTail = true;
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(6, ctx->GetS32(29) + 20);
                    ctx->SetS32(7, ctx->GetS32(29) + 24);
                    ctx->SetS32(8, ctx->GetS32(29) + 16);
                    ctx->SetU64(31, 0x20FABC);
                    ctx->SetS32(9, ctx->GetS32(29) + 28);
                    sub_00253520(ctx, ram);
                    ctx->SetS32(19, 0x510000);
                    // Field 80 points to the object's own table. Entry 296/300 is called with the
                    // object, adjusted by the halfword at 296, as its first argument.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 296));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 300));
                    uint call_addr_5 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x20FAD4);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(call_addr_5, ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 228));
                    // Bit 64 of word 228 gates the next calls: when it is set, both the table call
                    // at 248/252 and the conditional call at 312/316 are skipped.
                    ctx->SetU64(2, ctx->GetU64(2) & 64);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                        ctx->SetS32(5, 1);
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 248));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 252));
                        uint call_addr_6 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x20FAFC);
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(call_addr_6, ctx, ram);
                        // The word that sub_00253520's slot at sp+28 now holds decides whether the
                        // entry at 312/316 is called.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
                        bool b_7 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        // The call receives the stack slot contents as arguments: register 6 from
                        // sp+20, register 7 from sp+24 and register 8 as the sign-extended
                        // halfword from sp+16.
                        if (!b_7) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 312));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 316));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            uint call_addr_7 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x20FB28);
                            ctx->SetS32(8, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16));
                            RuntimeDispatcher.CallIndirect(call_addr_7, ctx, ram);
                        }
                    }
                    // Every branch that reaches the tail leaves field 180 in register 4, because
                    // sub_00255710 takes it as its first argument.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180));
                } else {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 232));
                    ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20));
                    bool b_1 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!b_1) {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                        uint call_addr_1 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x20F930);
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(call_addr_1, ctx, ram);
                        // The fetched object becomes both the argument and the walk cursor
                        // (register 17). A null result ends the function without the tail calls.
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        bool b_2 = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
                        if (b_2) {
                            reachedTail = false;
                        } else {
                            // A nonzero word at field 320 replaces the fetched object as the first
                            // node to visit. Otherwise the walk starts at the fetched object
                            // itself.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 320));
                            if (ctx->GetU64(2) != 0) {
                                ctx->SetU64(17, ctx->GetU64(2));
                            }
                            bool b_3 = ctx->GetU64(17) == ctx->GetU64(0);
                            ctx->SetS32(19, 0x510000);
                            if (!b_3) {
                                // Each node repeats the slot-116 query, here with register 5 set
                                // to 3. Only nodes whose result has a nonzero low halfword receive
                                // the update sequence.
                                while (true) {
                                    ctx->SetU64(31, 0x20F958);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236));
                                    sub_0019ECD0(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    ctx->SetS32(5, 3);
                                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112));
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116));
                                    uint call_addr_2 = ctx->GetU32(6);
                                    ctx->SetU64(31, 0x20F970);
                                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(call_addr_2, ctx, ram);
                                    ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                                    bool b_4 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (!b_4) {
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->SetS32(5, 3);
                                        ctx->SetU64(31, 0x20F98C);
                                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                        sub_00253FD8(ctx, ram);
                                        ctx->SetS32(16, ctx->GetS32(17) + 132);
                                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x20F9A0);
                                        ctx->SetS32(5, 62);
                                        sub_00215D90(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x20F9AC);
                                        ctx->SetS32(5, 8);
                                        // sub_00215868 with argument 8 returns a pointer. The
                                        // halfword it points at has its 32 bit cleared (the mask
                                        // -33 keeps every other bit) and is passed back through
                                        // sub_00215D90 with the same argument 8.
                                        sub_00215868(ctx, ram);
                                        ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                        ctx->SetS32(6, -33);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetS32(5, 8);
                                        ctx->SetU64(31, 0x20F9C4);
                                        ctx->SetU64(6, ctx->GetU64(3) & ctx->GetU64(6));
                                        sub_00215D90(ctx, ram);
                                        // Field 236 is read from the object in register 18, not
                                        // from the current node. Its word at offset 12 goes in
                                        // register 16 and becomes the second argument of
                                        // sub_001E35D8.
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 236));
                                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x20F9D4);
                                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                                        sub_0019ECD0(ctx, ram);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                        ctx->SetS32(5, 1);
                                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112));
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116));
                                        uint call_addr_3 = ctx->GetU32(6);
                                        ctx->SetU64(31, 0x20F9EC);
                                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(call_addr_3, ctx, ram);
                                        // The low halfword of the query result is sign-extended by
                                        // shifting left then right 16. For example, 0x00018000
                                        // becomes 0x80000000 and then -32768, which is passed as
                                        // the third argument.
                                        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetS32(6, ctx->GetS32(2) >> 16);
                                        ctx->SetU64(31, 0x20FA00);
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        sub_001E35D8(ctx, ram);
                                    }
                                    // The next node comes from offset 316, and a zero word ends
                                    // the walk.
                                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 316));
                                    if (ctx->GetU64(17) == ctx->GetU64(0)) break;
                                }
                            }
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180));
                        }
                    } else {
                        // With no redirect object, the same update sequence runs once on the
                        // object in register 18.
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(5, 3);
                        ctx->SetU64(31, 0x20FA24);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00253FD8(ctx, ram);
                        ctx->SetS32(16, ctx->GetS32(18) + 132);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 62);
                        ctx->SetU64(31, 0x20FA3C);
                        ctx->SetS32(19, 0x510000);
                        sub_00215D90(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x20FA48);
                        ctx->SetS32(5, 8);
                        sub_00215868(ctx, ram);
                        ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(6, -33);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 8);
                        ctx->SetU64(31, 0x20FA60);
                        ctx->SetU64(6, ctx->GetU64(3) & ctx->GetU64(6));
                        sub_00215D90(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 236));
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x20FA70);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                        sub_0019ECD0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(5, 1);
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116));
                        uint call_addr_4 = ctx->GetU32(6);
                        ctx->SetU64(31, 0x20FA88);
                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(call_addr_4, ctx, ram);
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(6, ctx->GetS32(2) >> 16);
                        ctx->SetU64(31, 0x20FA9C);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_001E35D8(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180));
                    }
                }
                if (reachedTail) {
                    ctx->SetS32(6, -1);
                    ctx->SetU64(31, 0x20FB38);
                    // sub_00255710 receives field 180, the signed halfword at field 192 and -1.
                    ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 192));
                    sub_00255710(ctx, ram);
                    // The constant exceeds the signed range, so the unsigned 32-bit addition wraps
                    // and reads at register 19's base minus 22892 (2^32 minus 22892 is the
                    // constant).
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294944404));
                    if (ctx->GetU64(3) == ctx->GetU64(0)) {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180));
                    } else {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        bool b_8 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 192));
                        if (!b_8) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                            bool b_9 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, 0x510000);
                            if (!b_9) {
                                // Register 0 always reads as zero, so floating-point register 12
                                // receives the bit pattern of +0.0f.
                                ctx->SetFpuBits(12, ctx->GetU32(0));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 2288));
                                ctx->SetS32(5, 23);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x20FB78);
                                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_001EA458(ctx, ram);
                            }
                        }
                        // Field 180 is reloaded because the call above may reuse register 4.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180));
                    }
                    // sub_00255478 is called with a zero second argument only when the word at
                    // offset 8320 of field 180 is this same object.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8320));
                    bool b_10 = !(ctx->GetU64(2) == ctx->GetU64(18));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                    if (b_10) {
                        reloadS16 = false;
                    } else {
                        ctx->SetU64(31, 0x20FB90);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00255478(ctx, ram);
                    }
                }
            }
            if (reloadS16) {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            }
            // The remaining saved registers and the return address come back from the offsets used
            // by the prologue.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            // The dispatcher receives the restored return address as the point to resume.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // MIPS: sub_0020FBB0
        public static unsafe void sub_0020FBB0(CpuContext* ctx, byte* ram) {
            // As in the first routine, a true CheckEntry result skips the body before the 64-byte
            // frame is built.
            if (RuntimeDispatcher.CheckEntry(0x20FBB0, ctx, ram)) return;

            // The frame holds registers 16, 17 and 18 at offsets 48, 32 and 16 and the return
            // address at 0.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            // Register 16 keeps the object, and register 17 keeps only the low 5 bits of the
            // second argument. For example, 37 becomes 5.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232));
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20));
            bool b = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(5) & 31);
            // The flag starts true when that halfword is zero. It is then recomputed from the
            // slot-116 query on the fetched object.
            bool updateOwn = b;
            if (!b) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                uint call_addr = ctx->GetU32(2);
                ctx->SetU64(31, 0x20FBEC);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(call_addr, ctx, ram);
                // The fetched object is kept in register 18 and queried with argument 8, following
                // the same sub_0019ECD0 and slot 112/116 pattern.
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x20FBF8);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 236));
                sub_0019ECD0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(5, 8);
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116));
                uint call_addr_1 = ctx->GetU32(6);
                ctx->SetU64(31, 0x20FC10);
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(call_addr_1, ctx, ram);
                // A nonzero low halfword in the result means only the object's own word 228 is
                // updated. A zero low halfword means every list node is updated instead.
                ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                updateOwn = !(ctx->GetU64(2) == ctx->GetU64(0));
                if (!updateOwn) {
                    // As in the first routine, a nonzero field 320 gives the first node and
                    // otherwise the fetched object is used.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 320));
                    ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
                    if (ctx->GetU64(2) != 0) {
                        ctx->SetU64(3, ctx->GetU64(2));
                    }
                    bool b_1 = ctx->GetU64(3) == ctx->GetU64(0);
                    // -32 is a mask that clears the low 5 bits and keeps the rest.
                    ctx->SetS32(5, -32);
                    if (!b_1) {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 228));
                        while (true) {
                            // A word is written only when its low 5 bits differ from the target.
                            // For example, 0xA7 with a target of 5 becomes (0xA7 & -32) | 5 =
                            // 0xA5.
                            ctx->SetU64(2, ctx->GetU64(4) & 31);
                            bool b_2 = ctx->GetU64(2) == ctx->GetU64(17);
                            ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(5));
                            if (!b_2) {
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(17));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 228, ctx->GetU32(2));
                            }
                            // The walk follows offset 316 until it reads zero, loading each next
                            // node's word 228 before the comparison repeats.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316));
                            if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 228));
                        }
                    }
                }
            }
            if (updateOwn) {
                // This applies the same 5-bit replacement to the object's own word 228, again
                // skipping the write when the bits already match.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 228));
                ctx->SetU64(2, ctx->GetU64(3) & 31);
                bool b_4 = ctx->GetU64(2) == ctx->GetU64(17);
                ctx->SetS32(2, -32);
                if (!b_4) {
                    ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(17));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 228, ctx->GetU32(2));
                }
            }
            // The epilogue restores all saved registers and the return address, releases the frame
            // and hands the address to the dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
