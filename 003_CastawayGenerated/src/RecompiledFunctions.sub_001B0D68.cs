/*
 * Runs a guarded update on the object passed in register 4, keyed on a second object passed in
 * register 5, using the MIPS registers in ctx and guest memory in ram. Bit 0x800 of the word at
 * object+228 acts as a busy bit: if it is already set the body is skipped, otherwise it is set on
 * entry and cleared on exit, so a nested call on the same object returns at once. In between, the
 * object's 12-byte entry array, its 168-byte record array and a 12-slot ring of 64-byte slots are
 * searched for the second object. When it is found, or register 5 is zero, a long sequence of
 * direct calls, table calls and cleanup loops runs, followed by pruning of the ring and clearing
 * of record back-references. Callee-saved registers and scratch buffers share one 256-byte stack
 * frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Uses MIPS register conventions: register 4 is the object, register 5 the target, registers
    /// 16–23, 30 and 31 are saved and restored here, register 29 is the stack pointer and register
    /// 2 carries each callee's result. Adding register 0 (zero) to a register is how a plain copy
    /// is written throughout.
    /// </summary>
    public static unsafe void sub_001B0D68(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this guest address, the method
        // returns before touching the stack pointer or any register, so nothing has to be undone.
        if (RuntimeDispatcher.CheckEntry(0x1B0D68, ctx, ram)) return;
        // Reserves a 256-byte frame. Offsets 96–255 hold the saved registers. Offsets 0–95 are
        // scratch: 0–7 hold an eight-byte copy, 16 and 32 hold buffers passed by address, 80 holds
        // a flag and 84 a saved pointer. The epilogue adds the same 256 back.
        ctx->SetS32(29, ctx->GetS32(29) + -256);
        // Whole 128-bit registers are saved so their upper halves survive the callees; the
        // restores at the end read the same offsets.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(23));
        // s2 (register 18) keeps the object pointer for the whole body, because every call
        // overwrites the argument registers.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetU64(31));
        // Loads the object's flag word; bit 0x800 set means the object is already inside this
        // routine.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 228u))));
        ctx->SetU64(2, ctx->GetU64(3) & 0x800u);
        // bc0 is 1 when the busy bit is already set; in that case everything down to the register
        // restores is skipped and the flag word is not written.
        int bc0 = (ctx->GetU64(2) != ctx->GetU64(0)) ? 1 : 0;
        // s7 (register 23) holds the target for the rest of the routine; zero selects the
        // unconditional paths below.
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        if (bc0 == 0)
        {
            // Sets the busy bit and stores it before any callee runs, so a reentrant call for this
            // object sees the bit and returns early.
            ctx->SetU64(2, ctx->GetU64(3) | 0x800u);
            // Stack word 80 starts at 0 and is set to 1 below when bit 0x1000 is clear in the
            // chosen flag word. The cleanup loop reads it to decide whether each entry gets the
            // two extra calls.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetU32(0));
            int bc1 = (ctx->GetU64(23) != ctx->GetU64(0)) ? 1 : 0;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 228u), ctx->GetU32(2));
            bool markFlag;
            if (bc1 == 0)
            {
                // With no target, bit 0x1000 is tested in the object's own flag word (the copy
                // that already has 0x800 set); markFlag is true when the bit is clear.
                ctx->SetU64(2, ctx->GetU64(2) & 0x1000u);
                int bc2 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                markFlag = bc2 != 0;
            }
            else
            {
                // With a target, the same 0x1000 test is made on the target's flag word at
                // target+228 instead.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 228u))));
                ctx->SetU64(2, ctx->GetU64(2) & 0x1000u);
                int bc3 = (ctx->GetU64(2) != ctx->GetU64(0)) ? 1 : 0;
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                markFlag = bc3 == 0;
            }
            if (markFlag)
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetU32(2));
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // From here on a0 (register 4) carries the search result, and 1 means the update block
            // runs. A zero target forces a0 to 1 without any search.
            int bc4 = (ctx->GetU64(23) == ctx->GetU64(0)) ? 1 : 0;
            // fp (register 30) points at object+540, the base of 12 slots of 64 bytes. Since 12 ×
            // 64 = 768, the words at fp+768 and fp+772 sit just past the slots and serve as two
            // running counters; their difference is the number of pending slots.
            ctx->SetS32(30, ctx->GetS32(18) + 540);
            bool jumpToUpdate = false;
            if (bc4 == 0)
            {
                // The words at object+1320 and +1324 are the start and end pointers of an array of
                // 12-byte entries. Equal pointers mean the array is empty, and the scan is
                // skipped.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1320u))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1324u))));
                int bc5 = (ctx->GetU64(3) == ctx->GetU64(2)) ? 1 : 0;
                // s6 (register 22) points at object+1488, the start/end pointer pair of the
                // 168-byte record array scanned later.
                ctx->SetS32(22, ctx->GetS32(18) + 1488);
                if (bc5 == 0)
                {
                    // a1 holds the end pointer as the stop value, and a2 holds the constant 1 that
                    // is copied into a0 on a match.
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(6, 1);
                    int bc6;
                    do
                    {
                        // Compares each entry's first word with the target through XOR, and a zero
                        // result sets a0 to 1. The loop visits every entry even after a match. It
                        // stops only on exact equality with the end pointer, so the byte span has
                        // to be a multiple of 12.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                        ctx->SetS32(3, ctx->GetS32(3) + 12);
                        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(23));
                        bc6 = (ctx->GetU64(3) != ctx->GetU64(5)) ? 1 : 0;
                        if (ctx->GetU64(2) == 0UL)
                            ctx->SetU64(4, ctx->GetU64(6));
                    } while (bc6 != 0);
                }
                // If no entry matched, the ring slot at the head counter is checked next, but only
                // when the word at object+1336 is nonzero.
                int bc7 = (ctx->GetU64(4) != ctx->GetU64(0)) ? 1 : 0;
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                if (bc7 == 0)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1336u))));
                    int bc8 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                    ctx->SetS32(2, 12);
                    if (bc8 == 0)
                    {
                        // Reduces the head counter at fp+768 modulo 12 with an unsigned divide
                        // that leaves the remainder in HI. Shifting left by 6 then scales it by
                        // the 64-byte slot size; a counter of 27 gives remainder 3 and the slot
                        // fp+192.
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 768u))));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                            RuntimeDispatcher.Break(ctx, ram, 0x7u);
                        uint dividend0 = ctx->GetU32(3), divisor0 = ctx->GetU32(2);
                        if (divisor0 == 0u)
                        {
                            ctx->LO = ulong.MaxValue;
                            ctx->HI = (ulong)(int)dividend0;
                        }
                        else
                        {
                            ctx->LO = (ulong)(int)(dividend0 / divisor0);
                            ctx->HI = (ulong)(int)(dividend0 % divisor0);
                        }
                        ctx->SetU64(4, ctx->HI);
                        ctx->SetS32(4, (int)ctx->GetU32(4) << 6);
                        // Register 31 is loaded with the guest return address before each call, as
                        // a jal would do.
                        ctx->SetU64(31, 0x1b0e54u);
                        ctx->SetS32(4, ctx->GetS32(30) + ctx->GetS32(4));
                        // sub_0024D730 receives the slot address, and its result is compared with
                        // the target; equality sets both s0 and a0 to 1.
                        sub_0024D730(ctx, ram);
                        int bc9 = (ctx->GetU64(2) != ctx->GetU64(23)) ? 1 : 0;
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (bc9 == 0)
                        {
                            ctx->SetS32(16, 1);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                }
                else
                {
                    // A match in the entry array also sets s0 to 1, so s0 and a0 are equal on
                    // every path out of this search.
                    ctx->SetS32(16, 1);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                }
                // A match so far skips the record scan and goes straight to the update block, with
                // a0 set to object+1320.
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, ctx->GetS32(18) + 1320);
                    jumpToUpdate = true;
                }
                else
                {
                    // Otherwise the 168-byte records from object+1488 are scanned for one whose
                    // word at offset 76 equals the target. The end pointer is reread on each pass,
                    // and a match sets a0 to 1 and stops the scan.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1488u))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 4u))));
                    while (ctx->GetU64(3) != ctx->GetU64(2))
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76u))));
                        if (ctx->GetU64(2) == ctx->GetU64(23))
                        {
                            ctx->SetS32(4, 1);
                            break;
                        }
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 4u))));
                        ctx->SetS32(3, ctx->GetS32(3) + 168);
                    }
                }
            }
            else
            {
                // With no target, the update block always runs.
                ctx->SetS32(4, 1);
            }
            bool skipUpdate = false;
            if (!jumpToUpdate)
            {
                // skipUpdate is true only when every search missed the target. The ring and record
                // handling after the update block runs in either case.
                skipUpdate = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(18) + 1320);
            }
            if (!skipUpdate)
            {
                // a1 holds the start and register 2 the end of the 12-byte array, and s5 (register
                // 21) keeps object+1320 for rereading the end pointer inside the loop.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1320u))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4u))));
                // Counts the elements: the byte span is multiplied by 0xAAAAAAAB keeping the low
                // 32 bits, which divides an exact multiple of 3 by 3 because 3 × 0xAAAAAAAB wraps
                // to 1. The arithmetic shift by 2 then divides by 4. For a span of 24 the low word
                // is 8 and the count is 2.
                ctx->SetS32(3, -1431699456);
                ctx->SetU64(3, ctx->GetU64(3) | 0xaaabu);
                ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                ctx->SetS32(22, ctx->GetS32(18) + 1488);
                { long prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                  ctx->LO = (ulong)(int)prod;
                  ctx->HI = (ulong)(int)(prod >> 32);
                  ctx->SetS32(2, (int)prod); }
                ctx->SetS32(3, ctx->GetS32(18) + 132);
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                int bc10 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                // Stack word 84 keeps object+132 across all the calls below; it is reloaded as the
                // first argument of both sub_00215D90 calls.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 84u), ctx->GetU32(3));
                // The cleanup loop runs only for a nonzero count. It always works on the last
                // entry, ending at end−12. It recounts after every pass and stops only at zero, so
                // progress depends on the callees shrinking the array.
                if (bc10 == 0)
                {
                    // s4 (register 20) keeps the same 0xAAAAAAAB multiplier for the recount inside
                    // the loop, and s3 (register 19) keeps object+32 as the argument for the inner
                    // calls.
                    ctx->SetS32(20, -1431699456);
                    ctx->SetS32(19, ctx->GetS32(18) + 32);
                    ctx->SetU64(20, ctx->GetU64(20) | 0xaaabu);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4u))));
                    while (true)
                    {
                        // Offsets −8 and −12 from the end pointer address the second and first
                        // words of the last 12-byte entry. s0 takes the first word and s1 the
                        // second word minus 1.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294967288u))));
                        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294967284u))));
                        ctx->SetS32(17, ctx->GetS32(2) + -1);
                        while (true)
                        {
                            // The inner loop calls sub_001E3A88 on object+32 and continues while
                            // s1 is less than its result, compared as signed values. Each pass
                            // calls sub_001C36E8 on object+32 and then makes a table call on the
                            // object.
                            ctx->SetU64(31, 0x1b0f1cu);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            sub_001E3A88(ctx, ram);
                            ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(2) ? 1 : 0));
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            ctx->SetU64(31, 0x1b0f00u);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            sub_001C36E8(ctx, ram);
                            // This is the table-call pattern used throughout. The object's word at
                            // +80 points to a table, and a slot holds a signed 16-bit value
                            // followed by a 32-bit guest address. The value is added to the object
                            // pointer to form the first argument, and the address goes to
                            // RuntimeDispatcher.CallIndirect. Here the slot is at 64/68.
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 80u))));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 64u)));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 68u))));
                            uint t3_250 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x1b0f14u);
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t3_250, ctx, ram);
                        }
                        // When stack word 80 is 1, the entry's first word (s0) is passed to
                        // sub_00255290 as the second argument, with the word at object+180 as the
                        // first. It then gets a table call through its own table at 224/228 with
                        // a1 = 0.
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 80u))));
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4u))));
                        }
                        else
                        {
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 180u))));
                            ctx->SetU64(31, 0x1b0f40u);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00255290(ctx, ram);
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 80u))));
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 224u)));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 228u))));
                            uint t0_345 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x1b0f58u);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t0_345, ctx, ram);
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4u))));
                        }
                        // The start pointer is reread after the calls, so the count reflects any
                        // change the callees made. Zero ends the outer loop; otherwise the loop
                        // restarts from the current end pointer.
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1320u))));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                        { long prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(20);
                          ctx->LO = (ulong)(int)prod;
                          ctx->HI = (ulong)(int)(prod >> 32);
                          ctx->SetS32(2, (int)prod); }
                        ctx->SetS32(2, ctx->GetS32(2) >> 2);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4u))));
                    }
                }
                // Makes three table calls on the object pointed to by object+1520, through slots
                // 168/172, 40/44 and 48/52. That pointer is reloaded from memory before each call
                // instead of being kept in a register.
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1520u))));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 168u)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 172u))));
                uint t1_391 = ctx->GetU32(3);
                ctx->SetU64(31, 0x1b0f90u);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t1_391, ctx, ram);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1520u))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 40u)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 44u))));
                uint t1_396 = ctx->GetU32(3);
                ctx->SetU64(31, 0x1b0fa8u);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t1_396, ctx, ram);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1520u))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 48u)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 52u))));
                uint t1_401 = ctx->GetU32(3);
                ctx->SetU64(31, 0x1b0fc0u);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t1_401, ctx, ram);
                // Passes the signed halfword at object+1374, with bit 0x80 cleared, to
                // sub_001DD9B8 with 11 as the second argument; −129 has every bit set except 0x80,
                // so 0x00C3 becomes 0x0043.
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(18) + 1374u)));
                ctx->SetS32(6, -129);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(5, 11);
                ctx->SetU64(31, 0x1b0fd8u);
                ctx->SetU64(6, ctx->GetU64(2) & ctx->GetU64(6));
                sub_001DD9B8(ctx, ram);
                // When the halfword at object+1356 equals 1, sub_001DD590 is consulted first. A
                // nonzero result sends the +1374 halfword with 0x2 ORed in. In either case the
                // halfword is then sent with 0x1 ORed in. It is reread before each call, so each
                // call uses the value current at that time.
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(18) + 1356u)));
                ctx->SetS32(2, 1);
                if (ctx->GetU64(3) != ctx->GetU64(2))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 228u))));
                }
                else
                {
                    ctx->SetU64(31, 0x1b0ff0u);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_001DD590(ctx, ram);
                    int bc20 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    if (bc20 == 0)
                    {
                        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(18) + 1374u)));
                        ctx->SetS32(5, 11);
                        ctx->SetU64(31, 0x1b1008u);
                        ctx->SetU64(6, ctx->GetU64(6) | 0x2u);
                        sub_001DD9B8(ctx, ram);
                    }
                    ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(18) + 1374u)));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(5, 11);
                    ctx->SetU64(31, 0x1b101cu);
                    ctx->SetU64(6, ctx->GetU64(6) | 0x1u);
                    sub_001DD9B8(ctx, ram);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 228u))));
                }
                // Bit 0x40 of the flag word decides whether sub_004037B0 is first called on (word
                // at object+20)+924. Both paths then call sub_001E1B80 on the word at object+272
                // with a1 = 0.
                ctx->SetU64(2, ctx->GetU64(2) & 0x40u);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 272u))));
                }
                else
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 20u))));
                    ctx->SetU64(31, 0x1b1038u);
                    ctx->SetS32(4, ctx->GetS32(4) + 924);
                    sub_004037B0(ctx, ram);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 272u))));
                }
                ctx->SetU64(31, 0x1b1044u);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001E1B80(ctx, ram);
                // Second cleanup pass: walks the 168-byte records from start to end and stamps
                // each record's word at +16 with a fixed value built from two constants. s4
                // records the byte span before the walk, and s1 the end pointer read at the start.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1488u))));
                ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 4u))));
                ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(17) ? 1 : 0));
                int bc22 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                ctx->SetS32(20, ctx->GetS32(17) - ctx->GetS32(4));
                if (bc22 == 0)
                {
                    ctx->SetS32(2, 4980736);
                    ctx->SetS32(19, ctx->GetS32(2) + -32736);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                    while (true)
                    {
                        // s0 holds the next record's address so the walk can continue after the
                        // call overwrites a0. The walk stops once that address is no longer below
                        // s1.
                        ctx->SetS32(16, ctx->GetS32(4) + 168);
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4u))));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                        int bc23 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16u), ctx->GetU32(19));
                        if (bc23 == 0)
                        {
                            ctx->SetS32(3, ctx->GetS32(3) + 16);
                            while (true)
                            {
                                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                ctx->SetS32(3, ctx->GetS32(3) + 16);
                            }
                        }
                        // The record's first word is reloaded as the argument for sub_003C0540,
                        // and the call is made only when that word is nonzero.
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x1b10acu);
                            sub_003C0540(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                        ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(17) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                    }
                }
                // Moves the record array's end pointer back by the span measured before the walk.
                // If the callees changed nothing, end then equals start and the array is empty.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 4u))));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(20));
                ctx->SetU64(31, 0x1b10d0u);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 4u), ctx->GetU32(2));
                // sub_001A9C88 and sub_001A9DC8 each receive the object. The words at object+1512
                // and +1516 are zeroed after the respective call returns.
                sub_001A9C88(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 1512u), ctx->GetU32(0));
                ctx->SetU64(31, 0x1b10dcu);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_001A9DC8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 1516u), ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // Two more sub_001DD9B8 calls follow on the object, with second arguments 32 and
                // 31 and a zero third argument.
                ctx->SetS32(5, 32);
                ctx->SetU64(31, 0x1b10f0u);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001DD9B8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(5, 31);
                ctx->SetU64(31, 0x1b1100u);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001DD9B8(ctx, ram);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 80u))));
                // s3 (register 19) keeps the word at object+224, which later table calls take as
                // their third argument.
                ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 224u))));
                // The LoadDoubleLeft/Right pair at +203 and +196 reads the eight possibly
                // unaligned bytes object+196..203 into register 5. The store pair writes them to
                // stack offsets 0..7, giving a local copy that is passed by address later.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(18) + 203u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(18) + 196u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 7u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29));
                // Table call on the object through slots 296/300.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 296u)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 300u))));
                uint t1_619 = ctx->GetU32(3);
                ctx->SetU64(31, 0x1b1128u);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t1_619, ctx, ram);
                // Bit 0x40 is tested on a fresh read of the flag word, since the call may have
                // changed it. When the bit is set, all the buffer work below is skipped.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 228u))));
                ctx->SetU64(2, ctx->GetU64(2) & 0x40u);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                }
                else
                {
                    // s0 is stack+16, a buffer that sub_00248AF0 fills; that call also receives
                    // the stack copy at stack+0. s4 keeps the fixed base 5308416 for two later
                    // loads at offset −22880 (unsigned wraparound), and s1 receives the word at
                    // that address.
                    ctx->SetS32(16, ctx->GetS32(29) + 16);
                    ctx->SetS32(2, 5308416);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944416u))));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x1b1158u);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00248AF0(ctx, ram);
                    // Tests the first two signed bytes of the buffer. s1 ends as 0 only when byte
                    // 16 lies in 1..(word at s1+16)−2 and byte 17 lies in 1..(word at s1+20)−2;
                    // every other case sets it to 1. With a limit word of 10, a byte must be 1..8.
                    // s1 serves first as the pointer to the limits and then as the result.
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
                    int bc26 = (ctx->GetS64(3) <= 0L) ? 1 : 0;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    bool s1Set = false;
                    if (bc26 == 0)
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 16u))));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                        int bc27 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 17u)));
                        if (bc27 == 0)
                        {
                            if (!(ctx->GetS64(3) > 0L))
                            {
                                ctx->SetS32(17, 1);
                                s1Set = true;
                            }
                            else
                            {
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20u))));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                                int bc29 = (ctx->GetU64(2) != ctx->GetU64(0)) ? 1 : 0;
                                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                                s1Set = bc29 != 0;
                            }
                        }
                    }
                    if (!s1Set)
                        ctx->SetS32(17, 1);
                    ctx->SetU64(31, 0x1b11a0u);
                    ctx->SetS32(5, 2);
                    // sub_00248BE0 is called on the buffer with 2 as its second argument before
                    // the result in s1 is used.
                    sub_00248BE0(ctx, ram);
                    if (ctx->GetU64(17) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(18) + 1352u)));
                    }
                    else
                    {
                        // When s1 is 1, both words of the stack copy are rebuilt from the results
                        // of sub_001E4378 and sub_001E4380, each called with the word at the fixed
                        // address. Each result is halved toward zero by adding its sign bit before
                        // the arithmetic shift, then shifted left by 4. A result of 7 gives 3 and
                        // 48, and −7 gives −3 and −48.
                        ctx->SetU64(31, 0x1b11b0u);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4294944416u))));
                        sub_001E4378(ctx, ram);
                        ctx->SetS32(3, (int)(ctx->GetU32(2) >> 31));
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4294944416u))));
                        ctx->SetS32(3, ctx->GetS32(3) >> 1);
                        ctx->SetU64(5, ctx->GetU64(5) & 0xfu);
                        ctx->SetS32(3, (int)ctx->GetU32(3) << 4);
                        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(5));
                        ctx->SetU64(31, 0x1b11d8u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                        sub_001E4380(ctx, ram);
                        ctx->SetS32(3, (int)(ctx->GetU32(2) >> 31));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u))));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(5, -16);
                        ctx->SetS32(3, ctx->GetS32(3) >> 1);
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                        ctx->SetU64(4, ctx->GetU64(4) & 0xfu);
                        ctx->SetS32(3, (int)ctx->GetU32(3) << 4);
                        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
                        // Masking with −16 clears the low four bits of both words, and ORing 8
                        // sets them to 8, replacing the nibbles kept from the old words. The 48
                        // example ends as 56 and −48 as −40.
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                        ctx->SetU64(2, ctx->GetU64(2) | 0x8u);
                        ctx->SetU64(3, ctx->GetU64(3) | 0x8u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetU32(3));
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(18) + 1352u)));
                    }
                    // Decides what happens before the record at stack+32 is built. A nonzero
                    // halfword at object+1352 or +1410 goes straight to building it. Otherwise the
                    // table call at 304/308 runs, taking the stack copy, s3 and two zero
                    // arguments. A zero result also builds the record, and a nonzero result skips
                    // it.
                    bool skipQuery = false;
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU32(0));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(18) + 1410u)));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 80u))));
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 304u)));
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 308u))));
                            uint t1_768 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x1b1250u);
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t1_768, ctx, ram);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 80u))));
                                skipQuery = true;
                            }
                            else
                            {
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU32(0));
                            }
                        }
                    }
                    if (!skipQuery)
                    {
                        // Fills the record at stack+32 as follows: word 0 = 1, bytes 4..11 = the
                        // stack copy, word 12 = s3, word 16 = −1, word 20 = 1. Words 24, 28 and 32
                        // end as 0.
                        ctx->SetS32(16, ctx->GetS32(29) + 32);
                        ctx->SetS32(3, 1);
                        ctx->SetS32(2, -1);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20u), ctx->GetU32(3));
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16u), ctx->GetU32(2));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24u), ctx->GetU32(3));
                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 60u), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU32(3));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + 7u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + 43u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(29) + 36u));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 44u), ctx->GetU32(19));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20u), ctx->GetU32(3));
                        ctx->SetU64(31, 0x1b12acu);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 56u), ctx->GetU32(0));
                        // sub_002139D8 receives the object, the record and the stack copy. If it
                        // returns zero, word 20 of the record is cleared and the call is repeated
                        // once with the same arguments. Either way the object's table pointer is
                        // reloaded for the next table call.
                        sub_002139D8(ctx, ram);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 80u))));
                        }
                        else
                        {
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52u), ctx->GetU32(0));
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x1b12c8u);
                            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_002139D8(ctx, ram);
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 80u))));
                        }
                    }
                    // Two table calls follow: slots 312/316 with the stack copy, s3 and two zero
                    // arguments, then slots 376/380. a0 is left holding the object for the shared
                    // code below.
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 312u)));
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 316u))));
                    uint t1_876 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x1b12ecu);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t1_876, ctx, ram);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 80u))));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 376u)));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 380u))));
                    uint t1_881 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x1b1300u);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t1_881, ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                }
                // Both paths reach this point with a0 equal to the object. sub_001DD9B8 is called
                // with second argument 0 and then 27, each with a zero third argument.
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x1b1310u);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001DD9B8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(5, 27);
                ctx->SetU64(31, 0x1b1320u);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001DD9B8(ctx, ram);
                // sub_00215D90 is called twice on object+132, reloaded from stack word 84, with
                // second arguments 34 and 9 and a zero third argument.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 84u))));
                ctx->SetS32(5, 34);
                ctx->SetU64(31, 0x1b1330u);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00215D90(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 84u))));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x1b1340u);
                ctx->SetS32(5, 9);
                sub_00215D90(ctx, ram);
                // sub_0019ECD0 receives the object pointed to by object+236, while s0 keeps that
                // object's word at +12 across the call. The result is an object whose first word
                // is its table, used for a table call through slots 112/116 with a1 = 1.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 236u))));
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(31, 0x1b1350u);
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12u))));
                sub_0019ECD0(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                ctx->SetS32(5, 1);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 112u)));
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 116u))));
                uint t1_948 = ctx->GetU32(6);
                ctx->SetU64(31, 0x1b1368u);
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t1_948, ctx, ram);
                // Shifting left 16 and then arithmetically right 16 sign-extends the low halfword
                // of the result, so 0x12345 becomes 0x2345 and 0xFFFF becomes −1. That value, s0
                // and the object are passed to sub_001E35D8.
                ctx->SetS32(2, ctx->GetS32(2) << 16);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(2) >> 16);
                ctx->SetU64(31, 0x1b137cu);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_001E35D8(ctx, ram);
                // sub_00253FD8 is called as (object, 3, 0, 0), then sub_001DD210 on the object,
                // then the table call at 376/380 again.
                ctx->SetS32(5, 3);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x1b1390u);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00253FD8(ctx, ram);
                ctx->SetU64(31, 0x1b1398u);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_001DD210(ctx, ram);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 80u))));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 376u)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 380u))));
                uint t1_979 = ctx->GetU32(3);
                ctx->SetU64(31, 0x1b13acu);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t1_979, ctx, ram);
                // The last sub_001DD9B8 call, with second argument 14, passes −100 only when the
                // word at base+9028 is nonzero and the word at base+9032 equals this object;
                // otherwise it passes 0. bc38 starts at 1, so a zero first word selects 0 without
                // reading the second.
                ctx->SetS32(2, 4784128);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 9028u))));
                int bc37 = (ctx->GetU64(3) == ctx->GetU64(0)) ? 1 : 0;
                ctx->SetS32(2, 4784128);
                int bc38 = 1;
                if (bc37 == 0)
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 9032u))));
                    bc38 = (ctx->GetU64(18) != ctx->GetU64(3)) ? 1 : 0;
                }
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (bc38 == 0)
                {
                    ctx->SetS32(5, 14);
                    ctx->SetU64(31, 0x1b13d4u);
                    ctx->SetS32(6, -100);
                    sub_001DD9B8(ctx, ram);
                }
                else
                {
                    ctx->SetS32(5, 14);
                    ctx->SetU64(31, 0x1b13ecu);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001DD9B8(ctx, ram);
                }
            }
            // Ring handling runs whether or not the update block ran. With no target, sub_001DD2B8
            // is called on the object until the counters at fp+772 and fp+768 are equal, so the
            // loop ends only when that callee makes them meet.
            if (ctx->GetU64(23) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 772u))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 768u))));
                int bc54 = (ctx->GetU64(3) == ctx->GetU64(2)) ? 1 : 0;
                ctx->SetU64(16, ctx->GetU64(30) + ctx->GetU64(0));
                if (bc54 == 0)
                {
                    do
                    {
                        ctx->SetU64(31, 0x1b1568u);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_001DD2B8(ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 772u))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 768u))));
                    } while (ctx->GetU64(3) != ctx->GetU64(2));
                }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 228u))));
            }
            else
            {
                // With a target, s3 (register 19) is the ring index being examined, counted from
                // the head counter at fp+768 and starting at 0.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1336u))));
                int bc40 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                bool countLoaded = false;
                if (bc40 == 0)
                {
                    // Computes the head slot the same way as before: the counter modulo 12, times
                    // 64, plus fp. A match from sub_0024D720 calls sub_001DD210 on the object and
                    // leaves s3 at 0. Otherwise sub_0024D730 is tried and s3 becomes 1 whether or
                    // not it matches; a match there also calls sub_001A6238(fp, 0, 0).
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 768u))));
                    ctx->SetS32(2, 12);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        RuntimeDispatcher.Break(ctx, ram, 0x7u);
                    uint dividend1 = ctx->GetU32(4), divisor1 = ctx->GetU32(2);
                    if (divisor1 == 0u)
                    {
                        ctx->LO = ulong.MaxValue;
                        ctx->HI = (ulong)(int)dividend1;
                    }
                    else
                    {
                        ctx->LO = (ulong)(int)(dividend1 / divisor1);
                        ctx->HI = (ulong)(int)(dividend1 % divisor1);
                    }
                    ctx->SetU64(3, ctx->HI);
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 6);
                    ctx->SetS32(16, ctx->GetS32(30) + ctx->GetS32(3));
                    ctx->SetU64(31, 0x1b1428u);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0024D720(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(23))
                    {
                        ctx->SetU64(31, 0x1b1438u);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_001DD210(ctx, ram);
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 772u))));
                        countLoaded = true;
                    }
                    else
                    {
                        ctx->SetU64(31, 0x1b1448u);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0024D730(ctx, ram);
                        int bc44 = (ctx->GetU64(2) != ctx->GetU64(23)) ? 1 : 0;
                        ctx->SetS32(19, 1);
                        if (bc44 == 0)
                        {
                            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x1b1460u);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_001A6238(ctx, ram);
                            ctx->SetS32(19, 1);
                        }
                    }
                }
                if (!countLoaded)
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 772u))));
                // The pending count is the counter at +772 minus the counter at +768. When s3 is
                // not below it, the scan loop is skipped.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 768u))));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 232u))));
                }
                else
                {
                    // Scans ring slots from head+s3. Each index is reduced modulo 12 and scaled by
                    // 64, so head 10 with s3 = 3 gives 13, remainder 1, and slot fp+64. A slot
                    // that matches the target through either sub_0024D720 or sub_0024D730 is
                    // passed with its index to sub_001A69B0 on fp, and s3 stays put. A slot that
                    // matches through neither advances s3.
                    ctx->SetU64(17, ctx->GetU64(30) + ctx->GetU64(0));
                    ctx->SetS32(20, 12);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 768u))));
                    while (true)
                    {
                        if (ctx->GetU64(20) == ctx->GetU64(0))
                            RuntimeDispatcher.Break(ctx, ram, 0x7u);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                        uint dividend2 = ctx->GetU32(2), divisor2 = ctx->GetU32(20);
                        if (divisor2 == 0u)
                        {
                            ctx->LO = ulong.MaxValue;
                            ctx->HI = (ulong)(int)dividend2;
                        }
                        else
                        {
                            ctx->LO = (ulong)(int)(dividend2 / divisor2);
                            ctx->HI = (ulong)(int)(dividend2 % divisor2);
                        }
                        ctx->SetU64(3, ctx->HI);
                        ctx->SetS32(3, (int)ctx->GetU32(3) << 6);
                        ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(3));
                        ctx->SetU64(31, 0x1b14acu);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0024D720(ctx, ram);
                        int bc46 = (ctx->GetU64(2) == ctx->GetU64(23)) ? 1 : 0;
                        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                        bool advanced = false;
                        if (bc46 == 0)
                        {
                            ctx->SetU64(31, 0x1b14bcu);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_0024D730(ctx, ram);
                            if (ctx->GetU64(2) != ctx->GetU64(23))
                            {
                                ctx->SetS32(19, ctx->GetS32(19) + 1);
                                advanced = true;
                            }
                            else
                            {
                                ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                            }
                        }
                        if (!advanced)
                        {
                            ctx->SetU64(31, 0x1b14d0u);
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            sub_001A69B0(ctx, ram);
                        }
                        // The count is recomputed from both counters after every pass, so when s3
                        // does not advance the loop depends on sub_001A69B0 reducing the count.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 772u))));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 768u))));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(2) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 768u))));
                    }
                    // The target's word at +232 points to a structure whose signed halfword at +18
                    // chooses the next step.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 232u))));
                }
                ctx->SetS32(4, 2);
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 18u)));
                // Only when that halfword equals 2 are the 168-byte records scanned for a word at
                // +132 equal to the target. Each such record gets 1 at +136 and zeros at +132 and
                // +152.
                if (ctx->GetU64(3) != ctx->GetU64(4))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 228u))));
                }
                else
                {
                    ctx->SetS32(2, ctx->GetS32(18) + 1488);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1488u))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u))));
                    int bc50 = (ctx->GetU64(4) == ctx->GetU64(3)) ? 1 : 0;
                    ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                    if (bc50 == 0)
                    {
                        ctx->SetU64(3, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetS32(5, 1);
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 132u))));
                        while (true)
                        {
                            if (ctx->GetU64(2) != ctx->GetU64(23))
                            {
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u))));
                            }
                            else
                            {
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 136u), ctx->GetU32(5));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 132u), ctx->GetU32(0));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 152u), ctx->GetU32(0));
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u))));
                            }
                            ctx->SetS32(4, ctx->GetS32(4) + 168);
                            // The walk stops on exact equality with the end pointer, which is
                            // reread on each pass, so the span has to be a multiple of 168.
                            if (ctx->GetU64(4) == ctx->GetU64(2)) break;
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 132u))));
                        }
                    }
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 228u))));
                }
            }
            // −2049 has every bit set except 0x800. The mask clears the busy bit in the flag word
            // that register 2 holds, freshly read, on every path into this point, so bits the
            // callees changed are kept.
            ctx->SetS32(3, -2049);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 228u), ctx->GetU32(2));
        }
        // Restores the saved registers and the return address from the same frame offsets used on
        // entry before the frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        // Control returns through RuntimeDispatcher.OnReturn with the restored return address from
        // register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
} // class RecompiledFunctions
