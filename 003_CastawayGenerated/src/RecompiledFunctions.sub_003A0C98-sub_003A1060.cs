/*
 * Three routines that act on the CPU context and RAM, taking arguments in registers 4 to 7 and
 * returning a result in register 2, with registers 16 to 18 saved on the stack for the duration.
 * sub_003A0C98 checks the value 8 bytes past the word its argument points to against three fixed
 * addresses, each check made through sub_0047C808. On either of the first two matches it yields an
 * object, either popped from a global free list or newly built, and links it to a field at +36 or
 * +40 of its first argument. On the third match it returns a global object, building it first if
 * needed. sub_003A0F60 makes the same first two checks and keeps a global 16-bit counter raised
 * around its calls. sub_003A1060 lowers 16-bit counters reached through +40 and +36 of an object,
 * then passes the object to further calls.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>EE address: 003A0C98</summary>
    public static unsafe void sub_003A0C98(CpuContext* ctx, byte* ram)
    {
        // Register 4 (kept in 18) is an object whose +36 and +40 words feed the final calls, and
        // register 6 (kept in 16) points to the word that is checked. The result in register 2 is
        // the chosen object, the global object for the third address, or 0 when nothing matches.
        // If CheckEntry reports true, the whole body is skipped.
        if (RuntimeDispatcher.CheckEntry(3804312u, ctx, ram)) return;
        // This reserves 80 bytes. The slots at sp+64, +48 and +32 hold 128-bit copies of registers
        // 16 to 18, sp+16 holds the return address, and sp+0 to sp+15 serve as scratch for the
        // calls at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(5, 5177344); /* 004F0000 */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetS32(5, ctx->GetS32(5) + -27424); /* 004E94E0 */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        // Register 0 always reads zero, so adding it is a plain copy. Arguments 6 and 4 move into
        // 16 and 18 so that they survive the calls.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // Register 31 is set to the address just after each call, the value a callee hands to
        // RuntimeDispatcher.OnReturn, as this function does at its end.
        ctx->SetU64(31, 3804360); /* 003A0CC8 */
        ctx->SetS32(4, ctx->GetS32(4) + 8);
        sub_0047C808(ctx, ram);
        // A nonzero result means no match. Register 4 is reloaded, since the call may overwrite
        // it, and control falls through to the second check below.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        else
        {
            ctx->SetS32(7, 4849664); /* 004A0000 */
            // This is the head of a singly linked free list held in a fixed global word. If the
            // head is zero, a fresh object is built further down.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964800));
            bool branch = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(3, 4849664); /* 004A0000 */
            if (!branch)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // This pops the head: the node's word at +16 becomes the new head, and bit value 4
                // is set in the node's first word.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                // This loads a global pointer to a table laid out as capacity at +0, count at +4
                // and a pointer to an array of 32-bit slots at +8.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964));
                ctx->SetU64(6, ctx->GetU64(2) | 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964800, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                // The test is a signed count < capacity. Example: with capacity 16 and count 15,
                // the node goes into array base + 60 and the count becomes 16. The next pop finds
                // 16 < 16 false and takes the else path.
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                }
                else
                {
                    ctx->SetS32(2, -5);
                    // When the table is full, -5 masks out bit value 4 again. The node's first
                    // word is written back with that flag cleared, and the node is not recorded in
                    // the table.
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    bool branch_1 = true;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                    if (branch_1)
                    {
                        goto L_003A0D30;
                    }
                }
                // The slot address is count times 4 plus the array base, and the incremented count
                // is stored back at +4.
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
            L_003A0D30:; // 003A0D30
                // node+12 goes to sub_00364250. Only on a zero result does sub_003B3B98(node+12,
                // 0) run. Both outcomes leave the node in register 17.
                ctx->SetS32(17, ctx->GetS32(16) + 12);
                ctx->SetU64(31, 3804476); /* 003A0D3C */
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00364250(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                    goto L_003A0D74;
                }
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3804496); /* 003A0D50 */
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003B3B98(ctx, ram);
                bool branch_2 = true;
                ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                if (branch_2)
                {
                    goto L_003A0D74;
                }
            }
            // The free list is empty here. sub_003AD6B8 gets a global word and 20, its result is
            // passed to sub_003A4BC0, and that call's result becomes the object in register 17.
            ctx->SetS32(2, 5439488); /* 00530000 */
            ctx->SetS32(5, 20);
            ctx->SetU64(31, 3804520); /* 003A0D68 */
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(31, 3804528); /* 003A0D70 */
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003A4BC0(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        L_003A0D74:; // 003A0D74
            bool branch_3 = true;
            // The second operand of the shared tail is the word at +36 of the first argument. The
            // always-true flag makes this jump unconditional.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36));
            if (branch_3)
            {
                goto L_003A0E3C;
            }
        }
        // The second check is against an address 8 bytes higher. It repeats the free-list path
        // exactly but ends by reading +40 of the first argument instead of +36.
        ctx->SetS32(5, 5177344); /* 004F0000 */
        ctx->SetS32(5, ctx->GetS32(5) + -27416); /* 004E94E8 */
        ctx->SetU64(31, 3804556); /* 003A0D8C */
        ctx->SetS32(4, ctx->GetS32(4) + 8);
        sub_0047C808(ctx, ram);
        // Still no match, so register 4 is reloaded and control jumps to the third check.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            goto L_003A0E6C;
        }
        ctx->SetS32(7, 4849664); /* 004A0000 */
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964800));
        bool branch_4 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(3, 4849664); /* 004A0000 */
        if (!branch_4)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964));
            ctx->SetU64(6, ctx->GetU64(2) | 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964800, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            }
            else
            {
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                bool branch_5 = true;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                if (branch_5)
                {
                    goto L_003A0DF4;
                }
            }
            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
        L_003A0DF4:; // 003A0DF4
            ctx->SetS32(17, ctx->GetS32(16) + 12);
            ctx->SetU64(31, 3804672); /* 003A0E00 */
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00364250(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                goto L_003A0E38;
            }
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3804692); /* 003A0E14 */
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003B3B98(ctx, ram);
            bool branch_6 = true;
            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
            if (branch_6)
            {
                goto L_003A0E38;
            }
        }
        ctx->SetS32(2, 5439488); /* 00530000 */
        ctx->SetS32(5, 20);
        ctx->SetU64(31, 3804716); /* 003A0E2C */
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(31, 3804724); /* 003A0E34 */
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003A4BC0(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
    L_003A0E38:; // 003A0E38
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
    L_003A0E3C:; // 003A0E3C
        // In the shared tail, sub_00364288(sp, field+8) works on the scratch area at sp,
        // sub_00364340(object+12, sp) then takes it, and finally sub_003642D0(sp, 2) runs.
        // Register 16 can be reused for object+12 because its saved copy is restored on exit.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(17) + 12);
        ctx->SetU64(31, 3804748); /* 003A0E4C */
        ctx->SetS32(5, ctx->GetS32(5) + 8);
        sub_00364288(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3804760); /* 003A0E58 */
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00364340(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3804772); /* 003A0E64 */
        ctx->SetS32(5, 2);
        sub_003642D0(ctx, ram);
        bool branch_7 = true;
        // The object in register 17 becomes the return value, and the always-true flag skips the
        // third check.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        if (branch_7)
        {
            goto L_003A0F44;
        }
    L_003A0E6C:; // 003A0E6C
        ctx->SetS32(5, 5177344); /* 004F0000 */
        ctx->SetS32(5, ctx->GetS32(5) + -29184); /* 004E8E00 */
        ctx->SetU64(31, 3804796); /* 003A0E7C */
        ctx->SetS32(4, ctx->GetS32(4) + 8);
        sub_0047C808(ctx, ram);
        // Register 2 is zeroed before the branch so that a failed third check returns 0.
        bool branch_8 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branch_8)
        {
            ctx->SetS32(18, 4849664); /* 004A0000 */
            // This reads a global object pointer. When it is already nonzero, it is returned
            // unchanged and nothing is built.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294961944));
            bool branch_9 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, 40);
            if (!branch_9)
            {
                ctx->SetS32(2, 5439488); /* 00530000 */
                ctx->SetU64(31, 3804832); /* 003A0EA0 */
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956));
                // To build the object, sub_003ACFC8 gets a global word and 40, and its result
                // (kept in 16) goes to sub_003ACB48 with 9. Then +8 receives a fixed address and
                // sub_003A2418(object+12, 8) runs.
                sub_003ACFC8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(17, 3801088); /* 003A0000 */
                ctx->SetS32(17, ctx->GetS32(17) + 4408);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3804856); /* 003A0EB8 */
                ctx->SetS32(5, 9);
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5177344); /* 004F0000 */
                ctx->SetS32(4, ctx->GetS32(16) + 12);
                ctx->SetS32(3, ctx->GetS32(3) + 4928);
                ctx->SetS32(5, 8);
                ctx->SetU64(31, 3804880); /* 003A0ED0 */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
                sub_003A2418(ctx, ram);
                // The byte at +32 is cleared, and then the word at +32 loses bit values 256 and
                // 512 through the masks -257 and -513.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 32, (byte)ctx->GetU32(0));
                ctx->SetS32(5, -257);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, -16580608); /* FF030000 */
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
                ctx->SetS32(6, -513);
                // The mask becomes 0xFF03FFFF. Applying it to the first word clears bits 18 to 23,
                // and then 0x40000 is ORed in. Example: 0x00FC0000 becomes 0x00040000.
                ctx->SetU64(2, ctx->GetU64(2) | 65535);
                ctx->SetS32(8, 5111808); /* 004E0000 */
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                ctx->SetS32(8, ctx->GetS32(8) + 5584);
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(3));
                ctx->SetS32(2, 262144); /* 00040000 */
                // +36 gets the address 0x3A0000 + 4408, and +8 is then overwritten with 0x4E0000 +
                // 5584, the table used by the indirect call below.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(17));
                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(8));
                ctx->SetS32(5, 5177344); /* 004F0000 */
                // The object is stored to the global before the call, so the call and later passes
                // already see it.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294961944, ctx->GetU32(16));
                ctx->SetS32(6, 5177344); /* 004F0000 */
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
                ctx->SetS32(5, ctx->GetS32(5) + -27408);
                ctx->SetS32(6, ctx->GetS32(6) + -28696);
                ctx->SetS32(7, 1263);
                // The indirect call goes through the table at +8. The signed 16-bit value at
                // table+8 is added to the object pointer to form argument 4, and the word at
                // table+12 is the target. Registers 5, 6 and 7 carry two fixed addresses and 1263.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 8));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12));
                uint callTarget = ctx->GetU32(2);
                ctx->SetU64(31, 3804992); /* 003A0F40 */
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                // The return value is reread from the global after the call rather than taken from
                // register 16.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294961944));
            }
        }
    L_003A0F44:; // 003A0F44
        // Registers 16 to 18 and the return address are restored from the frame, the 80 bytes are
        // released, and the return goes through RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 003A0F54
    }

    /// <summary>EE address: 003A0F60</summary>
    public static unsafe void sub_003A0F60(CpuContext* ctx, byte* ram)
    {
        // Register 4 (kept in 18) is an object whose +36 or +40 field address is passed to
        // sub_003B3B08. Register 6 (kept in 16) points to the word being checked, and register 7
        // (kept in 17) goes to sub_003A8AC8. The result is 1 when either of the first two
        // addresses matches, and 0 otherwise.
        if (RuntimeDispatcher.CheckEntry(3805024u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(5, 5177344); /* 004F0000 */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetS32(5, ctx->GetS32(5) + -27424); /* 004E94E0 */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(31, 3805076); /* 003A0F94 */
        ctx->SetS32(4, ctx->GetS32(4) + 8);
        sub_0047C808(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        else
        {
            ctx->SetS32(6, 4849664); /* 004A0000 */
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // On the first match, a 16-bit counter at a fixed global is raised by one. Example: 0
            // becomes 1. Its address is stored at sp+0, and then sub_003A8AC8(argument 7, sp)
            // runs.
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4294964776));
            ctx->SetS32(2, ctx->GetS32(6) + -2520);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            ctx->SetU64(31, 3805120); /* 003A0FC0 */
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 4294964776, (ushort)ctx->GetU32(3));
            sub_003A8AC8(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            bool branch_10 = true;
            // This sets up sub_003B3B08(first argument + 36, sp) for the shared tail, which is
            // reached by the always-true jump.
            ctx->SetS32(4, ctx->GetS32(18) + 36);
            if (branch_10)
            {
                goto L_003A1010;
            }
        }
        ctx->SetS32(5, 5177344); /* 004F0000 */
        ctx->SetS32(5, ctx->GetS32(5) + -27416); /* 004E94E8 */
        ctx->SetU64(31, 3805148); /* 003A0FDC */
        ctx->SetS32(4, ctx->GetS32(4) + 8);
        sub_0047C808(ctx, ram);
        // With no match on the second address either, register 2 is zeroed and the jump goes
        // straight to the epilogue, returning 0.
        bool branch_11 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (branch_11)
        {
            goto L_003A1048;
        }
        ctx->SetS32(6, 4849664); /* 004A0000 */
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4294964776));
        ctx->SetS32(2, ctx->GetS32(6) + -2520);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetU64(31, 3805192); /* 003A1008 */
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 4294964776, (ushort)ctx->GetU32(3));
        sub_003A8AC8(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // This repeats the first branch but passes the +40 field address instead.
        ctx->SetS32(4, ctx->GetS32(18) + 40);
    L_003A1010:; // 003A1010
        ctx->SetU64(31, 3805208); /* 003A1018 */
        sub_003B3B08(ctx, ram);
        // The word at sp+0 is reread after both calls, so the decrement applies to whatever
        // address it holds by then.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        // Only the low 16 bits are tested. A count of 1 becomes 0 and triggers sub_003AD7F8(global
        // word, counter address, halfword at +4 plus 9). A count of 0 wraps to 0xFFFF and triggers
        // nothing.
        ctx->SetU64(3, ctx->GetU64(2) & 65535);
        bool branch_12 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!branch_12)
        {
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(2, 5439488); /* 00530000 */
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
            ctx->SetU64(31, 3805252); /* 003A1044 */
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        // This point is reached on either match, so the result is 1.
        ctx->SetS32(2, 1);
    L_003A1048:; // 003A1048
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 003A1058
    }

    /// <summary>EE address: 003A1060</summary>
    public static unsafe void sub_003A1060(CpuContext* ctx, byte* ram)
    {
        // Register 4 (kept in 16) is an object, and register 5 (kept in 17) is a flag word whose
        // bit 0 decides the last call. The 48-byte frame holds registers 16 and 17 at sp+32 and
        // sp+16, and the return address at sp+0.
        if (RuntimeDispatcher.CheckEntry(3805280u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5177344); /* 004F0000 */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -27080); /* 004E9638 */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // +8 is set to one fixed address before the counters are lowered, and to another before
        // the later calls.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
        // The halfword counter reached through +40 is decremented. If its low 16 bits reach 0,
        // sub_003AD7F8 is called with a global word, the counter's address and the halfword at +4
        // plus 9. Example: a halfword of 3 gives 12.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535);
        bool branch_13 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(7), (ushort)ctx->GetU32(2));
        if (!branch_13)
        {
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4));
            ctx->SetS32(2, 5439488); /* 00530000 */
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
            ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetU64(31, 3805364); /* 003A10B4 */
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        // The same release is applied to the counter reached through +36. Register 5 already holds
        // its address for the call.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535);
        bool branch_14 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!branch_14)
        {
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(2, 5439488); /* 00530000 */
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
            ctx->SetU64(31, 3805408); /* 003A10E0 */
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        ctx->SetS32(2, 5177344); /* 004F0000 */
        // sub_003A2478(object+12, 2) runs first, then sub_003ACCC8(object, 0).
        ctx->SetS32(4, ctx->GetS32(16) + 12);
        ctx->SetS32(2, ctx->GetS32(2) + 17464);
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 3805432); /* 003A10F8 */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
        sub_003A2478(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3805444); /* 003A1104 */
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003ACCC8(ctx, ram);
        // sub_003AD028 is called only when bit 0 of argument 5 is set. It receives the same global
        // word that sub_003A0C98 passes to sub_003ACFC8, along with the object and 44.
        ctx->SetU64(2, ctx->GetU64(17) & 1);
        bool branch_15 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5439488); /* 00530000 */
        if (!branch_15)
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956));
            ctx->SetU64(31, 3805472); /* 003A1120 */
            ctx->SetS32(6, 44);
            sub_003AD028(ctx, ram);
        }
        // Registers 16 and 17 and the return address are restored, the 48 bytes are released, and
        // the return goes through RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 003A112C
    }
}
