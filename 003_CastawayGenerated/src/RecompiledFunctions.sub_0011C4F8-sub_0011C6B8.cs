/*
 * Two routines insert a 24-byte node into a linked structure whose header sits 4 bytes into the
 * object passed in r5, keyed on a signed 32-bit word at node offset 16. sub_0011C4F8 descends from
 * the root word at object offset 12 and either reports an existing node whose key is not less than
 * the key, or allocates a node through sub_003C0748, copies the 8-byte payload, links it through
 * sub_0046B658 and increments the count at object offset 20. sub_0011C6B8 takes a hint node and
 * tries to link the key directly beside it, or beside the node in the word at object offset 4;
 * when the neighbours do not bracket the key it calls sub_0011C4F8 instead. Both follow MIPS
 * conventions: arguments in r4–r7, result in r2, stack pointer r29, return address r31. Each saves
 * r16–r22 and r31 in its frame and restores them before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments: r4 points to an 8-byte result (node word, then a 1 or 0 inserted flag), r5 is the
    /// object, r6 points to the 8-byte payload whose first word is the key. r4 comes back in r2.
    /// </summary>
    public static void sub_0011C4F8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher handles this entry itself, the method returns without touching
        // registers or memory.
        if (RuntimeDispatcher.CheckEntry(0x0011C4F8u, ctx, ram))
        {
            return;
        }
        // Reserves 144 bytes; the saves below use offsets 16 to 128 and are read back from the
        // same slots at the end.
        ctx->SetS32(29, ctx->GetS32(29) - 144);
        // r2 starts at 1, so an empty structure takes the same branch as a descent whose last step
        // found the key less.
        ctx->SetS32(2, 1);
        Write128(ctx, ram, ctx->GetU32(29) + (uint)112, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(21));
        // r18, r21 and r22 keep the object, result pointer and key pointer across calls that reuse
        // the argument registers.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + (uint)128, ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(20));
        Write64(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU64(31));
        // A zero root word means no nodes: the descent is skipped, r17 stays at the header address
        // (object + 4) and r2 stays 1.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + (uint)12));
        bool temp_x13_excluded = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(17, ctx->GetS32(18) + 4);
        if (!temp_x13_excluded)
        {
            // The key is read once; each node's key at offset 16 is compared with it as a
            // sign-extended 32-bit value.
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + (uint)16));
            bool temp_x12_excluded;
            do
            {
                // Example: key 5 against node key 9 gives r2 = 1 and follows the word at offset 4;
                // key 9 against node key 5 gives r2 = 0 and follows offset 0. The loop stops on a
                // zero word, leaving r17 at the last node visited and r2 holding the last
                // comparison.
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                temp_x12_excluded = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
                if (!temp_x12_excluded)
                {
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + (uint)4));
                    goto L0dl;
                }
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17)));
L0dl:
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + (uint)16));
            } while (true);
        }
        bool temp_x11_excluded = ctx->GetU64(2) == ctx->GetU64(0);
        // r20 takes the last node visited; it is the parent if a node is linked on the L1dl path.
        ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
        if (!temp_x11_excluded)
        {
            // When the last comparison was 1, r17 is compared with the word at object offset 8. If
            // they differ, sub_0046BE68 is called on r17 and its returned node becomes the
            // candidate checked at L1dl.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + (uint)8));
            bool temp_x9_excluded = ctx->GetU64(17) == ctx->GetU64(2);
            ctx->SetS32(19, ctx->GetS32(18) + 4);
            if (!temp_x9_excluded)
            {
                ctx->SetU64(31, 0x0011C57Cu);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0046BE68(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                goto L1dl;
            }
            // r17 equals the offset-8 word, so a node is linked under it at once. The flag r20
            // becomes 1 only when r17 is not the header and the key is not less than its key; an
            // empty structure leaves r17 at the header, so the flag is 0.
            bool temp_x8_excluded = ctx->GetU64(17) == ctx->GetU64(19);
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            if (!temp_x8_excluded)
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(22)));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + (uint)16));
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(20, 1);
                }
            }
            // Requests 24 bytes from sub_003C0748 with fixed extra arguments in r5 to r9; every
            // allocation in this file uses the same setup.
            ctx->SetS32(5, 4849664);
            ctx->SetS32(8, 4849664);
            ctx->SetS32(8, ctx->GetS32(8) + 28520);
            ctx->SetS32(9, 209);
            ctx->SetS32(5, ctx->GetS32(5) + 28512);
            ctx->SetS32(4, 24);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0011C5C4u);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003C0748(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // The unaligned left/right load and store pairs copy all 8 payload bytes, key
            // included, into the new node at offsets 16 to 23.
            LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(22) + (uint)7);
            LoadDoubleRight(ctx, ram, 2, ctx->GetU32(22));
            StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + (uint)23);
            StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + (uint)16);
            // Arguments for sub_0046B658: r5 parent, r6 header, r7 flag; r4 receives the new node
            // at L2dl.
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
            goto L2dl;
        }
// L1dl: r17 is the candidate, either the node from sub_0046BE68 or the last node visited. If its
// key is not less than the key, L3dl reports r17 and nothing is inserted.
L1dl:
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + (uint)16));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
        bool temp_x2_excluded = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(19, ctx->GetS32(18) + 4);
        if (temp_x2_excluded)
        {
            goto L3dl;
        }
        // Otherwise a node is linked under r20, with the flag built in r17 by the same rule: 1
        // only when r20 is not the header and the key is not less than r20's key.
        bool temp_x3_excluded = ctx->GetU64(20) == ctx->GetU64(19);
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        if (!temp_x3_excluded)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + (uint)16));
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(17, 1);
            }
        }
        ctx->SetS32(5, 4849664);
        ctx->SetS32(8, 4849664);
        ctx->SetS32(8, ctx->GetS32(8) + 28520);
        ctx->SetS32(9, 209);
        ctx->SetS32(5, ctx->GetS32(5) + 28512);
        ctx->SetS32(4, 24);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011C638u);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003C0748(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(22) + (uint)7);
        LoadDoubleRight(ctx, ram, 2, ctx->GetU32(22));
        StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + (uint)23);
        StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + (uint)16);
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
// L2dl: after linking, the count at offset 20 goes up by one and the result becomes the new node
// with flag 1.
L2dl:
        ctx->SetU64(31, 0x0011C660u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0046B658(ctx, ram);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + (uint)20));
        ctx->SetS32(3, 1);
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Write32(ctx, ram, ctx->GetU32(18) + (uint)20, ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(16));
        Write32(ctx, ram, ctx->GetU32(21) + (uint)4, ctx->GetU32(3));
        goto L4dl;
// L3dl: the result is the existing node r17 with flag 0; no memory is allocated and the count is
// unchanged.
L3dl:
        Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(17));
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(17));
        Write32(ctx, ram, ctx->GetU32(21) + (uint)4, ctx->GetU32(0));
// r2 returns the result pointer; the saved registers and stack pointer are restored before
// returning to r31.
L4dl:
        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + (uint)128));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + (uint)112));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Arguments: r4 points to a single result word, r5 is the object, r6 points to a word holding
    /// the hint node, r7 points to the 8-byte payload. r4 comes back in r2; only the node word is
    /// written.
    /// </summary>
    public static void sub_0011C6B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011C6B8u, ctx, ram))
        {
            return;
        }
        // 160-byte frame; sp+0 and sp+16 also serve as result buffers for the two calls to
        // sub_0011C4F8.
        ctx->SetS32(29, ctx->GetS32(29) - 160);
        Write128(ctx, ram, ctx->GetU32(29) + (uint)144, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + (uint)128, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(21));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + (uint)112, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(20));
        Write64(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetU64(31));
        // A hint equal to the word at object offset 4, or equal to the header, skips to the count
        // check.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + (uint)4));
        bool temp_x7_excluded = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        if (!temp_x7_excluded)
        {
            ctx->SetS32(18, ctx->GetS32(17) + 4);
            bool temp_x5_excluded = ctx->GetU64(3) == ctx->GetU64(18);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!temp_x5_excluded)
            {
                ctx->SetU64(31, 0x0011C70Cu);
                Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                // sub_0046BDF8 on the hint yields r20; direct linking needs hint key < key < r20's
                // key. Example: hint key 10, r20 key 20, key 15 passes both tests; key 25 fails
                // the second and goes to L0dl.
                sub_0046BDF8(ctx, ram);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(19, (int)Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(21)));
                Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(20));
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(19) + (uint)16));
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(3) ? 1 : 0));
                bool temp_x8_excluded = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                if (!temp_x8_excluded)
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + (uint)16));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                    bool temp_x10_excluded = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                    if (temp_x10_excluded)
                    {
                        goto L0dl;
                    }
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(19)));
                    bool temp_x14_excluded = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, 4849664);
                    if (!temp_x14_excluded)
                    {
                        ctx->SetS32(8, 4849664);
                        ctx->SetS32(8, ctx->GetS32(8) + 28520);
                        ctx->SetS32(9, 209);
                        ctx->SetS32(5, ctx->GetS32(5) + 28512);
                        ctx->SetS32(4, 24);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0011C768u);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_003C0748(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(21) + (uint)7);
                        LoadDoubleRight(ctx, ram, 2, ctx->GetU32(21));
                        StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + (uint)23);
                        StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + (uint)16);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        goto L3dl;
                    }
                    bool temp_x18_excluded = ctx->GetU64(19) == ctx->GetU64(18);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(4) ? 1 : 0));
                    if (temp_x18_excluded)
                    {
                        goto L1dl;
                    }
                    bool temp_x1_excluded = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                    if (temp_x1_excluded)
                    {
                        goto L2dl;
                    }
                    ctx->SetS32(20, 1);
                    goto L2dl;
                }
                ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
// L0dl: sub_0011C4F8 fills the buffer at sp+16, and whatever node word it reports, new or
// existing, becomes this method's result.
L0dl:
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                ctx->SetU64(31, 0x0011C7B8u);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                RecompiledFunctions.sub_0011C4F8(ctx, ram);
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
                goto L5dl;
            }
        }
        // A zero count goes straight to L4dl. Otherwise the key must be greater than the key of
        // the node at object offset 4 to be linked directly. Example: that node's key 7 and key 8
        // link under it; key 7 takes L4dl, where sub_0011C4F8 reports the node already present.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + (uint)20));
        bool temp_x16_excluded = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        if (temp_x16_excluded)
        {
            goto L4dl;
        }
        ctx->SetS32(19, (int)Read32(ctx, ram, ctx->GetU32(17) + (uint)4));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(21)));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19) + (uint)16));
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(4) ? 1 : 0));
        bool temp_x19_excluded = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(18, ctx->GetS32(17) + 4);
        if (temp_x19_excluded)
        {
            goto L4dl;
        }
        // The flag is 1 unless r19 is the header, in which case L1dl clears it.
        bool temp_x17_excluded = ctx->GetU64(19) == ctx->GetU64(18);
        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(3) ? 1 : 0));
        if (!temp_x17_excluded)
        {
            bool temp_x15_excluded = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(20, 1);
            if (temp_x15_excluded)
            {
                goto L2dl;
            }
        }
L1dl:
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
// L2dl: allocation and payload copy as in sub_0011C4F8, with r19 as parent and r20 as the flag.
L2dl:
        ctx->SetS32(5, 4849664);
        ctx->SetS32(8, 4849664);
        ctx->SetS32(8, ctx->GetS32(8) + 28520);
        ctx->SetS32(9, 209);
        ctx->SetS32(5, ctx->GetS32(5) + 28512);
        ctx->SetS32(4, 24);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011C81Cu);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003C0748(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(21) + (uint)7);
        LoadDoubleRight(ctx, ram, 2, ctx->GetU32(21));
        StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + (uint)23);
        StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + (uint)16);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
// L3dl: links the node, adds one to the count at offset 20 and stores the new node as the result.
L3dl:
        ctx->SetU64(31, 0x0011C848u);
        sub_0046B658(ctx, ram);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + (uint)20));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Write32(ctx, ram, ctx->GetU32(17) + (uint)20, ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(16));
        goto L6dl;
// L4dl: calls sub_0011C4F8 with the buffer at sp and reads back its node word.
L4dl:
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011C86Cu);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        RecompiledFunctions.sub_0011C4F8(ctx, ram);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29)));
L5dl:
        Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(2));
// r2 returns the result pointer; the saved registers and stack pointer are restored before
// returning to r31.
L6dl:
        ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + (uint)144));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + (uint)128));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + (uint)112));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
