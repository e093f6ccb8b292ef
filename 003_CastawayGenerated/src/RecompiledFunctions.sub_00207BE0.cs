/*
 * Keeps a singly linked list of 12-byte nodes, each laid out as next pointer at +0, value pointer
 * at +4 and a 16-bit key at +8, and sets or removes the entry for one key. sub_002086C0 is called
 * with the incoming a0 and a2 and returns the address of the list's head slot, which is walked
 * while the previous node is kept in s4. If the entry pointer in a1 is non-null and its first word
 * is non-zero, the matching node gets that pointer, or a new node is appended for it. Otherwise
 * the entry is released and any matching node is unlinked and released. Each release calls
 * sub_003BD250 and passes its result with the object to sub_003BFF60, after first doing the same
 * for the object's +4 field when its +8 word is non-zero.
 */
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public unsafe static void sub_00207BE0(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the whole body is skipped, including the frame setup,
            // so nothing is saved or restored here.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00207BE0u, ctx, ram))
                return;
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            // Together with the arithmetic shift below, this keeps the low halfword of a3
            // sign-extended as the key in s1. For example, a3 = 0x12345 becomes 0x23450000 and
            // then 0x2345, and 0x1FFFF becomes -1.
            ctx->SetS32(7, (int)ctx->GetU32(7) << 16);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
            // s2 holds the entry pointer for the whole function. a1 is then overwritten with a2 as
            // the second argument of sub_002086C0.
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            ctx->SetS32(17, ctx->GetS32(7) >> 16);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
            ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x00207c14ul);
            // s4 is the previous node of the walk. It stays zero while the current node is the
            // head, and that zero selects the head slot in s3 when a node is linked or unlinked.
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            sub_002086C0(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            var b8 = 1;
            // b8 is always 1, so the jump to the test is unconditional. This load still runs first
            // and fetches the head node from the slot.
            ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            if (b8 != 0) goto l00207C94;
        l00207C6C:
            ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        l00207C94:
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                // The stored key is zero-extended and compared with the sign-extended s1. A
                // non-matching node becomes the previous node, and the walk follows its next
                // pointer.
                ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 8));
                if (!(ctx->GetU64(2) == ctx->GetU64(17)))
                {
                    ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                    goto l00207C6C;
                }
                // A match leaves s0 on the node and s4 on its predecessor, or zero if the match is
                // the head.
                if (!(ctx->GetU64(16) == ctx->GetU64(0))) goto l00207CF4;
            }
            // No node has the key. An entry counts as present only when s2 is non-null and its
            // first word is non-zero.
            var b9 = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b9) ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                if (!(ctx->GetU64(20) == ctx->GetU64(0)))
                {
                    // Requests 12 bytes from sub_003C03B0 and clears all three fields of the
                    // returned node before linking it in.
                    ctx->SetU64(31, 0x00207c64ul);
                    ctx->SetS32(4, 12);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
                    Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 8, (ushort)ctx->GetU32(0));
                    var b10 = 1;
                    // With a predecessor, the new node is appended after the last node visited.
                    // Without one, the list was empty and the node is stored into the head slot.
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(16));
                    if (b10 != 0) goto l00207D78;
                }
                ctx->SetU64(31, 0x00207c84ul);
                ctx->SetS32(4, 12);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
                Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 8, (ushort)ctx->GetU32(0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(16));
            l00207D78:
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(18));
                var b11 = 1;
                Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 8, (ushort)ctx->GetU32(17));
                if (b11 != 0) goto l00208044;
            }
            // The entry is absent or empty, so s0 is restored at once. A null s2 goes straight to
            // the epilogue.
            var b12 = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            if (b12) goto l002080F8;
            // A non-zero word at +8 means the object at +4 is released before the entry itself.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x00207cc0ul);
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                ctx->SetU64(31, 0x00207cccul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
            }
            ctx->SetU64(31, 0x00207cd4ul);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00207ce0ul);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            var b13 = 1;
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            if (b13 != 0) goto l002080F8;
        l00207CF4:
            var b14 = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b14) ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // The node's previous value is loaded into s1, so the code after the else-branch
                // can release it before storing the new entry.
                ctx->SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            }
            else
            {
                // The entry is removed. A non-null but empty entry is itself released before the
                // node is unlinked.
                if (!(ctx->GetU64(18) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(31, 0x00207D18ul);
                        sub_003BD250(ctx, ram);
                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                        ctx->SetU64(31, 0x00207D24ul);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                    }
                    ctx->SetU64(31, 0x00207D2Cul);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00207D38ul);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                }
                // Unlinking reads the node's next pointer and stores it either into the
                // predecessor or into the head slot.
                var b15 = ctx->GetU64(20) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                if (!b15)
                {
                    var b16 = 1;
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(2));
                    if (b16 != 0) goto l0020813C;
                }
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
            l0020813C:
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
                    goto l002080F8;
                }
                // The node's value is released when it is non-null, and the field is cleared in
                // both cases.
                ctx->SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                if (ctx->GetU64(17) == ctx->GetU64(0))
                {
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
                }
                else
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(31, 0x00207D74ul);
                        sub_003BD250(ctx, ram);
                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                        ctx->SetU64(31, 0x00207D80ul);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                    }
                    ctx->SetU64(31, 0x00207D88ul);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00207D94ul);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
                }
                // The node's next pointer is cleared before the node is passed to sub_003C0480 in
                // a0.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00207DA4ul);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                sub_003C0480(ctx, ram);
                var b17 = 1;
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
                if (b17 != 0) goto l002080F8;
            }
            // Replacement: a null old value is overwritten directly. Otherwise the old value is
            // released first and then the field is overwritten.
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(18));
            }
            else
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 0x00207DC8ul);
                    sub_003BD250(ctx, ram);
                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                    ctx->SetU64(31, 0x00207DD4ul);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                }
                ctx->SetU64(31, 0x00207DDCul);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00207DE8ul);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(18));
            }
        // The paths that still hold s0 restore it here. The remove path, the no-entry path and the
        // early-exit path restore it themselves and jump past this.
        l00208044:
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        l002080F8:
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            // After s1–s4 and ra are restored and the 96-byte frame is popped, control is handed
            // back through OnReturn using the restored return address.
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
