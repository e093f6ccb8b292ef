/*
 * These routines mirror a PS2 program's routines, operating on a CpuContext register file and the
 * guest RAM buffer. Numbered registers carry arguments (4–7), results (2), the stack pointer (29)
 * and the return address (31), and register 0 reads as zero, so adding it to a register is a plain
 * copy. Several routines read, fill or write an array of 25 signed 16-bit slots at object offset
 * 92, or the pair of words at offsets 348/352, which sub_001DE718 walks as a start and end
 * address. Non-leaf routines lower register 29, save callee-saved registers and 31 to that frame,
 * and set 31 to the resume address before each nested call. They then restore both and pass 31 to
 * RuntimeDispatcher.OnReturn, and each entry returns at once when RuntimeDispatcher.CheckEntry
 * answers true.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Castaway.Core;
using Ps2Mem = Castaway.Core.Ps2Memory;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_001DE4D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1DE4D0, ctx, ram)) return;
            // A 32-byte frame holds r16's 128-bit value at +16 and the return address at +0, and
            // both are restored before returning.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32L));
            Ps2Mem.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 16), ctx->GetVec(16));
            Ps2Mem.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(31, 0x1DE4E4UL);
            // r16 keeps the object pointer because the nested call may overwrite argument register
            // 4.
            ctx->SetU64(16, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            sub_00249718(ctx, ram);
            // The second call gets (object + 92, 0, 50), and 50 equals 25 slots × 2 bytes, the
            // span that sub_001DE548 and sub_001DE5A0 index.
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 92L));
            ctx->SetU64(5, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x1DE4F4UL);
            ctx->SetS32(6, 50);
            sub_0047C480(ctx, ram);
            ctx->SetVec(16, Ps2Mem.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 16)));
            ctx->SetU64(31, Ps2Mem.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 32L));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Runs sub_001EEBB0 on the two incoming pointers unchanged, then calls sub_001B71B8 with
        /// (second argument, first argument + 92, 25).
        /// </summary>
        public static void sub_001DE508(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1DE508, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48L));
            Ps2Mem.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 32), ctx->GetVec(16));
            Ps2Mem.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 16), ctx->GetVec(17));
            // Both arguments are parked in callee-saved r16/r17 so they survive the first call,
            // which still sees the original r4 and r5.
            ctx->SetU64(16, (ulong)((ctx->GetU64(5) + ctx->GetU64(0))));
            Ps2Mem.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(31, 0x1DE524UL);
            ctx->SetU64(17, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            sub_001EEBB0(ctx, ram);
            ctx->SetU64(4, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetS32(5, (int)(ctx->GetS32(17) + 92L));
            ctx->SetU64(31, 0x1DE534UL);
            // The count 25 matches the bound used by the halfword slot accessors for the array at
            // offset 92.
            ctx->SetS32(6, 25);
            sub_001B71B8(ctx, ram);
            ctx->SetVec(16, Ps2Mem.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 32)));
            ctx->SetVec(17, Ps2Mem.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 16)));
            ctx->SetU64(31, Ps2Mem.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48L));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Returns slot r5 of the halfword array at r4+92 in r2, sign-extended, or 0 when the index
        /// is out of range; for example r5 = 3 reads r4 + 92 + 6 = r4 + 98.
        /// </summary>
        public static void sub_001DE548(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1DE548, ctx, ram)) return;
            // The compare is unsigned, so a negative index, seen as a huge value, fails the bound
            // just like any index of 25 or more.
            ctx->SetU64(2, (ulong)((ctx->GetU64(5) < 25UL) ? 1 : 0));
            bool branchTaken6 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, (int)((uint)(ctx->GetU32(5)) << 1));
            if (!branchTaken6)
            {
                ctx->SetS32(3, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
                // The (short) cast sign-extends, so a stored 0xFFFF comes back as -1.
                ctx->SetS32(2, (int)((short)(Ps2Mem.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(3)) + 92)))));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            else
            {
                ctx->SetU64(2, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }

        /// <summary>
        /// Stores the address of slot r5 (r4 + 92 + 2·r5) through the out-pointer in r6 and returns
        /// 1, or returns 0 when r6 is null or the index is 25 or more.
        /// </summary>
        public static void sub_001DE568(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1DE568, ctx, ram)) return;
            // The null out-pointer is tested first, so nothing is written through it in that case.
            bool branchTaken12 = ((ctx->GetU64(6) == ctx->GetU64(0)));
            ctx->SetU64(2, (ulong)((ctx->GetU64(5) < 25UL) ? 1 : 0));
            if (branchTaken12)
            {
                ctx->SetU64(2, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // For an out-of-range index the out-pointer is set to 0, and the code falls
                // through to return 0.
                Ps2Mem.Write32(ctx, ram, (uint)(ctx->GetU32(6)), (uint)(ctx->GetU32(0)));
            }
            else
            {
                // Worked case: r4 = 0x1000 and r5 = 2 give 4 + 92 = 96, so 0x1060 is stored and r2
                // becomes 1.
                ctx->SetS32(3, (int)((uint)(ctx->GetU32(5)) << 1));
                ctx->SetS32(2, 1);
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 92L));
                ctx->SetS32(3, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
                Ps2Mem.Write32(ctx, ram, (uint)(ctx->GetU32(6)), (uint)(ctx->GetU32(3)));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            ctx->SetU64(2, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Writes the low 16 bits of r6 into slot r5 of the array at r4+92 and returns 1, or
        /// returns 0 without writing when the index is 25 or more.
        /// </summary>
        public static void sub_001DE5A0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1DE5A0, ctx, ram)) return;
            // Shifting left 16 and then arithmetically right 16 sign-extends the low halfword, so
            // 0x18000 becomes 0x8000 and then -32768; only those 16 bits reach memory.
            ctx->SetS32(6, (int)((uint)(ctx->GetU32(6)) << 16));
            ctx->SetU64(2, (ulong)((ctx->GetU64(5) < 25UL) ? 1 : 0));
            bool branchTaken9 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(6, (int)(ctx->GetS32(6) >> 16));
            if (!branchTaken9)
            {
                ctx->SetS32(3, (int)((uint)(ctx->GetU32(5)) << 1));
                ctx->SetS32(2, 1);
                ctx->SetS32(3, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
                Ps2Mem.Write16(ctx, ram, (uint)((uint)(ctx->GetU32(3)) + 92), (ushort)((ctx->GetU32(6))));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            else
            {
                ctx->SetU64(2, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }

        /// <summary>
        /// Runs sub_002500B0 on the object in r4, then sets its fields and returns the same pointer
        /// in r2. Offset 80 gets a fixed value, the words at 348, 352 and 356 get 0, and offset 12
        /// gets the object's own address.
        /// </summary>
        public static void sub_001DE5D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1DE5D0, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48L));
            Ps2Mem.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 32), ctx->GetVec(16));
            // This frame keeps the return address at +16 rather than +0, and the restore below
            // reads the same slot.
            Ps2Mem.Write64(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 16), ctx->GetU64(31));
            ctx->SetU64(31, 0x1DE5E4UL);
            ctx->SetU64(16, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            sub_002500B0(ctx, ram);
            // The fixed value is built from two constants, and sub_001DE618 writes the same value
            // to offset 80.
            ctx->SetS32(3, (int)((int)(4915200L)));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 348L));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 29120L));
            Ps2Mem.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 348), (uint)(ctx->GetU32(0)));
            Ps2Mem.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 80), (uint)(ctx->GetU32(3)));
            ctx->SetU64(2, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
            // With r4 = object + 348, these two stores zero offsets 356 and 352, next to the word
            // at 348 zeroed above.
            Ps2Mem.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 8), (uint)(ctx->GetU32(0)));
            Ps2Mem.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 4), (uint)(ctx->GetU32(0)));
            // Offset 12 is set to point back at the object itself.
            Ps2Mem.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 12), (uint)(ctx->GetU32(16)));
            ctx->SetVec(16, Ps2Mem.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 32)));
            ctx->SetU64(31, Ps2Mem.Read64(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 16)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48L));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Writes the same fixed value as sub_001DE5D0 to offset 80 and reads the word range at
        /// 348/352. It passes the word at 348 to sub_003C0540 when that word is non-null, then
        /// calls sub_00250120 with the object and the caller's second argument.
        /// </summary>
        public static void sub_001DE618(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1DE618, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48L));
            ctx->SetS32(2, (int)((int)(4915200L)));
            Ps2Mem.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 32), ctx->GetVec(16));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 29120L));
            Ps2Mem.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 16), ctx->GetVec(17));
            ctx->SetU64(16, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Mem.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            // r4 becomes object + 348, the base for the reads of offset 348 (+0) and 352 (+4).
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 348L));
            Ps2Mem.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 80), (uint)(ctx->GetU32(2)));
            ctx->SetU64(17, (ulong)((ctx->GetU64(5) + ctx->GetU64(0))));
            ctx->SetS32(3, (int)((int)(Ps2Mem.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 348)))));
            ctx->SetS32(5, (int)((int)(Ps2Mem.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 4)))));
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // On both paths the word at 348 is reloaded into r4 as the value for the null test
                // below.
                ctx->SetS32(4, (int)((int)(Ps2Mem.Read32(ctx, ram, (uint)(ctx->GetU32(4))))));
            }
            else
            {
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 4L));
                bool branchTaken91;
                do
                {
                    ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                    branchTaken91 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 4L));
                } while (branchTaken91);
                ctx->SetS32(4, (int)((int)(Ps2Mem.Read32(ctx, ram, (uint)(ctx->GetU32(4))))));
            }
            // A null word at 348 skips sub_003C0540, and either way r4 is reset to the object for
            // the final call.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetU64(4, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
            }
            else
            {
                ctx->SetU64(31, 0x1DE684UL);
                sub_003C0540(ctx, ram);
                ctx->SetU64(4, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
            }
            ctx->SetU64(31, 0x1DE690UL);
            // r17 preserved the caller's second argument across the earlier calls, and it is
            // passed on here as r5.
            ctx->SetU64(5, (ulong)((ctx->GetU64(17) + ctx->GetU64(0))));
            sub_00250120(ctx, ram);
            ctx->SetVec(16, Ps2Mem.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 32)));
            ctx->SetVec(17, Ps2Mem.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 16)));
            ctx->SetU64(31, Ps2Mem.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48L));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Keeps a 16-byte frame only to preserve the return address across sub_00250168, and
        /// leaves the argument registers as received.
        /// </summary>
        public static void sub_001DE6A8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1DE6A8, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -16L));
            Ps2Mem.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(31, 0x1DE6B8UL);
            sub_00250168(ctx, ram);
            ctx->SetU64(31, Ps2Mem.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 16L));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Raises the stack pointer by 96 and continues straight into sub_001DE6D0 with the same
        /// arguments, and its return comes from that routine's OnReturn.
        /// </summary>
        public static void sub_001DE6C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1DE6C8, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 96L));
            sub_001DE6D0(ctx, ram);
            return;
        }

        /// <summary>
        /// Runs sub_002000A0 and then sub_001B4F68(object, 1) on the object in r4, then calls
        /// sub_001DE718 with the pointer held at the object's offset 180.
        /// </summary>
        public static void sub_001DE6D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1DE6D0, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32L));
            Ps2Mem.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 16), ctx->GetVec(16));
            Ps2Mem.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(31, 0x1DE6E4UL);
            ctx->SetU64(16, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            sub_002000A0(ctx, ram);
            ctx->SetU64(4, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x1DE6F0UL);
            ctx->SetS32(5, 1);
            sub_001B4F68(ctx, ram);
            ctx->SetU64(31, 0x1DE6F8UL);
            // The pointer at offset 180 is read after both earlier calls have run, so any change
            // they made to that field is seen.
            ctx->SetS32(4, (int)((int)(Ps2Mem.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 180)))));
            sub_001DE718(ctx, ram);
            ctx->SetVec(16, Ps2Mem.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 16)));
            ctx->SetU64(31, Ps2Mem.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 32L));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Returns a fixed 32-bit value in r2 by loading the upper half and ORing in the low 16
        /// bits, and it touches no memory.
        /// </summary>
        public static void sub_001DE708(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1DE708, ctx, ram)) return;
            ctx->SetS32(2, (int)((int)(1146028032L)));
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) | 20306UL)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// r4 is a container holding an array of object pointers that runs from the word at 8288
        /// (start) to the word at 8292 (end). For each object it fills the word range from offset
        /// 348 up to 352 with one fixed 32-bit pattern, the same one sub_001DE7A0 passes in FPU
        /// register 12.
        /// </summary>
        public static void sub_001DE718(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1DE718, ctx, ram)) return;
            ctx->SetU64(7, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            ctx->SetS32(2, (int)((int)(Ps2Mem.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(7)) + 8292)))));
            ctx->SetS32(3, (int)((int)(Ps2Mem.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(7)) + 8288)))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
            // The byte span divided by 4 gives the entry count, so a start of 0x3000 and an end of
            // 0x300C give 12 >> 2 = 3 entries.
            ctx->SetS32(6, (int)((ctx->GetS32(2)) >> 2));
            // A count of zero or less, meaning an empty or reversed range, returns at once.
            bool branchTaken190 = ((ctx->GetS64(6) <= 0L));
            ctx->SetU64(5, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            if (!branchTaken190)
            {
                ctx->SetS32(2, (int)((int)(Ps2Mem.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(7)) + 8288)))));
                while (true)
                {
                    // r2 holds the array start here, so this yields start + 4·index, the address
                    // of the current entry.
                    ctx->SetS32(4, (int)((uint)(ctx->GetU32(5)) << 2));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                    ctx->SetS32(3, (int)((int)(Ps2Mem.Read32(ctx, ram, (uint)(ctx->GetU32(2))))));
                    ctx->SetS32(4, (int)(ctx->GetS32(3) + 348L));
                    ctx->SetS32(3, (int)((int)(Ps2Mem.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(3)) + 348)))));
                    ctx->SetS32(2, (int)((int)(Ps2Mem.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 4)))));
                    // Objects whose start and end words are already equal get no writes.
                    bool branchTaken180 = ((ctx->GetU64(3) == ctx->GetU64(2)));
                    // The index is incremented here, before the bound check that ends the outer
                    // loop.
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 1L));
                    if (!branchTaken180)
                    {
                        // The pattern passes through FPU register 0 and is stored as raw bits, so
                        // no float conversion takes place.
                        ctx->SetS32(1, (int)((int)(1176240128L)));
                        ctx->SetU64(1, (ulong)((ctx->GetU64(1) | 17408UL)));
                        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
                        // The first word is written before the loop, which is why equal start and
                        // end are tested beforehand.
                        Ps2Mem.Write32(ctx, ram, (uint)(ctx->GetU32(3)), (uint)(ctx->GetFpuBits(0)));
                        while (true)
                        {
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + 4L));
                            // The end word is reread on each step, and the walk stops only on an
                            // exact match, so it needs end = start + a multiple of 4. For example,
                            // start 0x1000 and end 0x100C write 0x1000, 0x1004 and 0x1008.
                            ctx->SetS32(2, (int)((int)(Ps2Mem.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 4)))));
                            bool branchTaken187 = ((ctx->GetU64(3) == ctx->GetU64(2)));
                            if (branchTaken187)
                            {
                                break;
                            }
                            Ps2Mem.Write32(ctx, ram, (uint)(ctx->GetU32(3)), (uint)(ctx->GetFpuBits(0)));
                        }
                    }
                    // A signed compare of the incremented index against the count ends the loop
                    // after the last entry.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(5) < ctx->GetS64(6)) ? 1 : 0));
                    bool branchTaken195 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                    if (branchTaken195)
                    {
                        break;
                    }
                    // The array start is reloaded because r2 was overwritten with end addresses
                    // during the inner walk.
                    ctx->SetS32(2, (int)((int)(Ps2Mem.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(7)) + 8288)))));
                }
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Gets a pointer from sub_00215868(r5 + 132, 6) and reads a signed halfword through it. If
        /// that halfword is 0, it gets a value from sub_001B57D8(r4) and passes it to
        /// sub_00215D90(r5 + 132, 6, value). It then calls sub_001DE828 with r4, that value and the
        /// fixed pattern in FPU register 12, and it returns 1.
        /// </summary>
        public static void sub_001DE7A0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1DE7A0, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -64L));
            Ps2Mem.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 32), ctx->GetVec(17));
            Ps2Mem.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 16), ctx->GetVec(18));
            // r17 and r18 keep r5 + 132 and r4 for the later calls, which may overwrite the
            // argument registers.
            ctx->SetS32(17, (int)(ctx->GetS32(5) + 132L));
            ctx->SetU64(18, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
            Ps2Mem.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 48), ctx->GetVec(16));
            Ps2Mem.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(4, (ulong)((ctx->GetU64(17) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x1DE7C8UL);
            ctx->SetS32(5, 6);
            sub_00215868(ctx, ram);
            // The result of sub_00215868 in r2 is used as a halfword address, and the value read
            // is sign-extended into r16.
            ctx->SetS32(16, (int)((short)(Ps2Mem.Read16(ctx, ram, (uint)(ctx->GetU32(2))))));
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x1DE7DCUL);
                ctx->SetU64(4, (ulong)((ctx->GetU64(18) + ctx->GetU64(0))));
                sub_001B57D8(ctx, ram);
                // r16 now holds the result of sub_001DE7A0's call to sub_001B57D8, so the final
                // call uses that value instead of the zero that was read.
                ctx->SetU64(16, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
                ctx->SetU64(4, (ulong)((ctx->GetU64(17) + ctx->GetU64(0))));
                ctx->SetS32(5, 6);
                ctx->SetU64(31, 0x1DE7F0UL);
                ctx->SetU64(6, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
                sub_00215D90(ctx, ram);
            }
            ctx->SetS32(1, (int)((int)(1176240128L)));
            ctx->SetU64(1, (ulong)((ctx->GetU64(1) | 17408UL)));
            // FPU register 12 is set before the call because the MIPS calling convention the code
            // follows passes the first float argument there.
            ctx->SetFpuBits(12, (uint)ctx->GetU32(1));
            ctx->SetU64(4, (ulong)((ctx->GetU64(18) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x1DE808UL);
            ctx->SetU64(5, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
            sub_001DE828(ctx, ram);
            ctx->SetVec(16, Ps2Mem.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 48)));
            // r2 is set to 1 here, the only path to the return.
            ctx->SetS32(2, 1);
            ctx->SetVec(17, Ps2Mem.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 32)));
            ctx->SetVec(18, Ps2Mem.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 16)));
            ctx->SetU64(31, Ps2Mem.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 64L));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
