/*
 * Routines that work on records addressed by register 4, whose fields sit at fixed byte offsets.
 * sub_001E4D78 stores a constant and its second argument in a record's first two words.
 * sub_001E4E20 and sub_001E4EB0 fill a record with defaults and optionally copy blocks from their
 * other arguments. sub_001E4FF0, sub_001E5018, sub_001E5030 and sub_001E50F0 use the words at
 * offsets 0, 4, 84 and 88: a range of 16-byte entries and an index, which they read, search or
 * reset. Arguments arrive in registers 4 to 7 and results leave in register 2. Before each nested
 * call, a fixed return address is placed in register 31, and RuntimeDispatcher.OnReturn later
 * returns through it. sub_001E4D90 stands apart: it splits a 16-bit value into a base halfword and
 * a 7-bit remainder.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS at 0x001E4D78.
    /// </summary>
    public static unsafe void sub_001E4D78(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true for this address, the whole body is
        // skipped and the routine returns at once.
        if (RuntimeDispatcher.CheckEntry(0x001E4D78u, ctx, ram)) return;
        // Register 3 is built in two steps: first the upper half 0x004B, then the signed 16-bit
        // 0x7178 added, giving 0x004B7178. The addend is below 0x8000, so it does not reduce the
        // upper half.
        ctx->SetS32(3, unchecked(0x004B << 16));
        // Adding register 0, which always reads as zero, is a plain copy, so the routine hands
        // back the same pointer it received.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + unchecked(unchecked((short)0x7178))));
        // The second argument goes into the word at offset 4 and the built constant into the word
        // at offset 0. These are separate words, so the order of the two stores does not matter.
        Write32(ctx, ram, ctx->GetU32(2) + unchecked(unchecked(4u)), ctx->GetU32(5));
        Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from MIPS at 0x001E4D90.
    /// </summary>
    public static unsafe void sub_001E4D90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E4D90u, ctx, ram)) return;
        // Shifting left by 16 moves the argument's low halfword to the top of the 32-bit value and
        // drops any higher bits, so the later shifts see only that halfword.
        ctx->SetS32(4, unchecked(unchecked((int)ctx->GetU32(4)) << unchecked(16)));
        ctx->SetS32(2, unchecked(0 + unchecked(1)));
        // The unsigned shift by 29 keeps the halfword's top three bits (15 to 13) as a value from
        // 0 to 7, and this value selects the base written below.
        ctx->SetS32(3, unchecked(unchecked(unchecked((int)ctx->GetU32(4))) >>> unchecked(29)))
        ;
        // A field value of 1 selects base 0x2000 in the outer else branch further down.
        ulong cond = ctx->GetU64(3) == ctx->GetU64(2) ? 1UL : 0UL;
        // The arithmetic shift back by 16 leaves register 4 holding the sign-extended halfword.
        // The masks below keep only bits 12 to 0, so the sign bits never reach memory.
        ctx->SetS32(4, unchecked(ctx->GetS32(4) >> unchecked(16)));
        bool apply = true;
        if (cond == 0) {
            // A field below 2 that is not 1 must be 0 here, and a field of 2 or more takes the
            // other branch.
            ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(3) < unchecked((long)2L) ? 1 : 0)));
            bool cond2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked(0 + unchecked(2)));
            if (!cond2) {
                bool cond3 = ctx->GetU64(3) == ctx->GetU64(0);
                // Register 2 is cleared first, so the routine returns 0 when no base gets written.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (cond3) {
                    // Field value 0 writes base 0x1000 as the halfword at the address in register
                    // 5.
                    ctx->SetS32(2, unchecked(0 + unchecked(0x1000)));
                    Write16(ctx, ram, ctx->GetU32(5), unchecked((ushort)ctx->GetU32(2)));
                }
                else {
                    apply = false;
                }
            }
            else {
                bool cond3 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (cond3) {
                    // Field value 2 writes base 0x100.
                    ctx->SetS32(2, unchecked(0 + unchecked(0x100)));
                    Write16(ctx, ram, ctx->GetU32(5), unchecked((ushort)ctx->GetU32(2)));
                }
                else {
                    // Field values 3 to 7 end here: nothing is written to memory and register 2
                    // stays 0.
                    apply = false;
                }
            }
        }
        else {
            ctx->SetS32(2, unchecked(0 + unchecked(0x2000)));
            Write16(ctx, ram, ctx->GetU32(5), unchecked((ushort)ctx->GetU32(2)));
        }
        if (apply) {
            // The base just written is read back, so the halfword ends as base plus bits 12 to 7.
            // For input 0x2345, the field is 1, bits 12 to 7 give 6 and bits 6 to 0 give 69, so
            // 0x2006 is stored and 69 goes out through register 6.
            ctx->SetZ32(3, unchecked((uint)Read16(ctx, ram, ctx->GetU32(5))));
            ctx->SetS32(2, unchecked(ctx->GetS32(4) >> unchecked(7)));
            ctx->SetU64(2, ctx->GetU64(2) & 63ul);
            ctx->SetU64(4, ctx->GetU64(4) & 127ul);
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
            Write16(ctx, ram, ctx->GetU32(5), unchecked((ushort)ctx->GetU32(3)));
            // A result of 1 in register 2 reports that the value was decoded and both outputs were
            // written.
            ctx->SetS32(2, unchecked(0 + unchecked(1)));
            // Bits 6 to 0 are written as a full word through the pointer in register 6.
            Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(4));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from MIPS at 0x001E4E18.
    /// </summary>
    public static unsafe void sub_001E4E18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E4E18u, ctx, ram)) return;
        // Raises the stack pointer in register 29 by 80, releasing that much of the caller's
        // frame, then continues straight into sub_001E4E20, which performs the return itself.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked(unchecked((short)80))));
        sub_001E4E20(ctx, ram);
    }

    /// <summary>
    /// Recompiled from MIPS at 0x001E4E20.
    /// </summary>
    public static unsafe void sub_001E4E20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E4E20u, ctx, ram)) return;
        // Opens a 48-byte frame. Register 16 and the return address are saved because this routine
        // uses register 16 and overwrites register 31 before its call.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked(unchecked((short)0xffd0))));
        ctx->SetS32(2, unchecked(0x004B << 16));
        Write128(ctx, ram, ctx->GetU32(29) + unchecked(unchecked(32u)), ctx->GetVec(16));
        // 0x004B0000 plus 0x7FC0 gives 0x004B7FC0. The addend is below 0x8000, so sign extension
        // leaves it positive.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + unchecked(unchecked((short)0x7FC0))));
        Write64(ctx, ram, ctx->GetU32(29) + unchecked(unchecked(16u)), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The constant goes into the word at offset 16. sub_001E4EB0 reads this word before its
        // block copy and writes it back afterwards, so the value survives even when a source block
        // is copied over offsets 16 to 75.
        Write32(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(16u)), ctx->GetU32(2));
        // Register 3 points at offset 16, so the stores below at register 3 plus 4 through 56 fill
        // record offsets 20 to 72. Offset 16 itself is left alone.
        ctx->SetS32(3, unchecked(ctx->GetS32(16) + unchecked(unchecked((short)16))));
        // The upper-half constant is moved as raw bits into floating-point register 0 and later
        // stored unchanged at block offset 48 (record offset 64); no floating-point arithmetic
        // takes place.
        ctx->SetS32(1, unchecked(0x3E40 << 16));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(2, unchecked(0 + unchecked(16)));
        Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        // The immediates 0xffff and 0xfffe are sign-extended, so registers 8 and 9 hold -1 and -2.
        ctx->SetS32(8, unchecked(0 + unchecked((short)0xffff)));
        Write32(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(4u)), ctx->GetU32(0));
        ctx->SetS32(9, unchecked(0 + unchecked((short)0xfffe)));
        Write32(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(8u)), ctx->GetU32(0));
        // These defaults remain only when sub_001E4EB0 gets a zero fourth argument. Otherwise it
        // overwrites record offsets 20 to 75 with a copied block.
        Write32(ctx, ram, ctx->GetU32(3) + unchecked(unchecked(56u)), ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(3) + unchecked(unchecked(36u)), ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(3) + unchecked(unchecked(40u)), ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(3) + unchecked(unchecked(44u)), ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(3) + unchecked(unchecked(32u)), ctx->GetU32(8));
        Write32(ctx, ram, ctx->GetU32(3) + unchecked(unchecked(48u)), ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(3) + unchecked(unchecked(52u)), ctx->GetU32(9));
        Write32(ctx, ram, ctx->GetU32(3) + unchecked(unchecked(4u)), ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(3) + unchecked(unchecked(8u)), ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(3) + unchecked(unchecked(12u)), ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(3) + unchecked(unchecked(28u)), ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(3) + unchecked(unchecked(16u)), ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(3) + unchecked(unchecked(20u)), ctx->GetU32(0));
        // The return address is set just before the call. Registers 4 to 7 still hold this
        // routine's own arguments, so sub_001E4EB0 receives the same record pointer and extra
        // arguments.
        ctx->SetU64(31, unchecked(1986204ul));
        Write32(ctx, ram, ctx->GetU32(3) + unchecked(unchecked(24u)), ctx->GetU32(0));
        sub_001E4EB0(ctx, ram);
        // The result is the record pointer kept in register 16, replacing whatever sub_001E4EB0
        // left in register 2.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Restores the return address and register 16 from where they were saved, then pops the
        // 48-byte frame.
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + unchecked(unchecked(16u))));
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + unchecked(unchecked(32u))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked(unchecked((short)48))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from MIPS at 0x001E4EB0.
    /// </summary>
    public static unsafe void sub_001E4EB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E4EB0u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked(unchecked((short)0xffd0))));
        Write128(ctx, ram, ctx->GetU32(29) + unchecked(unchecked(32u)), ctx->GetVec(16));
        Write64(ctx, ram, ctx->GetU32(29) + unchecked(unchecked(16u)), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The second and third arguments are stored at offsets 80 and 76. Offset 80 is read back
        // twice below as an optional source object.
        Write32(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(80u)), ctx->GetU32(5));
        Write32(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(76u)), ctx->GetU32(6));
        Write32(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(128u)), ctx->GetU32(0));
        // A zero fourth argument skips the block copy and keeps whatever offsets 16 to 75 already
        // hold.
        ulong cond = ctx->GetU64(7) == ctx->GetU64(0) ? 1UL : 0UL;
        Write32(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(132u)), ctx->GetU32(0));
        if (cond == 0) {
            // The word at offset 16 is read before the copy and restored after it. The copy
            // therefore changes offsets 20 to 75 while offset 16 keeps its value.
            ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(16u)))));
            // Each left/right load or store pair moves one 8-byte value regardless of the byte
            // alignment of its address. Seven pairs plus one word move 60 bytes from the source in
            // register 7 to record offset 16.
            LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(7) + unchecked(unchecked(7u)));
            LoadDoubleRight(ctx, ram, 3, ctx->GetU32(7));
            LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + unchecked(unchecked(15u)));
            LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7) + unchecked(unchecked(8u)));
            LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(7) + unchecked(unchecked(23u)));
            LoadDoubleRight(ctx, ram, 5, ctx->GetU32(7) + unchecked(unchecked(16u)));
            LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(7) + unchecked(unchecked(31u)));
            LoadDoubleRight(ctx, ram, 6, ctx->GetU32(7) + unchecked(unchecked(24u)));
            StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + unchecked(unchecked(23u)));
            StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + unchecked(unchecked(16u)));
            StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + unchecked(unchecked(31u)));
            StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + unchecked(unchecked(24u)));
            StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + unchecked(unchecked(39u)));
            StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + unchecked(unchecked(32u)));
            StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + unchecked(unchecked(47u)));
            StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + unchecked(unchecked(40u)));
            LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(7) + unchecked(unchecked(39u)));
            LoadDoubleRight(ctx, ram, 3, ctx->GetU32(7) + unchecked(unchecked(32u)));
            LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + unchecked(unchecked(47u)));
            LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7) + unchecked(unchecked(40u)));
            LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(7) + unchecked(unchecked(55u)));
            LoadDoubleRight(ctx, ram, 5, ctx->GetU32(7) + unchecked(unchecked(48u)));
            ctx->SetS32(6, unchecked((int)Read32(ctx, ram, ctx->GetU32(7) + unchecked(unchecked(56u)))));
            StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + unchecked(unchecked(55u)));
            StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + unchecked(unchecked(48u)));
            StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + unchecked(unchecked(63u)));
            StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + unchecked(unchecked(56u)));
            StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + unchecked(unchecked(71u)));
            StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + unchecked(unchecked(64u)));
            Write32(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(72u)), ctx->GetU32(6));
            Write32(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(16u)), ctx->GetU32(2));
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        }
        // Offsets 84 and 88 start at -1, since the immediate 0xffff is sign-extended. sub_001E4FF0
        // returns 0 while offset 84 holds -1.
        ctx->SetS32(2, unchecked(0 + unchecked((short)0xffff)));
        ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(80u)))));
        Write32(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(88u)), ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(84u)), ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(92u)), ctx->GetU32(0));
        // With no source object at offset 80, the 8 bytes at offset 100 keep their old contents.
        // Otherwise they are copied from the source's offset 196.
        ulong cond2 = ctx->GetU64(3) == ctx->GetU64(0) ? 1UL : 0UL;
        Write32(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(96u)), ctx->GetU32(0));
        if (cond2 == 0) {
            LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + unchecked(unchecked(203u)));
            LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + unchecked(unchecked(196u)));
            StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + unchecked(unchecked(107u)));
            StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + unchecked(unchecked(100u)));
        }
        // Offset 124 is set to 1, and the fields at 108, 136, 140 and 148 and the halfwords at 144
        // and 156 are cleared.
        ctx->SetS32(2, unchecked(0 + unchecked(1)));
        ctx->SetS32(5, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(80u)))));
        Write32(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(124u)), ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(108u)), ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(136u)), ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(140u)), ctx->GetU32(0));
        Write16(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(144u)), unchecked((ushort)ctx->GetU32(0)));
        Write32(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(148u)), ctx->GetU32(0));
        // For a nonzero source object, its word at offset 80 points to a table. The table's offset
        // 20 holds a function address, and its offset 16 holds a signed halfword that is added to
        // the source pointer to form the call's first argument.
        ulong cond3 = ctx->GetU64(5) == ctx->GetU64(0) ? 1UL : 0UL;
        Write16(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(156u)), unchecked((ushort)ctx->GetU32(0)));
        if (cond3 == 0) {
            ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(5) + unchecked(unchecked(80u)))));
            ctx->SetS32(4, unchecked(unchecked((short)Read16(ctx, ram, ctx->GetU32(3) + unchecked(unchecked(16u))))));
            ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + unchecked(unchecked(20u)))));
            // The target is read before the return address is set. The call goes through
            // RuntimeDispatcher.CallIndirect because the address is only known at run time.
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, unchecked(1986496ul));
            ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // A zero result skips the copy. A nonzero result is used as a pointer: its halfword at
            // 1416 is copied into offset 156, and its word at 1504 is cleared.
            bool noResult = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked(0 + unchecked(48)));
            if (!noResult) {
                ctx->SetZ32(2, unchecked((uint)Read16(ctx, ram, ctx->GetU32(3) + unchecked(unchecked(1416u)))));
                Write16(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(156u)), unchecked((ushort)ctx->GetU32(2)));
                Write32(ctx, ram, ctx->GetU32(3) + unchecked(unchecked(1504u)), ctx->GetU32(0));
            }
        }
        // The value 48 is stored at offset 160 on every path and also left in register 2.
        // sub_001E4E20 overwrites register 2 with the record pointer.
        ctx->SetS32(2, unchecked(0 + unchecked(48)));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + unchecked(unchecked(16u))));
        Write32(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(160u)), ctx->GetU32(2));
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + unchecked(unchecked(32u))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked(unchecked((short)48))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from MIPS at 0x001E4FF0.
    /// </summary>
    public static unsafe void sub_001E4FF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E4FF0u, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(4) + unchecked(unchecked(84u)))))
        ;
        // NOR with zero is a bitwise NOT. The loaded word is sign-extended, so -1 becomes all 64
        // ones and its complement is 0.
        ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
        // The unsigned test 0 < x gives 1 for any nonzero complement, so the result is 1 unless
        // offset 84 holds -1. For example, 0xFFFFFFFF gives 0 and 3 gives 1.
        ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from MIPS at 0x001E5010.
    /// </summary>
    public static unsafe void sub_001E5010(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E5010u, ctx, ram)) return;
        // Returns the address of the block at offset 16 that sub_001E4E20 and sub_001E4EB0 fill.
        // No memory is read.
        ctx->SetS32(2, unchecked(ctx->GetS32(4) + unchecked(unchecked((short)16))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from MIPS at 0x001E5018.
    /// </summary>
    public static unsafe void sub_001E5018(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E5018u, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(4) + unchecked(unchecked(84u)))))
        ;
        ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(4))));
        // Shifting the index at offset 84 left by 4 scales it by the 16-byte entry size before the
        // base word from offset 0 is added. Base 0x1000 with index 3 gives 0x1030.
        ctx->SetS32(2, unchecked((int)ctx->GetU32(2)) << unchecked(4));
        ctx->SetS32(2, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from MIPS at 0x001E5030.
    /// </summary>
    public static unsafe void sub_001E5030(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E5030u, ctx, ram)) return;
        // Opens an 80-byte frame and saves registers 16 to 19 and the return address. The loop
        // keeps the record, the current entry, the second argument and a call result in those
        // registers across its calls.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked(unchecked((short)0xffb0))));
        Write128(ctx, ram, ctx->GetU32(29) + unchecked(unchecked(32u)), ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + unchecked(unchecked(16u)), ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + unchecked(unchecked(64u)), ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + unchecked(unchecked(48u)), ctx->GetVec(17));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(17, unchecked((int)Read32(ctx, ram, ctx->GetU32(18))));
        ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(18) + unchecked(unchecked(4u)))));
        // An empty range, where the begin word at offset 0 equals the end word at offset 4, skips
        // the loop and returns 0.
        ulong cond = ctx->GetU64(17) == ctx->GetU64(2) ? 1UL : 0UL;
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        bool found = false;
        if (cond == 0) {
            // The signed halfword at entry offset 12 decides whether an entry is examined. When
            // nonzero, it is passed in register 5 as the second argument to sub_00255750.
            ctx->SetS32(5, unchecked(unchecked((short)Read16(ctx, ram, ctx->GetU32(17) + unchecked(unchecked(12u))))));
            while (true) {
                if (ctx->GetU64(5) == ctx->GetU64(0)) {
                    // A zero halfword skips the entry. Like every skip path, it reloads the end
                    // word into register 2, because the calls overwrite register 2 and the advance
                    // step compares against it.
                    ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(18) + unchecked(unchecked(4u)))));
                }
                else {
                    // The first argument for sub_00255750 is the word at offset 180 of the object
                    // whose pointer sits at record offset 76.
                    ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(18) + unchecked(unchecked(76u)))))
                    ;
                    ctx->SetU64(31, unchecked(1986676ul));
                    ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(2) + unchecked(unchecked(180u)))))
                    ;
                    sub_00255750(ctx, ram);
                    // The result is kept in register 16 for the final comparison; a zero result
                    // skips the entry.
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    if (ctx->GetU64(16) == ctx->GetU64(0)) {
                        ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(18) + unchecked(unchecked(4u)))));
                    }
                    else {
                        ctx->SetU64(31, unchecked(1986696ul));
                        ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + unchecked(unchecked(236u)))))
                        ;
                        // sub_0019ECD0 receives the word at offset 236 of that result. Its return
                        // value is a pointer whose first word locates a table. The table's signed
                        // halfword at 112 is added to the pointer to form the first argument, its
                        // function address is at 116, and 26 is passed as the second argument.
                        sub_0019ECD0(ctx, ram);
                        ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(2))));
                        ctx->SetS32(5, unchecked(0 + unchecked((short)26)));
                        ctx->SetS32(4, unchecked(unchecked((short)Read16(ctx, ram, ctx->GetU32(3) + unchecked(unchecked(112u))))))
                        ;
                        ctx->SetS32(6, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + unchecked(unchecked(116u)))));
                        uint target = ctx->GetU32(6);
                        ctx->SetU64(31, unchecked(1986720ul));
                        ctx->SetS32(4, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        // A zero result from the indirect call skips the entry.
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(18) + unchecked(unchecked(4u)))));
                        }
                        else {
                            ctx->SetU64(31, unchecked(1986736ul));
                            // sub_00253730 receives the routine's original second argument. The
                            // search succeeds only when it returns the same pointer that
                            // sub_00255750 gave for this entry.
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            sub_00253730(ctx, ram);
                            if (!(ctx->GetU64(2) == ctx->GetU64(16))) {
                                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(18) + unchecked(unchecked(4u)))));
                            }
                            else {
                                // A match returns 1 immediately.
                                ctx->SetS32(2, unchecked(0 + unchecked(1)));
                                found = true;
                                break;
                            }
                        }
                    }
                }
                // Advances by one 16-byte entry. The loop stops only when the pointer equals the
                // end word exactly.
                ctx->SetS32(17, unchecked(ctx->GetS32(17) + unchecked(unchecked(16))));
                if (ctx->GetU64(17) == ctx->GetU64(2)) {
                    break;
                }
                ctx->SetS32(5, unchecked(unchecked((short)Read16(ctx, ram, ctx->GetU32(17) + unchecked(unchecked(12u))))))
                ;
            }
        }
        if (!found) {
            // Register 2 is 0 when the range was empty or no entry matched.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Restores registers 16 to 19 and the return address from the frame, then pops all 80
        // bytes.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + unchecked(unchecked(64u))));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + unchecked(unchecked(48u))));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + unchecked(unchecked(32u))));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + unchecked(unchecked(16u))));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked(unchecked(80))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from MIPS at 0x001E50F0.
    /// </summary>
    public static unsafe void sub_001E50F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E50F0u, ctx, ram)) return;
        // Reads the begin word at offset 0 and the end word at offset 4, and keeps end minus begin
        // in register 7.
        ctx->SetS32(5, unchecked((int)Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetS32(6, unchecked((int)Read32(ctx, ram, ctx->GetU32(4) + unchecked(unchecked(4u)))));
        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0)));
        ulong cond = ctx->GetU64(2) == ctx->GetU64(0) ? 1UL : 0UL;
        ctx->SetS32(7, unchecked(ctx->GetS32(3) - ctx->GetS32(5)));
        if (cond == 0) {
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + unchecked(unchecked((short)16))));
            bool cond3;
            do {
                ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0)));
                cond3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, unchecked(ctx->GetS32(5) + unchecked(unchecked((short)16))));
            } while (cond3);
        }
        ctx->SetS32(2, unchecked(0 + unchecked((short)0xffff)));
        // End minus (end minus begin) equals begin, so the end word becomes the begin word and the
        // range is emptied. For begin 0x2000 and end 0x2040, the difference is 0x40 and 0x2000 is
        // stored at offset 4.
        ctx->SetS32(3, unchecked(ctx->GetS32(3) - ctx->GetS32(7)));
        // Offsets 84 and 88 are reset to -1, the same values sub_001E4EB0 starts them at, so
        // sub_001E4FF0 returns 0 afterwards. The -1 also stays in register 2 as the result.
        Write32(ctx, ram, ctx->GetU32(4) + unchecked(unchecked(88u)), ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(4) + unchecked(unchecked(4u)), ctx->GetU32(3));
        Write32(ctx, ram, ctx->GetU32(4) + unchecked(unchecked(84u)), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from MIPS at 0x001E5140.
    /// </summary>
    public static unsafe void sub_001E5140(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E5140u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked(unchecked((short)0xfff0))));
        // Only the low 16 bits of the first argument are kept, zero-extended.
        ctx->SetU64(4, ctx->GetU64(4) & 65535ul);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, unchecked(1986900ul));
        // Register 6 is set to 1 as the third argument. Register 5 passes through unchanged, and
        // register 2 carries back whatever sub_001CB3B0 returns.
        ctx->SetS32(6, unchecked(0 + unchecked(1)));
        sub_001CB3B0(ctx, ram);
        // Restores the return address saved at the frame bottom and pops the 16-byte frame.
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked(16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
