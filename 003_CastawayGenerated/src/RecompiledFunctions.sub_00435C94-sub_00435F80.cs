/*
 * Routines that read and write records in emulated memory through the register file in CpuContext
 * and the byte array ram, taking pointers and values in registers 3 to 8 and reserving stack in
 * register 29 when registers must be saved. One group sets up and tears down a record whose first
 * word gets 5256720 and whose word at offset 20 holds a pointer from sub_00412C50. sub_00435CF8
 * later hands that pointer to sub_00412CE0, and both of those calls take the word at 5832704 +
 * 28656 = 5861360 as their first argument. Another group edits flag and value words at offsets
 * 480, 484 plus four times an index, and 552 plus twelve times an index, then sets bit value 8 in
 * the word at offset 512. The last routine appends a snapshot of one region into a 464-byte slot
 * chosen by a counter at offset 1504.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.CpuContext;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Recompiled from function sub_00435C94 at 0x00435C94.
        /// </summary>
        public static void sub_00435C94(CpuContext* ctx, byte* ram)
        {
            // Entry point dispatch table.
            if (RuntimeDispatcher.CheckEntry(0x435C94U, ctx, ram))
            {
                // A true result from CheckEntry skips the whole body, so none of the stack or
                // register changes below happen on that path.
                return;
            }
            // 00435C94: addiu $29, $29, -16
            ctx->SetS32(29, (int)(ctx->GetS32(29)) + (-16));
            // 00435C98: lw $4, 28656($3)
            ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(3) + 28656U)));
            // Shifting register 5 left by 32 here and right by 32 just before the call keeps only
            // its low 32 bits, zero-extended; 0xFFFFFFFF80000000 reaches the callee as 0x80000000.
            ctx->SetU64(5, (ctx->GetU64(5) << 32));
            // 00435CA0: sd $31, 0($29)
            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // 00435CA4: addiu $6, $0, 64
            ctx->SetS32(6, 64);
            // 00435CA8: jal 0x00412C50 [sub_00412C50]
            ctx->SetU64(31, 0x00435CB0UL);
            ctx->SetU64(5, (ctx->GetU64(5) >> 32));
            // The callee gets register 4 loaded from register 3 plus 28656, the trimmed register 5
            // and 64 in register 6; whatever it leaves in register 2 is passed back unchanged, as
            // nothing below touches it.
            sub_00412C50(ctx, ram);
            // 00435CB0: ld $31, 0($29)
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            // 00435CB4: addiu $29, $29, 16
            ctx->SetS32(29, (int)(ctx->GetS32(29)) + 16);
            // Register 31 is restored from the stack first, so OnReturn gets the caller's return
            // address and not the 0x00435CB0 set for the inner call.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    
        /// <summary>
        /// Recompiled from function sub_00435CC0 at 0x00435CC0.
        /// </summary>
        public static void sub_00435CC0(CpuContext* ctx, byte* ram)
        {
            // Entry point dispatch table.
            if (RuntimeDispatcher.CheckEntry(0x435CC0U, ctx, ram)) { return; }
            // Reserves 32 bytes: the 128-bit register 16 goes at offset 16 and the return address
            // at offset 0, both restored before returning.
            ctx->SetS32(29, (int)(ctx->GetS32(29)) + (-32));
            Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x00435CD4UL);
            // Adding register 0 (always zero) copies the argument pointer into register 16, which
            // is saved on the stack so the pointer is still at hand after the call; register 4
            // still holds it when sub_00452410 runs.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_00452410(ctx, ram);
            // Register 3 is built only after the call, from 5242880 + 13840 = 5256720, so whatever
            // the callee left there does not matter.
            ctx->SetS32(3, 5242880);
            // The original pointer is handed back in register 2.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(3, (int)(ctx->GetS32(3)) + 13840);
            // Clears the word at offset 20 and puts 5256720 in the first word; sub_00435CF8 writes
            // the same constant back and reads a pointer from offset 20.
            Write32(ctx, ram, ctx->GetU32(16) + 20, (uint)(ctx->GetU32(0)));
            Write32(ctx, ram, ctx->GetU32(16), (uint)(ctx->GetU32(3)));
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29)) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    
        /// <summary>
        /// Recompiled from function sub_00435CF8 at 0x00435CF8.
        /// </summary>
        public static void sub_00435CF8(CpuContext* ctx, byte* ram)
        {
            // Entry point dispatch table.
            if (RuntimeDispatcher.CheckEntry(0x435CF8U, ctx, ram)) { return; }
            // A 64-byte frame holds registers 16, 17 and 18 (128 bits each at offsets 48, 32, 16)
            // and the return address at offset 0, so the object pointer, a constant and the second
            // argument outlive the calls below.
            ctx->SetS32(29, (int)(ctx->GetS32(29)) + (-64));
            ctx->SetS32(2, 5242880);
            Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            ctx->SetS32(2, (int)(ctx->GetS32(2)) + 13840);
            Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            ctx->SetS32(3, 5832704);
            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Register 18 keeps the caller's register 5; only its lowest bit is used, to decide on
            // the final sub_00412CE0 call.
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(16), (uint)(ctx->GetU32(2)));
            // The pointer at offset 20 is read and dereferenced at +8 with no zero test, so it
            // must point at readable memory when this runs.
            ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(16) + 20)));
            ctx->SetS32(17, 20480);
            ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(4) + 8)));
            // Compares the word at that pointer plus 8 with 20480; register 3 is finished (5832704
            // + 16552 = 5849256) before the branch so it is ready as the argument on a mismatch.
            bool isMatch = ctx->GetU64(5) == ctx->GetU64(17);
            ctx->SetS32(3, (int)(ctx->GetS32(3)) + 16552);
            // On a mismatch sub_00416F08 is called with 5849256 and then 20480 is written into
            // that word; the pointer is reread from offset 20 because register 4, which held it,
            // was reused for the call argument.
            if (!isMatch)
            {
                ctx->SetU64(31, 0x00435D40UL);
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                sub_00416F08(ctx, ram);
                ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(16) + 20)));
                Write32(ctx, ram, ctx->GetU32(2) + 8, (uint)(ctx->GetU32(17)));
            }
            // Either way the word at pointer plus 8 ends up zero before the pointer itself goes to
            // sub_00412CE0 together with the word at 5861360.
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(16) + 20)));
            ctx->SetS32(17, 5832704);
            ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(17) + 28656)));
            Write32(ctx, ram, ctx->GetU32(2) + 8, (uint)(ctx->GetU32(0)));
            ctx->SetU64(31, 0x00435D60UL);
            ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(16) + 20)));
            sub_00412CE0(ctx, ram);
            // After that call the field at offset 20 is cleared, then sub_00452460 gets the object
            // in register 4 and zero in register 5.
            Write32(ctx, ram, ctx->GetU32(16) + 20, (uint)(ctx->GetU32(0)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00435D70UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00452460(ctx, ram);
            // Bit 0 of the saved second argument picks the extra call; register 4 is reloaded from
            // 5861360 ahead of the test because it held the object for sub_00452460.
            ctx->SetU64(2, ctx->GetU64(18) & 1UL);
            bool isClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(17) + 28656)));
            // With bit 0 set the object itself goes to sub_00412CE0 as well: a second argument of
            // 3 runs this step, 2 skips it.
            if (!isClear)
            {
                ctx->SetU64(31, 0x00435D84UL);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00412CE0(ctx, ram);
            }
            // Restores the three saved registers and the return address, then releases the 64
            // bytes.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29)) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    
        /// <summary>
        /// Recompiled from function sub_00435DA0 at 0x00435DA0.
        /// </summary>
        public static void sub_00435DA0(CpuContext* ctx, byte* ram)
        {
            // Entry point dispatch table.
            if (RuntimeDispatcher.CheckEntry(0x435DA0U, ctx, ram)) { return; }
            // Moves the stack pointer up by 16 and enters sub_00435DA8 directly, so that routine's
            // 64-byte frame begins 16 bytes higher and its OnReturn, not one here, returns through
            // register 31.
            ctx->SetS32(29, (int)(ctx->GetS32(29)) + 16);
            sub_00435DA8(ctx, ram); return;
        }
    
        /// <summary>
        /// Recompiled from function sub_00435DA8 at 0x00435DA8.
        /// </summary>
        public static void sub_00435DA8(CpuContext* ctx, byte* ram)
        {
            // Entry point dispatch table.
            if (RuntimeDispatcher.CheckEntry(0x435DA8U, ctx, ram)) { return; }
            // Registers 17, 18 and 16 keep the caller's registers 4, 5 and 6 across the calls
            // below.
            ctx->SetS32(29, (int)(ctx->GetS32(29)) + (-64));
            ctx->SetS32(2, 5832704);
            Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            // sub_00412C50 is called with the word at 5861360 and 64 in both registers 5 and 6;
            // its result is stored at offset 20 of the object in register 17, the field
            // sub_00435CF8 later reads and clears.
            ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(2) + 28656)));
            ctx->SetS32(5, 64);
            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x00435DDCUL);
            ctx->SetS32(6, 64);
            sub_00412C50(ctx, ram);
            // First sub_004270C8 call: object, the new pointer, the caller's register 5, 1, and
            // the caller's register 6, in registers 4 to 8.
            ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(17) + 20, (uint)(ctx->GetU32(2)));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00435DF8UL);
            ctx->SetS32(7, 1);
            sub_004270C8(ctx, ram);
            // A zero result triggers a second call; register 16 is restored before the test and
            // restored again after that call.
            bool isNonZero = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48));
            if (!isNonZero)
            {
                // The retry reads the pointer back from offset 20, since register 2 now holds the
                // zero result, and passes 0 in register 7 and -1 in register 8 in place of 1 and
                // the caller's register 6.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(4) + 20)));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00435E18UL);
                ctx->SetS32(8, -1);
                sub_004270C8(ctx, ram);
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48));
            }
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29)) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    
        /// <summary>
        /// Recompiled from function sub_00435E30 at 0x00435E30.
        /// </summary>
        public static void sub_00435E30(CpuContext* ctx, byte* ram)
        {
            // Entry point dispatch table.
            if (RuntimeDispatcher.CheckEntry(0x435E30U, ctx, ram)) { return; }
            // Register 7 takes the base pointer; register 5 decides whether bit value 16 is set or
            // cleared in the word at base + 484 + 4 * index, with the index in register 6.
            bool isZero = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
            if (!isZero)
            {
                // Index times 4 selects a 32-bit word; index 3 addresses base + 496.
                ctx->SetS32(4, (int)(ctx->GetU32(6)) << 2);
                ctx->SetS32(3, (int)(ctx->GetS32(7)) + 484);
                ctx->SetS32(3, (int)(ctx->GetS32(3)) + (int)(ctx->GetS32(4)));
                ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(3))));
                ctx->SetU64(2, ctx->GetU64(2) | 16UL);
                Write32(ctx, ram, ctx->GetU32(3), (uint)(ctx->GetU32(2)));
            }
            else
            {
                ctx->SetS32(3, (int)(ctx->GetU32(6)) << 2);
                ctx->SetS32(4, (int)(ctx->GetS32(7)) + 484);
                ctx->SetS32(4, (int)(ctx->GetS32(4)) + (int)(ctx->GetS32(3)));
                // -65536 ORed with 65519 gives 0xFFFFFFEF in the low 32 bits, so the AND clears
                // only bit value 16.
                ctx->SetS32(2, -65536);
                ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(4))));
                ctx->SetU64(2, ctx->GetU64(2) | 65519UL);
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                Write32(ctx, ram, ctx->GetU32(4), (uint)(ctx->GetU32(3)));
            }
            // The index times 12 goes both into LO/HI, as the low and high 32-bit halves of the
            // 64-bit product, and into register 3; register 5 is stored at base + 552 + 12 *
            // index, so index 2 writes base + 576, and a zero register 5 is stored too.
            ctx->SetS32(2, 12);
            ctx->LO = ((ulong)((int)((long)((int)(ctx->GetS32(6))) * (long)((int)(ctx->GetS32(2)))))); ctx->HI = ((ulong)((int)(((long)((int)(ctx->GetS32(6))) * (long)((int)(ctx->GetS32(2)))) >> 32)));
            ctx->SetS32(3, (int)((int)(ctx->GetS32(6)) * (int)(ctx->GetS32(2))));
            ctx->SetS32(2, (int)(ctx->GetS32(3)) + (int)(ctx->GetS32(7)));
            Write32(ctx, ram, ctx->GetU32(2) + 552, (uint)(ctx->GetU32(5)));
            // OR-ing 40 sets bit values 8 and 32 at base + 512; the routines below up to
            // sub_00435F58 set only 8.
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(7) + 512)));
            ctx->SetU64(3, ctx->GetU64(3) | 40UL);
            Write32(ctx, ram, ctx->GetU32(7) + 512, (uint)(ctx->GetU32(3)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    
        /// <summary>
        /// Recompiled from function sub_00435E98 at 0x00435E98.
        /// </summary>
        public static void sub_00435E98(CpuContext* ctx, byte* ram)
        {
            // Entry point dispatch table.
            if (RuntimeDispatcher.CheckEntry(0x435E98U, ctx, ram)) { return; }
            // -65536 ORed with 32767 is 0xFFFF7FFF, so register 5 loses bit value 32768 before
            // being ORed into the word at base + 480; for 0x8005 only 0x0005 is added.
            ctx->SetS32(2, -65536);
            ctx->SetS32(6, (int)(Read32(ctx, ram, ctx->GetU32(4) + 480)));
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(4) + 512)));
            ctx->SetU64(2, ctx->GetU64(2) | 32767UL);
            ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(2));
            ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(5));
            // Bit value 8 at base + 512 is set after the change, as in the neighbouring routines.
            ctx->SetU64(3, ctx->GetU64(3) | 8UL);
            Write32(ctx, ram, ctx->GetU32(4) + 480, (uint)(ctx->GetU32(6)));
            Write32(ctx, ram, ctx->GetU32(4) + 512, (uint)(ctx->GetU32(3)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    
        /// <summary>
        /// Recompiled from function sub_00435EC0 at 0x00435EC0.
        /// </summary>
        public static void sub_00435EC0(CpuContext* ctx, byte* ram)
        {
            // Entry point dispatch table.
            if (RuntimeDispatcher.CheckEntry(0x435EC0U, ctx, ram)) { return; }
            // NOR with register 0 inverts register 5, so the AND clears exactly the bits set in
            // it; a word of 0x0F with register 5 of 0x05 becomes 0x0A.
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(4) + 480)));
            ctx->SetU64(5, ~(ctx->GetU64(0) | ctx->GetU64(5)));
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(4) + 512)));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
            ctx->SetU64(3, ctx->GetU64(3) | 8UL);
            Write32(ctx, ram, ctx->GetU32(4) + 480, (uint)(ctx->GetU32(2)));
            Write32(ctx, ram, ctx->GetU32(4) + 512, (uint)(ctx->GetU32(3)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    
        /// <summary>
        /// Recompiled from function sub_00435EE0 at 0x00435EE0.
        /// </summary>
        public static void sub_00435EE0(CpuContext* ctx, byte* ram)
        {
            // Entry point dispatch table.
            if (RuntimeDispatcher.CheckEntry(0x435EE0U, ctx, ram)) { return; }
            // Unlike sub_00435E98 this replaces the word at base + 480 instead of OR-ing into it,
            // still masking off bit value 32768; register 5 of 0xFFFF stores 0x7FFF.
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(4) + 512)));
            ctx->SetS32(2, -65536);
            ctx->SetU64(2, ctx->GetU64(2) | 32767UL);
            ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(2));
            ctx->SetU64(3, ctx->GetU64(3) | 8UL);
            Write32(ctx, ram, ctx->GetU32(4) + 480, (uint)(ctx->GetU32(5)));
            Write32(ctx, ram, ctx->GetU32(4) + 512, (uint)(ctx->GetU32(3)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    
        /// <summary>
        /// Recompiled from function sub_00435F00 at 0x00435F00.
        /// </summary>
        public static void sub_00435F00(CpuContext* ctx, byte* ram)
        {
            // Entry point dispatch table.
            if (RuntimeDispatcher.CheckEntry(0x435F00U, ctx, ram)) { return; }
            // Register 6 becomes a byte offset before register 7 addresses base + 484 + 4 * index;
            // the bits of register 5 are then ORed into that word.
            ctx->SetS32(6, (int)(ctx->GetU32(6)) << 2);
            ctx->SetS32(7, (int)(ctx->GetS32(4)) + 484);
            ctx->SetS32(7, (int)(ctx->GetS32(7)) + (int)(ctx->GetS32(6)));
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(7))));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
            Write32(ctx, ram, ctx->GetU32(7), (uint)(ctx->GetU32(2)));
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(4) + 512)));
            ctx->SetU64(3, ctx->GetU64(3) | 8UL);
            Write32(ctx, ram, ctx->GetU32(4) + 512, (uint)(ctx->GetU32(3)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    
        /// <summary>
        /// Recompiled from function sub_00435F28 at 0x00435F28.
        /// </summary>
        public static void sub_00435F28(CpuContext* ctx, byte* ram)
        {
            // Entry point dispatch table.
            if (RuntimeDispatcher.CheckEntry(0x435F28U, ctx, ram)) { return; }
            // The mask is register 5 inverted with bit value 512 forced back on, so that bit
            // survives even when requested; clearing 0x201 from 0x2FF gives 0x2FE.
            ctx->SetS32(6, (int)(ctx->GetU32(6)) << 2);
            ctx->SetS32(7, (int)(ctx->GetS32(4)) + 484);
            ctx->SetS32(7, (int)(ctx->GetS32(7)) + (int)(ctx->GetS32(6)));
            ctx->SetU64(5, ~(ctx->GetU64(0) | ctx->GetU64(5)));
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(7))));
            ctx->SetU64(5, ctx->GetU64(5) | 512UL);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
            Write32(ctx, ram, ctx->GetU32(7), (uint)(ctx->GetU32(2)));
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(4) + 512)));
            ctx->SetU64(3, ctx->GetU64(3) | 8UL);
            Write32(ctx, ram, ctx->GetU32(4) + 512, (uint)(ctx->GetU32(3)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    
        /// <summary>
        /// Recompiled from function sub_00435F58 at 0x00435F58.
        /// </summary>
        public static void sub_00435F58(CpuContext* ctx, byte* ram)
        {
            // Entry point dispatch table.
            if (RuntimeDispatcher.CheckEntry(0x435F58U, ctx, ram)) { return; }
            // The offset index * 4 is taken into register 7 before register 6 is overwritten by
            // the comparison result, so the order of these lines matters.
            ctx->SetS32(7, (int)(ctx->GetU32(6)) << 2);
            ctx->SetU64(3, ctx->GetU64(5) | 512UL);
            // Register 6 becomes 1 when the index, read as signed 64-bit, is below 1; then
            // register 5 is stored as is, otherwise with bit value 512 added: with 0x10, index 0
            // stores 0x10 and index 2 stores 0x210.
            ctx->SetU64(6, (ctx->GetS64(6) < 1L ? 1UL : 0UL));
            ctx->SetS32(7, (int)(ctx->GetS32(4)) + (int)(ctx->GetS32(7)));
            if (ctx->GetU64(6) != ctx->GetU64(0))
            {
                ctx->SetU64(3, ctx->GetU64(5));
            }
            // The whole word at base + 484 + 4 * index is replaced, not merged.
            Write32(ctx, ram, ctx->GetU32(7) + 484, (uint)(ctx->GetU32(3)));
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(4) + 512)));
            ctx->SetU64(2, ctx->GetU64(2) | 8UL);
            Write32(ctx, ram, ctx->GetU32(4) + 512, (uint)(ctx->GetU32(2)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    
        /// <summary>
        /// Recompiled from function sub_00435F80 at 0x00435F80.
        /// </summary>
        public static void sub_00435F80(CpuContext* ctx, byte* ram)
        {
            // Entry point dispatch table.
            if (RuntimeDispatcher.CheckEntry(0x435F80U, ctx, ram)) { return; }
            // The count at base + 1504 picks a 464-byte slot; the first destination is base + 576
            // + 464 * count, so count 1 copies to base + 1040.
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(4) + 1504)));
            ctx->SetS32(3, 464);
            ctx->SetS32(6, (int)(ctx->GetS32(4)) + 496);
            ctx->SetS32(5, (int)(ctx->GetS32(4)) + 112);
            ctx->LO = ((ulong)((int)((long)((int)(ctx->GetS32(2))) * (long)((int)(ctx->GetS32(3)))))); ctx->HI = ((ulong)((int)(((long)((int)(ctx->GetS32(2))) * (long)((int)(ctx->GetS32(3)))) >> 32)));
            ctx->SetS32(7, (int)((int)(ctx->GetS32(2)) * (int)(ctx->GetS32(3))));
            ctx->SetS32(2, (int)(ctx->GetS32(7)) + (int)(ctx->GetS32(4)));
            ctx->SetS32(2, (int)(ctx->GetS32(2)) + 576);
            // Copies 32 bytes per pass from base + 112 until the source equals base + 496: (496 -
            // 112) / 32 = 12 passes, 384 bytes; the loop ends only on exact equality, which holds
            // because 384 is a multiple of 32.
            do
            {
                ctx->SetVec(8, Read128(ctx, ram, ctx->GetU32(5)));
                ctx->SetVec(9, Read128(ctx, ram, ctx->GetU32(5) + 16));
                Write128(ctx, ram, ctx->GetU32(2), ctx->GetVec(8));
                Write128(ctx, ram, ctx->GetU32(2) + 16, ctx->GetVec(9));
                ctx->SetS32(5, (int)(ctx->GetS32(5)) + 32);
                ctx->SetS32(2, (int)(ctx->GetS32(2)) + 32);
            } while (ctx->GetU64(5) != ctx->GetU64(6));
            // One more 16-byte block from base + 496 brings this part to 400 bytes.
            ctx->SetVec(8, Read128(ctx, ram, ctx->GetU32(5)));
            Write128(ctx, ram, ctx->GetU32(2), ctx->GetVec(8));
            // The count is reloaded and the slot recomputed as base + 464 * count; writing at that
            // plus 976 continues exactly where the 400 bytes copied from 576 stopped.
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(4) + 1504)));
            ctx->SetS32(2, 464);
            ctx->LO = ((ulong)((int)((long)((int)(ctx->GetS32(3))) * (long)((int)(ctx->GetS32(2)))))); ctx->HI = ((ulong)((int)(((long)((int)(ctx->GetS32(3))) * (long)((int)(ctx->GetS32(2)))) >> 32)));
            ctx->SetS32(5, (int)((int)(ctx->GetS32(3)) * (int)(ctx->GetS32(2))));
            ctx->SetS32(3, (int)(ctx->GetS32(5)) + (int)(ctx->GetS32(4)));
            // Each Left/Right pair moves one 8-byte value whose address need not be 8-aligned, the
            // Left offset being the Right offset plus 7; seven values cover base + 516 to base +
            // 571, so the word at base + 512 is not copied, and the 56 bytes land at offsets 976
            // to 1031 of the slot.
            LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 523);
            LoadDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 516);
            LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 531);
            LoadDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 524);
            LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 539);
            LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 532);
            LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 547);
            LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 540);
            StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 983);
            StoreDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 976);
            StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 991);
            StoreDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 984);
            StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 999);
            StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 992);
            StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 1007);
            StoreDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 1000);
            LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 555);
            LoadDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 548);
            LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 563);
            LoadDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 556);
            LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 571);
            LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 564);
            StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 1015);
            StoreDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 1008);
            StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 1023);
            StoreDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 1016);
            StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 1031);
            StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 1024);
            // Raising the count after the copy makes the next call fill the following slot; 400 +
            // 56 = 456 of each 464-byte slot are written.
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(4) + 1504)));
            ctx->SetS32(2, (int)(ctx->GetS32(2)) + 1);
            Write32(ctx, ram, ctx->GetU32(4) + 1504, (uint)(ctx->GetU32(2)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
