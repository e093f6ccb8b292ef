/*
 * Steps through a table of entries in emulated memory, handling at most one entry per call. A
 * position counter, an item counter and a phase flag let repeated calls resume where the last one
 * stopped. For the selected entry's object it collects 16-bit values through indirect queries and
 * opens a handle for each value. Items that pass the filters and whose key is not yet in a shared
 * word list are handed to sub_002306E0. Guest registers live in ctx and guest memory in ram:
 * register 29 is the stack pointer, 31 the return address, 4 to 7 the arguments and 2 the result.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Leaves 1 in register 2 when phase one ends with the shared key list cut back, or when the
    /// selected entry has no object, and 4 on every other exit. The arguments in registers 4 and 5
    /// are parked at frame +164 and +168. They are used only to build the record and the call for
    /// sub_002306E0.
    /// </summary>
    public static unsafe void sub_0022FA68(CpuContext* ctx, byte* ram)
    {
        // The value passed is this routine's own guest address (2292328 is 0x22FA68, the method
        // name's suffix). When CheckEntry reports true the body is skipped before any register or
        // stack change.
        if (RuntimeDispatcher.CheckEntry(2292328u, ctx, ram)) return;
        // Register 6 takes the global base 0x510000 (5308416). The 352-byte frame taken from the
        // stack pointer on the next line is given back by the matching addition at exit.
        ctx->SetS32(6, 5308416);
        ctx->SetS32(29, ctx->GetS32(29) + -352);
        // The word at 0x510000+1552 is a one-time flag guarding setup of the shared key list at
        // 0x510600.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 1552u));
        // Registers 16 to 23 and 30 (all 128 bits) plus the return address are saved because the
        // body uses them as long-lived locals. The code at L14 restores them from the same
        // offsets.
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 336u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 320u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 304u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 288u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 272u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 256u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 240u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 224u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 208u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 192u, ctx->GetU64(31));
        // Both incoming arguments go to the frame because the calls below reuse registers 4 and 5.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 164u, ctx->GetU32(4));
        bool initialized = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 168u, ctx->GetU32(5));
        // First call only: the flag is set to 1 and the words at 0x510600, +4 and +8 are zeroed.
        // Those three words serve everywhere below as begin, end and capacity of a list of 32-bit
        // keys. sub_0047D090 then receives the list address in register 5 and 0x250000+23368 in
        // register 4.
        if (!initialized)
        {
            ctx->SetS32(3, 5308416);
            ctx->SetS32(2, 1);
            ctx->SetS32(5, ctx->GetS32(3) + 1536);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 1552u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1536u, ctx->GetU32(0));
            ctx->SetS32(4, 2424832);
            ctx->SetS32(4, ctx->GetS32(4) + 23368);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(0));
            // Before each outgoing call, register 31 is loaded with a fixed code address where
            // execution resumes. Every call below follows the same pattern.
            ctx->SetU64(31, 2292432ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(0));
            sub_0047D090(ctx, ram);
        }
        ctx->SetS32(2, 5308416);
        ctx->SetS32(3, 4784128);
        // The offset 4294944388 wraps around 32 bits, so this reads the word at 0x510000 - 22908.
        // That word is the base of a table with a begin/end pointer pair at +8328/+8332 and
        // sixteen slot words at +8344.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
        // Register 9 keeps the 0x510000 base so the table base can be read again when an entry is
        // selected.
        ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
        // Register 4 points at the position counter at 0x490000+10420. The words at +10416 and
        // +10424 are the item counter and the phase flag.
        ctx->SetS32(4, ctx->GetS32(3) + 10420);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(8) + 8344);
        // Counts the non-zero words among the sixteen slots. Register 6 runs from 15 down to -1,
        // so the body runs exactly 16 times, and register 7 takes the incremented value only when
        // the loaded slot is non-zero. Example: only slots 3 and 9 set leaves register 7 at 2.
        ctx->SetS32(6, 15);
        while (true)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, ctx->GetS32(7) + 1);
            ctx->SetS32(5, ctx->GetS32(5) + 4);
            ctx->SetS32(6, ctx->GetS32(6) + -1);
            bool moreEntries = ctx->GetS64(6) >= 0L;
            if (ctx->GetU64(3) != 0ul) ctx->SetU64(7, ctx->GetU64(2));
            if (!moreEntries) break;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8328u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8332u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // Total entry count is the pointer pair's byte span divided by 4, plus the non-zero slot
        // count. Example: begin 0x1000 and end 0x1028 give 40/4 = 10 array entries; with 2 slots
        // set the total is 12.
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
        ctx->SetS32(3, ctx->GetS32(3) >> 2);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(7));
        ctx->SetU64(4, ctx->GetS64(4) < ctx->GetS64(3) ? 1ul : 0);
        bool belowLimit = ctx->GetU64(4) != ctx->GetU64(0);
        ctx->SetS32(4, 4784128);
        // The counter reached the total, so the phase is over. With the phase flag clear, the flag
        // becomes 1, both counters are rewound to 0 and 4 is returned, so phase one starts at the
        // first entry. With the flag set, the shared key list is cut back instead.
        if(!belowLimit)
        {
            ctx->SetS32(4, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10424u));
            bool modeFlagSet = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if(!modeFlagSet)
            {
                ctx->SetS32(3, 4784128);
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10416u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 10424u, ctx->GetU32(2));
                ctx->SetS32(3, 4784128);
                ctx->SetS32(2, 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10420u, ctx->GetU32(0));
                goto L14;
            }
            // sub_00463750 receives the key list's begin and end in registers 4 and 5 and zero in
            // register 6. Registers 16, 17 and 18 carry the list address and the old end and begin
            // across the call.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(2) + 1536);
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1536u));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2292600ul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0);
            // Either branch leaves register 3 holding the list's current end word at +4.
            if(ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                bool scanMore;
                do
                {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0);
                    scanMore = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                } while(scanMore);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            }
            // End is pulled back by the list's old byte length and 1 is returned. Example: begin
            // 0x2000 and end 0x2010 left unchanged by the call give a length of 16, so end returns
            // to 0x2000 and the list is empty with its storage kept.
            ctx->SetS32(4, ctx->GetS32(17) - ctx->GetS32(18));
            ctx->SetS32(2, 1);
            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
            goto L14;
        }
        // Counters 16384 to 16399 select one of the sixteen slots. Subtracting 16384 and comparing
        // unsigned against 16 sends every other counter to the pointer-pair array, including
        // counters below 16384, which wrap to large values.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10420u));
        ctx->SetS32(4, ctx->GetS32(3) + -16384);
        ctx->SetU64(2, ctx->GetU64(4) < 16ul ? 1ul : 0);
        bool outOfTable = ctx->GetU64(2) == ctx->GetU64(0);
        // Reads the table base again through the 0x510000 base kept in register 9.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4294944388u));
        if(!outOfTable)
        {
            // Example: counter 16386 gives index 2, so the slot word at base + 8344 + 8 is read.
            ctx->SetS32(2, (int)(uint)ctx->GetU32(4) << 2);
            ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8344u));
        }
        else
        {
            // Example: counter 5 reads the word at array begin + 20.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8328u));
            ctx->SetS32(3, (int)(uint)ctx->GetU32(3) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        // A non-zero entry supplies the pointer at its +236 in register 30. A zero entry is
        // skipped: the item counter is cleared, the position counter advanced by one and 4
        // returned.
        if(ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236u));
        }
        else
        {
            ctx->SetS32(5, 4784128);
            ctx->SetS32(2, 4784128);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 10420u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10416u, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            ctx->SetS32(2, 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 10420u, ctx->GetU32(3));
            goto L14;
        }
        // When that pointer is zero the call returns 1 and leaves both counters unchanged, so the
        // next call selects the same entry again.
        bool hasObject = ctx->GetU64(30) != ctx->GetU64(0);
        // Frame slot +32's address is stored at +184 and passed as the out-pointer of each query.
        // The pointer each query leaves in +32 is dereferenced afterwards.
        ctx->SetS32(2, ctx->GetS32(29) + 32);
        if(!hasObject)
        {
            ctx->SetS32(2, 1);
            goto L14;
        }
        // Frame words +16, +20 and +24 form a local list of 16-bit values (begin, end, capacity),
        // starting empty. Both gathering loops append to it, and every exit past this point passes
        // a non-zero begin to sub_003C0540.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 20u, ctx->GetU32(0));
        // Register 17 is the query index; it starts at 1 and rises once per iteration.
        ctx->SetS32(17, 1);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 184u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 32u, ctx->GetU32(0));
        bool keepScanning;
        // First gathering loop. Each pass adds the 16-bit adjustment at the object's table +64 to
        // the object pointer and calls the address at +68. The call gets the index in register 5,
        // 2 in register 6 and the +32 slot address in register 7. The loop repeats only while the
        // method returns exactly 1; the XOR leaves register 16 zero in that case and non-zero
        // otherwise.
        do
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 184u));
            ctx->SetS32(6, 2);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 12u));
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
            uint checkTarget = ctx->GetU32(2);
            ctx->SetU64(31, 2292848ul);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(checkTarget, ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) ^ 1ul);
            if(ctx->GetU64(16) != ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 32u));
            }
            else
            {
                // On success, the pointer in slot +32 is called through its own table at +32/+36
                // with frame +48 in register 4. The halfword it leaves at +52 is the value
                // collected.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 32u));
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36u));
                uint readTarget = ctx->GetU32(3);
                ctx->SetU64(31, 2292888ul);
                ctx->SetS32(5, ctx->GetS32(6) + ctx->GetS32(5));
                RuntimeDispatcher.CallIndirect(readTarget, ctx, ram);
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(29) + 52u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 20u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 24u));
                // Appends the value. When end is below capacity the value is written at end and
                // end rises by 2. Otherwise sub_00173340 gets the list address, end and the
                // address of the copy at +64, which is written before the branch so the grow path
                // can read it.
                ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1ul : 0);
                bool needsGrow = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(29) + 64u, (ushort)ctx->GetU32(3));
                if(!needsGrow)
                {
                    ctx->SetS32(2, ctx->GetS32(5) + 2);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 20u, ctx->GetU32(2));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(3));
                    goto L1;
                }
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                ctx->SetU64(31, 2292940ul);
                ctx->SetS32(6, ctx->GetS32(29) + 64);
                sub_00173340(ctx, ram);
            L1:
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 32u));
            }
            // A pointer left in slot +32 is released through its table entry at +24/+28. The slot
            // is then zeroed, so each pass of this loop starts empty.
            if(ctx->GetU64(5) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                uint releaseTarget = ctx->GetU32(2);
                ctx->SetU64(31, 2292972ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(releaseTarget, ctx, ram);
            }
            keepScanning = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 32u, ctx->GetU32(0));
        } while(keepScanning);
        // Second gathering loop, built the same way as the first. Register 6 is 3, the record sits
        // at +80 with its value at +84, and the grow copy is at +96. The index restarts at 1, and
        // the values land after those of the first loop.
        ctx->SetS32(17, 1);
        while(true)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 184u));
            ctx->SetS32(6, 3);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 12u));
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
            uint checkTarget = ctx->GetU32(2);
            ctx->SetU64(31, 2293024ul);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(checkTarget, ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) ^ 1ul);
            if(ctx->GetU64(16) != ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 32u));
            }
            else
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 32u));
                ctx->SetS32(4, ctx->GetS32(29) + 80);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36u));
                uint readTarget = ctx->GetU32(3);
                ctx->SetU64(31, 2293064ul);
                ctx->SetS32(5, ctx->GetS32(6) + ctx->GetS32(5));
                RuntimeDispatcher.CallIndirect(readTarget, ctx, ram);
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(29) + 84u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 20u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 24u));
                ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1ul : 0);
                bool needsGrow = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(29) + 96u, (ushort)ctx->GetU32(3));
                if(!needsGrow)
                {
                    ctx->SetS32(2, ctx->GetS32(5) + 2);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 20u, ctx->GetU32(2));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(3));
                    goto L2;
                }
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                ctx->SetU64(31, 2293116ul);
                ctx->SetS32(6, ctx->GetS32(29) + 96);
                sub_00173340(ctx, ram);
            L2:
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 32u));
            }
            if(ctx->GetU64(5) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                uint releaseTarget = ctx->GetU32(2);
                ctx->SetU64(31, 2293148ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(releaseTarget, ctx, ram);
            }
            if(ctx->GetU64(16) != ctx->GetU64(0))break;
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 32u, ctx->GetU32(0));
        }
        // Collected value count is the local list's byte span shifted right by 1. Example: begin
        // 0x100 and end 0x10A hold 5 values.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 20u));
        // Register 23 numbers accepted items across all records of this call. It is compared with
        // the item counter to skip items finished by earlier calls.
        ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        bool noEntries = ctx->GetS64(2) <= 0L;
        // Frame +172 is the record index and +188 its byte offset (index times 2); L13 advances
        // both together.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 172u, ctx->GetU32(0));
        if(!noEntries)
        {
            // Frame +176 keeps the address of slot +80, which from here on holds the handle opened
            // for the current record.
            ctx->SetS32(3, ctx->GetS32(29) + 80);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 188u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 176u, ctx->GetU32(3));
            bool moreRecords;
            do
            {
                // For each record, the handle slot is cleared and the object is asked, through its
                // table at +48/+52, about the record's sign-extended 16-bit value. A result of all
                // ones means no match and forces 0 at L3.
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 80u, ctx->GetU32(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 188u));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 12u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 16u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                uint entryTarget = ctx->GetU32(2);
                ctx->SetU64(31, 2293248ul);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(entryTarget, ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                // Builds -1: loading -65536 gives ...FFFF0000 sign-extended, and OR with 65535
                // fills the low half.
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                bool notFound = ctx->GetU64(5) == ctx->GetU64(2);
                // The zero-extended value becomes the third argument of sub_0025C5B8.
                ctx->SetU64(6, ctx->GetU64(16) & 65535ul);
                if (!notFound)
                {
                    // sub_0025C5B8 is called with frame +112, the lookup result and the value. If
                    // the handle slot is still empty, the object returned by sub_0025CB68 is
                    // called through +32/+36. That call gets the fixed value 736821248 OR 9254,
                    // frame +112 and the slot address from +176. A slot still empty afterwards
                    // goes to L3.
                    ctx->SetU64(31, 2293276ul);
                    ctx->SetS32(4, ctx->GetS32(29) + 112);
                    sub_0025C5B8(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 80u));
                    bool hasHandle = ctx->GetU64(3) != ctx->GetU64(0);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 80u));
                    if(!hasHandle)
                    {
                        ctx->SetU64(31, 2293296ul);
                        sub_0025CB68(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(5, 736821248);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 176u));
                        ctx->SetU64(5, ctx->GetU64(5) | 9254ul);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                        ctx->SetS32(6, ctx->GetS32(29) + 112);
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                        uint readTarget = ctx->GetU32(8);
                        ctx->SetU64(31, 2293332ul);
                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(readTarget, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 80u));
                        bool stillEmpty = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 80u));
                        if (stillEmpty) goto L3;
                    }
                    // With a handle present, its method at +40/+44 is called with frame +112. The
                    // result in register 2 decides whether the record counts as opened.
                    ctx->SetS32(5, ctx->GetS32(29) + 112);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
                    uint applyTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 2293368ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(applyTarget, ctx, ram);
                    goto L4;
                }
            L3:
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            L4: ;
                bool opened = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 80u));
                // Not opened: a handle, if any, is released through +24/+28, and register 3 holds
                // the record index for L13.
                if(!opened)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 80u));
                    bool noHandle = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 172u));
                    if(noHandle)goto L13;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    uint releaseTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 2293420ul);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(releaseTarget, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 172u));
                    goto L13;
                }
                // Opened: register 20 becomes the item index and sub_0025BF28's result, saved at
                // +180, is the item count. A count of zero or less skips the item loop.
                ctx->SetU64(31, 2293436ul);
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0025BF28(ctx, ram);
                bool noItems = ctx->GetS64(2) <= 0L;
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 180u, ctx->GetU32(2));
                if(!noItems)
                {
                    ctx->SetS32(22, 5308416);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 80u));
                    bool moreItems;
                    // sub_0025C000 returns a pointer to item register 20 of the handle. Only items
                    // whose first halfword equals 36 with bit 15 masked off go on; others go
                    // straight to L12. Example: 0x8024 masks to 0x24, which is 36.
                    do
                    {
                        ctx->SetU64(31, 2293464ul);
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        sub_0025C000(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(3, 36);
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
                        ctx->SetU64(2, ctx->GetU64(2) & 32767ul);
                        if(ctx->GetU64(2) != ctx->GetU64(3))
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 180u));
                            goto L12;
                        }
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 188u));
                        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 16u));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 12u));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                        ctx->SetU64(31, 2293516ul);
                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        // sub_001E8820 gets the object, the record's signed value and the item
                        // index. A zero result rejects the item without counting it in register
                        // 23.
                        sub_001E8820(ctx, ram);
                        bool rejected = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, 4784128);
                        if(!rejected)
                        {
                            // An accepted item is handled only when its number in register 23
                            // equals the stored item counter; earlier ones just raise register 23.
                            // Example: counter 2 skips numbers 0 and 1 and handles 2. L11 then
                            // raises both, so every later accepted item in this call matches too.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10416u));
                            bool isCurrent = ctx->GetU64(23) == ctx->GetU64(2);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 188u));
                            if (!isCurrent)
                            {
                                ctx->SetS32(23, ctx->GetS32(23) + 1);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 180u));
                                goto L12;
                            }
                            // Builds a record at frame +128 for sub_002306E0. It holds the record
                            // value at +128, the item index at +130 and the halfword at the second
                            // argument's +4 at +132. The bytes returned by sub_0025BFA0 and
                            // sub_0025BF50 go to +134 and +135, the word at the second argument's
                            // +8 to +136 and the object pointer to +144.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 16u));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 168u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 4u));
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 80u));
                            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(29) + 132u, (ushort)ctx->GetU32(5));
                            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(29) + 128u, (ushort)ctx->GetU32(3));
                            ctx->SetU64(31, 2293584ul);
                            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetS32(29) + 130u, (ushort)ctx->GetU32(20));
                            sub_0025BFA0(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 80u));
                            ctx->SetU64(31, 2293596ul);
                            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetS32(29) + 134u, (byte)ctx->GetU32(2));
                            sub_0025BF50(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 168u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetS32(29) + 135u, (byte)ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 136u, ctx->GetU32(3));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 12u));
                            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 144u, ctx->GetU32(2));
                            // The left/right load and store pairs copy item bytes +4 to +11 to
                            // frame +32 to +39 without needing alignment. Frame +32 is the address
                            // kept at +184, so sub_002306E0 later receives this copy.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 11u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 4u);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)ctx->GetS32(29) + 39u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)ctx->GetS32(29) + 32u);
                            // Filters on bits 8 to 11 of the copied word at +36. With the phase
                            // flag clear, 0, 0x300 (768) and 0x400 (1024) go to L6 while 0x100 and
                            // 0x200 are skipped; with the flag set it is the other way round.
                            // Every other value is skipped in both phases. Skipped items still
                            // advance both counters at L11.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 36u));
                            ctx->SetU64(3, ctx->GetU64(2) & 3840ul);
                            bool noKind = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetS32(2, 768);
                            if (!noKind)
                            {
                                bool isKind3 = ctx->GetU64(3) == ctx->GetU64(2);
                                ctx->SetS32(2, 1024);
                                if (!isKind3)
                                {
                                    bool notKind4 = ctx->GetU64(3) != ctx->GetU64(2);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 36u));
                                    if(notKind4)
                                    {
                                        goto L5;
                                    }
                                }
                            }
                            ctx->SetS32(5, 4784128);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 10424u));
                            bool modeOffForKind = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 36u));
                            if (modeOffForKind)
                            {
                                goto L6;
                            }
                        L5:
                            ctx->SetS32(3, 256);
                            ctx->SetU64(4, ctx->GetU64(2) & 3840ul);
                            bool isKind1 = ctx->GetU64(4) == ctx->GetU64(3);
                            ctx->SetS32(2, 512);
                            if (!isKind1)
                            {
                                bool notKind2 = ctx->GetU64(4) != ctx->GetU64(2);
                                ctx->SetS32(4, 4784128);
                                if(notKind2)
                                {
                                    goto L11;
                                }
                            }
                            ctx->SetS32(3, 4784128);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10424u));
                            bool modeOffForOther = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(4, 4784128);
                            if(modeOffForOther)
                            {
                                goto L11;
                            }
                        L6:
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetS32(29) + 39u));
                            ctx->SetS32(2, (int)(uint)ctx->GetU32(2) >> 7);
                            bool highBitClear = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!highBitClear)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 144u));
                                ctx->SetS32(19, 65536);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                                goto L7;
                            }
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 144u));
                            ctx->SetS32(19, 131072);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        L7:
                            ctx->SetU64(31, 2293784ul);
                            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 112u, ctx->GetU32(0));
                            sub_0025CB68(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 112u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
                            ctx->SetS32(17, ctx->GetS32(3) + 40);
                            bool noTemp = ctx->GetU64(5) == ctx->GetU64(0);
                            ctx->SetS32(18, ctx->GetS32(2) + ctx->GetS32(4));
                            if (!noTemp)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                                uint releaseTarget = ctx->GetU32(2);
                                ctx->SetU64(31, 2293828ul);
                                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(releaseTarget, ctx, ram);
                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 112u, ctx->GetU32(0));
                            }
                            // The call through +44 gets the adjusted pointer, the fixed value
                            // 1807941632 OR 31685, the chosen value and the slot +112 address. The
                            // pointer in slot +112 is then called through its table at +240/+244
                            // with the chosen value and 301.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                            ctx->SetS32(5, 1807941632);
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetS32(7, ctx->GetS32(29) + 112);
                            ctx->SetU64(5, ctx->GetU64(5) | 31685ul);
                            uint setupTarget = ctx->GetU32(2);
                            ctx->SetU64(31, 2293860ul);
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            RuntimeDispatcher.CallIndirect(setupTarget, ctx, ram);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 112u));
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(6, 301);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 240u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 244u));
                            uint notifyTarget = ctx->GetU32(2);
                            ctx->SetU64(31, 2293892ul);
                            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(notifyTarget, ctx, ram);
                            // The key is the base OR (copy byte +34 shifted left 8) OR copy byte
                            // +38. Example: base 0x10000, byte +34 = 0x12 and byte +38 = 0x34 give
                            // 0x11234. The shared list's size, (end - begin) / 4, is computed for
                            // the duplicate search.
                            ctx->SetS32(2, ctx->GetS32(22) + 1536);
                            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetS32(29) + 34u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                            ctx->SetS32(7, 5308416);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 1536u));
                            ctx->SetS32(4, (int)(uint)ctx->GetU32(6) << 8);
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetS32(29) + 38u));
                            ctx->SetU64(19, ctx->GetU64(19) | ctx->GetU64(4));
                            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(5));
                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(3, ctx->GetS32(3) >> 2);
                            bool listEmpty = ctx->GetS64(3) <= 0L;
                            ctx->SetU64(19, ctx->GetU64(19) | ctx->GetU64(2));
                            // Linear search of the shared key list, with register 4 as index and
                            // the size re-read each step. A hit sets register 21; an empty list is
                            // not searched.
                            if(!listEmpty)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                if(ctx->GetU64(2) == ctx->GetU64(19)) ctx->SetS32(21, 1);
                                else
                                {
                                    ctx->SetS32(3, ctx->GetS32(22) + 1536);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 1536u));
                                    bool notMatched;
                                    do
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                                        ctx->SetS32(2, ctx->GetS32(2) >> 2);
                                        ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1ul : 0);
                                        bool reachedEnd = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetS32(2, (int)(uint)ctx->GetU32(4) << 2);
                                        if (reachedEnd) goto L8;
                                        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                        notMatched = ctx->GetU64(3) != ctx->GetU64(19);
                                        ctx->SetS32(3, ctx->GetS32(22) + 1536);
                                    } while(notMatched);
                                    ctx->SetS32(21, 1);
                                }
                            }
                        L8:
                            bool nonPositive = ctx->GetS64(6) <= 0L;
                            ctx->SetS32(2, 254);
                            if(!nonPositive)
                            {
                                bool is254 = ctx->GetU64(6) == ctx->GetU64(2);
                                ctx->SetS32(2, 255);
                                if(!is254)
                                {
                                    bool notSpecial = ctx->GetU64(6) != ctx->GetU64(2);
                                    if (notSpecial) goto L9;
                                }
                            }
                            ctx->SetS32(21, 1);
                        L9:
                            bool skipRegister = ctx->GetU64(21) != ctx->GetU64(0);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 112u));
                            if(!skipRegister)
                            {
                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 160u, ctx->GetU32(19));
                                ctx->SetS32(4, ctx->GetS32(7) + 1536);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                                ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1ul : 0);
                                bool listFull = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, ctx->GetS32(5) + 4);
                                if(!listFull)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(19));
                                    goto L10;
                                }
                                ctx->SetU64(31, 2294100ul);
                                ctx->SetS32(6, ctx->GetS32(29) + 160);
                                sub_00172628(ctx, ram);
                            L10:
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 164u));
                                ctx->SetS32(5, ctx->GetS32(29) + 128);
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 184u));
                                ctx->SetU64(31, 2294120ul);
                                ctx->SetS32(7, 1);
                                sub_002306E0(ctx, ram);
                                // A result of 4 ends the call: the +112 pointer and the handle are
                                // released, the local list goes to sub_003C0540 and 4 is returned.
                                // Neither counter is advanced, so the next call reaches this same
                                // item again.
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(2, 4);
                                bool notDone = ctx->GetU64(16) != ctx->GetU64(2);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 112u));
                                if(!notDone)
                                {
                                    if(ctx->GetU64(5) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 80u));
                                    }
                                    else
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                                        uint releaseTarget = ctx->GetU32(2);
                                        ctx->SetU64(31, 2294164ul);
                                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(releaseTarget, ctx, ram);
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 80u));
                                    }
                                    bool noOwner = ctx->GetU64(5) == ctx->GetU64(0);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 16u));
                                    if (!noOwner)
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                                        uint releaseTarget = ctx->GetU32(2);
                                        ctx->SetU64(31, 2294196ul);
                                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(releaseTarget, ctx, ram);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 16u));
                                    }
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 20u));
                                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0);
                                    bool nothingToScan = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                                    if(!nothingToScan)
                                    {
                                        ctx->SetS32(3, ctx->GetS32(3) + 2);
                                        while(true)
                                        {
                                            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0);
                                            if(ctx->GetU64(2) == ctx->GetU64(0))break;
                                            ctx->SetS32(3, ctx->GetS32(3) + 2);
                                        }
                                    }
                                    // Register 4 holds the local list's begin; it is passed to
                                    // sub_003C0540 only when non-zero.
                                    bool noBuffer = ctx->GetU64(4) == ctx->GetU64(0);
                                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                                    if (noBuffer) goto L14;
                                    ctx->SetU64(31, 2294264ul);
                                    sub_003C0540(ctx, ram);
                                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                                    goto L14;
                                }
                            }
                            // Other outcomes release the +112 pointer if set. L11 then raises
                            // register 23 and the stored item counter together, keeping them
                            // equal.
                            if(ctx->GetU64(5) == ctx->GetU64(0))
                            {
                                ctx->SetS32(4, 4784128);
                            }
                            else
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                                uint releaseTarget = ctx->GetU32(2);
                                ctx->SetU64(31, 2294300ul);
                                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(releaseTarget, ctx, ram);
                                ctx->SetS32(4, 4784128);
                            }
                        L11:
                            ctx->SetS32(23, ctx->GetS32(23) + 1);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10416u));
                            ctx->SetS32(2, ctx->GetS32(2) + 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 10416u, ctx->GetU32(2));
                        }
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 180u));
                    L12:
                        ctx->SetS32(20, ctx->GetS32(20) + 1);
                        ctx->SetU64(2, ctx->GetS64(20) < ctx->GetS64(5) ? 1ul : 0);
                        moreItems = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 80u));
                    } while(moreItems);
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 80u));
                bool noHandleLeft = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 172u));
                if(!noHandleLeft)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    uint releaseTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 2294372ul);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(releaseTarget, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 172u));
                }
            // Next record: the index at +172 and the offset at +188 (step 2) advance. The loop
            // repeats while the index stays below the current number of collected values.
            L13:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 20u));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 188u));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 172u, ctx->GetU32(3));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 16u));
                ctx->SetS32(4, ctx->GetS32(4) + 2);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 172u));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 1);
                ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1ul : 0);
                moreRecords = ctx->GetU64(2) != ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 188u, ctx->GetU32(4));
            } while (moreRecords);
        }
        // All records done, or there were none: the position counter rises by one and the item
        // counter returns to 0, so the next call starts the following entry. A non-zero local list
        // begin goes to sub_003C0540, and 4 is returned.
        ctx->SetS32(3, 4784128);
        ctx->SetS32(5, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10420u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 20u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 10420u, ctx->GetU32(2));
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10416u, ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0);
        if(ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 2);
            while(true)
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0);
                if(ctx->GetU64(2) == ctx->GetU64(0))break;
                ctx->SetS32(3, ctx->GetS32(3) + 2);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        }
        bool bufferEmpty = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 4);
        if(!bufferEmpty)
        {
            ctx->SetU64(31, 2294524ul);
            sub_003C0540(ctx, ram);
            ctx->SetS32(2, 4);
        }
    L14:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 336u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 320u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 304u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 288u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 272u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 256u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 240u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 224u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 208u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 192u));
        ctx->SetS32(29, ctx->GetS32(29) + 352);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
