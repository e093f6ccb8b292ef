/*
 * Small routines over a MIPS-style register file (CpuContext) and guest RAM, following the MIPS
 * calling convention: arguments arrive in registers 4 to 7, results leave in register 2, register
 * 29 is the stack pointer and register 31 the return address. Each method first asks
 * RuntimeDispatcher.CheckEntry about its guest address and ends by handing register 31 to
 * RuntimeDispatcher.OnReturn. Methods that call others save register 31 (and register 16 when they
 * use it) in a stack frame, load register 31 with the address after the call before making it, and
 * restore both before returning. The group includes object-field initialisers, a byte reverser,
 * two searches over linked nodes keyed at offset 16, a binary search over 12-byte records, and
 * thin wrappers that fix arguments for other routines.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Initialises a 20-byte block at $4: the words at offsets 0 and 12 get constant addresses,
        /// the words at 4, 8 and 16 are zeroed, and $4 is returned in $2. No stack frame is needed
        /// because nothing is called.
        /// </summary>
        public static unsafe void sub_00263F80(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped and the method returns at once,
            // leaving registers and memory as the dispatcher left them.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x263F80u, ctx, ram)) return; // func_00263F80
            (*ctx).SetS32(2, 4980736);
            (*ctx).SetS32(3, 4784128);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -9336);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 10440);
            // Each address is an upper half plus a signed offset: 4980736 + -9336 gives 0x4BDB88
            // for this store, and 4784128 + 10440 gives 0x4928C8 for the next one.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(2));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 12u, (*ctx).GetU32(3));
            (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // Register 0 supplies the zero for the three remaining fields; $2 already holds $4 as
            // the return value, because adding register 0 simply copies a register.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 16u, (*ctx).GetU32((byte)0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4u, (*ctx).GetU32((byte)0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 8u, (*ctx).GetU32((byte)0));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return; // jr $31
        }

        /// <summary>
        /// Stores a constant address (0x4C0000 + -9024) into the first word of the object at $4
        /// and, only when bit 0 of $5 is set, passes the same $4 to sub_003C0480. $2 ends as the
        /// constant address when the call is skipped, or as whatever the callee leaves otherwise.
        /// </summary>
        public static unsafe void sub_00263FB0(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x263FB0u, ctx, ram)) return; // func_00263FB0
            (*ctx).SetS32(2, 4980736);
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -9024);
            // $31 must be saved here because the call path overwrites it with 0x263FD4; it is
            // reloaded from the stack before OnReturn.
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetU64(5, (*ctx).GetU64(5) & 1);
            {
            // The flag is tested only after masking to bit 0, so $5 = 2 counts as clear and $5 = 3
            // as set.
            bool b = (*ctx).GetU64(5) == (*ctx).GetU64((byte)0);
            // This store runs on both paths and before the call, so the callee already sees the
            // replaced first word.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(2));
            if (!b) // beq $5, $zero, +0x5
            {
                (*ctx).SetU64(31, 0x263FD4u);
                // $4 still points at the object, so it is the callee's first argument.
                sub_003C0480(ctx, ram); // jal 0x003C0480 (func_003C0480)
            }
            }
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return; // jr $31
        }

        /// <summary>
        /// Reverses the four bytes of the word at $4 in place. The two halfwords are copied to a
        /// stack buffer, each is byte-swapped by sub_00264030, and they are written back crosswise.
        /// Example: bytes 11 22 33 44 become 22 11 44 33 on the stack and then 44 33 22 11 at $4.
        /// </summary>
        public static unsafe void sub_00263FE0(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x263FE0u, ctx, ram)) return; // func_00263FE0
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
            // $16 is saved as a full 128-bit register because it holds the object pointer across
            // both calls and must be restored for the caller.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetS32(3, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(2, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(16) + 2u));
            // The halfwords are read sign-extended but stored truncated to 16 bits, so the stack
            // copy is bit-exact.
            Castaway.Core.Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29), (ushort)(*ctx).GetU32(3));
            (*ctx).SetU64(31, 0x264008u);
            Castaway.Core.Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29) + 2u, (ushort)(*ctx).GetU32(2));
            // $4 equals $29 here, so the first call swaps the bytes of the halfword at the stack
            // pointer.
            sub_00264030(ctx, ram); // jal 0x00264030 (func_00264030)
            (*ctx).SetU64(31, 0x264010u);
            (*ctx).SetU64(4, (*ctx).GetU64(29) | 0x2u);
            // $29 | 2 addresses the second halfword; it equals $29 + 2 only while bit 1 of $29 is
            // clear, as it is for an aligned stack pointer.
            sub_00264030(ctx, ram); // jal 0x00264030 (func_00264030)
            (*ctx).SetZ32(2, (uint)(ushort)(Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29) + 2u)));
            (*ctx).SetZ32(3, (uint)(ushort)(Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29))));
            // Writing the second halfword first completes the reversal. $2 is left holding a
            // zero-extended halfword, not a pointer.
            Castaway.Core.Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16), (ushort)(*ctx).GetU32(2));
            Castaway.Core.Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 2u, (ushort)(*ctx).GetU32(3));
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return; // jr $31
        }

        /// <summary>
        /// Swaps the two bytes at $4 and $4 + 1. Both bytes are read before either is written, so
        /// no memory temporary is needed. Only $2 and $3 change, and $2 carries no meaningful
        /// result.
        /// </summary>
        public static unsafe void sub_00264030(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x264030u, ctx, ram)) return; // func_00264030
            (*ctx).SetS32(2, (int)(sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4))));
            (*ctx).SetS32(3, (int)(sbyte)(Castaway.Core.Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + 1u)));
            Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(4) + 1u, (byte)(*ctx).GetU32(2));
            Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(4), (byte)(*ctx).GetU32(3));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return; // jr $31
        }

        /// <summary>
        /// Copies the word at $5 into the word at $4 and returns $4 in $2. The read comes before
        /// the write, so when $4 equals $5 the word is unchanged.
        /// </summary>
        public static unsafe void sub_00264050(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x264050u, ctx, ram)) return; // func_00264050
            (*ctx).SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5))));
            (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(3));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return; // jr $31
        }

        /// <summary>
        /// Searches linked nodes rooted at the word at $5 + 12 for the key at $6. It stores the
        /// matching node, or $5 + 4 when none matches, into the word at $4, and returns $4. Each
        /// node holds its key at offset 16 and child links at offsets 0 and 4.
        /// </summary>
        public static unsafe void sub_00264060(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x264060u, ctx, ram)) return; // func_00264060
            (*ctx).SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 12u)));
            {
            // A zero root skips the loop and leaves $7 at $5 + 4, so the end test below matches at
            // once.
            bool b = (*ctx).GetU64(3) == (*ctx).GetU64((byte)0);
            (*ctx).SetS32(7, (*ctx).GetS32(5) + 4);
            if (!b) // beq $3, $zero, +0xF
            {
                (*ctx).SetS32(8, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6))));
                (*ctx).SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 16u)));
                // When a node's key is below the target the link at offset 0 is followed;
                // otherwise the node is remembered in $7 and the link at offset 4 is followed. $7
                // therefore ends as the last visited node whose key was not below the target.
                while (true)
                {
                (*ctx).SetU64(2, ((*ctx).GetU64(2) < (*ctx).GetU64(8)) ? 1ul : 0ul);
                // The comparison works on sign-extended words, which orders them exactly as
                // unsigned 32-bit values; for example 0x80000000 ranks above 5.
                if ((*ctx).GetU64(2) != (*ctx).GetU64((byte)0))
                {
                    (*ctx).SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3))));
                }
                else
                {
                    (*ctx).SetU64(7, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                    (*ctx).SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 4u)));
                }
                // A zero link ends the descent.
                if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
                {
                    break;
                }
                (*ctx).SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 16u)));
                }
            }
            }
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 4);
            // $5 + 4 equals the initial $7, so equality means no visited node had a key at or
            // above the target, and the end value is stored.
            if ((*ctx).GetU64(7) == (*ctx).GetU64(5))
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(5));
            }
            else
            {
                (*ctx).SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6))));
                (*ctx).SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 16u)));
                (*ctx).SetU64(2, ((*ctx).GetU64(2) < (*ctx).GetU64(3)) ? 1ul : 0ul);
                // The key at $6 is read again. If it is strictly below the candidate's key, the
                // candidate only bounds it and is not a match, so the end value is stored.
                // Example: target 7 with candidate key 9 stores $5 + 4, while candidate key 7
                // stores the node.
                if ((*ctx).GetU64(2) != (*ctx).GetU64((byte)0))
                {
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(5));
                }
                else
                {
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(7));
                }
            }
            (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return; // jr $31
        }

        /// <summary>
        /// Loads the pointer stored at $4 and returns it plus 16, the offset at which the searches
        /// here read node keys; a zero pointer yields 16.
        /// </summary>
        public static unsafe void sub_002640C0(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x2640C0u, ctx, ram)) return; // func_002640C0
            (*ctx).SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4))));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 16);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return; // jr $31
        }

        /// <summary>
        /// Uses the same descent as sub_00264060 but without the equality test. It stores the last
        /// visited node whose key was not below the key at $6, or $5 + 4 if there was none, into
        /// the word at $4, and returns $4.
        /// </summary>
        public static unsafe void sub_002640D0(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x2640D0u, ctx, ram)) return; // func_002640D0
            (*ctx).SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 12u)));
            {
            // The candidate lives in $5, which is set to header + 4 before the branch, so an empty
            // tree stores that value.
            bool b = (*ctx).GetU64(3) == (*ctx).GetU64((byte)0);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 4);
            if (!b) // beq $3, $zero, +0xF
            {
                (*ctx).SetS32(6, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6))));
                (*ctx).SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 16u)));
                while (true)
                {
                (*ctx).SetU64(2, ((*ctx).GetU64(2) < (*ctx).GetU64(6)) ? 1ul : 0ul);
                if ((*ctx).GetU64(2) != (*ctx).GetU64((byte)0))
                {
                    (*ctx).SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3))));
                }
                else
                {
                    (*ctx).SetU64(5, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                    (*ctx).SetS32(3, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4u)));
                }
                if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
                {
                    break;
                }
                (*ctx).SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 16u)));
                }
            }
            }
            // Both an empty tree and a descent that never followed offset 4 reach this store with
            // $5 still at header + 4.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(5));
            (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return; // jr $31
        }

        /// <summary>
        /// Calls sub_00260BC8 with $4 and $5 unchanged, $6 replaced by a pointer to a stack copy of
        /// the word at $6, and $8 zeroed. It returns the original $4 rather than the callee's
        /// result.
        /// </summary>
        public static unsafe void sub_00264110(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x264110u, ctx, ram)) return; // func_00264110
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
            (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // $16 keeps $4 across the call so that it can be returned afterwards.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6))));
            (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x264134u);
            // The copy lives in this frame, so the pointer in $6 is valid only during the call.
            // Nothing is written back to the word at the caller's $6.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
            sub_00260BC8(ctx, ram); // jal 0x00260BC8 (func_00260BC8)
            (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return; // jr $31
        }

        /// <summary>
        /// Matches sub_00263FB0 except for the return address loaded before the call: the constant
        /// address is stored first, and sub_003C0480 runs only when bit 0 of $5 is set.
        /// </summary>
        public static unsafe void sub_00264148(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x264148u, ctx, ram)) return; // func_00264148
            (*ctx).SetS32(2, 4980736);
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -9024);
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetU64(5, (*ctx).GetU64(5) & 1);
            {
            bool b = (*ctx).GetU64(5) == (*ctx).GetU64((byte)0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(2));
            if (!b) // beq $5, $zero, +0x5
            {
                (*ctx).SetU64(31, 0x26416Cu);
                sub_003C0480(ctx, ram); // jal 0x003C0480 (func_003C0480)
            }
            }
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return; // jr $31
        }

        /// <summary>
        /// Replaces the word at $4 with the result of sub_0046BDF8 called on that word, and returns
        /// $4. $16 keeps the pointer across the call and is restored from the stack afterwards.
        /// </summary>
        public static unsafe void sub_00264178(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x264178u, ctx, ram)) return; // func_00264178
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x264190u);
            (*ctx).SetS32(4, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
            // Only $4 is changed for the callee, to the old word; $5 to $7 pass through as the
            // caller set them.
            sub_0046BDF8(ctx, ram); // jal 0x0046BDF8 (func_0046BDF8)
            // The callee's $2 is written back unconditionally, even when it equals the old word.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
            (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return; // jr $31
        }

        /// <summary>
        /// Binary search over 12-byte records from $4 up to, but not including, $5, looking for $6
        /// in the signed 16-bit key at offset 8 of each record. It returns the matching record's
        /// address in $2, or 0 when the range is empty or nothing matches. $8 is the lower bound
        /// and $5 the upper bound, and each pass halves the range.
        /// </summary>
        public static unsafe void sub_002641A8(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x2641A8u, ctx, ram)) return; // func_002641A8
            (*ctx).SetU64(8, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            while (true)
            {
                (*ctx).SetS32(2, -1431699456);
                (*ctx).SetS32(3, (*ctx).GetS32(5) - (*ctx).GetS32(8));
                (*ctx).SetU64(2, (*ctx).GetU64(2) | 43691);
                // 0xAAAA0000 | 0xAAAB gives 0xAAAAAAAB, the inverse of 3 modulo 2^32. For a byte
                // span that is a multiple of 12, the low word of the product is span / 3, and the
                // shift by 2 then gives span / 12. Example: a span of 36 gives 12, then 3 records.
                long mult124_lo = (long)(*ctx).GetS32(3) * (long)(*ctx).GetS32(2);
                (*ctx).LO = (ulong)(int)mult124_lo;
                (*ctx).HI = (ulong)(int)(mult124_lo >> 32);
                (*ctx).SetS32(3, (int)mult124_lo);
                (*ctx).SetS32(7, (*ctx).GetS32(3) >> 2);
                // A record count of zero or less returns 0, and a count of 1 checks the single
                // record directly.
                bool b = (*ctx).GetS64(7) > 0;
                (*ctx).SetS32(2, 1);
                if (!b) // blez $7, +0x12
                {
                    (*ctx).SetU64(2, (*ctx).GetU64((byte)0) + (*ctx).GetU64(0));
                    Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return; // jr $31
                }
                // For counts above 1, $2 takes the sign bit of the product, which is 0 here
                // because the count is positive, so the midpoint below is count / 2. Example: 3
                // records give midpoint 1, the record at $8 + 12.
                if (!((*ctx).GetU64(7) == (*ctx).GetU64(2))) // bne $7, $2, +0x5
                {
                    (*ctx).SetS32(2, (int)((*ctx).GetU32(3) >> 31));
                }
                else
                {
                    (*ctx).SetS32(3, (int)(short)(Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(8) + 8u)));
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetU64(3, (*ctx).GetU64(3) ^ (*ctx).GetU64(6));
                    // The XOR is zero only when $6 equals the sign-extended key in all 64 bits, in
                    // which case $8 is returned.
                    if ((*ctx).GetU64(3) == (*ctx).GetU64((byte)0))
                    {
                        (*ctx).SetU64(2, (*ctx).GetU64(8));
                    }
                    Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return; // jr $31
                }
                (*ctx).SetS32(4, 12);
                (*ctx).SetS32(2, (*ctx).GetS32(7) + (*ctx).GetS32(2));
                (*ctx).SetS32(2, (*ctx).GetS32(2) >> 1);
                // Each multiply also updates LO and HI; only the low word is used, as the
                // midpoint's byte offset.
                long mult128_lo = (long)(*ctx).GetS32(2) * (long)(*ctx).GetS32(4);
                (*ctx).LO = (ulong)(int)mult128_lo;
                (*ctx).HI = (ulong)(int)(mult128_lo >> 32);
                (*ctx).SetS32(3, (int)mult128_lo);
                (*ctx).SetS32(2, (*ctx).GetS32(3) + (*ctx).GetS32(8));
                (*ctx).SetS32(3, (int)(short)(Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u)));
                (*ctx).SetS32(7, (*ctx).GetS32(6) - (*ctx).GetS32(3));
                // An exact match leaves $2 pointing at the middle record, which is returned.
                if ((*ctx).GetU64(7) == (*ctx).GetU64(0))
                {
                    break;
                }
                // A target below the middle key keeps the lower half by moving $5 to the middle
                // record; otherwise $8 moves to the record just after it.
                if (!((*ctx).GetS64(7) > 0)) // blez $7, +0x5
                {
                    (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                }
                else
                {
                    (*ctx).SetS32(8, (*ctx).GetS32(2) + 12);
                }
            }
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return; // jr $31
        }

        /// <summary>
        /// Calls sub_00260DC0 with $4 = 1 and $5 = 0xFFFF, leaving $6 and $7 as the caller set
        /// them, and returns the callee's $2 unchanged.
        /// </summary>
        public static unsafe void sub_00264228(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x264228u, ctx, ram)) return; // func_00264228
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            (*ctx).SetS32(4, 1);
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetU64(31, 0x26423Cu);
            (*ctx).SetU64(5, 0xFFFFu);
            // $31 points just past this call so the callee's OnReturn comes back here; the
            // caller's own return address was already saved at $29.
            sub_00260DC0(ctx, ram); // jal 0x00260DC0 (func_00260DC0)
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return; // jr $31
        }

        /// <summary>
        /// Matches sub_00264228 except that $4 is 0.
        /// </summary>
        public static unsafe void sub_00264248(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x264248u, ctx, ram)) return; // func_00264248
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetU64(31, 0x26425Cu);
            (*ctx).SetU64(5, 0xFFFFu);
            sub_00260DC0(ctx, ram); // jal 0x00260DC0 (func_00260DC0)
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return; // jr $31
        }

    }
}
