/*
 * Both routines run as MIPS-style guest code against an emulated CPU context and RAM, reading an
 * object in RAM as an array header: a data pointer at offset 0, an element count at offset 4 and a
 * capacity at offset 8. sub_003D74F8 inserts a run of 20-byte elements at an index. When the new
 * count exceeds the capacity it calls sub_003D7298; otherwise it stores the new count and calls
 * sub_0047C480 on each new slot. It then moves the tail up and copies the new elements in.
 * sub_003D76D0 sets the count and capacity of an array of 4-byte elements, moving the kept words
 * into a block returned by sub_003BFB58. Each routine keeps its arguments in registers 16–23
 * across its calls, saving those registers and the return address in a stack frame on entry and
 * reading them back before returning through RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive in registers 4–7: the header address, the source elements, the
        /// insertion index and the number of elements to insert. For example, with count 5,
        /// capacity 8, index 2 and 2 new elements, the new count 7 fits, old elements 2–4 move to
        /// slots 4–6, and the source fills slots 2–3.
        /// </summary>
        public static unsafe void sub_003D74F8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it has handled this entry, the routine returns
            // before touching the stack or any register.
            if (RuntimeDispatcher.CheckEntry(0x003D74F8, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -144);
            // The 144-byte frame holds registers 16–23 as full 128-bit values and the return
            // address at offset 0. The epilogue reads them back from the same offsets, so these
            // offsets must stay in step with the restore sequence.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetVec(18));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(20));
            (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(22));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(23));
            (*ctx).SetU64(22, (*ctx).GetU64(7) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetVec(16));
            (*ctx).SetU64(23, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetVec(17));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(21));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(19));
            (*ctx).SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8));
            (*ctx).SetS32(5, (*ctx).GetS32(19) + (*ctx).GetS32(22));
            (*ctx).SetU64(2, (*ctx).GetS64(2) < (*ctx).GetS64(5) ? 1UL : 0UL);
            // n1 is true when the signed capacity is at least the old count plus the insert count,
            // so the existing storage can take the new elements.
            var n1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(20, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            // Register 20 is loaded before this branch, so both paths and the shifting code after
            // them see the index.
            if (!n1)
            {
                (*ctx).SetS32(6, 1);
                (*ctx).SetU64(2, (*ctx).GetS64(6) < (*ctx).GetS64(5) ? 1UL : 0UL);
                // The new capacity is the smallest power of two that is not below the needed
                // count. A needed count of 6 gives the sequence 1, 2, 4, 8, so the result is 8. A
                // needed count of 0 or 1 leaves it at 1.
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                {
                    (*ctx).SetS32(6, (int)(*ctx).GetU32(6) << 1);
                    while (true)
                    {
                        (*ctx).SetU64(2, (*ctx).GetS64(6) < (*ctx).GetS64(5) ? 1UL : 0UL);
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;
                        (*ctx).SetS32(6, (int)(*ctx).GetU32(6) << 1);
                    }
                }
                (*ctx).SetU64(31, 0x3D7578);
                (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                // sub_003D7298 receives the header in register 4, the needed count in register 5
                // and the doubled capacity in register 6. Register 31 is set to the address where
                // execution resumes.
                sub_003D7298(ctx, ram);
            }
            else
            {
                (*ctx).SetS32(2, 20);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                // The old count times 20 is the byte offset of the first free slot. LO and HI
                // receive the low and high halves of the product, and only the low 32 bits are
                // used.
                var r3 = (long)(*ctx).GetS32(19) * (long)(*ctx).GetS32(2);
                (*ctx).LO = (ulong)(int)(r3); (*ctx).HI = (ulong)(int)(r3 >> 32);
                (*ctx).SetS32(2, (int)(r3));
                (*ctx).SetS32(16, (*ctx).GetS32(5) - (*ctx).GetS32(19));
                // The new count is written before the new slots are initialised, while register 19
                // still holds the old count for the shifting step.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 4, (*ctx).GetU32(5));
                (*ctx).SetS32(16, (*ctx).GetS32(16) + -1);
                (*ctx).SetS32(3, -1);
                // Register 16 holds the insert count minus one, so an insert count of zero equals
                // -1 and skips the loop.
                var n2 = (*ctx).GetU64(16) == (*ctx).GetU64(3);
                (*ctx).SetS32(17, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                if (!n2)
                {
                    (*ctx).SetS32(21, -1);
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    // Register 4 receives the slot address before register 17 advances by 20. For
                    // an old count of 3 and 2 inserts, the calls get data+60 and then data+80,
                    // each with register 5 set to 0 and register 6 set to 4.
                    while (true)
                    {
                        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        (*ctx).SetS32(6, 4);
                        (*ctx).SetU64(31, 0x3D75C0);
                        (*ctx).SetS32(17, (*ctx).GetS32(17) + 20);
                        sub_0047C480(ctx, ram);
                        (*ctx).SetS32(16, (*ctx).GetS32(16) + -1);
                        var n3 = (*ctx).GetU64(16) == (*ctx).GetU64(21);
                        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        if (!!n3) break;
                    }
                }
            }
            // When the index equals the old count, the insert is an append and no element has to
            // move.
            var n4 = (*ctx).GetU64(20) == (*ctx).GetU64(19);
            (*ctx).SetS32(6, -1);
            if (!n4)
            {
                (*ctx).SetS32(4, 20);
                (*ctx).SetS32(8, (*ctx).GetS32(19) - (*ctx).GetS32(20));
                // This product is the byte length of the tail from the index to the old end. For
                // count 5 and index 2, it is 60.
                var s1 = (long)(*ctx).GetS32(8) * (long)(*ctx).GetS32(4);
                (*ctx).LO = (ulong)(int)(s1); (*ctx).HI = (ulong)(int)(s1 >> 32);
                (*ctx).SetS32(3, (int)(s1));
                var s2 = (long)(*ctx).GetS32(20) * (long)(*ctx).GetS32(4);
                (*ctx).LO = (ulong)(int)(s2); (*ctx).HI = (ulong)(int)(s2 >> 32);
                (*ctx).SetS32(2, (int)(s2));
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                (*ctx).SetS32(8, (*ctx).GetS32(8) + -1);
                // The insert count times 20 is the gap that opens between each old slot and the
                // slot it moves to.
                var s4 = (long)(*ctx).GetS32(22) * (long)(*ctx).GetS32(4);
                (*ctx).LO = (ulong)(int)(s4); (*ctx).HI = (ulong)(int)(s4 >> 32);
                (*ctx).SetS32(4, (int)(s4));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(5));
                (*ctx).SetS32(3, (*ctx).GetS32(3) + -20);
                (*ctx).SetS32(5, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(2));
                // Register 5 ends at the last old element and register 4 at that element plus the
                // gap. Register 8 counts count minus index moves down to -1.
                var n5 = (*ctx).GetU64(8) == (*ctx).GetU64(6);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(3));
                if (!n5)
                {
                    (*ctx).SetS32(2, -1);
                    // The copy runs from the end toward the index. With overlapping ranges, each
                    // element is read before a later move overwrites it. For count 5, index 2 and
                    // 2 inserts, it copies data+80 to data+120, then data+60 to data+100, then
                    // data+40 to data+80.
                    while (true)
                    {
                        // Each 20-byte element is moved as two 8-byte halves through left/right
                        // load and store pairs, plus one 32-bit word, so the element addresses
                        // need not be 8-byte aligned.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (*ctx).GetU32(5) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(5));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(5) + 15);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(5) + 8);
                        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 16));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (*ctx).GetU32(4) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(4));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(4) + 15);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(4) + 8);
                        (*ctx).SetS32(8, (*ctx).GetS32(8) + -1);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 16, (*ctx).GetU32(7));
                        (*ctx).SetS32(5, (*ctx).GetS32(5) + -20);
                        var n6 = (*ctx).GetU64(8) == (*ctx).GetU64(2);
                        (*ctx).SetS32(4, (*ctx).GetS32(4) + -20);
                        if (!!n6) break;
                    }
                }
            }
            (*ctx).SetS32(2, 20);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
            // The destination is data plus index times 20. The data pointer is read again from the
            // header because the grow path may have replaced it.
            var s3 = (long)(*ctx).GetS32(20) * (long)(*ctx).GetS32(2);
            (*ctx).LO = (ulong)(int)(s3); (*ctx).HI = (ulong)(int)(s3 >> 32);
            (*ctx).SetS32(2, (int)(s3));
            (*ctx).SetU64(5, (*ctx).GetU64(23) + (*ctx).GetU64(0));
            (*ctx).SetS32(7, (*ctx).GetS32(22) + -1);
            // An insert count of zero skips the copy. Otherwise register 7 counts from the insert
            // count minus one down to -1.
            var n7 = (*ctx).GetU64(22) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
            if (!n7)
            {
                (*ctx).SetS32(3, -1);
                // The source elements are copied forward into the gap, advancing both addresses by
                // 20 per element.
                while (true)
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(5) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(5));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(5) + 15);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(5) + 8);
                    (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 16));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(2) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(2));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(2) + 15);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(2) + 8);
                    (*ctx).SetS32(7, (*ctx).GetS32(7) + -1);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 16, (*ctx).GetU32(8));
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 20);
                    var n8 = (*ctx).GetU64(7) == (*ctx).GetU64(3);
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + 20);
                    if (!!n8) break;
                }
            }
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96));
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80));
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
            (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
            (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
            (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 144);
            // After the saved registers are restored and the 144-byte frame is released, control
            // goes back through the dispatcher using the restored return address.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Arguments: register 4 is the header, register 5 the new count and register 6 the
        /// requested capacity, which falls back to the new count when zero. For example, with count
        /// 3, capacity 4, new count 5 and register 6 set to 0, the routine obtains a 20-byte block,
        /// copies 3 words into it, passes the old block to sub_003BFF60, and stores capacity 5, the
        /// new data pointer and count 5.
        /// </summary>
        public static unsafe void sub_003D76D0(CpuContext* ctx, byte* ram)
        {
            // The routine returns at once when the dispatcher reports that it has handled this
            // entry.
            if (RuntimeDispatcher.CheckEntry(0x003D76D0, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -128);
            // The 128-byte frame holds registers 16–22 and the return address. The restore
            // sequence must use the same offsets.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetVec(17));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(18));
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(19));
            (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetVec(16));
            (*ctx).SetU64(19, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(20));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(22));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(21));
            (*ctx).SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4));
            (*ctx).SetU64(2, (*ctx).GetS64(18) < (*ctx).GetS64(21) ? 1UL : 0UL);
            // r1 is true when the new count is not below the current count, which is held in
            // register 21.
            var r1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // Register 19 becomes the target capacity: register 6 when nonzero, otherwise the new
            // count.
            if ((*ctx).GetU64(6) != 0UL)
            {
                (*ctx).SetU64(19, (*ctx).GetU64(6));
            }
            if (!r1)
            {
                (*ctx).SetS32(3, (*ctx).GetS32(21) - (*ctx).GetS32(18));
                (*ctx).SetS32(2, -1);
                (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
                while (true)
                {
                    if ((*ctx).GetU64(3) == (*ctx).GetU64(2)) break;
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
                }
            }
            // A target capacity of zero takes the else branch, which hands the data pointer to
            // sub_003BFF60 and clears the header.
            if (!((*ctx).GetU64(19) == (*ctx).GetU64(0)))
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8));
                // Register 16 holds the capacity in bytes, at four bytes per element. When the
                // stored capacity already equals the target, only the count is rewritten.
                var n2 = (*ctx).GetU64(2) == (*ctx).GetU64(19);
                (*ctx).SetS32(16, (int)(*ctx).GetU32(19) << 2);
                if (n2)
                {
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4, (*ctx).GetU32(18));
                    (*ctx).SetU64(22, (*ctx).GetS64(21) < (*ctx).GetS64(18) ? 1UL : 0UL);
                }
                else
                {
                    (*ctx).SetU64(22, (*ctx).GetS64(21) < (*ctx).GetS64(18) ? 1UL : 0UL);
                    (*ctx).SetU64(16, (*ctx).GetU64(16) << 32);
                    (*ctx).SetU64(31, 0x3D778C);
                    (*ctx).SetU64(16, (*ctx).GetU64(16) >> 32);
                    // The shift pair above zero-extends the byte size to 32 bits. It is then
                    // sign-extended into register 5 for sub_003BFB58, whose first argument is this
                    // call's result and whose third is zero.
                    sub_003BD250(ctx, ram);
                    (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    (*ctx).SetU64(5, (*ctx).GetU64(16) << 32);
                    (*ctx).SetS64(5, (long)(*ctx).GetS64(5) >> 32);
                    (*ctx).SetU64(31, 0x3D77A0);
                    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // The result of sub_003BFB58 is kept in register 20 as the new data block.
                    sub_003BFB58(ctx, ram);
                    (*ctx).SetU64(20, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    // A zero result skips every header write, so data, count and capacity stay as
                    // they were.
                    if (!((*ctx).GetU64(20) == (*ctx).GetU64(0)))
                    {
                        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                        var n1 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
                        // When the old data pointer is zero, there is nothing to copy, and only
                        // the capacity is written before the pointer and count.
                        if (n1)
                        {
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8, (*ctx).GetU32(19));
                        }
                        else
                        {
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4));
                            (*ctx).SetU64(2, (*ctx).GetS64(3) < (*ctx).GetS64(18) ? 1UL : 0UL);
                            (*ctx).SetU64(6, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                            // Register 6 becomes the signed minimum of the stored count and the
                            // new count. Old count 7 with new count 4 gives 4, so a shrink keeps
                            // only the first 4 words.
                            if ((*ctx).GetU64(2) == 0UL)
                            {
                                (*ctx).SetU64(6, (*ctx).GetU64(18));
                            }
                            var n3 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
                            (*ctx).SetS32(2, (*ctx).GetS32(6) + -1);
                            if (!n3)
                            {
                                (*ctx).SetS32(3, -1);
                                (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                                while (true)
                                {
                                    var n4 = (*ctx).GetU64(2) == (*ctx).GetU64(3);
                                    (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                                    if (!!n4) break;
                                }
                            }
                            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                            var n5 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
                            (*ctx).SetS32(3, (*ctx).GetS32(6) + -1);
                            // Copies that many 32-bit words from the old block in register 16 to
                            // the new block in register 20, advancing both by 4.
                            if (!n5)
                            {
                                (*ctx).SetS32(6, -1);
                                while (true)
                                {
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                                    (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
                                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 4);
                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(2));
                                    var n6 = (*ctx).GetU64(3) == (*ctx).GetU64(6);
                                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 4);
                                    if (!!n6) break;
                                }
                            }
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4));
                            (*ctx).SetS32(2, -1);
                            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                            (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
                            while (true)
                            {
                                var n7 = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                                (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
                                if (!!n7) break;
                            }
                            (*ctx).SetU64(31, 0x3D7850);
                            // After the copy, the old block is passed as the second argument to
                            // sub_003BFF60, with sub_003BD250's result as the first.
                            sub_003BD250(ctx, ram);
                            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 0x3D785C);
                            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            sub_003BFF60(ctx, ram);
                            // The capacity is stored only after the old block has been passed on,
                            // and the data pointer and count follow below.
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8, (*ctx).GetU32(19));
                        }
                        // Both the no-old-data path and the copy path end by storing the new block
                        // and the new count.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(20));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4, (*ctx).GetU32(18));
                    }
                }
            }
            else
            {
                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                (*ctx).SetU64(31, 0x3D774C);
                (*ctx).SetU64(22, (*ctx).GetS64(21) < (*ctx).GetS64(18) ? 1UL : 0UL);
                // On this zero-capacity path, the current data pointer is handed to sub_003BFF60
                // together with sub_003BD250's result.
                sub_003BD250(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x3D7758);
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                sub_003BFF60(ctx, ram);
                // All three header fields are zeroed, leaving an empty array with no storage.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4, (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8, (*ctx).GetU32(0));
            }
            // Every branch sets register 22 to whether the count grew. It is read here before
            // register 22 itself is restored from the frame.
            if ((*ctx).GetU64(22) == (*ctx).GetU64(0))
            {
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112));
            }
            else
            {
                (*ctx).SetS32(5, (*ctx).GetS32(18) - (*ctx).GetS32(21));
                (*ctx).SetS32(2, -1);
                (*ctx).SetS32(5, (*ctx).GetS32(5) + -1);
                while (true)
                {
                    if ((*ctx).GetU64(5) == (*ctx).GetU64(2)) break;
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + -1);
                }
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112));
            }
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80));
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
            (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
            (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 128);
            // The 128-byte frame is released and control returns through the dispatcher using the
            // restored return address.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
