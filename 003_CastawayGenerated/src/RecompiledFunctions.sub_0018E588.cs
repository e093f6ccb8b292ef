/*
 * Dispatches on a state word held in the record whose pointer arrives in register 4. The word at
 * record offset 8 indexes a seven-entry table of 32-bit code addresses at 0x4B1FD0. Six of those
 * addresses select inline handlers; each stores its own state number, 1 to 6, back into offset 8,
 * makes calls on the record, fills a shared pointer at 0x49292C if it is zero, and passes that
 * pointer with a per-state word to sub_002737C8. Indices of 7 or more, and one table address, run
 * a tail block that clears the record's first word and calls sub_0034A810 and then sub_0018F048.
 * Emulated registers live in the CpuContext and memory in ram. A 48-byte stack frame saves r16,
 * r17 and r31, and every path that builds the frame restores them, except the indirect jump.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Input comes only through emulated registers, with r4 as the record pointer. There is no
        /// C# result: effects go to memory and registers, and control ends in OnReturn or
        /// JumpIndirect.
        /// </summary>
        public static unsafe void sub_0018E588(CpuContext* ctx, byte* ram)
        {
            // When the entry check returns true, the whole body is skipped, including the frame
            // setup, so no register is saved or changed here.
            if (RuntimeDispatcher.CheckEntry(0x0018E588u, ctx, ram)) return;
            // Register 29 is the stack pointer. This reserves 48 bytes laid out as r31 at +0, r17
            // at +16 and r16 at +32, and every restore below uses the same offsets.
            ctx->SetS32(29, (int)(((uint)(ctx->GetS32(29))) - 48));
            // r17 and r16 are saved as full 128-bit values because both are reused below, for the
            // record pointer and the 0x490000 base, across calls.
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29))) + 16, ((Vector128<uint>)(ctx->GetVec(17))));
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29))) + 32, ((Vector128<uint>)(ctx->GetVec(16))));
            // Register 0 reads as zero throughout, so adding it is a plain copy. r17 keeps the
            // record pointer so it survives the calls below, while r4 is reloaded with arguments.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // Only the 64-bit r31 is saved; the epilogue reloads it to know where to return.
            Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ((ulong)(ctx->GetU64(31))));
            // The word at record offset 8 is the state index used to pick a table entry.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17))) + 8));
            // The compare is unsigned, so indices 0 to 6 give 1. Any value of 7 or more, including
            // anything negative as a signed number, gives 0 and goes straight to the tail.
            ctx->SetU64(2, ((ulong)(ctx->GetU64(3) < 7ul ? 1 : 0)));
            // The range result is captured now because the next line reuses r2 for the table base.
            bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            bool runTail = true;
            if (inRange)
            {
                // The index is scaled to a byte offset (4 bytes per entry) and added to 0x4B0000 +
                // 8144 = 0x4B1FD0. For index 3 the entry read is at 0x4B1FD0 + 12 = 0x4B1FDC.
                ctx->SetS32(3, (int)(((uint)(ctx->GetU32(3))) << 2));
                ctx->SetS32(2, (int)(((uint)(ctx->GetU32(2))) + 8144));
                ctx->SetS32(3, (int)(((uint)(ctx->GetU32(3))) + ((uint)(ctx->GetS32(2)))));
                // The entry read is a code address. It stays in r4 only until the switch, because
                // every case loads r4 again before using it.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3)))));
                uint target = ctx->GetU32(4);
                // Six known addresses get inline handlers and one address joins the tail. Any
                // other value is handed to the runtime as an indirect jump.
                switch (target)
                {
                    // State 1 handler: calls sub_0018FE50, then optionally sub_003F19B0, then
                    // sub_003502D0 and sub_001984D8, then runs the shared-pointer step.
                    case 0x0018E5C4u:
                    {
                        ctx->SetS32(2, 1);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // Before each call, r31 is set to the address just past that call site,
                        // the same register this method later hands to OnReturn to continue.
                        ctx->SetU64(31, 1631700ul);
                        // The new state is stored before any call, so anything that reads offset 8
                        // during the calls already sees it.
                        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17))) + 8, ((uint)(ctx->GetU32(2))));
                        sub_0018FE50(ctx, ram);
                        // The word at record offset 620 is tested as a pointer: when it is zero,
                        // the sub_003F19B0 call is skipped. r5 is set to 1 first either way.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17))) + 620));
                        ctx->SetS32(5, 1);
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            // r6 is built in two steps, a high constant and then 16 low bits ORed
                            // in below. The high constant's low half is zero, so the OR acts as an
                            // add.
                            ctx->SetS32(6, -834994176);
                            // FPU register 12 gets raw bits 0, which is +0.0 as an IEEE single,
                            // passed alongside the integer arguments.
                            ctx->SetFpuBits(12, ((uint)(ctx->GetU64(0))));
                            // The call works on offset 704 of the structure found at record offset
                            // 620. r7 and r8 are zeroed as further arguments.
                            ctx->SetS32(4, (int)(((uint)(ctx->GetU32(4))) + 704));
                            ctx->SetU64(6, ((ulong)(((ulong)(ctx->GetU64(6))) | 4343ul)));
                            ctx->SetU64(7, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                            ctx->SetU64(31, 1631740ul);
                            ctx->SetU64(8, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                            sub_003F19B0(ctx, ram);
                        }
                        // r4 is record + 32, the block that every handler except state 3 passes to
                        // sub_003502D0; here r5 = 0 and r6 = 1.
                        ctx->SetS32(4, (int)(((int)(((uint)(ctx->GetS32(17))) + 32))));
                        ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                        ctx->SetS32(6, 1);
                        ctx->SetU64(31, 1631760ul);
                        // r16 = 0x490000 is set before these calls and read after them, so it
                        // relies on the callees leaving r16 unchanged; that is why it was saved on
                        // entry.
                        ctx->SetS32(16, 4784128);
                        sub_003502D0(ctx, ram);
                        ctx->SetU64(31, 1631768ul);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_001984D8(ctx, ram);
                        // 0x490000 + 10540 = 0x49292C is a pointer word shared by all six
                        // handlers, and zero there means it has not been filled yet.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16))) + 10540));
                        // The test is captured before the next line overwrites r2 with the table
                        // base.
                        bool missing = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 4915200);
                        if (missing)
                        {
                            // Fill step: sub_003C03B0 is called with 140, and its r2 result
                            // becomes r4 for sub_00273678, whose r2 result is stored into the
                            // shared word. Later runs of any handler skip this block while the
                            // word stays nonzero.
                            ctx->SetU64(31, 1631788ul);
                            ctx->SetS32(4, 140);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(31, 1631796ul);
                            ctx->SetU64(4, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                            sub_00273678(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))) + 10540, ((uint)(ctx->GetU32(2))));
                            // r2 is set again because the two calls replaced it, and the per-state
                            // word below is addressed from it.
                            ctx->SetS32(2, 4915200);
                        }
                        // The shared word is read back from memory, so both paths, filled just now
                        // or earlier, load it the same way.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16))) + 10540));
                        ctx->SetU64(31, 1631816ul);
                        // The per-state word is at 0x4B0000 + 7764 = 0x4B1E54. The later handlers
                        // use the next words in order, 7768 through 7784, for states 2 to 6.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2))) + 7764));
                        sub_002737C8(ctx, ram);
                        // Each handler restores r16 itself, because the common epilogue restores
                        // only r17 and r31.
                        ctx->SetVec(16, ((Vector128<uint>)(Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29))) + 32))));
                        // Clearing runTail keeps a handled case from also running the tail block.
                        runTail = false;
                        break;
                    }
                    // State 2 handler: calls sub_001984D8, then optionally sub_003F19B0, then
                    // calls sub_003502D0 on record + 32 six times with r5 = 0 to 5 and r6 = 1.
                    case 0x0018E650u:
                    {
                        ctx->SetS32(2, 2);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 1631840ul);
                        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17))) + 8, ((uint)(ctx->GetU32(2))));
                        sub_001984D8(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17))) + 620));
                        // The zero test is taken before r4 is advanced by 704; the advance happens
                        // whether or not the call runs.
                        bool noObject = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(4, (int)(((uint)(ctx->GetU32(4))) + 704));
                        if (!noObject)
                        {
                            // Same call shape as in state 1, but with a different r6 value and
                            // with r5 set inside the branch.
                            ctx->SetS32(6, -1596653568);
                            ctx->SetFpuBits(12, ((uint)(ctx->GetU64(0))));
                            ctx->SetS32(5, 1);
                            ctx->SetU64(6, ((ulong)(((ulong)(ctx->GetU64(6))) | 33950ul)));
                            ctx->SetU64(7, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                            ctx->SetU64(31, 1631880ul);
                            ctx->SetU64(8, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                            sub_003F19B0(ctx, ram);
                        }
                        // r16 holds record + 32 and is copied into r4 before each of the six
                        // calls, instead of relying on r4 after a call.
                        ctx->SetS32(16, (int)(((int)(((uint)(ctx->GetS32(17))) + 32))));
                        ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 1631900ul);
                        ctx->SetS32(6, 1);
                        sub_003502D0(ctx, ram);
                        // After the first call, r17 switches from the record pointer to 0x490000.
                        // From here on this handler uses only the +32 address in r16, not the
                        // record itself.
                        ctx->SetS32(17, 4784128);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 1);
                        ctx->SetU64(31, 1631920ul);
                        ctx->SetS32(6, 1);
                        sub_003502D0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 2);
                        ctx->SetU64(31, 1631936ul);
                        ctx->SetS32(6, 1);
                        sub_003502D0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 3);
                        ctx->SetU64(31, 1631952ul);
                        ctx->SetS32(6, 1);
                        sub_003502D0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 4);
                        ctx->SetU64(31, 1631968ul);
                        ctx->SetS32(6, 1);
                        sub_003502D0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 5);
                        ctx->SetU64(31, 1631984ul);
                        ctx->SetS32(6, 1);
                        sub_003502D0(ctx, ram);
                        // Same shared-word check and fill as in state 1, addressed through r17
                        // instead of r16.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17))) + 10540));
                        bool missing = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 4915200);
                        if (missing)
                        {
                            ctx->SetU64(31, 1632004ul);
                            ctx->SetS32(4, 140);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(31, 1632012ul);
                            ctx->SetU64(4, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                            sub_00273678(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17))) + 10540, ((uint)(ctx->GetU32(2))));
                            ctx->SetS32(2, 4915200);
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17))) + 10540));
                        ctx->SetU64(31, 1632032ul);
                        // The per-state word for this handler is 0x4B1E58.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2))) + 7768));
                        sub_002737C8(ctx, ram);
                        ctx->SetVec(16, ((Vector128<uint>)(Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29))) + 32))));
                        runTail = false;
                        break;
                    }
                    // State 3 handler: makes no calls on the record. It reads the shared word,
                    // stores the state, and fills the word only when it was zero.
                    case 0x0018E728u:
                    {
                        ctx->SetS32(16, 4784128);
                        ctx->SetS32(2, 3);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16))) + 10540));
                        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17))) + 8, ((uint)(ctx->GetU32(2))));
                        // The shared word is tested in r3 because r2 holds the state number at
                        // this point.
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 1632068ul);
                            ctx->SetS32(4, 140);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(31, 1632076ul);
                            ctx->SetU64(4, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                            sub_00273678(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))) + 10540, ((uint)(ctx->GetU32(2))));
                        }
                        // Set after the fill block, so r2 holds the table base on both paths.
                        ctx->SetS32(2, 4915200);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16))) + 10540));
                        ctx->SetU64(31, 1632096ul);
                        // The per-state word for this handler is 0x4B1E5C.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2))) + 7772));
                        sub_002737C8(ctx, ram);
                        ctx->SetVec(16, ((Vector128<uint>)(Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29))) + 32))));
                        runTail = false;
                        break;
                    }
                    // State 4 handler: makes the same six sub_003502D0 calls as state 2, without
                    // the sub_001984D8 and sub_003F19B0 calls, then uses the word at 0x4B1E60.
                    case 0x0018E768u:
                    {
                        ctx->SetS32(2, 4);
                        ctx->SetS32(16, (int)(((int)(((uint)(ctx->GetS32(17))) + 32))));
                        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17))) + 8, ((uint)(ctx->GetU32(2))));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                        ctx->SetU64(31, 1632132ul);
                        ctx->SetS32(6, 1);
                        sub_003502D0(ctx, ram);
                        ctx->SetS32(17, 4784128);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 1);
                        ctx->SetU64(31, 1632152ul);
                        ctx->SetS32(6, 1);
                        sub_003502D0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 2);
                        ctx->SetU64(31, 1632168ul);
                        ctx->SetS32(6, 1);
                        sub_003502D0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 3);
                        ctx->SetU64(31, 1632184ul);
                        ctx->SetS32(6, 1);
                        sub_003502D0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 4);
                        ctx->SetU64(31, 1632200ul);
                        ctx->SetS32(6, 1);
                        sub_003502D0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 5);
                        ctx->SetU64(31, 1632216ul);
                        ctx->SetS32(6, 1);
                        sub_003502D0(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17))) + 10540));
                        bool missing = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 4915200);
                        if (missing)
                        {
                            ctx->SetU64(31, 1632236ul);
                            ctx->SetS32(4, 140);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(31, 1632244ul);
                            ctx->SetU64(4, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                            sub_00273678(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17))) + 10540, ((uint)(ctx->GetU32(2))));
                            ctx->SetS32(2, 4915200);
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17))) + 10540));
                        ctx->SetU64(31, 1632264ul);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2))) + 7776));
                        sub_002737C8(ctx, ram);
                        ctx->SetVec(16, ((Vector128<uint>)(Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29))) + 32))));
                        runTail = false;
                        break;
                    }
                    // State 5 handler: one sub_003502D0 call on record + 32 with r5 = 0 and r6 =
                    // 1, then the shared-pointer step with the word at 0x4B1E64.
                    case 0x0018E810u:
                    {
                        ctx->SetS32(2, 5);
                        ctx->SetS32(4, (int)(((int)(((uint)(ctx->GetS32(17))) + 32))));
                        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17))) + 8, ((uint)(ctx->GetU32(2))));
                        ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                        ctx->SetS32(6, 1);
                        ctx->SetU64(31, 1632300ul);
                        ctx->SetS32(16, 4784128);
                        sub_003502D0(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16))) + 10540));
                        bool missing = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 4915200);
                        if (missing)
                        {
                            ctx->SetU64(31, 1632320ul);
                            ctx->SetS32(4, 140);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(31, 1632328ul);
                            ctx->SetU64(4, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                            sub_00273678(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))) + 10540, ((uint)(ctx->GetU32(2))));
                            ctx->SetS32(2, 4915200);
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16))) + 10540));
                        ctx->SetU64(31, 1632348ul);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2))) + 7780));
                        sub_002737C8(ctx, ram);
                        ctx->SetVec(16, ((Vector128<uint>)(Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29))) + 32))));
                        runTail = false;
                        break;
                    }
                    // State 6 handler: as state 5, plus a call to sub_001986D8 with the record,
                    // then the word at 0x4B1E68.
                    case 0x0018E864u:
                    {
                        ctx->SetS32(2, 6);
                        ctx->SetS32(4, (int)(((int)(((uint)(ctx->GetS32(17))) + 32))));
                        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17))) + 8, ((uint)(ctx->GetU32(2))));
                        ctx->SetU64(5, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                        ctx->SetS32(6, 1);
                        ctx->SetU64(31, 1632384ul);
                        ctx->SetS32(16, 4784128);
                        sub_003502D0(ctx, ram);
                        ctx->SetU64(31, 1632392ul);
                        // r4 is set back to the record pointer from r17, since the previous call
                        // was given record + 32.
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_001986D8(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16))) + 10540));
                        bool missing = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 4915200);
                        if (missing)
                        {
                            ctx->SetU64(31, 1632412ul);
                            ctx->SetS32(4, 140);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(31, 1632420ul);
                            ctx->SetU64(4, ((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                            sub_00273678(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))) + 10540, ((uint)(ctx->GetU32(2))));
                            ctx->SetS32(2, 4915200);
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16))) + 10540));
                        ctx->SetU64(31, 1632440ul);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2))) + 7784));
                        sub_002737C8(ctx, ram);
                        ctx->SetVec(16, ((Vector128<uint>)(Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29))) + 32))));
                        runTail = false;
                        break;
                    }
                    // This table address does no handler work and falls into the tail with runTail
                    // still true, the same as an out-of-range index.
                    case 0x0018E8C0u:
                        break;
                    default:
                        // Any other table address goes to the runtime to continue there. The
                        // method then returns at once, skipping the tail and the restores below,
                        // so the frame and the saved registers are left as they stand.
                        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                        return;
                }
            }
            // Reached for indices of 7 or more and for the 0x0018E8C0 table address.
            if (runTail)
            {
                // The record's first word is cleared before the calls.
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17))), ((uint)(ctx->GetU32(0))));
                // r4 = 0x510000 + 19760 = 0x514D30 and r5 = 0x4B0000 + 8120 = 0x4B1FB8, each built
                // from a high part plus an offset, with r6 = 0.
                ctx->SetS32(4, 5308416);
                ctx->SetS32(5, 4915200);
                ctx->SetU64(6, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetS32(4, (int)(((uint)(ctx->GetU32(4))) + 19760));
                ctx->SetU64(31, 1632476ul);
                ctx->SetS32(5, (int)(((uint)(ctx->GetU32(5))) + 8120));
                sub_0034A810(ctx, ram);
                // r6 defaults to zero. When sub_0034A810 returns a nonzero r2, r6 takes the word
                // r2 points to instead, so a zero result is never read through.
                ctx->SetU64(6, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2)))));
                }
                // r7 becomes 0x4B0000 + 6912 = 0x4B1B00.
                ctx->SetS32(7, 4915200);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(7, (int)(((uint)(ctx->GetU32(7))) + 6912));
                ctx->SetS32(5, 1);
                ctx->SetS32(8, 1);
                ctx->SetU64(31, 1632516ul);
                ctx->SetU64(9, ((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                // The last call gets the record in r4, r5 = 1, the value chosen above in r6,
                // 0x4B1B00 in r7, r8 = 1 and r9 = 0.
                sub_0018F048(ctx, ram);
                // The tail restores r16 itself, as each handler does.
                ctx->SetVec(16, ((Vector128<uint>)(Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29))) + 32))));
            }
            // Shared epilogue for the handlers and the tail: restores r17 and r31 from their entry
            // offsets and then releases the 48-byte frame.
            ctx->SetVec(17, ((Vector128<uint>)(Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29))) + 16))));
            ctx->SetU64(31, ((ulong)(Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))))));
            ctx->SetS32(29, (int)(((uint)(ctx->GetS32(29))) + 48));
            // Execution continues at the restored r31 through the runtime; this method has no C#
            // return value.
            RuntimeDispatcher.OnReturn(ctx, ((uint)(ctx->GetU32(31))));
        }
    }
}
