// Auto-generated static recompiled functions.
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Loads into register 2 the 32-bit word at a fixed address and returns. Register 3 gets
        /// 5439488 from lui, and adding 4294945772u wraps in 32-bit unsigned arithmetic to 5439488
        /// − 21524 = 5417964. Register 3 still holds 5439488 on return.
        /// </summary>
        public static unsafe void sub_00367178(CpuContext* ctx, byte* ram)
        {
            // 3567992 is 0x367178, the same number as in the method name; when CheckEntry returns
            // true the body is skipped and the method returns at once.
            if (RuntimeDispatcher.CheckEntry(3567992u, ctx, ram)) return;
            ctx->SetS32(3, 5439488); // lui
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u)); // lw
            // Control goes back through OnReturn with the return address from register 31, so
            // callers read the loaded word from register 2, not from a C# return value.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Takes register 4 as an object address, register 5 as the address of a 32-bit slot and
        /// register 6 as a mode, and updates the slot and the object's word at offset 12 through
        /// helper calls. When the word at offset 72 of the object is nonzero, that word is first
        /// passed back into this same method with the same slot and mode. Registers 16 to 19 and 31
        /// are saved in a 112-byte frame and restored on every path past CheckEntry, and stack
        /// offsets 0 and 16 hold temporary pointers.
        /// </summary>
        public static unsafe void sub_00367188(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3568008u, ctx, ram)) return;
            // Reserves 112 bytes; the saves below use offsets 32 to 111, which leaves offsets 0
            // and 16 free for the temporary pointers the helper calls write.
            ctx->SetS32(29, ctx->GetS32(29) + -112); // addiu
            // Each sq stores a full 128-bit register, so the saves at 48, 64, 80 and 96 are 16
            // bytes apart; the lq reads at L4 and L5 use the same offsets.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17)); // sq
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18)); // sq
            // Adding register 0, which MIPS keeps at zero, makes this a plain copy: register 17
            // holds the object address for the whole method and register 18 the slot address.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // or
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16)); // sq
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // or
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19)); // sq
            // b is true for any nonzero mode. Mode 0 sets register 16 to 5111808 − 4912 = 5106896,
            // any other mode to 5111808 − 4904 = 5106904; that value is later passed to
            // sub_003B39D0 or sub_003B38C0.
            bool b = (!(ctx->GetU64(6) == ctx->GetU64(0))); // bne
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31)); // sd
            if (!b) {
                ctx->SetS32(2, 5111808); // lui
                // c is fixed at 1 because beq compares register 0 with itself. The addiu in the
                // delay slot runs before the jump, and the goto skips the next two assignments,
                // which would otherwise overwrite register 16 with the nonzero-mode value.
                int c = 1; // beq
                ctx->SetS32(16, ctx->GetS32(2) + -4912); // addiu
                if (c != 0) goto L0; // delay slot
            }
            ctx->SetS32(2, 5111808); // lui
            ctx->SetS32(16, ctx->GetS32(2) + -4904); // addiu
        L0:
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 72u)); // lw
            bool d = (!(ctx->GetU64(19) == ctx->GetU64(0))); // bne
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // or
            // Reached only when the offset-72 word is zero. L1 is entered when the mode is 0 and
            // the low 17 bits of the offset-88 word are nonzero, or when the mode is exactly 1;
            // every other case returns through L5 with the slot untouched.
            if (!d) {
                bool e = (!(ctx->GetU64(6) == ctx->GetU64(0))); // bne
                ctx->SetS32(2, 1); // addiu
                if (!e) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u)); // lw
                    ctx->SetS32(2, 65536); // lui
                    // 65536 | 65535 gives 131071 (0x1FFFF), so the and keeps the low 17 bits of
                    // the offset-88 word. For example, 0x00020000 masks to 0 and returns, while
                    // 0x00020001 masks to 1 and goes to L1.
                    ctx->SetU64(2, ctx->GetU64(2) | 65535ul); // ori
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2)); // and
                    if (!(ctx->GetU64(3) == ctx->GetU64(0))) // bne
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u)); // lw
                        goto L1;
                    }
                    // Register 2 is set to 1 again, so the comparison below sees mode 0 with empty
                    // low bits as different from 1 and returns.
                    ctx->SetS32(2, 1); // addiu
                }
                if (!(ctx->GetU64(6) == ctx->GetU64(2))) // bne
                {
                    // Register 16 is restored here because the jump lands at L5, past the
                    // register-16 reload at L4.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)); // lq
                    goto L5;
                }
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u)); // lw
            // sub_0047CF88 gets register 4 = sp, register 5 = 5111808 − 4896 = 5106912, and
            // register 6 = the offset-88 word sign-extended from its low 17 bits.
            L1:
                ctx->SetS32(5, 5111808); // lui
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or
                ctx->SetS32(5, ctx->GetS32(5) + -4896); // addiu
                // Shifting left 15 and then arithmetically right 15 copies bit 16 into bits 17 to
                // 31: 0x00010000 becomes 0xFFFF0000 (−65536), while 0x0000FFFF stays 65535. The
                // sra follows the jal line because it is the delay-slot instruction, which still
                // runs before the call.
                ctx->SetS32(6, (int)(uint)ctx->GetU32(6) << 15); // sll
                // Register 31 gets the address the callee passes to OnReturn; each call site sets
                // its own value.
                ctx->SetU64(31, 3568148ul); // jal
                ctx->SetS32(6, ctx->GetS32(6) >> 15); // sra
                sub_0047CF88(ctx, ram);
                // sub_003B5168 receives register 4 = sp+16 and register 5 = sp, so the pointer it
                // leaves at sp+16 is the one the count update below works on.
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // or
                ctx->SetU64(31, 3568160ul); // jal
                ctx->SetS32(4, ctx->GetS32(29) + 16); // addiu
                sub_003B5168(ctx, ram);
                // The 16-bit count at offset 0 of the object at sp+16 is raised first, and only
                // then is the count of the slot's current object lowered. If both are the same
                // object, its count cannot reach zero in between.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)); // lw
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))); // lhu
                ctx->SetS32(2, ctx->GetS32(2) + 1); // addiu
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2)); // sh
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))); // lw
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))); // lhu
                ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu
                ctx->SetU64(3, ctx->GetU64(2) & 65535ul); // andi
                // The test masks to 16 bits because sh stores only the low half. A count of 1
                // drops to 0 and triggers sub_003AD7F8, while 0 wraps to 65535 and does not.
                bool f = (!(ctx->GetU64(3) == ctx->GetU64(0))); // bne
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2)); // sh
                if (!f) {
                    // sub_003AD7F8 gets register 4 = the word at 5439488 − 26344 = 5413144 and
                    // register 6 = the 16-bit value at offset 4 of the object plus 9; register 5
                    // still holds the object address.
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u)); // lhu
                    ctx->SetS32(2, 5439488); // lui
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)); // lw
                    ctx->SetU64(31, 3568220ul); // jal
                    ctx->SetS32(6, ctx->GetS32(6) + 9); // addiu
                    sub_003AD7F8(ctx, ram);
                }
                // The new pointer is stored into the slot, and the jump to L2 then lowers its
                // count once, undoing the raise above. Its count ends where it stood when
                // sub_003B5168 returned.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)); // lw
                int g = 1; // beq
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(5)); // sw
                if (g != 0) goto L2; // delay slot
            }
            // Reached when the offset-72 word is nonzero. The method calls itself on that object
            // with the same slot and mode, since register 6 is unchanged on this path. The deepest
            // object in the offset-72 chain is handled first, and this object's steps run
            // afterward.
            ctx->SetU64(31, 3568240ul); // jal
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // or
            sub_00367188(ctx, ram);
            // Compares the word at offset 12 with 4849664 − 2520 = 4847144. When equal, control
            // goes to L3 with register 6 = object address + 12 from the delay slot; otherwise
            // sub_003B39D0 and sub_003B37D8 run on the temporary at sp.
            ctx->SetS32(3, 4849664); // lui
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)); // lw
            ctx->SetS32(7, ctx->GetS32(3) + -2520); // addiu
            bool h = (ctx->GetU64(2) == ctx->GetU64(7)); // beq
            ctx->SetS32(6, ctx->GetS32(17) + 12); // addiu
            if (h) goto L3; // delay slot
            // sub_003B39D0 gets register 4 = sp and register 5 = the value chosen by the mode at
            // entry. sub_003B37D8 then gets register 4 = the slot address and register 5 = sp.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or
            ctx->SetU64(31, 3568272ul); // jal
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // or
            sub_003B39D0(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // or
            ctx->SetU64(31, 3568284ul); // jal
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // or
            sub_003B37D8(ctx, ram);
            // The pointer left at sp is loaded, so the shared code at L2 can lower its count.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw
        // L2 is shared code: it lowers the 16-bit count of the object in register 5 and calls
        // sub_003AD7F8 when that count reaches zero (mod 65536), then ends at L4 or L5.
        L2:
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))); // lhu
            ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu
            ctx->SetU64(3, ctx->GetU64(2) & 65535ul); // andi
            bool i = (!(ctx->GetU64(3) == ctx->GetU64(0))); // bne
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2)); // sh
            if (i) goto L4; // delay slot
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u)); // lhu
            ctx->SetS32(2, 5439488); // lui
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)); // lw
            ctx->SetU64(31, 3568328ul); // jal
            ctx->SetS32(6, ctx->GetS32(6) + 9); // addiu
            sub_003AD7F8(ctx, ram);
            // j is always 1, so after the release the method returns through L5. The lq in the
            // delay slot restores register 16 because L5 lies past L4.
            int j = 1; // beq
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)); // lq
            if (j != 0) goto L5; // delay slot
        // Reached only when the offset-12 word equals 4847144. Register 3 still holds 4849664, so
        // 4294964776u wraps to −2520 and the halfword read is the count at 4847144 itself. That
        // count is raised before the address is stored at sp.
        L3:
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294964776u)); // lhu
            // Register 5 takes the mode-chosen value before register 16 is reloaded with the
            // offset-88 word. sub_003B38C0 then gets register 4 = the slot, register 5 = that
            // value and register 6 = object address + 12.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // or
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u)); // lw
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // or
            ctx->SetS32(2, ctx->GetS32(2) + 1); // addiu
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(7)); // sw
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 4294964776u, (ushort)ctx->GetU32(2)); // sh
            ctx->SetU64(31, 3568372ul); // jal
            // The left shift runs before sub_003B38C0 and the right shift after it, so the 17-bit
            // sign extension is correct only if the call hands register 16 back unchanged.
            ctx->SetS32(16, (int)(uint)ctx->GetU32(16) << 15); // sll
            sub_003B38C0(ctx, ram);
            ctx->SetS32(16, ctx->GetS32(16) >> 15); // sra
            // sub_003B3CA0 gets register 4 = sp, register 5 = 5111808 − 4880 = 5106928 and
            // register 6 = the sign-extended offset-88 value. sub_003B37D8 then again gets the
            // slot and sp.
            ctx->SetS32(5, 5111808); // lui
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); // or
            ctx->SetU64(31, 3568396ul); // jal
            ctx->SetS32(5, ctx->GetS32(5) + -4880); // addiu
            sub_003B3CA0(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // or
            ctx->SetU64(31, 3568408ul); // jal
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // or
            sub_003B37D8(ctx, ram);
            // Same raise, lower, store order as the slot update, but the target is the object's
            // own word at offset 12: the count of the pointer at sp goes up, the old offset-12
            // pointer's count goes down, and then the store happens.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))); // lhu
            ctx->SetS32(2, ctx->GetS32(2) + 1); // addiu
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2)); // sh
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)); // lw
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))); // lhu
            ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu
            ctx->SetU64(3, ctx->GetU64(2) & 65535ul); // andi
            bool k = (!(ctx->GetU64(3) == ctx->GetU64(0))); // bne
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2)); // sh
            if (!k) {
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u)); // lhu
                ctx->SetS32(2, 5439488); // lui
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)); // lw
                ctx->SetU64(31, 3568468ul); // jal
                ctx->SetS32(6, ctx->GetS32(6) + 9); // addiu
                sub_003AD7F8(ctx, ram);
            }
            // sub_003A26B0 gets register 4 = the word at offset 12 of the word at offset 76 of the
            // offset-72 object, register 5 = sp and register 6 = this object's address. Register
            // 19 is nonzero here, since L3 is reached only from the recursive branch.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // or
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0)); // or
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(3)); // sw
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 76u)); // lw
            ctx->SetU64(31, 3568496ul); // jal
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u)); // lw
            sub_003A26B0(ctx, ram);
            // Lowers the count of the pointer at sp, balancing the raise made before the store to
            // offset 12.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))); // lhu
            ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu
            ctx->SetU64(3, ctx->GetU64(2) & 65535ul); // andi
            bool l = (!(ctx->GetU64(3) == ctx->GetU64(0))); // bne
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2)); // sh
            if (!l) {
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u)); // lhu
                ctx->SetS32(2, 5439488); // lui
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)); // lw
                ctx->SetU64(31, 3568540ul); // jal
                ctx->SetS32(6, ctx->GetS32(6) + 9); // addiu
                sub_003AD7F8(ctx, ram);
            }
        // Paths that arrive here still need register 16 restored; paths that jump straight to L5
        // restored it before jumping.
        L4:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)); // lq
        // Restores registers 17 to 19 and the return address, then pops the 112 bytes. This leaves
        // the stack pointer at its entry value, which the caller's frame relies on.
        L5:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)); // lq
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u)); // ld
            ctx->SetS32(29, ctx->GetS32(29) + 112); // addiu
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Takes register 4 (kept in 17) as an object address and register 5 (kept in 16) as a slot
        /// address. It fills the slot from sub_003B5168 with 5111808 − 6648 = 5105160 as second
        /// argument, then runs sub_00367188 on the object with mode 0. If the 16-bit value at
        /// offset 2 of the object then in the slot is zero, it refills the slot from sub_003B5168
        /// with 5106896.
        /// </summary>
        public static unsafe void sub_003673B8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3568568u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64); // addiu
            // 64-byte frame: register 16 at 48, register 17 at 32, the return address at 16, and
            // the pointer written by sub_003B5168 at 0.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16)); // sq
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // or
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17)); // sq
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // or
            ctx->SetS32(5, 5111808); // lui
            ctx->SetS32(5, ctx->GetS32(5) + -6648); // addiu
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31)); // sd
            // Register 4 = sp is set in the delay slot after the jal line but still runs before
            // the call.
            ctx->SetU64(31, 3568608ul); // jal
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or
            sub_003B5168(ctx, ram);
            // The new pointer at sp has its count raised, the slot's current object has its count
            // lowered (with sub_003AD7F8 at zero), the new pointer is stored, and its count is
            // lowered again, ending where sub_003B5168 left it.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))); // lhu
            ctx->SetS32(2, ctx->GetS32(2) + 1); // addiu
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2)); // sh
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))); // lhu
            ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu
            ctx->SetU64(3, ctx->GetU64(2) & 65535ul); // andi
            bool b = (!(ctx->GetU64(3) == ctx->GetU64(0))); // bne
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2)); // sh
            if (!b) {
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u)); // lhu
                ctx->SetS32(2, 5439488); // lui
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)); // lw
                ctx->SetU64(31, 3568668ul); // jal
                ctx->SetS32(6, ctx->GetS32(6) + 9); // addiu
                sub_003AD7F8(ctx, ram);
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(5)); // sw
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))); // lhu
            ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu
            ctx->SetU64(3, ctx->GetU64(2) & 65535ul); // andi
            bool c = (!(ctx->GetU64(3) == ctx->GetU64(0))); // bne
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2)); // sh
            if (!c) {
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u)); // lhu
                ctx->SetS32(2, 5439488); // lui
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)); // lw
                ctx->SetU64(31, 3568716ul); // jal
                ctx->SetS32(6, ctx->GetS32(6) + 9); // addiu
                sub_003AD7F8(ctx, ram);
            }
            // Mode 0 reaches sub_00367188 through register 6, which is set to 0 + 0 in the delay
            // slot. That mode selects 5106896 and enables the 17-bit test on the offset-88 word.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // or
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // or
            ctx->SetU64(31, 3568732ul); // jal
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // or
            sub_00367188(ctx, ram);
            // sub_00367188 may have replaced the slot's pointer, so it is reread. A nonzero
            // halfword at offset 2 of its object ends the method, while zero triggers the refill
            // below.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2u)); // lhu
            if (!(ctx->GetU64(3) == ctx->GetU64(0))) // bne
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq
            }
            else {
                ctx->SetS32(5, 5111808); // lui
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or
                ctx->SetU64(31, 3568764ul); // jal
                // 5111808 − 4912 = 5106896, the same value sub_00367188 picks for mode 0.
                ctx->SetS32(5, ctx->GetS32(5) + -4912); // addiu
                sub_003B5168(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))); // lhu
                ctx->SetS32(2, ctx->GetS32(2) + 1); // addiu
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2)); // sh
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))); // lhu
                ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu
                ctx->SetU64(3, ctx->GetU64(2) & 65535ul); // andi
                bool d = (!(ctx->GetU64(3) == ctx->GetU64(0))); // bne
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2)); // sh
                if (!d) {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u)); // lhu
                    ctx->SetS32(2, 5439488); // lui
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)); // lw
                    ctx->SetU64(31, 3568824ul); // jal
                    ctx->SetS32(6, ctx->GetS32(6) + 9); // addiu
                    sub_003AD7F8(ctx, ram);
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(5)); // sw
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))); // lhu
                ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu
                ctx->SetU64(3, ctx->GetU64(2) & 65535ul); // andi
                bool e = (!(ctx->GetU64(3) == ctx->GetU64(0))); // bne
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2)); // sh
                if (!e) {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u)); // lhu
                    ctx->SetS32(2, 5439488); // lui
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)); // lw
                    ctx->SetU64(31, 3568872ul); // jal
                    ctx->SetS32(6, ctx->GetS32(6) + 9); // addiu
                    sub_003AD7F8(ctx, ram);
                }
                // Each branch restores register 16 itself before both reach the shared restore of
                // register 17 and the return address.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)); // ld
            ctx->SetS32(29, ctx->GetS32(29) + 64); // addiu
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Runs the same slot fill and count update as sub_003673B8, with 5105160 passed to
        /// sub_003B5168. It then calls sub_00367188 with mode 1, which reaches L1 whenever the
        /// offset-72 word is zero, and makes no offset-2 check afterward.
        /// </summary>
        public static unsafe void sub_00367500(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3568896u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64); // addiu
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16)); // sq
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // or
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17)); // sq
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // or
            ctx->SetS32(5, 5111808); // lui
            ctx->SetS32(5, ctx->GetS32(5) + -6648); // addiu
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31)); // sd
            ctx->SetU64(31, 3568936ul); // jal
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or
            sub_003B5168(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))); // lhu
            ctx->SetS32(2, ctx->GetS32(2) + 1); // addiu
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2)); // sh
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))); // lhu
            ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu
            ctx->SetU64(3, ctx->GetU64(2) & 65535ul); // andi
            bool b = (!(ctx->GetU64(3) == ctx->GetU64(0))); // bne
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2)); // sh
            if (!b) {
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u)); // lhu
                ctx->SetS32(2, 5439488); // lui
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)); // lw
                ctx->SetU64(31, 3568996ul); // jal
                ctx->SetS32(6, ctx->GetS32(6) + 9); // addiu
                sub_003AD7F8(ctx, ram);
            }
            // The pointer at sp is stored into the slot before its count is lowered, so the slot
            // holds it even if that count reaches zero.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(5)); // sw
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))); // lhu
            ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu
            ctx->SetU64(3, ctx->GetU64(2) & 65535ul); // andi
            bool c = (!(ctx->GetU64(3) == ctx->GetU64(0))); // bne
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2)); // sh
            if (!c) {
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u)); // lhu
                ctx->SetS32(2, 5439488); // lui
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)); // lw
                ctx->SetU64(31, 3569044ul); // jal
                ctx->SetS32(6, ctx->GetS32(6) + 9); // addiu
                sub_003AD7F8(ctx, ram);
            }
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // or
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // or
            ctx->SetU64(31, 3569060ul); // jal
            // Mode 1 is set in the delay slot, so register 6 holds 1 when sub_00367188 starts.
            ctx->SetS32(6, 1); // addiu
            sub_00367188(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)); // ld
            ctx->SetS32(29, ctx->GetS32(29) + 64); // addiu
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
