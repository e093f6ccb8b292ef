/*
 * These functions work on a CpuContext register file and a flat RAM byte array. Each one starts
 * with a dispatcher entry check and ends by passing the address in register 31 to
 * RuntimeDispatcher.OnReturn. Register 29 acts as the stack pointer, register 31 holds return
 * addresses, registers from 4 upward carry call arguments and register 2 carries results. Register
 * 0 reads as zero, so "x + register 0" is a plain copy. Five functions, from 0x2C0898 through
 * 0x2C0A78, repeat one routine: it reads a 12-byte record, finds a call target either directly or
 * through an 8-byte table entry, adjusts a base pointer and calls through the dispatcher. The rest
 * guard a nested call, store a constant, build a block through a chain of calls, or return at
 * once.
 */
using Castaway.Core;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>PC: 0x002C0800 - Size: 0x0088</summary>
        public static void sub_002C0800(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the whole body is skipped and no
            // register or memory is changed here.
            if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(0x002C0800u, ctx, ram)) return;
            // Opens a 16-byte frame. Only offset 0 is used, to keep the caller's return address,
            // because the nested call overwrites register 31.
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // A zero or non-zero second argument (register 5) picks one of two branches. They run
            // the same loads and zero checks and differ only in the constant later placed in
            // register 6 and in the planted return address.
            var temp_t0 = (ctx->GetU64(5) == ctx->GetU64(0)) ? 1 : 0;
            global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            var reloadRa = false;
            if (temp_t0 == 0)
            {
                // Register 5 is derived from this upper value by adding -9232. Unless the nested
                // call changes it, register 2 still holds the upper value on return.
                ctx->SetS32(2, 5046272);
                // The word at the address in register 4 is read only to test it for zero. A zero
                // word skips all further work and goes to the shared reload of register 31.
                ctx->SetS32(3, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                var temp_v0 = ((ctx->GetU64(3) == ctx->GetU64(0)) ? 1 : 0);
                ctx->SetS32(5, ctx->GetS32(2) + -9232);
                if (temp_v0 != 0)
                {
                    reloadRa = true;
                }
                else
                {
                    // With the first word non-zero, the word at offset 28 of the same record
                    // becomes the call's first argument. A zero here also skips the call.
                    ctx->SetS32(3, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28u)));
                    var temp_v0_2 = ((ctx->GetU64(3) == ctx->GetU64(0)) ? 1 : 0);
                    // Register 31 is restored before the call decision, so the no-call path
                    // already leaves with the saved return address.
                    ctx->SetU64(31, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                    if (temp_v0_2 == 0)
                    {
                        // Call arguments: register 4 gets the offset-28 word, register 5 the
                        // derived constant, register 6 a two-part constant, register 7 the word at
                        // offset 124 of the record and register 8 zero.
                        ctx->SetS32(7, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 124u)));
                        // Register 6 is built in two steps: an upper value here, then a low 16-bit
                        // value ORed in. The OR works because this value's low 16 bits are zero.
                        ctx->SetS32(6, -1163526144);
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(6) | 45422ul);
                        // Points register 31 just past the call so sub_0027A1D0 comes back here.
                        // The next line then brings back the caller's address from the frame.
                        ctx->SetU64(31, 0x002C0840ul);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0027A1D0(ctx, ram);
                        ctx->SetU64(31, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                    }
                }
            }
            else
            {
                // Same sequence as the other branch, with the same register 5 derivation.
                ctx->SetS32(2, 5046272);
                ctx->SetS32(3, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                var temp_v1 = ((ctx->GetU64(3) == ctx->GetU64(0)) ? 1 : 0);
                ctx->SetS32(5, ctx->GetS32(2) + -9232);
                if (temp_v1 != 0)
                {
                    reloadRa = true;
                }
                else
                {
                    ctx->SetS32(3, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28u)));
                    var temp_v1_2 = ((ctx->GetU64(3) == ctx->GetU64(0)) ? 1 : 0);
                    ctx->SetU64(31, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                    if (temp_v1_2 == 0)
                    {
                        ctx->SetS32(7, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 124u)));
                        // Only this upper value and the low OR value differ from the other branch.
                        // Its low 16 bits are also zero, so the OR below fills them.
                        ctx->SetS32(6, -1471021056);
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(6) | 52382ul);
                        ctx->SetU64(31, 0x002C087Cul);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0027A1D0(ctx, ram);
                        // Unlike the other branch, the post-call restore of register 31 is left to
                        // the shared reload below.
                        reloadRa = true;
                    }
                }
            }
            // Every path reaches the frame release with register 31 holding the saved return
            // address, either reloaded inside a branch or here.
            if (reloadRa)
            {
                ctx->SetU64(31, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
            // Releases the frame. This must mirror the -16 on entry, or the caller's stack pointer
            // would be off.
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            global::Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>PC: 0x002C0888 - Size: 0x0010</summary>
        public static void sub_002C0888(CpuContext* ctx, byte* ram)
        {
            if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(0x002C0888u, ctx, ram)) return;
            // Writes the constant 26 into the word at 4784128 + 10504. It makes no call and opens
            // no frame, so register 31 is still the caller's address. Registers 2 and 3 are left
            // holding the base and 26.
            ctx->SetS32(3, 26);
            ctx->SetS32(2, 4784128);
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10504u, (uint)(ctx->GetU32(3)));
            global::Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>PC: 0x002C0898 - Size: 0x0078</summary>
        public static void sub_002C0898(CpuContext* ctx, byte* ram)
        {
            if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(0x002C0898u, ctx, ram)) return;
            // Opens a 32-byte frame: bytes 0 to 7 receive a copied 8-byte table entry, and offset
            // 16 keeps the caller's return address.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            // The record pointer is copied to register 6 because register 4 is reused below for
            // the table pointer, the adjustment and the call's first argument. Register 5 is never
            // written, so it reaches the callee unchanged.
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            // The signed halfword at offset 2 selects the path. A negative value means the target
            // word sits at offset 4 of the record; otherwise the value is an index into a table of
            // 8-byte entries.
            ctx->SetS32(7, unchecked((short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u)));
            var temp_v0 = ((ctx->GetS64(7) < 0L) ? 1 : 0);
            // The word at offset 8 is the base pointer. Both paths add a signed adjustment to it
            // to form the callee's first argument.
            ctx->SetS32(8, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)));
            if (temp_v0 == 0)
            {
                // The table address is the word stored at base plus the signed halfword at offset
                // 4.
                ctx->SetS32(2, unchecked((short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u)));
                // The index times eight locates the end of the entry. Entry i covers table +
                // 8*(i-1) up to table + 8*i - 1; for index 3, 3<<3 = 24, and bytes table+16 to
                // table+23 are read.
                ctx->SetS32(3, (int)(ctx->GetU32(7)) << 3);
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                ctx->SetS32(4, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                // The left/right pair loads the 8 bytes from register 3 - 8 to register 3 - 1 even
                // when that address is not 8-byte aligned. The store pair then copies them into
                // frame bytes 0 to 7.
                global::Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1u);
                global::Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) - 8u);
                global::Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                global::Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                // In the copied entry, the word at offset 4 is the call target and the halfword at
                // offset 0, read further down, is an extra adjustment.
                ctx->SetS32(3, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
            }
            else
            {
                // Negative selector: the target comes straight from offset 4 of the record, and no
                // table is read.
                ctx->SetS32(3, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)));
            }
            // The sign test is repeated because the first result is not kept. Both tests read the
            // same unchanged register 7.
            var temp_v0_3 = ((ctx->GetS64(7) < 0L) ? 1 : 0);
            // The signed halfword at offset 0 of the record is an adjustment that applies on both
            // paths.
            ctx->SetS32(4, unchecked((short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
            if (temp_v0_3 == 0)
            {
                // Table path: the entry's signed halfword is added to the record's. For example,
                // entry -4 and record 12 give 8.
                ctx->SetS32(2, unchecked((short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            }
            else
            {
                // Direct path: only the record's own adjustment applies.
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
            // The target is captured from register 3. The callee gets base + adjustment in
            // register 4; for example, base 0x1000 with adjustment 8 passes 0x1008.
            uint temp_a3 = ctx->GetU32(3);
            ctx->SetU64(31, 0x002C0900ul);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
            global::Castaway.Core.RuntimeDispatcher.CallIndirect(temp_a3, ctx, ram);
            // Register 31 was replaced with the in-function return address for the call, so the
            // caller's address is read back from offset 16 before the 32-byte frame is released.
            ctx->SetU64(31, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            global::Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>PC: 0x002C0910 - Size: 0x0078</summary>
        public static void sub_002C0910(CpuContext* ctx, byte* ram)
        {
            if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(0x002C0910u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            // Same record resolution as sub_002C0898, but the record pointer is in register 7, the
            // selector in 8 and the base in 9. Registers 5 and 6 are never written and reach the
            // callee unchanged.
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
            global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetS32(8, unchecked((short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2u)));
            var temp_v0 = ((ctx->GetS64(8) < 0L) ? 1 : 0);
            ctx->SetS32(9, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u)));
            if (temp_v0 == 0)
            {
                ctx->SetS32(2, unchecked((short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4u)));
                // Same table indexing: the entry for index i ends at table + 8*i, so index 1 reads
                // the first 8 bytes of the table.
                ctx->SetS32(3, (int)(ctx->GetU32(8)) << 3);
                ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
                ctx->SetS32(4, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                global::Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1u);
                global::Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) - 8u);
                global::Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                global::Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                ctx->SetS32(3, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
            }
            else
            {
                ctx->SetS32(3, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u)));
            }
            var temp_v0_3 = ((ctx->GetS64(8) < 0L) ? 1 : 0);
            ctx->SetS32(4, unchecked((short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(7))));
            if (temp_v0_3 == 0)
            {
                ctx->SetS32(2, unchecked((short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
            uint temp_a3 = ctx->GetU32(3);
            // Only this planted return address and the register choice separate this function from
            // the others of the same shape.
            ctx->SetU64(31, 0x002C0978ul);
            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
            global::Castaway.Core.RuntimeDispatcher.CallIndirect(temp_a3, ctx, ram);
            ctx->SetU64(31, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            global::Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>PC: 0x002C0988 - Size: 0x0078</summary>
        public static void sub_002C0988(CpuContext* ctx, byte* ram)
        {
            if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(0x002C0988u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            // Uses the same registers and steps as sub_002C0898, so register 5 passes through
            // untouched. Only the planted return address differs.
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetS32(7, unchecked((short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u)));
            var temp_v0 = ((ctx->GetS64(7) < 0L) ? 1 : 0);
            ctx->SetS32(8, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)));
            if (temp_v0 == 0)
            {
                ctx->SetS32(2, unchecked((short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u)));
                ctx->SetS32(3, (int)(ctx->GetU32(7)) << 3);
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                ctx->SetS32(4, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                // As in the other copies, the unaligned 8-byte entry lands in frame bytes 0 to 7
                // so its halfword and target word can be read with plain loads.
                global::Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1u);
                global::Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) - 8u);
                global::Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                global::Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                ctx->SetS32(3, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
            }
            else
            {
                ctx->SetS32(3, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)));
            }
            var temp_v0_3 = ((ctx->GetS64(7) < 0L) ? 1 : 0);
            ctx->SetS32(4, unchecked((short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
            if (temp_v0_3 == 0)
            {
                ctx->SetS32(2, unchecked((short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
            uint temp_a3 = ctx->GetU32(3);
            ctx->SetU64(31, 0x002C09F0ul);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
            global::Castaway.Core.RuntimeDispatcher.CallIndirect(temp_a3, ctx, ram);
            ctx->SetU64(31, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            global::Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>PC: 0x002C0A00 - Size: 0x0078</summary>
        public static void sub_002C0A00(CpuContext* ctx, byte* ram)
        {
            if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(0x002C0A00u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            // Here the record pointer goes to register 5, with the selector in 6 and the base in
            // 7. Argument registers 5, 6 and 7 are all overwritten before the call.
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetS32(6, unchecked((short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u)));
            var temp_v0 = ((ctx->GetS64(6) < 0L) ? 1 : 0);
            ctx->SetS32(7, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u)));
            if (temp_v0 == 0)
            {
                ctx->SetS32(2, unchecked((short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u)));
                // The selector in register 6 is scaled by eight exactly as in the other copies.
                ctx->SetS32(3, (int)(ctx->GetU32(6)) << 3);
                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                ctx->SetS32(4, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                global::Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1u);
                global::Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) - 8u);
                global::Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                global::Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                ctx->SetS32(3, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
            }
            else
            {
                ctx->SetS32(3, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u)));
            }
            var temp_v0_3 = ((ctx->GetS64(6) < 0L) ? 1 : 0);
            ctx->SetS32(4, unchecked((short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
            if (temp_v0_3 == 0)
            {
                ctx->SetS32(2, unchecked((short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
            uint temp_a3 = ctx->GetU32(3);
            ctx->SetU64(31, 0x002C0A68ul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
            global::Castaway.Core.RuntimeDispatcher.CallIndirect(temp_a3, ctx, ram);
            ctx->SetU64(31, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            global::Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>PC: 0x002C0A78 - Size: 0x0078</summary>
        public static void sub_002C0A78(CpuContext* ctx, byte* ram)
        {
            if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(0x002C0A78u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            // Same registers and steps as sub_002C0898, with register 5 left untouched. Only the
            // planted return address differs.
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetS32(7, unchecked((short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u)));
            var temp_v0 = ((ctx->GetS64(7) < 0L) ? 1 : 0);
            ctx->SetS32(8, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)));
            if (temp_v0 == 0)
            {
                ctx->SetS32(2, unchecked((short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u)));
                ctx->SetS32(3, (int)(ctx->GetU32(7)) << 3);
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                ctx->SetS32(4, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                global::Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1u);
                global::Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) - 8u);
                global::Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                global::Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                ctx->SetS32(3, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
            }
            else
            {
                ctx->SetS32(3, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)));
            }
            var temp_v0_3 = ((ctx->GetS64(7) < 0L) ? 1 : 0);
            ctx->SetS32(4, unchecked((short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
            if (temp_v0_3 == 0)
            {
                ctx->SetS32(2, unchecked((short)global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
            uint temp_a3 = ctx->GetU32(3);
            // The callee returns into this function, which then restores the caller's address from
            // offset 16.
            ctx->SetU64(31, 0x002C0AE0ul);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
            global::Castaway.Core.RuntimeDispatcher.CallIndirect(temp_a3, ctx, ram);
            ctx->SetU64(31, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            global::Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>PC: 0x002C0AF0 - Size: 0x00A8</summary>
        public static void sub_002C0AF0(CpuContext* ctx, byte* ram)
        {
            if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(0x002C0AF0u, ctx, ram)) return;
            // Opens a 64-byte frame. Offset 0 keeps the return address, and offsets 16, 32 and 48
            // keep all 128 bits of registers 18, 17 and 16, which are handed back intact on exit.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            // Registers 18 and 17 keep the first and second arguments across the nested calls,
            // because argument registers are rebuilt for each call.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            // Calls sub_00344028 with 32 in register 4. Its result, from register 2, is held in
            // register 16 and becomes this function's return value.
            ctx->SetS32(4, 32);
            global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x002C0B14ul);
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            sub_00344028(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            // Clears the first byte at the returned address before any later call receives it.
            global::Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)(ctx->GetU32(0)));
            // The first sub_0047C808 call gets 5046272 - 8832 in register 4 and the saved second
            // argument in register 5.
            ctx->SetS32(4, ctx->GetS32(4) + -8832);
            ctx->SetU64(31, 0x002C0B2Cul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0047C808(ctx, ram);
            // A zero result selects sub_003D6990. A non-zero result leads to a second sub_0047C808
            // comparison.
            var temp_v0 = ((!(ctx->GetU64(2) == ctx->GetU64(0))) ? 1 : 0);
            ctx->SetS32(4, 5046272);
            if (temp_v0 == 0)
            {
                ctx->SetS32(5, 5046272);
                // sub_003D6990 receives the block in register 4, a constant in register 5 and the
                // word at offset 148 of the first argument in register 6.
                ctx->SetS32(6, unchecked((int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148u)));
                ctx->SetS32(5, ctx->GetS32(5) + -27088);
                ctx->SetU64(31, 0x002C0B48ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003D6990(ctx, ram);
            }
            else
            {
                // The second check reuses the upper value placed in register 4 just before the
                // branch, now with -8848. Only a zero result calls sub_0047C954.
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002C0B5Cul);
                ctx->SetS32(4, ctx->GetS32(4) + -8848);
                sub_0047C808(ctx, ram);
                var temp_v0_2 = ((!(ctx->GetU64(2) == ctx->GetU64(0))) ? 1 : 0);
                ctx->SetS32(5, 5046272);
                if (temp_v0_2 == 0)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002C0B70ul);
                    ctx->SetS32(5, ctx->GetS32(5) + -27072);
                    // If both sub_0047C808 calls return non-zero, the block gets no call here
                    // beyond the zeroed first byte.
                    sub_0047C954(ctx, ram);
                }
            }
            ctx->SetU64(31, 0x002C0B78ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_0047CA6C receives the block on every path, after whichever of the calls above
            // ran.
            sub_0047CA6C(ctx, ram);
            // The block address is placed in register 2 before the saved registers come back,
            // since restoring register 16 would lose it.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(17, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(16, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            global::Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>PC: 0x002C0B98 - Size: 0x0008</summary>
        public static void sub_002C0B98(CpuContext* ctx, byte* ram)
        {
            // Only the entry check and an immediate return to register 31. No register, stack or
            // memory is changed.
            if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(0x002C0B98u, ctx, ram)) return;
            global::Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>PC: 0x002C0BA0 - Size: 0x0008</summary>
        public static void sub_002C0BA0(CpuContext* ctx, byte* ram)
        {
            // Same empty body: control returns to the caller untouched.
            if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(0x002C0BA0u, ctx, ram)) return;
            global::Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>PC: 0x002C0BA8 - Size: 0x0008</summary>
        public static void sub_002C0BA8(CpuContext* ctx, byte* ram)
        {
            // Same empty body: control returns to the caller untouched.
            if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(0x002C0BA8u, ctx, ram)) return;
            global::Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    
    }
}
