/*
 * Routines that work on numbered CPU registers held in the context and on emulated memory.
 * Arguments arrive in registers 4 to 7 and results return in register 2. Register 29 addresses a
 * stack frame that holds saved registers and the return address from register 31, and most
 * routines end by passing register 31 to RuntimeDispatcher.OnReturn. The work covers inserting a
 * 60-byte record into a list sorted by a signed key, walking lists while calling a helper or
 * handler pointers per node, a three-way comparison, and filling fields of items chosen through an
 * indexed record. Called routines get their inputs only through the shared context and memory, so
 * the register values set just before each call form its argument list.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Copies a 60-byte record from the address in register 5 into a node and links it into a list
    /// whose head word sits 30372 bytes past (register 4 + 163840), keeping nodes ordered by the
    /// signed word at offset 4. A node comes first from a free list headed by the word at 5290472 +
    /// 8; when that list is empty, sub_003BD250 and sub_003BFB58 are called instead.
    /// </summary>
    public static unsafe void sub_00196C18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1666072u, ctx, ram)) { return; }
        // Opens a 48-byte frame: the 16-byte slots at 32 and 16 hold registers 16 and 17, and the
        // slot at 0 holds the return address.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // 5308416 + -17944 = 5290472; the word at offset 8 of this address is the free-list head
        // read next.
        ctx->SetS32(6, ctx->GetS32(2) + -17944);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 0 serves as zero, so adding it copies register 4, the list owner, into register
        // 17 for use after the calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        bool bc = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // Pops the head node: its word at offset 4 becomes the new free-list head, and a fixed
        // value built from 1145372672 | 21333 is stored in its first word.
        if (!bc)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, 1145372672);
            ctx->SetU64(2, ctx->GetU64(2) | 21333ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        }
        // Register 2 now holds the popped node, or zero when the free list was empty.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        bool bd = ctx->GetU64(2) == ctx->GetU64(0);
        if (bd)
        {
            // With no free node, sub_003BD250 runs first; its register 2 is then passed as
            // register 4 to sub_003BFB58 with 60 in register 5 and zero in register 6. Register 31
            // is set to the resume address before each call.
            ctx->SetU64(31, 1666152ul);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 60);
            ctx->SetU64(31, 1666168ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
        }
        bool be = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 6 defaults to zero and becomes the node address only once the copy below has
        // run.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!be)
        {
            // Each Left/Right pair at offsets n+7 and n moves one 8-byte doubleword without
            // needing 8-byte alignment. Seven doublewords plus the word at 56 copy bytes 0 to 59
            // from the source in register 16 to the node in register 2, loading into registers 3
            // to 6 in batches before storing.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 8u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 23u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 16u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 31u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 24u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 15u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 16u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 31u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 24u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 39u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 32u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 47u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 40u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 55u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 48u);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 39u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 32u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 47u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 40u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 55u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 48u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 56u, ctx->GetU32(6));
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        }
        // 131072 | 32768 = 163840; adding it to the owner in register 17 gives the base whose
        // offset 30372 holds the sorted list head.
        ctx->SetS32(2, 131072);
        ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 30372u));
        bool walkList = false;
        // An empty list takes the new node as its only element: its first word, the link, is set
        // to zero from register 3, and the head is then pointed at it.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
        }
        else
        {
            // Register 5 gets the new record's key from offset 4 of the source. The signed
            // comparison decides whether the head's key is smaller, which means the node must go
            // further down the list.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(5) ? 1ul : 0ul);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                walkList = true;
            }
            else
            {
                // When the head's key is greater than or equal to the new key, the node is linked
                // in front of the head, so a new node goes before existing equal keys.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
            }
        }
        if (!walkList)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 30372u, ctx->GetU32(6));
        }
        else
        {
            // Register 4 is the last node known to have a key below the new key; the loop advances
            // while the following node exists and its key is also below. Example: keys 2, 5, 9
            // with new key 5 stop with register 4 at the node holding 2, so the new node lands
            // before the existing 5.
            while (true)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(5) ? 1ul : 0ul);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            }
            // Splices the node in after register 4: the new node takes the old successor as its
            // link, then register 4's link is pointed at the new node.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(6));
        }
        // Restores registers 16, 17 and 31 from the frame and releases it before handing the
        // return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 16 and then runs sub_00196D80 with the same registers, so that
    /// routine builds its frame 16 bytes higher and returns to whatever register 31 already holds.
    /// </summary>
    public static unsafe void sub_00196D78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1666424u, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        sub_00196D80(ctx, ram);
    }

    /// <summary>
    /// Walks a list starting at the node in register 5, calling sub_0018A098 once per node with the
    /// owner from register 4, the current node, and the word at (owner + 163840) + 13832. Each
    /// node's first word links to the next. Afterwards it makes one call through a target read from
    /// memory. Registers 16, 17, 18 and 31 live in a 64-byte frame.
    /// </summary>
    public static unsafe void sub_00196D80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1666432u, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // A zero start node skips the walk and goes straight to the final call.
        bool bc = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!bc)
        {
            ctx->SetS32(2, 131072);
            ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
            ctx->SetS32(18, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            bool b;
            do
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 13832u));
                // The successor is read before the call, so the helper receives the current node
                // in register 5 while register 16 holds the next one.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetU64(31, 1666496ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0018A098(ctx, ram);
                // Example: a chain A to B to zero calls the helper for A, then for B, and stops
                // because B's link read zero.
                b = !(ctx->GetU64(16) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            } while (b);
        }
        ctx->SetS32(2, 131072);
        // A constant bit pattern is placed in FPU register 12 alongside the integer arguments for
        // the indirect call below.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
        // The object at (owner + 163840) + 13832 holds a table pointer at offset 96. That table's
        // signed halfword at 616 is added to the object address to form register 4, and its word
        // at 620 is the call target. Example: object 4096 with halfword -8 passes 4088.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 13832u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 96u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 616u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 620u));
        uint bd = ctx->GetU32(2);
        ctx->SetU64(31, 1666548ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(bd, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Three-way comparison of two entries reached through the pointers in registers 4 and 5, with
    /// the result in register 2. A negative result means the first entry orders earlier. The
    /// routine needs no frame and makes no calls.
    /// </summary>
    public static unsafe void sub_00196E10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1666576u, ctx, ram)) { return; }
        // Registers 7 and 8 are the records the two pointers refer to. Their signed words at
        // offset 4 are compared first, and the smaller one returns -1.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4u));
        ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(3) ? 1ul : 0ul);
        bool bc = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(6) ? 1ul : 0ul);
        if (!bc)
        {
            ctx->SetS32(2, -1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // On equal keys, the floats at offset 4 of the pointer blocks themselves, not of the
        // records, are compared. A smaller first value returns 1, so at this level larger values
        // order earlier.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(2, -1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // Ties at that level move to the floats at offset 8 under the same larger-first rule.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        if (!ctx->Cop1Condition)
        {
            // The final tie-breaker is the difference of the records' words at offset 44; for
            // example, 7 and 3 give 4, which places the first entry after the second.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 44u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 44u));
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(2, -1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// For the owner in register 4 and the index in register 5, writes a 12-byte value from
    /// register 6 and a flag of 1 into every item in one indexed record's range. A negative index,
    /// or one above the count at (owner + 163840) + 13944, returns without writing; an index equal
    /// to the count passes the check.
    /// </summary>
    public static unsafe void sub_00196EA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1666728u, ctx, ram)) { return; }
        bool bb = ctx->GetS64(5) < 0L;
        ctx->SetS32(2, 131072);
        if (!bb)
        {
            ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 13944u));
            ctx->SetU64(3, ctx->GetS64(3) < ctx->GetS64(5) ? 1ul : 0ul);
            bool bd = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, 184);
            if (!bd)
            {
                ctx->SetS32(3, ctx->GetS32(4) + 48);
                // The 64-bit product fills LO and HI, but only its low 32 bits form the offset.
                // Example: index 2 gives 368, so the record sits at owner + 368 + 24628 = owner +
                // 24996.
                long br = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)br;
                ctx->HI = (ulong)(int)(br >> 32);
                ctx->SetS32(7, (int)br);
                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(4));
                ctx->SetS32(4, ctx->GetS32(2) + 24628);
                // The record's words at 176 and 180 give a start and an end position; a start not
                // below the end skips the loop.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 176u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 180u));
                ctx->SetU64(2, ctx->GetS64(7) < ctx->GetS64(2) ? 1ul : 0ul);
                bool be = ctx->GetU64(2) == ctx->GetU64(0);
                // Item pointers sit in 32-byte slots: start × 32 + 28 + (owner + 48) addresses the
                // first pointer. Example: start 3 gives owner + 172.
                ctx->SetS32(2, (int)(ctx->GetU32(7) << 5));
                if (!be)
                {
                    ctx->SetS32(5, 1);
                    ctx->SetS32(2, ctx->GetS32(2) + 28);
                    ctx->SetS32(8, ctx->GetS32(2) + ctx->GetS32(3));
                    bool bf;
                    do
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                        ctx->SetS32(7, ctx->GetS32(7) + 1);
                        // Copies the doubleword at register 6 and the word at register 6 + 8 into
                        // bytes 160 to 171 of the item, then stores 1 at offset 172.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(6) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(6));
                        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 167u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 160u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 168u, ctx->GetU32(10));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 172u, ctx->GetU32(5));
                        // The end position is reloaded from the record on every pass rather than
                        // kept in a register.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 180u));
                        ctx->SetU64(2, ctx->GetS64(7) < ctx->GetS64(2) ? 1ul : 0ul);
                        bf = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(8, ctx->GetS32(8) + 32);
                    } while (bf);
                }
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00180FD8 with register 4 advanced by 24 and the other argument registers
    /// unchanged, keeping the return address in a 16-byte frame across the call.
    /// </summary>
    public static unsafe void sub_00196F38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1666872u, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1666888ul);
        ctx->SetS32(4, ctx->GetS32(4) + 24);
        sub_00180FD8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Visits each node of a list whose head word is at owner + 177472 (131072 | 46400), taking an
    /// item from each node's first word and making up to two handler calls for it. The node's word
    /// at offset 8 links to the next node, and the walk stops at a zero link.
    /// </summary>
    public static unsafe void sub_00196F58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1666904u, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 131072);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(2, ctx->GetU64(2) | 46400ul);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        bool bc = ctx->GetU64(17) == ctx->GetU64(0);
        // Register 16 is reloaded from its slot here so the empty-list path returns with it
        // intact; the non-empty path overwrites it and reloads it again after the loop.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        if (!bc)
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            while (true)
            {
                // A nonzero word at offset 52 is called with the item's word at 64 in register 4
                // and 1 in register 5. Registers 6 and 7 carry pointers to the two halfwords at
                // the stack pointer and at stack pointer + 2.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
                bool bd = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, 1);
                if (!bd)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    uint be = ctx->GetU32(2);
                    ctx->SetU64(31, 1666980ul);
                    ctx->SetS32(7, ctx->GetS32(29) + 2);
                    RuntimeDispatcher.CallIndirect(be, ctx, ram);
                }
                else
                {
                    // Without that handler both halfwords are zeroed, so the second handler still
                    // sees defined values.
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2u, (ushort)ctx->GetU32(0));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(0));
                }
                // The second handler, at offset 56, receives the item's word at offset 60 and the
                // same halfword pointers.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u));
                bool bh = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, 1);
                if (!bh)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60u));
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    uint bi = ctx->GetU32(2);
                    ctx->SetU64(31, 1667024ul);
                    ctx->SetS32(7, ctx->GetS32(29) + 2);
                    RuntimeDispatcher.CallIndirect(bi, ctx, ram);
                }
                // The item is read from the next node only after the zero check, so nothing is
                // read through a zero link.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                if (ctx->GetU64(17) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0018AF88 with all argument registers as received, keeping the return address in a
    /// 16-byte frame across the call.
    /// </summary>
    public static unsafe void sub_00196FF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1667056u, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1667072ul);
        sub_0018AF88(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
