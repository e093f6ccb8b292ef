/*
 * Runs one guest routine over the emulated CPU state in ctx and the guest memory in ram, following
 * the guest's register and stack conventions: r29 is the stack pointer, r31 the return address, r4
 * to r7 and f12 carry arguments, and r2 or f0 carry results. The routine takes an object in r4,
 * makes two calls through that object's table, then calls sub_003C03B0 and sub_00249B50 to obtain
 * a second object. It calls the second object's table once at slot 0x78/0x7C and then 25 times at
 * slot 0x68/0x6C, each time with an item address in r5, 1 in r6 and a float in f12. Each float
 * result is either kept in a saved register or written into fields under 0x510000 and 0x490000,
 * and two of them are stored as integers. It then derives further values from several of those
 * results, stores them in the same area, makes a closing table call, restores the saved registers
 * and hands r31 to RuntimeDispatcher.OnReturn.
 */
using Ps2Memory = Castaway.Core.Ps2Memory;
using Ps2Float = Castaway.Core.Ps2Float;
using CpuContext = Castaway.Core.CpuContext;
using RuntimeDispatcher = Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes its object pointer in r4. Its effect is the calls it makes and the fields it
        /// writes under 0x510000 and 0x490000.
        /// </summary>
        public static unsafe void sub_001FE380(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true for this entry address, the whole body is skipped,
            // prologue included, so no frame is built and nothing needs undoing.
            if (RuntimeDispatcher.CheckEntry(0x001FE380u, ctx, ram)) return;
            // Allocates a 0x90-byte frame. Offsets 0x10 to 0x88 hold saved registers and offset 0
            // holds the second object pointer; the matching add at the end must use the same size.
            ctx->SetS32(29, ctx->GetS32(29) - 0x90);
            // r16, r17 and r18 are saved in full 128 bits because this routine reuses all three
            // and its caller expects them back unchanged.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(17));
            // Copies the incoming object pointer into r16 by adding r0, which reads as zero. r16
            // keeps its value across the two table calls that follow, while r4 does not.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(18));
            // r31 is saved because every call below overwrites it with a resume address.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
            // f20 to f27 are saved 8 bytes apart. The body loads constants and results into them
            // so those values outlast the calls, and the epilogue reloads them from the same
            // offsets.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x88u, ctx->GetFpuBits(27));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetFpuBits(26));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x78u, ctx->GetFpuBits(25));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetFpuBits(24));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x68u, ctx->GetFpuBits(23));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetFpuBits(22));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x58u, ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetFpuBits(20));
            // First table call on the incoming object: its first word is a table pointer, the
            // halfword at table+8 is a signed offset, and the word at table+0xC is the target
            // address.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // The halfword is sign-extended, so 0xFFF8 becomes -8 and moves r4 below the object
            // start when the offset is added to r16.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x8u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xCu));
            // The target is captured from r2 before r2 is reused and before r31 is set.
            uint ptr_001FE3CC = ctx->GetU32(2);
            // Sets the resume address the callee sees in r31. It points just past the call and
            // does not change control flow here.
            ctx->SetU64(31, 0x001FE3CCul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE3CC, ctx, ram);
            // Reloads the table through r16 because the call may have changed r3. This second call
            // uses the slot at table+0x10/0x14, with its own signed offset applied to r16.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // Keeps the first call's r2 result in r17, which survives the calls that follow.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14u));
            uint ptr_001FE3E4 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE3E4ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE3E4, ctx, ram);
            // r4 = 0x14 is the only argument given to sub_003C03B0. That call is direct, not
            // through a table, and its r2 result becomes the r4 argument of sub_00249B50.
            ctx->SetS32(4, 0x14);
            ctx->SetU64(31, 0x001FE3F0ul);
            // The second table call's result replaces the object pointer in r16, which is no
            // longer needed after this point.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x001FE3F8ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00249B50(ctx, ram);
            // The r2 result of sub_00249B50 is the object that all remaining table calls work on.
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            // The zero test is taken before the store below, and the store to sp+0 runs on both
            // paths, so later code reloads the object from the frame.
            bool r5IsZero = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
            // Only a non-zero object gets the call through its slot at table+0x10/0x14, with the
            // signed offset added to r5.
            if (!r5IsZero)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14u));
                uint ptr_001FE418 = ctx->GetU32(2);
                ctx->SetU64(31, 0x001FE418ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ptr_001FE418, ctx, ram);
            }
            // From here each call is preceded by a reload of r7 from sp+0, because r4 to r7 are
            // not kept across calls.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // r5 and r6 receive the two earlier table-call results as arguments for the call at
            // table+0x78/0x7C. Once they are copied, r16 and r17 are free to take a new value.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            // r16, r17 and r18 all get the base 0x510000. As saved registers they keep it across
            // calls, so results can be stored as r16+0x8FC, r17+0x900 and r18+0x910.
            ctx->SetS32(17, 0x00510000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(16, 0x00510000);
            ctx->SetS32(18, 0x00510000);
            // Loads a float bit pattern through r1 into f24. f24 and the other saved float
            // registers set below hold constants that later calls pass again in f12.
            ctx->SetS32(1, 0x3E800000);
            ctx->SetFpuBits(24, ctx->GetU32(1));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x78u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x7Cu));
            // Builds a full 32-bit pattern from a high half set here and a low half ORed in on the
            // next line, then moves it into f22.
            ctx->SetS32(1, 0x3DCC0000);
            ctx->SetU64(1, ctx->GetU64(1) | 0xCCCDul);
            ctx->SetFpuBits(22, ctx->GetU32(1));
            uint ptr_001FE458 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE458ul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            // The result of this call is never read: r2 and f0 are both overwritten before any
            // use.
            RuntimeDispatcher.CallIndirect(ptr_001FE458, ctx, ram);
            // f26 gets another constant that is passed twice more in f12.
            ctx->SetS32(1, 0x3F000000);
            ctx->SetFpuBits(26, ctx->GetU32(1));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // Item address for the first slot-0x68 call: 0x004C0000 - 27640 = 0x004B9408. Each
            // later call subtracts less, so the addresses climb in steps of 16 to 40 bytes.
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(1, 0x43340000);
            // f12 carries the float argument, and r6 = 1 is passed with it on every call of this
            // run.
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(5, ctx->GetS32(5) - 27640);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(6, 1);
            ctx->SetS32(1, 0x3E990000);
            ctx->SetU64(1, ctx->GetU64(1) | 0x999Aul);
            ctx->SetFpuBits(21, ctx->GetU32(1));
            // Every call in this run uses the slot at table+0x68/0x6C of the object reloaded from
            // sp+0, with the signed halfword added to that object pointer.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x68u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x6Cu));
            ctx->SetS32(1, 0x3E4C0000);
            ctx->SetU64(1, ctx->GetU64(1) | 0xCCCDul);
            ctx->SetFpuBits(23, ctx->GetU32(1));
            uint ptr_001FE4A4 = ctx->GetU32(3);
            ctx->SetU64(31, 0x001FE4A4ul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            // The f0 result of this call is stored at r16+0x8FC after the next setup steps, before
            // the following call overwrites f0.
            RuntimeDispatcher.CallIndirect(ptr_001FE4A4, ctx, ram);
            // f27 gets a constant that is passed once in f12 and later multiplies the difference
            // kept in f20.
            ctx->SetS32(1, 0x3A830000);
            ctx->SetU64(1, ctx->GetU64(1) | 0x126Ful);
            ctx->SetFpuBits(27, ctx->GetU32(1));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(1, 0x41800000);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(5, ctx->GetS32(5) - 27624);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(6, 1);
            // Stores the previous call's f0 result at 0x5108FC. This stored value is later divided
            // by two different counts.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8FCu, ctx->GetFpuBits(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE4E0 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE4E0ul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE4E0, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(1, 0x40E00000);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(5, ctx->GetS32(5) - 27608);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(6, 1);
            // Converts the previous float result to a 32-bit integer before storing it at
            // 0x510900. That integer is later used as a count and as the amount taken from 24.
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x900u, ctx->GetFpuBits(1));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE514 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE514ul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE514, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(1, 0x3C230000);
            ctx->SetU64(1, ctx->GetU64(1) | 0xD70Aul);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(5, ctx->GetS32(5) - 27592);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(6, 1);
            // Applies the same conversion to the next result, stored as an integer at 0x510910 and
            // later added to the integer at 0x510900.
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x910u, ctx->GetFpuBits(1));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE54C = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE54Cul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE54C, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 0x00510000);
            // From here most results are written at 0x510000 plus an offset. r2 is reset to that
            // base each time because the previous call may have changed it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x918u, ctx->GetFpuBits(0));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) - 27576);
            // Copies a constant kept in a saved float register into f12 instead of rebuilding it
            // through r1.
            ctx->SetFpuBits(12, ctx->GetFpuBits(24));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE57C = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE57Cul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE57C, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 0x00510000);
            ctx->SetS32(1, 0x3ECC0000);
            ctx->SetU64(1, ctx->GetU64(1) | 0xCCCDul);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) - 27544);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x920u, ctx->GetFpuBits(0));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE5B4 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE5B4ul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE5B4, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(1, 0x3F190000);
            ctx->SetU64(1, ctx->GetU64(1) | 0x999Aul);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(5, ctx->GetS32(5) - 27512);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            // This result is not stored. f20 keeps it for the difference computed after the run.
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE5E8 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE5E8ul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE5E8, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(1, 0x3ABB0000);
            ctx->SetU64(1, ctx->GetU64(1) | 0x3EE7ul);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            // f25 keeps this result both for that difference and for the store at 0x510924.
            ctx->SetFpuBits(25, ctx->GetFpuBits(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) - 27488);
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE61C = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE61Cul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE61C, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 0x00510000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x92Cu, ctx->GetFpuBits(0));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) - 27464);
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE64C = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE64Cul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE64C, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 0x00510000);
            ctx->SetS32(1, 0x39D10000);
            ctx->SetU64(1, ctx->GetU64(1) | 0xB717ul);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) - 27440);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x930u, ctx->GetFpuBits(0));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE684 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE684ul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE684, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 0x00510000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x934u, ctx->GetFpuBits(0));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) - 27408);
            ctx->SetFpuBits(12, ctx->GetFpuBits(24));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE6B4 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE6B4ul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE6B4, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 0x00510000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x938u, ctx->GetFpuBits(0));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) - 27384);
            ctx->SetFpuBits(12, ctx->GetFpuBits(26));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE6E4 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE6E4ul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE6E4, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 0x00510000);
            ctx->SetS32(1, 0x3E190000);
            ctx->SetU64(1, ctx->GetU64(1) | 0x999Aul);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) - 27360);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x93Cu, ctx->GetFpuBits(0));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE71C = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE71Cul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE71C, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 0x00510000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x940u, ctx->GetFpuBits(0));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) - 27336);
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE74C = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE74Cul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE74C, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 0x00510000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x944u, ctx->GetFpuBits(0));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) - 27312);
            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE77C = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE77Cul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE77C, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 0x00510000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x948u, ctx->GetFpuBits(0));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) - 27280);
            ctx->SetFpuBits(12, ctx->GetFpuBits(23));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE7AC = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE7ACul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE7AC, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 0x00510000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x94Cu, ctx->GetFpuBits(0));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) - 27248);
            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE7DC = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE7DCul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE7DC, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 0x00510000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x950u, ctx->GetFpuBits(0));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) - 27216);
            ctx->SetFpuBits(12, ctx->GetFpuBits(23));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE80C = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE80Cul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE80C, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 0x00510000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x954u, ctx->GetFpuBits(0));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) - 27184);
            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE83C = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE83Cul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE83C, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 0x00510000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x958u, ctx->GetFpuBits(0));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) - 27160);
            ctx->SetFpuBits(12, ctx->GetFpuBits(23));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE86C = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE86Cul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE86C, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 0x00510000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x95Cu, ctx->GetFpuBits(0));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) - 27136);
            ctx->SetFpuBits(12, ctx->GetFpuBits(27));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE89C = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE89Cul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE89C, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 0x00510000);
            // The stores do not follow address order; this result goes to 0x51091C.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x91Cu, ctx->GetFpuBits(0));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) - 27112);
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE8CC = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE8CCul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE8CC, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 0x00510000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x960u, ctx->GetFpuBits(0));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) - 27088);
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE8FC = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE8FCul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE8FC, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 0x00510000);
            ctx->SetS32(1, 0x3F800000);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) - 27056);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x964u, ctx->GetFpuBits(0));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE930 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE930ul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE930, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 0x00490000);
            // This result goes to 0x4925A4 under the second base, 0x490000. The final call's
            // result goes to 0x4925A8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x25A4u, ctx->GetFpuBits(0));
            ctx->SetS32(5, 0x004C0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) - 27016);
            ctx->SetS32(6, 1);
            ctx->SetFpuBits(12, ctx->GetFpuBits(26));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x68u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6Cu));
            uint ptr_001FE960 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FE960ul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_001FE960, ctx, ram);
            // Reads back the two integers and the float stored earlier. Example: with 6 at
            // 0x510900, 10 at 0x510910 and B at 0x5108FC, 0x510904 gets 18.0, 0x510914 gets 16,
            // 0x510908 gets -(B/6) times f3, and 0x51090C gets (B/18) times f3.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x900u));
            ctx->SetS32(2, 24);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8FCu));
            // f20 = (f20 - f25) * f27, the scaled difference of two results kept from the run,
            // later stored at 0x510928.
            ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[25]);
            ctx->SetFpuBits(1, ctx->GetU32(3));
            // CvtSW turns the integer count into a float so it can serve as a divisor.
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            // r2 = 24 - count; with a count of 6 this is 18, which becomes a float in f4.
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetFpuBits(4, ctx->GetU32(2));
            ctx->F[4] = Ps2Float.CvtSW((int)ctx->GetFpuBits(4));
            // f3 is built in the same high-and-low way and scales both quotients.
            ctx->SetS32(1, 0x3D080000);
            ctx->SetU64(1, ctx->GetU64(1) | 0x8889ul);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x910u));
            ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[27]);
            // A count of 0 or 24 makes one of the divisors zero; the outcome then depends on
            // Ps2Float.Div.
            ctx->F[1] = Ps2Float.Div(ctx->F[2], ctx->F[1]);
            // r4 to r11 are loaded with the two bases so that each store below has its base ready
            // without reloading.
            ctx->SetS32(11, 0x00490000);
            ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[4]);
            // r2 = integer at 0x510910 + count, stored at 0x510914.
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(6, 0x00510000);
            ctx->SetS32(9, 0x00510000);
            ctx->SetS32(10, 0x00510000);
            ctx->SetS32(7, 0x00510000);
            ctx->SetS32(8, 0x00510000);
            ctx->SetS32(4, 0x00510000);
            ctx->SetS32(5, 0x00490000);
            ctx->SetS32(3, 1);
            // The first quotient is negated before scaling, so a positive B and a positive count
            // give a negative value at 0x510908.
            ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
            // Reloads the object from sp+0 for the closing call. r12 is used because r4 to r11
            // hold bases.
            ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
            // f0 still holds the last call's result here, since nothing has written f0 since that
            // call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 0x25A8u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x914u, ctx->GetU32(2));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x928u, ctx->GetFpuBits(20));
            // Writes the integer 1 to 0x4925A0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x25A0u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 0x904u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x90Cu, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 0x924u, ctx->GetFpuBits(25));
            // As with the earlier test, the store that follows runs on both paths; only a non-zero
            // object gets the call through table+0x18/0x1C.
            bool r12IsZero = ctx->GetU64(12) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 0x908u, ctx->GetFpuBits(1));
            if (!r12IsZero)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x18u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1Cu));
                uint ptr_001FEA28 = ctx->GetU32(2);
                ctx->SetU64(31, 0x001FEA28ul);
                ctx->SetS32(4, ctx->GetS32(12) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ptr_001FEA28, ctx, ram);
            }
            // Restores every saved register from the same frame offsets used at entry, then
            // releases the frame with the matching add.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
            ctx->SetFpuBits(27, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x88u));
            ctx->SetFpuBits(26, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x80u));
            ctx->SetFpuBits(25, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x78u));
            ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x70u));
            ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x68u));
            ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x60u));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x58u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x50u));
            ctx->SetS32(29, ctx->GetS32(29) + 0x90);
            // Reports the restored r31 to the dispatcher as this routine exits.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
