/*
 * Routines that act on emulated PS2 guest state: each takes the CPU register context and the RAM
 * image, works through numbered registers and Ps2Memory, and passes control on through
 * RuntimeDispatcher. Six of them share one shape: given a descriptor pointer in register 4, they
 * take a call target either straight from the descriptor or from a table of 8-byte entries, adjust
 * the pointer passed on in register 4, and make an indirect call. sub_002FB838 tears down what an
 * object holds at offsets 144 and 148, calling three fixed routines along the way, and
 * sub_002FB8E0 turns a helper's result into a 0/1 flag. Each reserves stack below register 29,
 * keeps register 31 there across its calls, and restores both before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Reads a descriptor at register 4: a halfword at +0, a signed halfword index at +2, a word or
    /// halfword at +4, and a base word at +8. A negative index takes the target from the word at +4
    /// and the adjustment from the halfword at +0. Otherwise the object at base plus the halfword
    /// at +4 supplies a table pointer, and an 8-byte entry gives the target (its upper word) and an
    /// extra adjustment (its low halfword). Register 4 becomes base plus adjustment, and register 5
    /// passes through unchanged.
    /// </summary>
    public static unsafe void sub_002FB6D0(CpuContext* ctx, byte* ram)
    {
        // 3126992 is 0x2FB6D0, this routine's entry; when CheckEntry returns true the body is
        // skipped and no stack is reserved.
        if (RuntimeDispatcher.CheckEntry(3126992u, ctx, ram))
        {
            return;
        }

        // 32 bytes are reserved: sp+0..7 receives the copied table entry and sp+16 holds the
        // return address.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        
        // The descriptor pointer is kept in register 6 because register 4 is rebuilt as the
        // outgoing argument.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // The index is sign-extended from 16 bits, so a stored 0xFFFF reads as -1 and selects the
        // direct-target path.
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        
        bool b = ctx->GetS64(7) < 0L;
        // The base word is read before branching because both paths add it to the outgoing
        // pointer.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        
        if (!b)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            // Scales the index by the 8-byte entry size; index 3 gives 24.
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            
            // Object address is base plus the signed halfword at +4, and the object's first word
            // is used as the table pointer.
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // The left/right pair reads the 8 bytes just below table plus index*8 at any
            // alignment; for index 3 that is table+16 through table+23, so index 1 reads the first
            // entry.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            // The entry is copied to sp+0..7 with the matching store pair so its two halves can be
            // read separately.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            // Negative index: the word at +4 is the target itself and no table is read.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        }
        bool d = ctx->GetS64(7) < 0L;
        // The halfword at +0 is part of the adjustment on both paths.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        
        if (!d)
        {
            // Adds the entry's low halfword to the descriptor's; an entry halfword of 8 and a
            // descriptor halfword of 4 give 12.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            // Only the descriptor's halfword is used as the adjustment.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint f = ctx->GetU32(3);
        
        // The return address given to the target is 104 bytes past this routine's entry.
        ctx->SetU64(31, 3127096ul);
        // Computed after the target is captured, since register 4 held the table pointer or a
        // halfword until now.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        // Register 2 is not touched after this call, so what the target leaves there reaches this
        // routine's caller.
        RuntimeDispatcher.CallIndirect(f, ctx, ram);
        // Reloads the caller's return address from sp+16, since the target may have overwritten
        // register 31.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same dispatch as sub_002FB6D0, but the descriptor pointer sits in register 5, the index in 6
    /// and the base in 7, so registers 5 to 7 reach the target overwritten.
    /// </summary>
    public static unsafe void sub_002FB748(CpuContext* ctx, byte* ram)
    {
        // 3127112 is 0x2FB748, this routine's entry.
        if (RuntimeDispatcher.CheckEntry(3127112u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
        
        bool b = ctx->GetS64(6) < 0L;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        
        if (!b)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(3, (int)ctx->GetU32(6) << 3);
            
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // Reads the 8 bytes below table plus index*8, the same entry layout as sub_002FB6D0.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        }
        bool d = ctx->GetS64(6) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        
        if (!d)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint f = ctx->GetU32(3);
        
        // Return point 104 bytes past this routine's entry.
        ctx->SetU64(31, 3127216ul);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(f, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same registers and steps as sub_002FB6D0, so register 5 reaches the target unchanged; only
    /// the entry and return-point constants differ.
    /// </summary>
    public static unsafe void sub_002FB7C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3127232u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        
        bool b = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        
        if (!b)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        }
        bool d = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        
        if (!d)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint f = ctx->GetU32(3);
        
        // Return point 104 bytes past entry 3127232.
        ctx->SetU64(31, 3127336ul);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(f, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does nothing further when the word at +148 of the object in register 4 is zero. Otherwise a
    /// non-zero object at +144 first gets an indirect call with register 5 set to 3, +144 is
    /// cleared, two fixed routines run, and +148 ends at zero on every path. An extra step runs
    /// only when both the word at 5308416+19564 and the word at +148 equal 1.
    /// </summary>
    public static unsafe void sub_002FB838(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3127352u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        
        // All 128 bits of register 16 are saved because it keeps the object pointer across the
        // calls below.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
        
        // A zero word at +148 restores register 16 and returns without other work.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        else
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
            bool b = ctx->GetU64(6) == ctx->GetU64(0);
            // Register 5 is set to 3 before the test so it is the second argument of the indirect
            // call.
            ctx->SetS32(5, 3);
            if (!b)
            {
                // The table pointer is at +132 of the object found at +144; the entry at that
                // pointer gives an adjustment halfword at +8 and a target at +12.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                
                uint c = ctx->GetU32(3);
                ctx->SetU64(31, 3127412ul);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(c, ctx, ram);
            }
            ctx->SetU64(31, 3127420ul);
            // +144 is cleared whether or not the indirect call ran.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(0));
            sub_002800F0(ctx, ram);
            ctx->SetS32(6, 5046272);
            // The result of sub_002800F0 becomes the first argument of sub_00280418.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // Register 6 is built in two steps: 5046272 + 24472 = 5070744.
            ctx->SetS32(6, ctx->GetS32(6) + 24472);
            
            ctx->SetU64(31, 3127440ul);
            // Register 5 points 128 bytes into the object.
            ctx->SetS32(5, ctx->GetS32(16) + 128);
            sub_00280418(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, 1);
            
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19564u));
            // Any value other than 1 only clears +148.
            if (ctx->GetU64(2) != ctx->GetU64(3))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                // Register 2 holds 1 here, so this tests whether +148 also equals 1.
                if (ctx->GetU64(3) != ctx->GetU64(2))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(0));
                }
                else
                {
                    ctx->SetS32(2, 4784128);
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 3127488ul);
                    // Stores the halfword 1 from register 3 at 4784128 + 10408 before sub_002A0268
                    // runs with register 4 set to 0.
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 10408u, (ushort)ctx->GetU32(3));
                    sub_002A0268(ctx, ram);
                    // Registers 2 and 3 are reloaded because the call may have changed them; the
                    // word 10 goes to 4784128 + 10504.
                    ctx->SetS32(3, 10);
                    ctx->SetS32(2, 4784128);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10504u, ctx->GetU32(3));
                    // Cleared last on this path too, so every path through the else branch leaves
                    // +148 at zero.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(0));
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        // This routine saved register 31 at sp+0, not at sp+16 as the descriptor routines do.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0027EDB8 with register 4 set to the word at 5308416 + 20256 and register 5 set to
    /// 48, then leaves 1 in register 2 when that call returned zero and 0 otherwise.
    /// </summary>
    public static unsafe void sub_002FB8E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3127520u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(2, 5308416);
        // Only 16 bytes are reserved, for the return address at sp+0.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        
        ctx->SetU64(31, 3127544ul);
        ctx->SetS32(5, 48);
        sub_0027EDB8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Unsigned r2 < 1 holds only for zero: a result of 0 gives 1, a result of 7 gives 0.
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 1ul ? 1 : 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same registers and steps as sub_002FB6D0, with register 5 forwarded unchanged; only the
    /// entry and return-point constants differ.
    /// </summary>
    public static unsafe void sub_002FB908(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3127560u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        
        bool b = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        
        if (!b)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        }
        bool d = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        
        if (!d)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint f = ctx->GetU32(3);
        
        // Return point 104 bytes past entry 3127560.
        ctx->SetU64(31, 3127664ul);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(f, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same dispatch with the descriptor in register 7, the index in 8 and the base in 9, which
    /// leaves registers 5 and 6 untouched for the target.
    /// </summary>
    public static unsafe void sub_002FB980(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3127680u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2u));
        
        bool b = ctx->GetS64(8) < 0L;
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
        
        if (!b)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4u));
            // The index comes from register 8 here and is scaled by 8 as in the other descriptor
            // routines.
            ctx->SetS32(3, (int)ctx->GetU32(8) << 3);
            
            ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
        }
        bool d = ctx->GetS64(8) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)));
        
        if (!d)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            // Register 4 holds the descriptor's halfword at +0, which alone becomes the
            // adjustment.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint f = ctx->GetU32(3);
        
        // Return point 104 bytes past entry 3127680.
        ctx->SetU64(31, 3127784ul);
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(f, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same registers and steps as sub_002FB6D0, with register 5 forwarded unchanged; only the
    /// entry and return-point constants differ.
    /// </summary>
    public static unsafe void sub_002FB9F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3127800u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        
        bool b = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        
        if (!b)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        }
        bool d = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        
        if (!d)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint f = ctx->GetU32(3);
        
        // Return point 104 bytes past entry 3127800.
        ctx->SetU64(31, 3127904ul);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(f, ctx, ram);
        // The return address saved at sp+16 is reloaded before the 32 bytes are released.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
