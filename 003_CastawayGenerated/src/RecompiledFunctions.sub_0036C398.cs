/*
 * Replaces the top entry of a word stack with a node object, using the MIPS register file in ctx
 * and the memory image in ram; the stack's count is at offset 0 and its array pointer at offset 8
 * of the structure passed in register 4. It first passes the current top entry to sub_003A88E8 and
 * keeps the result XORed with 1. A node is taken from a global free list, or built through
 * sub_003AD6B8 and sub_003ACB48 when the list is empty, and the XORed value is stored at node
 * offset 12. If the stack holds any entry, a routine found through the top entry's table is called
 * and the entry is popped. The node is then pushed and a routine from its own table is called.
 */
using Castaway.Core;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_0036C398(CpuContext* ctx, byte* ram)
        {
            // The argument is this routine's own address; when the dispatcher returns true, the
            // whole body is skipped.
            if (RuntimeDispatcher.CheckEntry(3589016u, ctx, ram)) return;
            // Reserves 80 bytes of stack for registers 16 to 19 and 31; the epilogue reloads them
            // from the same offsets and releases the space.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
            // Register 17 keeps the stack structure pointer for the rest of the routine, because
            // register 4 is overwritten by each call's arguments.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Address of the last element is base + count*4 - 4. For example, with count 3 and
            // base B, the word at B+8 is read. This assumes count is at least 1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            // Register 31 holds the return address for the following call, as a MIPS jal would set
            // it.
            ctx->SetU64(31, 3589068UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffcU));
            sub_003A88E8(ctx, ram);
            ctx->SetS32(7, 4849664);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0xfffff614U));
            // The test is taken before register 19 is set, so the XOR below runs on both paths.
            bool branchCond = ctx->GetU64(16) == ctx->GetU64(0);
            // sub_003A88E8's result in register 2 is flipped in bit 0, so 1 becomes 0 and 0
            // becomes 1.
            ctx->SetU64(19, ctx->GetU64(2) ^ 1UL);
            // A non-null free-list head is reused. Its next pointer at offset 12 becomes the new
            // head, and bit 4 is set in its flag word.
            if (!branchCond) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(3, 4849664);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xfffff13cU));
                ctx->SetU64(6, ctx->GetU64(2) | 4UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0xfffff614U, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                // slt: register 2 is 1 only when the count at offset 4 is below the capacity at
                // offset 0 of the second global structure.
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL);
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    // Appends the node at index count of that array, then stores count+1.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                } else {
                    // With no room, the node is not appended, and its flags are written back with
                    // bit 4 cleared (mask -5), undoing the OR above.
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                }
                // Offset 12, which held the free-list link, now stores the flipped result.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(19));
                ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
            } else {
                // Empty free list: sub_003AD6B8 is called with a global word and 16, and its
                // result becomes the node.
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 3589196UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff3f58U));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 5);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3589216UL);
                ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                // The new node is passed to sub_003ACB48 along with 5. Afterward, offset 12 gets
                // the flipped result and offset 8 a fixed table pointer.
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(19));
                ctx->SetS32(3, ctx->GetS32(3) + -32320);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            bool branchCond1 = ctx->GetS64(2) <= 0;
            // Register 16 is reused as an address base here; the node pointer survives only in
            // register 18.
            ctx->SetS32(16, 5111808);
            if (!branchCond1) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(5, 5111808);
                ctx->SetS32(6, ctx->GetS32(16) + -6424);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(5, ctx->GetS32(5) + -6264);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffcU));
                ctx->SetS32(7, 160);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
                // The table at offset 8 of the top entry supplies a signed 16-bit adjustment at
                // +16, added to the entry pointer to form argument 4, and a target address at +20.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                uint jrTarget = ctx->GetU32(3);
                ctx->SetU64(31, 3589296UL);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jrTarget, ctx, ram);
                // After the call, the count is reloaded from memory and decremented, popping the
                // old top.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            ctx->SetS32(6, ctx->GetS32(16) + -6424);
            ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(5, ctx->GetS32(5) + -6480);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            // Pushes the node at index count and stores count+1.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(18));
            ctx->SetS32(7, 138);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
            // This time the node's table entry at +8 and +12 is used.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint jrTarget1 = ctx->GetU32(3);
            ctx->SetU64(31, 3589372UL);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jrTarget1, ctx, ram);
            // Restores the saved registers and return address before returning through the
            // dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
