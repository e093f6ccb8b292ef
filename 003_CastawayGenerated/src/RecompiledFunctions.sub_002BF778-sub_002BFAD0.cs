/*
 * Guest routines that act on the shared CpuContext registers and the guest RAM block; each is
 * entered through RuntimeDispatcher.CheckEntry and left through RuntimeDispatcher.OnReturn with
 * the address held in register 31. Six of them read the word at offset 4 of the object in register
 * 4 and, only when it is nonzero, pass it in register 4 (with the object in register 5) to a fixed
 * routine. One picks among four behaviours through a five-entry table in guest memory indexed by
 * the object's first word, and one zeroes four consecutive words and yields 1. The last four call
 * a target found through a descriptor of halfwords and words, adjusting register 4 before the
 * call. Routines that call out keep register 31 in a stack slot above register 29 and reload it
 * afterwards, because each call overwrites it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // ---- sub_002bf778 @ 0x002bf778 ----
    public static unsafe void sub_002BF778(CpuContext* ctx, byte* ram)
    {
        // Dispatch entry guard
        if (RuntimeDispatcher.CheckEntry(0x002BF778u, ctx, ram))
            return;
        // Opens a 16-byte frame; the doubleword at the new stack top holds register 31 across the
        // conditional call.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // daddu $5, $4, $0
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 4 becomes the word at offset 4 of the object while register 5 keeps the object
        // pointer, so the callee receives (field, object) as its first two arguments.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        {
            // A zero field skips the call entirely, and register 2 is then left as the caller had
            // it.
            bool cond = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 31 is reloaded before the branch so that the no-call path returns
            // correctly; the call path must reload it again.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (!cond)
            {
                // The callee's own OnReturn sees this address, which lies just past the call site.
                ctx->SetU64(31, 0x002BF798);  // MIPS $ra
                sub_002B2630(ctx, ram);
                // The call overwrote register 31, so it is restored from the frame before the
                // frame is popped.
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
        }
        // delay slot
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // Returns to the address in register 31; register 2 holds whatever the callee left or, on
        // the skip path, what the caller had.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ---- sub_002bf7a8 @ 0x002bf7a8 ----
    public static unsafe void sub_002BF7A8(CpuContext* ctx, byte* ram)
    {
        // Dispatch entry guard
        if (RuntimeDispatcher.CheckEntry(0x002BF7A8u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // daddu $5, $4, $0
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Same null-guarded forward as sub_002BF778, with a nonzero field at offset 4 handed to
        // sub_002B3270.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        {
            bool cond = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (!cond)
            {
                ctx->SetU64(31, 0x002BF7C8);  // MIPS $ra
                sub_002B3270(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
        }
        // delay slot
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ---- sub_002bf7d8 @ 0x002bf7d8 ----
    public static unsafe void sub_002BF7D8(CpuContext* ctx, byte* ram)
    {
        // Dispatch entry guard
        if (RuntimeDispatcher.CheckEntry(0x002BF7D8u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // daddu $5, $4, $0
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Same null-guarded forward as sub_002BF778, with a nonzero field at offset 4 handed to
        // sub_002B3480.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        {
            bool cond = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (!cond)
            {
                ctx->SetU64(31, 0x002BF7F8);  // MIPS $ra
                sub_002B3480(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
        }
        // delay slot
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ---- sub_002bf808 @ 0x002bf808 ----
    public static unsafe void sub_002BF808(CpuContext* ctx, byte* ram)
    {
        // Dispatch entry guard
        if (RuntimeDispatcher.CheckEntry(0x002BF808u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // daddu $5, $4, $0
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Same null-guarded forward as sub_002BF778, with a nonzero field at offset 4 handed to
        // sub_002B38C0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        {
            bool cond = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (!cond)
            {
                ctx->SetU64(31, 0x002BF828);  // MIPS $ra
                sub_002B38C0(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
        }
        // delay slot
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ---- sub_002bf838 @ 0x002bf838 ----
    public static unsafe void sub_002BF838(CpuContext* ctx, byte* ram)
    {
        // Dispatch entry guard
        if (RuntimeDispatcher.CheckEntry(0x002BF838u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // daddu $5, $4, $0
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Same null-guarded forward as sub_002BF778, with a nonzero field at offset 4 handed to
        // sub_002B42C8.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        {
            bool cond = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (!cond)
            {
                ctx->SetU64(31, 0x002BF858);  // MIPS $ra
                sub_002B42C8(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
        }
        // delay slot
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ---- sub_002bf868 @ 0x002bf868 ----
    public static unsafe void sub_002BF868(CpuContext* ctx, byte* ram)
    {
        // Dispatch entry guard
        if (RuntimeDispatcher.CheckEntry(0x002BF868u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // daddu $5, $4, $0
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Same null-guarded forward as sub_002BF778, with a nonzero field at offset 4 handed to
        // sub_002B47B0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        {
            bool cond = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (!cond)
            {
                ctx->SetU64(31, 0x002BF888);  // MIPS $ra
                sub_002B47B0(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
        }
        // delay slot
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ---- sub_002bf8b8 @ 0x002bf8b8 ----
    public static unsafe void sub_002BF8B8(CpuContext* ctx, byte* ram)
    {
        // Dispatch entry guard
        if (RuntimeDispatcher.CheckEntry(0x002BF8B8u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // daddu $5, $4, $0
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 3 takes the selector word at offset 0 of the object; register 5 keeps the
        // object pointer for every case below.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
        // sltiu $2, $3, 5
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 5)?1:0));
        {
            // The comparison is unsigned, so negative selectors count as huge values and, like 5
            // and above, take the else branch, which yields 0.
            bool cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!cond)
            {
                // sll $3, $3, 2
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                // The table base is 5046272 + -6128 = 5040144; selector 2, shifted left by 2 to 8,
                // picks the word at 5040152.
                ctx->SetS32(2, ctx->GetS32(2) + -6128);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                // The table word is a guest code address, and only four such addresses are handled
                // inline.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                // jr $4
                uint _jrTarget = ctx->GetU32(4);
                switch (_jrTarget)
                {
                    // Forwards the word at offset 20 to sub_002E8AE0 and returns right after, so
                    // register 2 is whatever that routine left.
                    case 0x002BF8EC:
                        ctx->SetU64(31, 0x002BF8F4);  // MIPS $ra
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20));
                        sub_002E8AE0(ctx, ram);
                        // This case restores register 31 and pops the frame itself instead of
                        // reaching the shared epilogue.
                        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(29, ctx->GetS32(29) + 16);
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    // Yields the word at offset 4 of the object pointed to by offset 20, or 0 when
                    // that pointer is zero.
                    case 0x002BF8FC:
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20));
                        {
                            // Register 2 is cleared before the test, so the null path needs no
                            // separate assignment.
                            bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
                            // daddu $2, $0, $0
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!isNull)
                            {
                                // lw $2, 4($4)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                            }
                        }
                        break;
                    // Yields the word at offset 0 of the object pointed to by offset 20, or 0 when
                    // that pointer is zero.
                    case 0x002BF910:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            // daddu $2, $0, $0
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                        }
                        break;
                    // This table target simply yields 0.
                    case 0x002BF924:
                        // daddu $2, $0, $0
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        break;
                    // Any other table address is handed to RuntimeDispatcher.JumpIndirect, and
                    // this routine returns without running its own epilogue.
                    default:
                        RuntimeDispatcher.JumpIndirect(_jrTarget, ctx, ram);
                        return;
                }
            }
            else
            {
                // daddu $2, $0, $0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        // Shared epilogue for the three inline cases and for out-of-range selectors.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // delay slot
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ---- sub_002bf940 @ 0x002bf940 ----
    public static unsafe void sub_002BF940(CpuContext* ctx, byte* ram)
    {
        // Dispatch entry guard
        if (RuntimeDispatcher.CheckEntry(0x002BF940u, ctx, ram))
            return;
        // All four registers get the same base 4849664; each store then adds a 32-bit offset that
        // wraps around, acting as -26544, -26540, -26536 and -26532.
        ctx->SetS32(2, 4849664);
        ctx->SetS32(3, 4849664);
        ctx->SetS32(4, 4849664);
        ctx->SetS32(5, 4849664);
        // The four zeroed words therefore sit at 4823120, 4823124, 4823128 and 4823132, each
        // written from register 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294940752, (uint)ctx->GetU32(0));
        // Register 2 is set to 1, which is the value the caller sees.
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294940756, (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294940760, (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294940764, (uint)ctx->GetU32(0));
        // No frame is opened, because nothing is called and register 31 is never changed.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ---- sub_002bf968 @ 0x002bf968 ----
    public static unsafe void sub_002BF968(CpuContext* ctx, byte* ram)
    {
        // Dispatch entry guard
        if (RuntimeDispatcher.CheckEntry(0x002BF968u, ctx, ram))
            return;
        // 32-byte frame: bytes 0 through 7 are scratch for an eight-byte table entry, and register
        // 31 is kept at offset 16.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // daddu $6, $4, $0
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // Register 7 takes the signed halfword at offset 2 of the descriptor; zero or more selects
        // a table lookup, and a negative value selects a direct target.
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
        {
            // bltz $7
            bool cond = ctx->GetS64(7) < 0;
            // delay slot
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
            // The base pointer at offset 8 was loaded for both paths; it is adjusted below and
            // passed in register 4.
            if (!cond)
            {
                // The signed halfword at offset 4, added to the base, locates a word that holds
                // the table address.
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
                // Index times 8 gives the entry offset; for example, index 3 gives 24.
                ctx->SetS32(3, (int)(ctx->GetU32(7) << 3));
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                // The left/right pair reads eight possibly unaligned bytes ending one byte before
                // table + index*8, so index 3 reads table+16 through table+23 and index 0 reads
                // the eight bytes just before the table.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
                // The entry is copied to the scratch slot so that the halfword and word inside it
                // can then be read with aligned loads.
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
                // Register 3 takes the call target from bytes 4 to 7 of the entry.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            }
            else
            {
                // With a negative index, the word at offset 4 of the descriptor is itself the call
                // target.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
            }
        }
        {
            // bltz $7
            bool cond = ctx->GetS64(7) < 0;
            // delay slot
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0));
            if (!cond)
            {
                // Table case: the entry's first halfword, sign-extended, is added to the
                // descriptor's halfword at offset 0 to form the adjustment.
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            }
            else
            {
                // Direct case: the descriptor's halfword at offset 0 alone is the adjustment.
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
        }
        uint _jrTarget2 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002BF9D0);  // MIPS $ra
        // Register 4 becomes base plus adjustment; for example, base 0x1000 with adjustment 8
        // gives 0x1008, the first argument to the target.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        // Register 5 is never written here, so it reaches the target unchanged as a second
        // argument.
        RuntimeDispatcher.CallIndirect(_jrTarget2, ctx, ram);
        // Register 31 is restored from offset 16 because the indirect call overwrote it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ---- sub_002bf9e0 @ 0x002bf9e0 ----
    public static unsafe void sub_002BF9E0(CpuContext* ctx, byte* ram)
    {
        // Dispatch entry guard
        if (RuntimeDispatcher.CheckEntry(0x002BF9E0u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // daddu $7, $4, $0
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2));
        {
            // bltz $8
            bool cond = ctx->GetS64(8) < 0;
            // delay slot
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
            if (!cond)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4));
                // Index times 8, as in sub_002BF968; the entry read is the eight bytes before
                // table + index*8.
                ctx->SetS32(3, (int)(ctx->GetU32(8) << 3));
                ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
            }
        }
        {
            // bltz $8
            bool cond = ctx->GetS64(8) < 0;
            // delay slot
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 0));
            if (!cond)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            }
            else
            {
                // Direct case: the descriptor's offset-0 halfword alone is the adjustment added to
                // the base at offset 8.
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
        }
        uint _jrTarget3 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002BFA48);  // MIPS $ra
        // Register 4 becomes the base at offset 8 plus the adjustment, and is the target's first
        // argument.
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(_jrTarget3, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ---- sub_002bfa58 @ 0x002bfa58 ----
    public static unsafe void sub_002BFA58(CpuContext* ctx, byte* ram)
    {
        // Dispatch entry guard
        if (RuntimeDispatcher.CheckEntry(0x002BFA58u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // daddu $6, $4, $0
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
        {
            // bltz $7
            bool cond = ctx->GetS64(7) < 0;
            // delay slot
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
            if (!cond)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
                ctx->SetS32(3, (int)(ctx->GetU32(7) << 3));
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                // Reads the unaligned eight-byte entry ending just before table + index*8 into
                // register 2 for copying to the scratch slot.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
            }
        }
        {
            // bltz $7
            bool cond = ctx->GetS64(7) < 0;
            // delay slot
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0));
            if (!cond)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
        }
        uint _jrTarget4 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002BFAC0);  // MIPS $ra
        // Register 4 becomes the base at offset 8 plus the adjustment before the indirect call.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(_jrTarget4, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ---- sub_002bfad0 @ 0x002bfad0 ----
    public static unsafe void sub_002BFAD0(CpuContext* ctx, byte* ram)
    {
        // Dispatch entry guard
        if (RuntimeDispatcher.CheckEntry(0x002BFAD0u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // daddu $5, $4, $0
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2));
        {
            // bltz $6
            bool cond = ctx->GetS64(6) < 0;
            // delay slot
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            if (!cond)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                ctx->SetS32(3, (int)(ctx->GetU32(6) << 3));
                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                // Reads the eight bytes ending just before table + index*8; index 1 reads table+0
                // through table+7.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            }
        }
        {
            // bltz $6
            bool cond = ctx->GetS64(6) < 0;
            // delay slot
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0));
            if (!cond)
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            }
        }
        uint _jrTarget5 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002BFB38);  // MIPS $ra
        // Register 4 becomes the base at offset 8 plus the adjustment, for example 0x2000 with -4
        // giving 0x1FFC.
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(_jrTarget5, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
