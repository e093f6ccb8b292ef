/*
 * Fills a block of 32-bit fields at the address in register 11 with fixed values, then hands
 * control back through the runtime dispatcher. Constant bit patterns are built in general register
 * 1 and moved unchanged into FPU registers. Those registers are stored alongside FPU and general
 * registers that already held values on entry, and registers 2, 4, 5 and 6 supply further target
 * addresses for the early stores. A 16-byte area reserved below register 29 serves as a four-word
 * staging vector. That vector is copied into six 16-byte records inside the block, and each record
 * is paired with entries in four parallel word arrays.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Every memory access goes through Ps2Memory, using a 32-bit register value plus a fixed
        /// offset as the address.
        /// </summary>
        public static unsafe void sub_00307C94(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the method returns at once, before the stack
            // adjustment, so register 29, memory and OnReturn are all left untouched.
            if (RuntimeDispatcher.CheckEntry(0x00307C94, ctx, ram)) return;
            // Reserves 16 bytes below register 29 for the staging vector; the matching +16 at the
            // end must stay paired with this or register 29 is left shifted on exit.
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // Builds a 32-bit pattern in two halves: the first value has zero low 16 bits (15948 ×
            // 65536) and the OR fills them with 52429, then the low 32 bits move raw into FPU 7
            // with no numeric conversion.
            ctx->SetS32(1, 1045168128);
            ctx->SetU64(1, ctx->GetU64(1) | 52429);
            ctx->SetFpuBits(7, ctx->GetU32(1));
            // Register 7 (6) and register 8 (-1) are used only by the countdown loop until
            // register 7 is set again later.
            ctx->SetS32(7, 6);
            ctx->SetS32(1, 1084227584);
            ctx->SetFpuBits(4, ctx->GetU32(1));
            ctx->SetS32(8, -1);
            ctx->SetS32(1, 1092616192);
            ctx->SetFpuBits(6, ctx->GetU32(1));
            ctx->SetS32(1, 1082130432);
            ctx->SetFpuBits(5, ctx->GetU32(1));
            ctx->SetS32(1, 1109393408);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            // These stores must run before FPU 0, 1 and 2 are reloaded with constants: FPU 0's
            // entry value goes to offsets 28, 12 and 24, FPU 1's to 40, and FPU 2's to 64.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 28, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 40, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 64, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 12, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 24, ctx->GetFpuBits(0));
            // Same two-half build for FPU 10, which this pattern reaches only through register 2
            // at offset 8; FPU 10 is reloaded later, so its other stores carry a different
            // pattern.
            ctx->SetS32(1, 1068695552);
            ctx->SetU64(1, ctx->GetU64(1) | 13107);
            ctx->SetFpuBits(10, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 20, ctx->GetFpuBits(4));
            // FPU 8 is not assigned until the second batch of constants, so offset 60 receives its
            // entry value.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 60, ctx->GetFpuBits(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 68, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11), ctx->GetFpuBits(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 8, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 16, ctx->GetFpuBits(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 44, ctx->GetFpuBits(5));
            // Register 3's entry value is saved at 444 here, before register 3 is repointed into
            // the block.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 444, ctx->GetU32(3));
            // FPU 15, 13, 14, 12, 11 and 9 are never assigned in this method, so offsets 32, 36,
            // 48, 52, 56 and 4 receive whatever those registers held on entry.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 32, ctx->GetFpuBits(15));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 36, ctx->GetFpuBits(13));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 48, ctx->GetFpuBits(14));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 52, ctx->GetFpuBits(12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 56, ctx->GetFpuBits(11));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 4, ctx->GetFpuBits(9));
            // Register 0's value supplies every integer word written from here on, here at offset
            // 72.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 72, ctx->GetU32(0));
            // FPU 0, 1 and 2 can be reused now that their entry values are stored.
            ctx->SetS32(1, 1113325568);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(1, 1115815936);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(1, 1148846080);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            // Register 2 still holds the caller's value here; it is replaced by register 11 plus
            // register 0 further down, so these two stores must stay ahead of that.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(10));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 84, ctx->GetFpuBits(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 88, ctx->GetFpuBits(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 92, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 96, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 100, ctx->GetFpuBits(2));
            // Second batch of constants for offsets 104 to 160, built with the same two-half
            // method where a low half is needed.
            ctx->SetS32(1, 1061945344);
            ctx->SetU64(1, ctx->GetU64(1) | 52429);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(1, 1069547520);
            ctx->SetFpuBits(10, ctx->GetU32(1));
            ctx->SetS32(1, 1116471296);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(1, 1120403456);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetS32(1, 1067450368);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->SetS32(1, 1050214400);
            ctx->SetU64(1, ctx->GetU64(1) | 39322);
            ctx->SetFpuBits(4, ctx->GetU32(1));
            ctx->SetS32(1, 1041825792);
            ctx->SetU64(1, ctx->GetU64(1) | 39322);
            ctx->SetFpuBits(5, ctx->GetU32(1));
            ctx->SetS32(1, 1058603008);
            ctx->SetU64(1, ctx->GetU64(1) | 39322);
            ctx->SetFpuBits(6, ctx->GetU32(1));
            ctx->SetS32(1, 1062797312);
            ctx->SetU64(1, ctx->GetU64(1) | 39322);
            ctx->SetFpuBits(7, ctx->GetU32(1));
            ctx->SetS32(1, 1119092736);
            ctx->SetFpuBits(8, ctx->GetU32(1));
            // FPU 9's entry value fills 104, 132 and 184; FPU 0 fills 156, 120 and 128; and FPU 10
            // fills 124 and 108.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 104, ctx->GetFpuBits(9));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 112, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 116, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 124, ctx->GetFpuBits(10));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 136, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 140, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 144, ctx->GetFpuBits(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 148, ctx->GetFpuBits(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 152, ctx->GetFpuBits(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 156, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 160, ctx->GetFpuBits(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 108, ctx->GetFpuBits(10));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 120, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 128, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 132, ctx->GetFpuBits(9));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 172, ctx->GetU32(0));
            // Registers 4, 5 and 6 still hold caller-supplied addresses here; they are repointed
            // into the block just after the loop, so moving these stores later would send them
            // into the records at 320, 256 and 336 instead.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 184, ctx->GetFpuBits(9));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 196, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetFpuBits(9));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(0));
            // With register 7 at 5, the loop tests 5, 4, 3, 2, 1, 0 and -1 against register 8,
            // runs seven times and exits with register 7 at -2. Both registers are set through
            // SetS32, so the 64-bit comparison sees -1 in the same form on both sides; the body
            // touches no memory.
            ctx->SetS32(7, ctx->GetS32(7) + -1);
            {
                bool branch;
                do
                {
                    branch = !(ctx->GetU64(7) == ctx->GetU64(8));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                }
                while (branch);
            }
            // Register 0's value is written to staging word 0 so it can be read back into FPU 2,
            // which then carries that bit pattern into the first two words of every record.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            // Registers 3, 4, 6, 8, 5 and 10 are pointed at records at 304, 320, 336, 240, 256 and
            // 272. These use a 16-byte stride from 240, so index i = (offset − 240) / 16, giving
            // indices 4, 5, 6, 0, 1 and 2.
            ctx->SetS32(3, ctx->GetS32(11) + 304);
            // FPU 3 holds the pattern that becomes the fourth word of every record.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            // Register 7 now holds the count 2 stored for records 4, 5 and 6, while register 9 (3)
            // is the count for records 0, 1 and 2.
            ctx->SetS32(7, 2);
            // Copies the words just stored at 56 and 32 (FPU 11 and 15 entry values) to 164 and
            // 168 by reading them back from memory.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 56));
            ctx->SetS32(4, ctx->GetS32(11) + 320);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 32));
            ctx->SetS32(6, ctx->GetS32(11) + 336);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(8, ctx->GetS32(11) + 240);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 164, ctx->GetFpuBits(1));
            ctx->SetS32(9, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 168, ctx->GetFpuBits(0));
            ctx->SetS32(5, ctx->GetS32(11) + 256);
            // Staging now reads [register 0, register 0, register 0, FPU 3] at offsets 0, 4, 8 and
            // 12 from register 29.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
            ctx->SetS32(10, ctx->GetS32(11) + 272);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(3));
            // Register 2 is left on exit as register 11 plus register 0, added as full 64-bit
            // values.
            ctx->SetU64(2, ctx->GetU64(11) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 436, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 440, ctx->GetU32(0));
            // Record 4 (offset 304) shows the pattern. Word 208 + 4·4 = 224 gets register 0, and
            // the record gets FPU 2, FPU 2, staging word 8 and staging word 12. Then 352 + 16 =
            // 368 gets a float, 380 + 16 = 396 gets the count, and 408 + 16 = 424 gets register 0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 224, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 304, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(2));
            // This FPU 1 pattern is used only for record 4's float at 368.
            ctx->SetS32(1, 1077936128);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            // The third and fourth record words pass through FPU 0 and FPU 1 read from staging, so
            // staging must be refilled before each record is copied.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            // FPU 4 is the float for records 5, 6, 1 and 2, and FPU 5 (next) is the float for
            // record 0.
            ctx->SetS32(1, 1028390912);
            ctx->SetU64(1, ctx->GetU64(1) | 52429);
            ctx->SetFpuBits(4, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(0));
            ctx->SetS32(1, 1092616192);
            ctx->SetFpuBits(5, ctx->GetU32(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 368, ctx->GetFpuBits(1));
            // Refills staging as [FPU 2, FPU 2, FPU 2, FPU 3] for the next record; only words 8
            // and 12 are read back, and words 0 and 4 are rewritten alongside.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 396, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 424, ctx->GetU32(0));
            // Record 5 (offset 320): word 228, float 372 from FPU 4, count 400 and word 428.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 228, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 320, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 372, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 400, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 428, ctx->GetU32(0));
            // Record 6 (offset 336): word 232, float 376, count 404 and word 432.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 232, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 336, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 404, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 376, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 432, ctx->GetU32(0));
            // Record 0 (offset 240): word 208, float 352 from FPU 5, count 380 set to 3 and word
            // 408.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 208, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 240, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 12, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 352, ctx->GetFpuBits(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 380, ctx->GetU32(9));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 408, ctx->GetU32(0));
            // Record 1 (offset 256): word 212, float 356, count 384 set to 3 and word 412.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 212, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 256, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 356, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 384, ctx->GetU32(9));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 412, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 212, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 256, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 356, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 384, ctx->GetU32(9));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 412, ctx->GetU32(0));
            // Record 2 (offset 272): word 216, float 360, count 388 set to 3 and word 416.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 216, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 272, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 4, ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 8, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 12, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 360, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 388, ctx->GetU32(9));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 416, ctx->GetU32(0));
            // Releases the 16 bytes reserved on entry; after this the staging area is no longer
            // part of this method's frame.
            ctx->SetS32(29, ctx->GetS32(29) + 16);

            // Passes register 31's value to the dispatcher as the place to continue once the block
            // is filled.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
