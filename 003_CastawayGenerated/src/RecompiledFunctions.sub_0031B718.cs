/*
 * Runs the guest routine at 0x0031B718 on an emulated MIPS register file (ctx) and guest memory
 * (ram), following the MIPS calling convention. Arguments arrive in r4–r9, r29 is the stack
 * pointer and r31 the link, and callee-saved r16–r23, r30 and r31 are spilled to a 224-byte frame
 * and restored on exit. The routine first calls sub_004637C0, picks an index from that result,
 * dispatches through a function-pointer table, and stores a scaled float through the r9 pointer.
 * The result of sub_001E2E40 then selects one of three paths: a list walk, a nested search for the
 * value 22, or a direct table lookup. Each path stores a word into offset 948 of the r4 object,
 * and the routine then hands that word to sub_00412A50 before returning through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// PS2 0x0031B718
    /// </summary>
    public static void sub_0031B718(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled entry to this address, the body is skipped
        // entirely, so no frame is pushed and no register changes.
        if (RuntimeDispatcher.CheckEntry((uint)0x31B718, ctx, ram)) return;
        // Pushes the frame: 0xFF20 sign-extends to -224, so r29 drops by 224 bytes, and the
        // epilogue adds the same 0xE0 back. Every spill slot below lies inside this area.
        ctx->r29 = (ulong)((int)(ctx->GetS32(29) + unchecked((short)0xFF20)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0050), ctx->GetVec(30));
        // The r7 argument is parked at sp+0x34 and the r6 argument at sp+0x30. Later calls reload
        // them from these slots because r6 and r7 are reused as scratch.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0034), ctx->GetU32(7));
        // Adding r0, which is zero in MIPS, makes this a plain copy, so r30 now holds the r4
        // object. Its old value was spilled just above, so the store must stay before this copy.
        ctx->r30 = (ulong)((ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x00D0), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x00C0), ctx->GetVec(17));
        // r16, r18 and r21 are each overwritten only after their caller values were stored, which
        // keeps them restorable in the epilogue.
        ctx->r16 = (ulong)((ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x00B0), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0080), ctx->GetVec(21));
        ctx->r18 = (ulong)((ctx->GetU64(9) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x00A0), ctx->GetVec(19));
        ctx->r21 = (ulong)((ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0090), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0070), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0060), ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0040), ctx->GetU64(31));
        // The word at +948 of the r4 object is zeroed before any call runs; every path later
        // stores its chosen value here.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 948u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0030), ctx->GetU32(6));
        // Each assignment to r31 before a call sets the guest return address to the instruction
        // after the call, as a MIPS jal would.
        ctx->r31 = (ulong)((uint)0x0031B768u);
        ctx->r4 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0034))));
        sub_004637C0(ctx, ram);
        ctx->r7 = (ulong)((ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->r3 = (ulong)((int)(1));
        // r16 = r8 - 3 is compared as unsigned against 1. Only r8 of 3 or 4 gives 0 or 1, which
        // keeps r17 = result + 2. Any other r8, including values below 3 that wrap to huge
        // unsigned numbers, replaces r17 with the raw result. Example: result 10 with r8 = 4 gives
        // r16 = 1 and r17 = 12; with r8 = 6, r16 = 3 and r17 = 10.
        ctx->r16 = (ulong)((int)(ctx->GetS32(16) + unchecked((short)0xFFFD)));
        ctx->r17 = (ulong)((int)(ctx->GetS32(2) + 2));
        ctx->r3 = (ulong)(ctx->GetU64(3) < ctx->GetU64(16) ? 1 : 0);
        ctx->r5 = (ulong)((int)(4849664));
        if (ctx->GetU64(3) != 0) ctx->r17 = ctx->GetU64(2);
        // 4849664 plus the sign-extended 0xAA38 (-21960) gives the table base 0x49AA38. r17*4
        // indexes its words, and the word read becomes the indirect call target.
        ctx->r5 = (ulong)((int)(ctx->GetS32(5) + unchecked((short)0xAA38)));
        ctx->r3 = (ulong)((int)(ctx->GetS32(17) << 2));
        ctx->r6 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0034))));
        ctx->r3 = (ulong)((int)(ctx->GetS32(3) + ctx->GetS32(5)));
        ctx->r4 = (ulong)((ctx->GetU64(21) + ctx->GetU64(0)));
        ctx->r2 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        uint __t0 = (ctx->GetU32(2));
        ctx->r31 = (ulong)((uint)0x0031B7A4u);
        ctx->r5 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0030))));
        // The indirect call receives r4 = the r5 argument, r5 = the saved r6 and r6 = the saved
        // r7.
        RuntimeDispatcher.CallIndirect(__t0, ctx, ram);
        // The index r17 is converted from integer to single float and multiplied by a constant
        // whose bit pattern is assembled in r1 from an upper and a lower half. The product is
        // stored through the r9 pointer kept in r18.
        ctx->SetFpuBits(0, ctx->GetU32(17));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->r1 = unchecked((ulong)((int)(-1077346304)));
        ctx->r1 = (ulong)(ctx->GetU64(1) | 4059ul);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->r4 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0030))));
        // r16 now keeps the indirect call's return value. It is later scaled by 4 into r22 to
        // index word tables, and that copy survives when r16 is reused.
        ctx->r16 = (ulong)((ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->r5 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0034))));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->r31 = (ulong)((uint)0x0031B7D4u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetFpuBits(0));
        // sub_001E2E40 gets the saved r6 and r7, and its result in r2 decides which path runs.
        sub_001E2E40(ctx, ram);
        ctx->r3 = (ulong)((ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->r2 = (ulong)((int)(3));
        // The result is matched against 3, 5, 6, 15 and 23, and r2 is loaded with the next
        // constant before each test. r4 ends as 1 on any match and 0 otherwise. Example: 15 fails
        // against 3, 5 and 6, matches on the fourth test, and sets r4 = 1.
        bool isMatch = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->r4 = (ulong)((ctx->GetU64(0) + ctx->GetU64(0)));
        if (!isMatch)
        {
            ctx->r2 = (ulong)((int)(5));
            isMatch = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->r2 = (ulong)((int)(6));
            if (!isMatch)
            {
                isMatch = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->r2 = (ulong)((int)(15));
                if (!isMatch)
                {
                    isMatch = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->r2 = (ulong)((int)(23));
                    isMatch = isMatch || ctx->GetU64(3) == ctx->GetU64(2);
                }
            }
        }
        if (isMatch)
        {
            ctx->r4 = (ulong)((int)(1));
        }
        bool isPlainKind = ctx->GetU64(4) == ctx->GetU64(0);
        // r4 takes the saved r6 before branching. It serves as the argument to sub_001E2C70 on
        // both the match path and the value-22 path.
        ctx->r4 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0030))));
        if (!isPlainKind)
        {
            ctx->r31 = (ulong)((uint)0x0031B81Cu);
            // r17 starts at zero, so if the list is empty on first look, the no-entry check after
            // the loop sees zero.
            ctx->r17 = (ulong)((ctx->GetU64(0) + ctx->GetU64(0)));
            sub_001E2C70(ctx, ram);
            ctx->r5 = (ulong)((ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->r4 = (ulong)((ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->r31 = (ulong)((uint)0x0031B82Cu);
            ctx->r6 = (ulong)((ctx->GetU64(0) + ctx->GetU64(0)));
            // sub_00254C50 gets the frame base, the r5 argument and zero. Afterwards the word at
            // sp+4 is read as the current list node, with zero meaning none.
            sub_00254C50(ctx, ram);
            ctx->r22 = (ulong)((int)(ctx->GetU32(16) << 2));
            // Each node is tested through its own table. The word at node+0x50 points to a table
            // whose signed halfword at +8 is added to the node to form r4 and whose word at +0xC
            // is the call target. A nonzero return accepts the node; otherwise sub_00220208 on the
            // frame base advances sp+4.
            while (true)
            {
                ctx->r2 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0004))));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->r17 = (ulong)((ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->r3 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)unchecked((short)0x0050))));
                ctx->r4 = (ulong)((int)(unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)unchecked((short)0x0008)))));
                ctx->r2 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)unchecked((short)0x000C))));
                uint __t1 = (ctx->GetU32(2));
                ctx->r31 = (ulong)((uint)0x0031B864u);
                ctx->r4 = (ulong)((int)(ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__t1, ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    break;
                }
                ctx->r31 = (ulong)((uint)0x0031B840u);
                ctx->r4 = (ulong)((ctx->GetU64(29) + ctx->GetU64(0)));
                sub_00220208(ctx, ram);
            }
            // r17 is zero only when no node was examined. If the walk ran off the end, r17 still
            // holds the last node, which is tested again below.
            bool noEntry = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->r3 = (ulong)((int)(4849664));
            if (noEntry)
            {
                goto L_UseTableValue;
            }
            // The acceptance test from the loop is repeated on r17, and a zero return sends
            // control to the default.
            ctx->r3 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)unchecked((short)0x0050))));
            ctx->r4 = (ulong)((int)(unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)unchecked((short)0x0008)))));
            ctx->r2 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)unchecked((short)0x000C))));
            uint __t2 = (ctx->GetU32(2));
            ctx->r31 = (ulong)((uint)0x0031B888u);
            ctx->r4 = (ulong)((int)(ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(__t2, ctx, ram);
            bool entryRejected = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->r2 = (ulong)((int)(4849664));
            if (entryRejected)
            {
                goto L_UseDefault;
            }
            // The word at +0xE8 of the accepted node gives an object whose halfword at +0xA2
            // selects a 40-byte record in the table at 0x49AB00 (0x4A0000 plus the sign-extended
            // 0xAB00). In that record the word at +0x4C goes to r16, and the word at +0x28 plus
            // r22 becomes the result. Example: halfword 2 and first-call result 3 read the result
            // at 0x49AB00 + 80 + 12 + 0x28.
            ctx->r3 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)unchecked((short)0x00E8))));
            ctx->r4 = (ulong)((int)(ctx->GetS32(2) + unchecked((short)0xAB00)));
            ctx->r5 = (ulong)((int)(40));
            ctx->r2 = (ulong)((int)(unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)unchecked((short)0x00A2)))));
            // The product is mirrored into LO and HI as a MIPS mult does, and only its low 32 bits
            // feed the address.
            int _r2 = (int)ctx->GetS32(2), _r5 = (int)ctx->GetS32(5);
            long _mul5 = (long)_r2 * _r5;
            ctx->LO = (ulong)(int)(_mul5);
            ctx->HI = (ulong)(int)(_mul5 >> 32);
            ctx->r2 = (ulong)((int)(_mul5));
            ctx->r3 = (ulong)((int)(ctx->GetS32(22) + ctx->GetS32(2)));
            ctx->r2 = (ulong)((int)(ctx->GetS32(4) + ctx->GetS32(2)));
            ctx->r4 = (ulong)((int)(ctx->GetS32(4) + ctx->GetS32(3)));
            ctx->r16 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)unchecked((short)0x004C))));
            ctx->r3 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)unchecked((short)0x0028))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 948u, ctx->GetU32(3));
            ctx->r5 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)unchecked((short)0x0050))));
            ctx->r4 = (ulong)((int)(unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + (uint)unchecked((short)0x00B0)))));
            ctx->r2 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)unchecked((short)0x00B4))));
            uint __t3 = (ctx->GetU32(2));
            ctx->r31 = (ulong)((uint)0x0031B8D0u);
            ctx->r4 = (ulong)((int)(ctx->GetS32(17) + ctx->GetS32(4)));
            // A second dispatch on the node uses the same table's halfword at +0xB0 and target at
            // +0xB4. The record's +0x4C word is then stored at +0x2C of the returned pointer.
            RuntimeDispatcher.CallIndirect(__t3, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)unchecked((short)0x002C), ctx->GetU32(16));
            goto L_LoadResult;
        }
        // XOR with 22 is zero only for a result of exactly 22; any other unmatched result goes to
        // the direct lookup. r22 is set before the branch so both routes have the scaled index.
        ctx->r2 = (ulong)(ctx->GetU64(3) ^ 22ul);
        bool notSpecial = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->r22 = (ulong)((int)(ctx->GetU32(16) << 2));
        if (notSpecial)
        {
            goto L_UseLookup;
        }
        ctx->r31 = (ulong)((uint)0x0031B8FCu);
        // r18 is cleared so that an empty list leaves no candidate for the checks after the loop.
        ctx->r18 = (ulong)((ctx->GetU64(0) + ctx->GetU64(0)));
        sub_001E2C70(ctx, ram);
        ctx->r4 = (ulong)((ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->r5 = (ulong)((ctx->GetU64(21) + ctx->GetU64(0)));
        ctx->r31 = (ulong)((uint)0x0031B90Cu);
        ctx->r6 = (ulong)((ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00254C50(ctx, ram);
        ctx->r2 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0004))));
        bool listEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        // r2 carries the upper half of the address used after the search. It is set here for the
        // empty case and again after the loop, because the calls inside overwrite r2.
        ctx->r2 = (ulong)((int)(5308416));
        if (!listEmpty)
        {
            // r17 points at a scratch block at sp+0x10 that is passed to the helpers below. r18
            // walks nodes read from sp+4, as in the other loop.
            ctx->r17 = (ulong)((int)(ctx->GetS32(29) + unchecked((short)0x0010)));
            ctx->r18 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0004))));
            while (true)
            {
                ctx->r3 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)unchecked((short)0x0050))));
                ctx->r4 = (ulong)((int)(unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)unchecked((short)0x0008)))));
                ctx->r2 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)unchecked((short)0x000C))));
                uint __t4 = (ctx->GetU32(2));
                ctx->r31 = (ulong)((uint)0x0031B934u);
                ctx->r4 = (ulong)((int)(ctx->GetS32(18) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__t4, ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // For an accepted node, the value sub_001D9E48 returns for the node's +0xEC
                    // word is kept in r19. r23 is the found flag and is cleared before the inner
                    // search.
                    ctx->r4 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)unchecked((short)0x00EC))));
                    ctx->r31 = (ulong)((uint)0x0031B948u);
                    ctx->r23 = (ulong)((ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_001D9E48(ctx, ram);
                    ctx->r4 = (ulong)((ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->r31 = (ulong)((uint)0x0031B954u);
                    ctx->r19 = (ulong)((ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00248AC0(ctx, ram);
                    // Three bytes from the r5 argument (r21) are copied into sp+0x10..0x12 after
                    // sub_00248AC0 was called on that block. sub_001E2830 then gets the saved r7
                    // and the block.
                    ctx->r6 = (ulong)(byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21));
                    ctx->r5 = (ulong)((ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->r3 = (ulong)(byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 1u);
                    ctx->r2 = (ulong)(byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 2u);
                    ctx->r4 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0034))));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0010), (byte)(ctx->GetU32(6) & 0xFF));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0011), (byte)(ctx->GetU32(3) & 0xFF));
                    ctx->r31 = (ulong)((uint)0x0031B978u);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0012), (byte)(ctx->GetU32(2) & 0xFF));
                    sub_001E2830(ctx, ram);
                    ctx->r4 = (ulong)((int)(ctx->GetS32(29) + unchecked((short)0x0020)));
                    ctx->r5 = (ulong)((ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->r31 = (ulong)((uint)0x0031B988u);
                    ctx->r6 = (ulong)((ctx->GetU64(0) + ctx->GetU64(0)));
                    // A second list is opened at sp+0x20 from the scratch block, and its current
                    // node is read from sp+0x24. r20 keeps the block address for the call after
                    // the search.
                    sub_00254C50(ctx, ram);
                    ctx->r20 = (ulong)((ctx->GetU64(17) + ctx->GetU64(0)));
                    // Each inner node that passes its own table test is compared by its
                    // sub_001D9E48 value. Equality with r19 sets r23 and stops the search;
                    // otherwise sub_00220208 on sp+0x20 moves to the next node.
                    while (true)
                    {
                        ctx->r16 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0024))));
                        if (ctx->GetU64(16) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->r3 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)unchecked((short)0x0050))));
                        ctx->r4 = (ulong)((int)(unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)unchecked((short)0x0008)))));
                        ctx->r2 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)unchecked((short)0x000C))));
                        uint __t5 = (ctx->GetU32(2));
                        ctx->r31 = (ulong)((uint)0x0031B9B8u);
                        ctx->r4 = (ulong)((int)(ctx->GetS32(16) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(__t5, ctx, ram);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->r31 = (ulong)((uint)0x0031B9C8u);
                            ctx->r4 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)unchecked((short)0x00EC))));
                            sub_001D9E48(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(19))
                            {
                                ctx->r23 = (ulong)((int)(1));
                                break;
                            }
                        }
                        ctx->r31 = (ulong)((uint)0x0031B998u);
                        ctx->r4 = (ulong)((int)(ctx->GetS32(29) + unchecked((short)0x0020)));
                        sub_00220208(ctx, ram);
                    }
                    // sub_00248BE0 is called with the scratch block and 2 in either outcome. A
                    // match also ends the outer loop, leaving r18 on the outer node whose value
                    // was found.
                    bool found = ctx->GetU64(23) != ctx->GetU64(0);
                    ctx->r4 = (ulong)((ctx->GetU64(20) + ctx->GetU64(0)));
                    if (found)
                    {
                        ctx->r31 = (ulong)((uint)0x0031B8E0u);
                        ctx->r5 = (ulong)((int)(2));
                        sub_00248BE0(ctx, ram);
                        break;
                    }
                    ctx->r31 = (ulong)((uint)0x0031B9E4u);
                    ctx->r5 = (ulong)((int)(2));
                    sub_00248BE0(ctx, ram);
                }
                // Without a match, sub_00220208 advances the outer list and sp+4 is re-read. An
                // empty list ends the loop with r18 on the last node examined.
                ctx->r31 = (ulong)((uint)0x0031B9ECu);
                ctx->r4 = (ulong)((ctx->GetU64(29) + ctx->GetU64(0)));
                sub_00220208(ctx, ram);
                ctx->r3 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0004))));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->r18 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0004))));
            }
            ctx->r2 = (ulong)((int)(5308416));
        }
        // 0x510000 plus 0x4BB0 (sign bit clear, so it is added as is) gives 0x514BB0. Its word at
        // +0xC0 decides whether r18 must pass an extra table test before the common check.
        ctx->r2 = (ulong)((int)(ctx->GetS32(2) + unchecked((short)0x4BB0)));
        ctx->r3 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)unchecked((short)0x00C0))));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            bool noCandidate = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->r3 = (ulong)((int)(4849664));
            if (noCandidate)
            {
                goto L_UseTableValue;
            }
            ctx->r3 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)unchecked((short)0x0050))));
            ctx->r4 = (ulong)((int)(unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)unchecked((short)0x0008)))));
            ctx->r2 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)unchecked((short)0x000C))));
            uint __t6 = (ctx->GetU32(2));
            ctx->r31 = (ulong)((uint)0x0031BA28u);
            ctx->r4 = (ulong)((int)(ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(__t6, ctx, ram);
            bool candidateRejected = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->r3 = (ulong)((int)(4849664));
            if (candidateRejected)
            {
                goto L_UseTableValue;
            }
        }
        // r18 is tested once more. Acceptance takes the entry value from its +0xE8 object, and
        // rejection falls into the default.
        bool noLastCandidate = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->r3 = (ulong)((int)(4849664));
        if (noLastCandidate)
        {
            goto L_UseTableValue;
        }
        ctx->r3 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)unchecked((short)0x0050))));
        ctx->r4 = (ulong)((int)(unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)unchecked((short)0x0008)))));
        ctx->r2 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)unchecked((short)0x000C))));
        uint __t7 = (ctx->GetU32(2));
        ctx->r31 = (ulong)((uint)0x0031BA4Cu);
        ctx->r4 = (ulong)((int)(ctx->GetS32(18) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(__t7, ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->r3 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)unchecked((short)0x00E8))));
            goto L_UseEntryValue;
        }
// The default stores the word at 0x49AB00 + r22 as the result, then calls sub_001E2EB8 with the
// saved r6, 1 and the saved r7. The value passed on is reread from +948 after that call rather
// than taken from r3.
L_UseDefault:
        ctx->r3 = (ulong)((int)(4849664));
        ctx->r4 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0030))));
        ctx->r2 = (ulong)((int)(ctx->GetS32(3) + unchecked((short)0xAB00)));
        ctx->r6 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0034))));
        ctx->r2 = (ulong)((int)(ctx->GetS32(22) + ctx->GetS32(2)));
        ctx->r5 = (ulong)((int)(1));
        ctx->r3 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        ctx->r31 = (ulong)((uint)0x0031BA78u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 948u, ctx->GetU32(3));
        sub_001E2EB8(ctx, ram);
        ctx->r5 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 948u)));
        goto L_Finish;
// This uses the same 40-byte record selection as the match path, but on r18, with the +0xEC word
// going to r16 and the result array at +0xC8. It also sets the word at +1044 of the r4 object to
// 1.
L_UseEntryValue:
        ctx->r2 = (ulong)((int)(4849664));
        ctx->r4 = (ulong)((int)(ctx->GetS32(2) + unchecked((short)0xAB00)));
        ctx->r5 = (ulong)((int)(40));
        ctx->r2 = (ulong)((int)(unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)unchecked((short)0x00A2)))));
        int _r2b = (int)ctx->GetS32(2), _r5b = (int)ctx->GetS32(5);
        long _mul5b = (long)_r2b * _r5b;
        ctx->LO = (ulong)(int)(_mul5b);
        ctx->HI = (ulong)(int)(_mul5b >> 32);
        ctx->r2 = (ulong)((int)(_mul5b));
        ctx->r3 = (ulong)((int)(ctx->GetS32(22) + ctx->GetS32(2)));
        ctx->r2 = (ulong)((int)(ctx->GetS32(4) + ctx->GetS32(2)));
        ctx->r4 = (ulong)((int)(ctx->GetS32(4) + ctx->GetS32(3)));
        ctx->r16 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)unchecked((short)0x00EC))));
        ctx->r3 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)unchecked((short)0x00C8))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 948u, ctx->GetU32(3));
        ctx->r5 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)unchecked((short)0x0050))));
        ctx->r4 = (ulong)((int)(unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + (uint)unchecked((short)0x00B0)))));
        ctx->r2 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)unchecked((short)0x00B4))));
        uint __t8 = (ctx->GetU32(2));
        ctx->r31 = (ulong)((uint)0x0031BAC0u);
        ctx->r4 = (ulong)((int)(ctx->GetS32(18) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(__t8, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)unchecked((short)0x002C), ctx->GetU32(16));
        ctx->r2 = (ulong)((int)(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 1044u, ctx->GetU32(2));
        goto L_LoadResult;
// r3 is 0x4A0000 on every jump here, so the result is word r16 of the table at 0x49AB00. Example:
// first-call result 7 gives r22 = 28 and reads 0x49AB1C.
L_UseTableValue:
        ctx->r2 = (ulong)((int)(ctx->GetS32(3) + unchecked((short)0xAB00)));
        ctx->r2 = (ulong)((int)(ctx->GetS32(22) + ctx->GetS32(2)));
        ctx->r3 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 948u, ctx->GetU32(3));
        goto L_LoadResult;
// sub_001E2C70 on the saved r6 chooses the table. A nonzero return uses 0x49AD58 (0xAD58
// sign-extends to -0x52A8) and zero uses 0x49AB00, each indexed by r16*4.
L_UseLookup:
        ctx->r31 = (ulong)((uint)0x0031BAECu);
        ctx->r4 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0030))));
        sub_001E2C70(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->r2 = (ulong)((int)(4849664));
            ctx->r3 = (ulong)((int)(ctx->GetU32(16) << 2));
            ctx->r2 = (ulong)((int)(ctx->GetS32(2) + unchecked((short)0xAD58)));
        }
        else
        {
            ctx->r2 = (ulong)((int)(4849664));
            ctx->r3 = (ulong)((int)(ctx->GetU32(16) << 2));
            ctx->r2 = (ulong)((int)(ctx->GetS32(2) + unchecked((short)0xAB00)));
        }
        ctx->r3 = (ulong)((int)(ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->r4 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 948u, ctx->GetU32(4));
// Every path except the default lands here and passes the result word as r5.
L_LoadResult:
        ctx->r5 = (ulong)((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 948u)));
// sub_00412A50 receives r4 = 0x58BF40 (0x590000 plus the sign-extended 0xBF40) and the result in
// r5.
L_Finish:
        ctx->r2 = (ulong)((int)(5832704));
        ctx->r31 = (ulong)((uint)0x0031BB28u);
        ctx->r4 = (ulong)((int)(ctx->GetS32(2) + unchecked((short)0xBF40)));
        sub_00412A50(ctx, ram);
        // Restores r16–r23 and r30 from their spill slots and the return address from sp+0x40,
        // then releases the 224-byte frame. OnReturn receives the restored r31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x00D0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x00C0)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x00B0)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x00A0)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0090)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0080)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0070)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0060)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0050)));
        ctx->r31 = Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)unchecked((short)0x0040));
        ctx->r29 = (ulong)((int)(ctx->GetS32(29) + unchecked((short)0x00E0)));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        return;
    }
}
