/*
 * Runs one guest routine against a CPU context and guest RAM. It saves registers 16–23 and 31 on a
 * 224-byte stack frame, then works on the object whose address arrives in register 4. If the word
 * at offset 8 of that object is zero, the routine only restores and returns. Otherwise it clears a
 * 15-word slot table on the stack and makes a chain of indirect calls. A switch then fills chosen
 * slots and sets up to four flags, and a loop over codes 26–40 acts on every non-zero slot. Each
 * flag that is set leads to one more call pair before the epilogue restores the frame and reports
 * the return through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0013D3B0(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true for this entry address, the body does not
        // run at all. The frame is not built and no register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x0013D3B0, ctx, ram)) return;
        // Holds the guest address for each RuntimeDispatcher.CallIndirect below. It is reloaded
        // from memory right before every indirect call, so no earlier value carries over.
        uint callTarget;
        // Register 29 serves as the stack pointer, and this reserves a 224-byte frame. All the
        // sp-relative offsets below lie inside it: slots at 0–56, a block at 64–72, and saved
        // registers at 80–223. The epilogue adds the same 224 back.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(-224)));
        // Registers 16 through 23 are saved as full 128-bit values because the body uses them as
        // working registers across calls. Each saved value is read back from the same offset in
        // the epilogue. Offsets 96 to 208 step by 16, so the saves do not overlap.
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 192u) & 4294967295)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 208u) & 4294967295)), ctx->GetVec(16));
        // Register 17 keeps the incoming first argument, the object pointer, for nearly the whole
        // routine. It is the base for the reads at offsets 0, 8 and 16, and it is added to each
        // descriptor adjustment. Register 0 reads as zero, so adding it is a plain copy.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 176u) & 4294967295)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 160u) & 4294967295)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 144u) & 4294967295)), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 128u) & 4294967295)), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 112u) & 4294967295)), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 96u) & 4294967295)), ctx->GetVec(23));
        // The return address in register 31 is saved because every call below overwrites register
        // 31 with its own resume address. It is restored at offset 80 just before OnReturn.
        Ps2Memory.Write64(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 80u) & 4294967295)), ctx->GetU64(31));
        // The word at offset 8 of the object decides everything. If it is zero, the routine jumps
        // straight to the epilogue, and no slot, flag or call is touched.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 8u) & 4294967295)))));
        var cond_0x0013d40c_zero = ctx->GetU64(2) == (ctx->GetU64(0));
        // Register 21 is the first of four flags: 21, 20, 22 and 23. The switch sets them to 1,
        // and after the slot loop each one that is non-zero triggers its own call pair.
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond_0x0013d40c_zero)
        {
            // These three flags start at zero on every run that passes the offset-8 test. Only the
            // switch cases below can raise them.
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
            // Clears 15 words, from sp+56 down to sp+0. Register 3 counts 14, 13, …, 0, and the
            // loop stops once it drops to -1. Register 2 walks down by 4, so the writes land at
            // 56, 52, …, 0. These words form the slot table, where code N (26–40) owns slot N-26
            // at sp+(N-26)*4.
            ctx->SetS32(3, 14);
            ctx->SetS32(2, (int)(ctx->GetS32(29) + 56));
            bool loop_0x0013d42c;
            do
            {
                Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(2)) & 4294967295)), ctx->GetU32(0));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)(-1)));
                loop_0x0013d42c = ctx->GetS64(3) >= 0;
                ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)(-4)));
            } while (loop_0x0013d42c);
            // Register 16 gets the pointer held at offset 0 of the object. If that pointer's word
            // at offset 4 is zero, it is filled first. The code calls sub_003C03B0 with 820, then
            // passes that result and a zero to sub_0012A6B8, and stores what comes back at offset
            // 4. The same lazy fill is repeated before each later use of this word.
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17)) & 4294967295)))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(16) + 4u) & 4294967295)))));
            if (ctx->GetU64(2) == (ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x13D430ul);
                ctx->SetS32(4, 820);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x13D43Cul);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0012A6B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(16) + 4u) & 4294967295)), ctx->GetU32(2));
            }
            // Calls through a descriptor. The word at offset 816 of the object found at offset 4
            // points to a record. That record gives a signed 16-bit adjustment at offset 16 and a
            // function address at offset 20. The adjustment is added to the object pointer, which
            // becomes the first argument. For example, an adjustment of -8 on object 0x1000 passes
            // 0x0FF8.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(16) + 4u) & 4294967295)))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(5) + 816u) & 4294967295)))));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 16u) & 4294967295)))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 20u) & 4294967295)))));
            callTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x13D458ul);
            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
            Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
            ctx->SetS32(3, (int)0x00510000);
            // The result of that call goes to sp+68. Together with sp+64 (set to the stack
            // pointer's own value) and sp+72 (zeroed now, filled below), it makes a three-word
            // block at sp+64. That block's address is handed to sub_001341D8 later.
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 68u) & 4294967295)), ctx->GetU32(2));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)(19760)));
            // Reads a word at offset 424 from the fixed address 0x00510000 + 19760. When it is
            // zero, sub_004127D8 is called with four fixed arguments, and its register-2 result
            // takes that word's place. Either way, register 2 then goes on as the first argument
            // of sub_00455030.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 424u) & 4294967295)))));
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 64u) & 4294967295)), ctx->GetU32(29));
            var cond_0x0013d4c0_false = !(ctx->GetU64(2) == (ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 72u) & 4294967295)), ctx->GetU32(0));
            if (!cond_0x0013d4c0_false)
            {
                ctx->SetS32(4, (int)0x00590000);
                ctx->SetS32(5, (int)0x2A2A0000);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(-9800)));
                ctx->SetU64(5, ctx->GetU64(5) | 0xF469ul);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x13D490ul);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_004127D8(ctx, ram);
            }
            // Calls sub_00455030 with the value chosen above and a second fixed address,
            // 0x004B0000 - 26688. Its result is kept in register 3 for the reads that follow.
            ctx->SetS32(5, (int)0x004B0000);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x13D4A0ul);
            ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)(-26688)));
            sub_00455030(ctx, ram);
            // Picks the value for sp+72. It becomes the word at offset 4 of the result, but only
            // when the result is non-zero and its word at offset 12 is also non-zero. In every
            // other case sp+72 receives zero.
            var cond_0x0013d550_zero = ctx->GetU64(2) == (ctx->GetU64(0));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            if (cond_0x0013d550_zero)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(2) + 12u) & 4294967295)))));
                if (ctx->GetU64(2) == (ctx->GetU64(0)))
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 4u) & 4294967295)))));
                }
            }
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 72u) & 4294967295)), ctx->GetU32(2));
            // A second descriptor call. The record pointer now comes from offset 16 of the object
            // itself, with the adjustment at offset 32 and the function at offset 36. Its result
            // is the code that chooses a switch case.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 32u) & 4294967295)))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 36u) & 4294967295)))));
            callTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x13D4D0ul);
            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
            Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
            // Keeps only results from 26 to 39. The unsigned compare on result minus 26 also
            // rejects anything below 26. For example, 20 - 26 becomes a huge unsigned value that
            // fails "< 14". Outside that range, the switch is skipped and no slot or flag is set.
            ctx->SetS32(3, (int)(ctx->GetS32(2) + (int)(-26)));
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < (ulong)(14)) ? 1 : 0));
            var cond_0x0013d5b4_zero = ctx->GetU64(2) == (ctx->GetU64(0));
            ctx->SetS32(2, (int)0x004B0000);
            if (!cond_0x0013d5b4_zero)
            {
                // Index times 4 plus the base 0x004B0000 - 21456 selects one word of a guest jump
                // table. For example, result 30 reads the entry at base + 16. Which case each
                // result reaches is fixed by that table in memory, not by this code.
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)(-21456)));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3)) & 4294967295)))));
                uint jumpTarget = ctx->GetU32(4);
                bool runTail = false;
                // Each case calls the descriptor at offsets 248/252 of the record from offset 16,
                // once per code N passed in register 5. The result is stored in slot N-26, for
                // instance code 33 goes to sp+28. The record pointer is reloaded from the object
                // before every call, because each call may change it.
                switch (jumpTarget)
                {
                    // Raises flag 21. Fills the slots for codes 26, 29, 28, 27, 33 and 34, which
                    // are slots 0, 3, 2, 1, 7 and 8.
                    case 0x13D4F8:
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                        ctx->SetS32(5, 26);
                        ctx->SetS32(21, 1);
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 248u) & 4294967295)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 252u) & 4294967295)))));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x13D514ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        // Code 26 has slot 0, the word at the stack pointer itself. Register 5 is
                        // loaded with the next code before this store, but that does not change
                        // the value being stored.
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29)) & 4294967295)), ctx->GetU32(2));
                        ctx->SetS32(5, 29);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 248u) & 4294967295)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 252u) & 4294967295)))));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x13D530ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                        ctx->SetS32(5, 28);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 12u) & 4294967295)), ctx->GetU32(2));
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 248u) & 4294967295)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 252u) & 4294967295)))));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x13D54Cul);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                        ctx->SetS32(5, 27);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 8u) & 4294967295)), ctx->GetU32(2));
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 248u) & 4294967295)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 252u) & 4294967295)))));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x13D568ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                        ctx->SetS32(5, 33);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 4u) & 4294967295)), ctx->GetU32(2));
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 248u) & 4294967295)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 252u) & 4294967295)))));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x13D584ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 28u) & 4294967295)), ctx->GetU32(2));
                        ctx->SetS32(5, 34);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 248u) & 4294967295)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 252u) & 4294967295)))));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x13D5A0ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 32u) & 4294967295)), ctx->GetU32(2));
                        break;
                    // Raises flags 21 and 20. Fills the same six slots as the first case, plus
                    // codes 30, 36 and 31, which are slots 4, 10 and 5.
                    case 0x13D5A8:
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                        ctx->SetS32(5, 26);
                        ctx->SetS32(21, 1);
                        ctx->SetS32(20, 1);
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 248u) & 4294967295)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 252u) & 4294967295)))));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x13D5C8ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29)) & 4294967295)), ctx->GetU32(2));
                        ctx->SetS32(5, 29);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 248u) & 4294967295)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 252u) & 4294967295)))));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x13D5E4ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                        ctx->SetS32(5, 28);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 12u) & 4294967295)), ctx->GetU32(2));
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 248u) & 4294967295)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 252u) & 4294967295)))));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x13D600ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                        ctx->SetS32(5, 27);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 8u) & 4294967295)), ctx->GetU32(2));
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 248u) & 4294967295)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 252u) & 4294967295)))));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x13D61Cul);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                        ctx->SetS32(5, 33);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 4u) & 4294967295)), ctx->GetU32(2));
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 248u) & 4294967295)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 252u) & 4294967295)))));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x13D638ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 28u) & 4294967295)), ctx->GetU32(2));
                        ctx->SetS32(5, 34);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 248u) & 4294967295)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 252u) & 4294967295)))));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x13D654ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 32u) & 4294967295)), ctx->GetU32(2));
                        ctx->SetS32(5, 30);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 248u) & 4294967295)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 252u) & 4294967295)))));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x13D670ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 16u) & 4294967295)), ctx->GetU32(2));
                        ctx->SetS32(5, 36);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 248u) & 4294967295)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 252u) & 4294967295)))));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x13D68Cul);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 40u) & 4294967295)), ctx->GetU32(2));
                        ctx->SetS32(5, 31);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 248u) & 4294967295)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 252u) & 4294967295)))));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x13D6A8ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 20u) & 4294967295)), ctx->GetU32(2));
                        break;
                    // Raises flag 20 and fills slot 4 for code 30. Setting runTail makes the
                    // shared block after the switch also fill code 36.
                    case 0x13D6B0:
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                        ctx->SetS32(5, 30);
                        ctx->SetS32(20, 1);
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 248u) & 4294967295)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 252u) & 4294967295)))));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x13D6CCul);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 16u) & 4294967295)), ctx->GetU32(2));
                        runTail = true;
                        break;
                    // Raises flag 22 and fills code 39 (slot 13) and code 35 (slot 9). No other
                    // slot is set by this case.
                    case 0x13D6D4:
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                        ctx->SetS32(5, 39);
                        ctx->SetS32(22, 1);
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 248u) & 4294967295)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 252u) & 4294967295)))));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x13D6F0ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 52u) & 4294967295)), ctx->GetU32(2));
                        ctx->SetS32(5, 35);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 248u) & 4294967295)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 252u) & 4294967295)))));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x13D70Cul);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 36u) & 4294967295)), ctx->GetU32(2));
                        break;
                    // Raises flags 20 and 23. Fills codes 31, 26, 30 and 34 (slots 5, 0, 4 and 8),
                    // then sets runTail for code 36.
                    case 0x13D714:
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                        ctx->SetS32(5, 31);
                        ctx->SetS32(20, 1);
                        ctx->SetS32(23, 1);
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 248u) & 4294967295)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 252u) & 4294967295)))));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x13D734ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 20u) & 4294967295)), ctx->GetU32(2));
                        ctx->SetS32(5, 26);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 248u) & 4294967295)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 252u) & 4294967295)))));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x13D750ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29)) & 4294967295)), ctx->GetU32(2));
                        ctx->SetS32(5, 30);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 248u) & 4294967295)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 252u) & 4294967295)))));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x13D76Cul);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 16u) & 4294967295)), ctx->GetU32(2));
                        ctx->SetS32(5, 34);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 248u) & 4294967295)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 252u) & 4294967295)))));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x13D788ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 32u) & 4294967295)), ctx->GetU32(2));
                        runTail = true;
                        break;
                    // This jump-table entry sets no slot and no flag. All slots stay zero and all
                    // four flags stay clear.
                    case 0x13D7A8:
                        break;
                    // Any table entry not listed above is passed to
                    // RuntimeDispatcher.JumpIndirect, and this method returns at once. Nothing
                    // after the switch runs on that path, including the epilogue.
                    default:
                        Castaway.Core.RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
                        return;
                }
                // Shared by two cases. It fills slot 10 (sp+40) for code 36 through the same
                // descriptor at offsets 248/252.
                if (runTail)
                {
                    ctx->SetS32(5, 36);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                    ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 248u) & 4294967295)))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 252u) & 4294967295)))));
                    callTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 0x13D7A4ul);
                    ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                    Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 40u) & 4294967295)), ctx->GetU32(2));
                }
            }
            // Visits codes 26 through 40 in register 19, 15 passes in all. Register 3 holds code
            // minus 26, so the slot index runs from 0 to 14. The loop exit test uses the signed
            // compare "< 41" after the increment.
            ctx->SetS32(19, 26);
            ctx->SetS32(3, (int)(ctx->GetS32(19) + (int)(-26)));
            bool loop_0x0013da18;
            do
            {
                // Register 2 becomes the slot index. Any index below 15 is used as it is.
                // Otherwise, a code of 26 or more maps to 14, and a smaller code is translated by
                // sub_00129E30 and then reduced by 26.
                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < (ulong)(15)) ? 1 : 0));
                var cond_0x0013da20_true = !(ctx->GetU64(2) == (ctx->GetU64(0)));
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                if (!cond_0x0013da20_true)
                {
                    ctx->SetU64(2, (ulong)((ctx->GetU64(19) < (ulong)(26)) ? 1 : 0));
                    if (ctx->GetU64(2) == (ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)(14));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x13D7D0ul);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        sub_00129E30(ctx, ram);
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)(-26)));
                    }
                }
                // The index is masked to 8 bits and scaled by 4. Register 18 then addresses its
                // slot, so index 7 gives sp+28. Register 18 is kept so that the same slot can be
                // cleared after the calls.
                ctx->SetU64(2, ctx->GetU64(2) & 255ul);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(18, (int)(ctx->GetS32(29) + ctx->GetS32(2)));
                // Only non-zero slots are acted on. The slot's value itself is not passed
                // anywhere, and code N goes in register 5 as the second argument.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(18)) & 4294967295)))));
                var cond_0x0013da6c_zero = ctx->GetU64(3) == (ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                if (!cond_0x0013da6c_zero)
                {
                    // Calls the descriptor at offsets 256/260 of the record from offset 16, with
                    // the adjusted object pointer and code N. Its result is kept in register 16.
                    // That value plus 4 is then passed, along with the value 2, to sub_001249A0.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17) + 16u) & 4294967295)))));
                    ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 256u) & 4294967295)))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(3) + 260u) & 4294967295)))));
                    callTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 0x13D800ul);
                    ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                    Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x13D810ul);
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + 4));
                    sub_001249A0(ctx, ram);
                    // If sub_001249A0 returns non-zero, the slot is cleared to zero. Otherwise bit
                    // 1 (value 2) is set in the word at offset 4 of the returned object, and the
                    // slot keeps its value.
                    if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(18)) & 4294967295)), ctx->GetU32(0));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(16) + 4u) & 4294967295)))));
                        ctx->SetU64(2, ctx->GetU64(2) | 2ul);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(16) + 4u) & 4294967295)), ctx->GetU32(2));
                    }
                }
                // The next code's index is computed at the end of each pass, so the first pass
                // relies on register 3 having been set to 0 before the loop.
                ctx->SetS32(19, (int)(ctx->GetS32(19) + (int)(1)));
                ctx->SetU64(2, (ulong)((ctx->GetS64(19) < 41L) ? 1 : 0));
                loop_0x0013da18 = !(ctx->GetU64(2) == (ctx->GetU64(0)));
                ctx->SetS32(3, (int)(ctx->GetS32(19) + (int)(-26)));
            } while (loop_0x0013da18);
            // Flag 21 leads to a call pair. First comes the descriptor at offsets 184/188 of the
            // record at offset 816, with second argument 0. Then sub_001341D8 gets the block at
            // sp+64 and the value 2. The lazy fill of offset 4 runs first, as before.
            if (!(ctx->GetU64(21) == (ctx->GetU64(0))))
            {
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17)) & 4294967295)))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(16) + 4u) & 4294967295)))));
                var cond_0x0013db4c_false = !(ctx->GetU64(2) == (ctx->GetU64(0)));
                ctx->SetS32(18, (int)(ctx->GetS32(29) + (int)(64)));
                if (!cond_0x0013db4c_false)
                {
                    ctx->SetU64(31, 0x13D854ul);
                    ctx->SetS32(4, (int)(820));
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x13D860ul);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0012A6B8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(16) + 4u) & 4294967295)), ctx->GetU32(2));
                }
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(16) + 4u) & 4294967295)))));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(6) + 816u) & 4294967295)))));
                ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(2) + 184u) & 4294967295)))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(2) + 188u) & 4294967295)))));
                callTarget = ctx->GetU32(3);
                ctx->SetU64(31, 0x13D880ul);
                ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // Copies the descriptor call's floating-point result from FPU register 0 into FPU
                // register 12, so it travels as an argument to sub_001341D8.
                ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                ctx->SetU64(31, 0x13D890ul);
                ctx->SetS32(5, 2);
                sub_001341D8(ctx, ram);
            }
            // Flag 20 follows the same pattern with different values. The descriptor call gets 1
            // and sub_001341D8 gets 0.
            if (!(ctx->GetU64(20) == (ctx->GetU64(0))))
            {
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17)) & 4294967295)))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(16) + 4u) & 4294967295)))));
                var cond_0x0013dcac_false = !(ctx->GetU64(2) == (ctx->GetU64(0)));
                ctx->SetS32(18, (int)(ctx->GetS32(29) + (int)(64)));
                if (!cond_0x0013dcac_false)
                {
                    ctx->SetU64(31, 0x13D8B0ul);
                    ctx->SetS32(4, (int)(820));
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x13D8BCul);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0012A6B8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(16) + 4u) & 4294967295)), ctx->GetU32(2));
                }
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(16) + 4u) & 4294967295)))));
                ctx->SetS32(5, 1);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(6) + 816u) & 4294967295)))));
                ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(2) + 184u) & 4294967295)))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(2) + 188u) & 4294967295)))));
                callTarget = ctx->GetU32(3);
                ctx->SetU64(31, 0x13D8DCul);
                ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                ctx->SetU64(31, 0x13D8ECul);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001341D8(ctx, ram);
            }
            // Flag 22 follows the same pattern, with 2 for the descriptor call and 1 for
            // sub_001341D8.
            if (!(ctx->GetU64(22) == (ctx->GetU64(0))))
            {
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17)) & 4294967295)))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(16) + 4u) & 4294967295)))));
                var cond_0x0013de1c_false = !(ctx->GetU64(2) == (ctx->GetU64(0)));
                ctx->SetS32(18, (int)(ctx->GetS32(29) + (int)(64)));
                if (!cond_0x0013de1c_false)
                {
                    ctx->SetU64(31, 0x13D90Cul);
                    ctx->SetS32(4, (int)(820));
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x13D918ul);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0012A6B8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(16) + 4u) & 4294967295)), ctx->GetU32(2));
                }
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(16) + 4u) & 4294967295)))));
                ctx->SetS32(5, 2);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(6) + 816u) & 4294967295)))));
                ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(2) + 184u) & 4294967295)))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(2) + 188u) & 4294967295)))));
                callTarget = ctx->GetU32(3);
                ctx->SetU64(31, 0x13D938ul);
                ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                ctx->SetU64(31, 0x13D948ul);
                ctx->SetS32(5, 1);
                sub_001341D8(ctx, ram);
            }
            // Flag 23 follows the same pattern with 3 for both calls. With or without it, sp+64 is
            // set to zero at the end.
            if (ctx->GetU64(23) == (ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 64u) & 4294967295)), ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(17)) & 4294967295)))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(16) + 4u) & 4294967295)))));
                var cond_0x0013dfc4_false = !(ctx->GetU64(2) == (ctx->GetU64(0)));
                // Register 17 is overwritten here with the block address sp+64. This is safe only
                // because no read through the object pointer follows in this branch.
                ctx->SetS32(17, (int)(ctx->GetS32(29) + (int)(64)));
                if (!cond_0x0013dfc4_false)
                {
                    ctx->SetU64(31, 0x13D968ul);
                    ctx->SetS32(4, (int)(820));
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x13D974ul);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0012A6B8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(16) + 4u) & 4294967295)), ctx->GetU32(2));
                }
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(16) + 4u) & 4294967295)))));
                ctx->SetS32(5, 3);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(6) + 816u) & 4294967295)))));
                ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((ulong)((ctx->GetU32(2) + 184u) & 4294967295)))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ulong)((ctx->GetU32(2) + 188u) & 4294967295)))));
                callTarget = ctx->GetU32(3);
                ctx->SetU64(31, 0x13D994ul);
                ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                Castaway.Core.RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                ctx->SetU64(31, 0x13D9A4ul);
                ctx->SetS32(5, 3);
                sub_001341D8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 64u) & 4294967295)), ctx->GetU32(0));
            }
        }
        // Restores registers 16–23 and 31 from the offsets used in the prologue, then releases the
        // 224-byte frame. This runs both when the offset-8 test failed and when the main path
        // completed.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 208u) & 4294967295))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 192u) & 4294967295))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 176u) & 4294967295))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 160u) & 4294967295))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 144u) & 4294967295))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 128u) & 4294967295))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 112u) & 4294967295))));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 96u) & 4294967295))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ulong)((ctx->GetU32(29) + 80u) & 4294967295))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(224)));
        // Reports the return to the dispatcher using the restored register-31 address. No value is
        // set in register 2 at this point, so it still holds whatever the last step left there.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
