/*
 * Routines that work on CPU register state held in CpuContext and on memory reached through
 * Ps2Memory: arguments arrive in registers 4 and 5, results go back in register 2, and every
 * method ends by passing the address in register 31 to RuntimeDispatcher.OnReturn, unless
 * CheckEntry returns true first. The larger routines save register 31 in a frame below the stack
 * pointer in register 29. Those that make several calls also save the 128-bit registers 16 to 19
 * there. They call other routines directly, or through addresses loaded from tables that object
 * fields point to, and restore every saved register before returning. Three near-identical
 * routines answer one fixed selector in register 5 with the object itself and forward any other
 * selector through the object's table. The rest are small getters and setters for 16-bit fields at
 * offsets 4, 6, 8 and 274 and for single bits of the flag halfword at offset 272.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Answers selector 14 in register 5 by returning the object pointer itself in register 2. Any
    /// other selector is forwarded, with register 5 unchanged, to the function named in the
    /// object's table, so register 2 then holds whatever that call leaves.
    /// </summary>
    public static void sub_001D91A8(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the routine before any register or memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x001D91A8u, ctx, ram)) return;
        // Opens a 16-byte frame; only its first 8 bytes are used, to hold register 31 across the
        // indirect call.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Adding register 0, which always reads as zero, copies the object pointer into register
        // 6, where it survives the reuse of register 4 as the call argument.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, 14);
        // The comparison is taken before register 2 is overwritten by the table lookup below, e.g.
        // register 5 = 14 takes the else branch.
        bool leftEval_19 = ctx->GetU64(5) == ctx->GetU64(2);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!leftEval_19)
        {
            // Loads the table pointer from offset 12 of the object, then a signed 16-bit pointer
            // adjustment from table offset 16 and the call address from table offset 20.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            uint indirect_jump_target_20 = ctx->GetU32(2);
            // 1937872 is 0x1D91D0, 40 bytes past this routine's entry, placed in register 31 as
            // the return point for the indirect call.
            ctx->SetU64(31, 1937872ul);
            // The callee receives the object pointer shifted by the adjustment, e.g. object 0x1000
            // with adjustment -8 gives 0xFF8.
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(indirect_jump_target_20, ctx, ram);
            // Register 31 was overwritten by the return point above, so the caller's value is
            // reloaded from the frame.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        else
        {
            // The selector matched, so the object pointer itself becomes the result.
            ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Saves register 31, calls sub_001E0490 with every argument register untouched, and returns
    /// whatever that call leaves in register 2.
    /// </summary>
    public static void sub_001D91E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D91E8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 1937912 is 0x1D91F8, 16 bytes past entry, the return point for the call.
        ctx->SetU64(31, 1937912ul);
        sub_001E0490(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same dispatch as sub_001D91A8 but with selector 13: a match returns the object in register
    /// 2, otherwise the call goes through table offsets 16 and 20.
    /// </summary>
    public static void sub_001D9208(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9208u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, 13);
        bool leftEval_22 = ctx->GetU64(5) == ctx->GetU64(2);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!leftEval_22)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            uint indirect_jump_target_23 = ctx->GetU32(2);
            ctx->SetU64(31, 1937968ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(indirect_jump_target_23, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores a fixed word at offset 12 of the object in register 4, then walks indices from
    /// sub_002474F8's result minus one down to zero. For each index it fetches an entry with
    /// sub_00247538 and passes it to sub_00247420. When that entry is non-null, it also calls a
    /// function from the entry's own table with selector 3. It finishes by calling sub_00247358
    /// with the object and its original second argument.
    /// </summary>
    public static void sub_001D9248(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9248u, ctx, ram)) return;
        // The 80-byte frame keeps register 31 at offset 0 and the 128-bit registers 19, 18, 17 and
        // 16 at offsets 16, 32, 48 and 64. These registers carry the second argument, the object,
        // the index and the entry across calls.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // The stored word is built in two steps: 4915200 + 32400 = 4947600 (0x4B7E90).
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetS32(2, ctx->GetS32(2) + 32400);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1938040ul);
        // The word is written before any call, so sub_002474F8 and the loop already see the new
        // value at offset 12.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(2));
        // Register 4 still holds the object here; the count comes back in register 2.
        sub_002474F8(ctx, ram);
        // A count of 3 gives indices 2, 1, 0; a count of 0 or less gives -1 or below, and the loop
        // is skipped.
        ctx->SetS32(17, ctx->GetS32(2) + -1);
        bool ne_24;
        ne_24 = ctx->GetS64(17) >= ctx->GetS64(0);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        if (ne_24)
        {
            // Shifting the index left 16 and later arithmetically right 16 passes only its low 16
            // bits, sign-extended, e.g. 2 stays 2 and 0x18000 becomes -32768.
            ctx->SetS32(5, ((int)((uint)ctx->GetU32(17)) << 16));
            do
            {
                // Register 4 is reloaded from register 18 on each pass because the calls may leave
                // other values in it.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 1938068ul);
                ctx->SetS32(5, ctx->GetS32(5) >> 16);
                sub_00247538(ctx, ram);
                // The entry returned by sub_00247538 is kept in register 16 so it outlives the
                // next call.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 1938084ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00247420(ctx, ram);
                // The null test uses the entry saved before sub_00247420, not that call's result.
                bool leftEval_26 = ctx->GetU64(16) == ctx->GetU64(0);
                // Selector 3 is loaded on both paths but only matters to the indirect call.
                ctx->SetS32(5, 3);
                if (!leftEval_26)
                {
                    // Unlike the selector routines above, the entry's table gives the adjustment
                    // at offset 8 and the call address at offset 12.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint indirect_jump_target_27 = ctx->GetU32(3);
                    ctx->SetU64(31, 1938112ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(indirect_jump_target_27, ctx, ram);
                }
                // The next index is tested and pre-shifted here so the next pass starts with
                // register 5 ready.
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                ne_24 = ctx->GetS64(17) >= ctx->GetS64(0);
                ctx->SetS32(5, ((int)((uint)ctx->GetU32(17)) << 16));
            } while (ne_24);
            // After the loop, register 4 holds the object again for the final call.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 1938136ul);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        // Receives the object and the second argument kept in register 19 since entry.
        sub_00247358(ctx, ram);
        // Restores each saved register from the slot it was written to before popping the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same dispatch as sub_001D91A8 but with selector 12.
    /// </summary>
    public static void sub_001D92F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D92F8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, 12);
        bool leftEval_29 = ctx->GetU64(5) == ctx->GetU64(2);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!leftEval_29)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            uint indirect_jump_target_30 = ctx->GetU32(2);
            ctx->SetU64(31, 1938208ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(indirect_jump_target_30, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes a fixed word, 4915200 + 31368 = 4946568 (0x4B7A88), to offset 0 of the object in
    /// register 4. When bit 0 of register 5 is set, it then passes the object on to sub_003C0480,
    /// with register 5 reduced to 1.
    /// </summary>
    public static void sub_001D9340(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9340u, ctx, ram)) return;
        ctx->SetS32(2, 4915200);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, ctx->GetS32(2) + 31368);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Only bit 0 of register 5 counts: 2 skips the call, 3 makes it.
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        bool leftEval_32 = ctx->GetU64(5) == ctx->GetU64(0);
        // The store happens whichever way the test goes, before the optional call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        if (!leftEval_32)
        {
            ctx->SetU64(31, 1938276ul);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies three values from the object in register 5 to the object in register 4 through their
    /// tables. In each round it calls a getter from the source's table and passes the result to a
    /// setter from the destination's table. The destination object is returned in register 2.
    /// </summary>
    public static void sub_001D9370(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9370u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        // Register 18 keeps the destination and register 19 the source across all six indirect
        // calls. Both tables are read again from offset 0 of each object at the start of every
        // round, so only values in registers 16 to 19 are reused after a call.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // Source table offsets 40 and 44 give the adjustment and the getter for the first round.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
        // The destination adjustment comes from offset 48. Register 16 is then moved to that slot,
        // so the setter address is read at slot + 4 (offset 52), after the getter has run.
        ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 48u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
        ctx->SetS32(16, ctx->GetS32(16) + 48);
        // Register 17 becomes the adjusted destination pointer, passed as register 4 to the
        // setter.
        ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(17));
        uint indirect_jump_target_33 = ctx->GetU32(2);
        ctx->SetU64(31, 1938356ul);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(indirect_jump_target_33, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // The getter's result in register 2 becomes the setter's second argument.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        uint indirect_jump_target_34 = ctx->GetU32(3);
        ctx->SetU64(31, 1938372ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        RuntimeDispatcher.CallIndirect(indirect_jump_target_34, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // Second round: source offsets 56 and 60, destination slot 64 with its setter at 68.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
        ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 64u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
        ctx->SetS32(16, ctx->GetS32(16) + 64);
        ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(17));
        uint indirect_jump_target_35 = ctx->GetU32(2);
        ctx->SetU64(31, 1938408ul);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(indirect_jump_target_35, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        uint indirect_jump_target_36 = ctx->GetU32(3);
        ctx->SetU64(31, 1938424ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        RuntimeDispatcher.CallIndirect(indirect_jump_target_36, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // Third round: source offsets 88 and 92, destination slot 96 with its setter at 100.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 88u));
        ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 96u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 92u));
        ctx->SetS32(16, ctx->GetS32(16) + 96);
        ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(17));
        uint indirect_jump_target_37 = ctx->GetU32(2);
        ctx->SetU64(31, 1938460ul);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(indirect_jump_target_37, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        uint indirect_jump_target_38 = ctx->GetU32(3);
        ctx->SetU64(31, 1938476ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        RuntimeDispatcher.CallIndirect(indirect_jump_target_38, ctx, ram);
        // Returns the destination object in register 2.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the signed 16-bit field at offset 4 of the object in register 4, sign-extended into
    /// register 2.
    /// </summary>
    public static void sub_001D9450(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9450u, ctx, ram)) return;
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 4u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the low 16 bits of register 5 at offset 4; higher bits are dropped, e.g. 0x12345
    /// writes 0x2345.
    /// </summary>
    public static void sub_001D9458(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9458u, ctx, ram)) return;
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4u, (ushort)ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the signed 16-bit field at offset 6.
    /// </summary>
    public static void sub_001D9460(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9460u, ctx, ram)) return;
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 6u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the low 16 bits of register 5 at offset 6.
    /// </summary>
    public static void sub_001D9468(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9468u, ctx, ram)) return;
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 6u, (ushort)ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the sum of the signed fields at offsets 6 and 8, so offset 8 acts as a value
    /// relative to offset 6, e.g. 10 and 15 give 25.
    /// </summary>
    public static void sub_001D9470(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9470u, ctx, ram)) return;
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 6u));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Inverse of sub_001D9470: stores register 5 minus the field at offset 6 into offset 8, so a
    /// later sum gives back register 5 in its low 16 bits. For example, offset 6 = 10 and register
    /// 5 = 25 stores 15. Register 2 is left holding the offset-6 value, zero-extended.
    /// </summary>
    public static void sub_001D9480(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9480u, ctx, ram)) return;
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 6u));
        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(2));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 8u, (ushort)ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the signed field at offset 8 as stored, without adding offset 6.
    /// </summary>
    public static void sub_001D9490(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9490u, ctx, ram)) return;
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 8u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the low 16 bits of register 5 at offset 8 directly, bypassing the relative encoding
    /// of sub_001D9480.
    /// </summary>
    public static void sub_001D9498(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9498u, ctx, ram)) return;
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 8u, (ushort)ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the signed 16-bit field at offset 274.
    /// </summary>
    public static void sub_001D94A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D94A0u, ctx, ram)) return;
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 274u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns bit 0 of the flag halfword at offset 272 as 0 or 1.
    /// </summary>
    public static void sub_001D94A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D94A8u, ctx, ram)) return;
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets bit 0 of the flag halfword at offset 272 when register 5 is nonzero and clears it when
    /// zero; the other bits are kept.
    /// </summary>
    public static void sub_001D94B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D94B8u, ctx, ram)) return;
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetU64(2, ctx->GetU64(2) & 65534ul);
        bool leftEval_40 = ctx->GetU64(5) == ctx->GetU64(0);
        // The cleared value is stored first and, for a nonzero register 5, overwritten with the
        // bit set, so the halfword at 272 is written once or twice.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        if (!leftEval_40)
        {
            // Any nonzero register 5 counts as true, e.g. 2 still sets bit 0.
            ctx->SetU64(2, ctx->GetU64(2) | 1ul);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns bit 1 of the flag halfword at 272: shift right by 1, then mask.
    /// </summary>
    public static void sub_001D94D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D94D8u, ctx, ram)) return;
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2)) >> 1);
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same pattern as sub_001D94B8 for bit 1, using the mask 0xFFFD.
    /// </summary>
    public static void sub_001D94E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D94E8u, ctx, ram)) return;
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetU64(2, ctx->GetU64(2) & 65533ul);
        bool leftEval_42 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        if (!leftEval_42)
        {
            ctx->SetU64(2, ctx->GetU64(2) | 2ul);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns bit 2 of the flag halfword at 272.
    /// </summary>
    public static void sub_001D9508(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9508u, ctx, ram)) return;
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2)) >> 2);
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same pattern as sub_001D94B8 for bit 2, using the mask 0xFFFB.
    /// </summary>
    public static void sub_001D9518(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9518u, ctx, ram)) return;
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetU64(2, ctx->GetU64(2) & 65531ul);
        bool leftEval_44 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        if (!leftEval_44)
        {
            ctx->SetU64(2, ctx->GetU64(2) | 4ul);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 272u, (ushort)ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns bit 3 of the flag halfword at 272, e.g. a halfword of 0x000A gives 1.
    /// </summary>
    public static void sub_001D9538(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D9538u, ctx, ram)) return;
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 272u));
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2)) >> 3);
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
