/*
 * Three routines work on guest memory through CpuContext registers and follow the MIPS calling
 * convention: arguments arrive in registers 4-6, results leave in register 2, register 29 is the
 * stack pointer and register 31 the return address. Each routine saves the callee-saved registers
 * it uses in a stack frame, restores them at the end and passes the return address to
 * RuntimeDispatcher.OnReturn. Object methods are reached by reading a signed 16-bit offset and a
 * target word from a table that the object's first word points to. sub_002055D8 stores a halfword
 * at offset 188 of its second argument, and sub_002056A8 later reads and clears it to find a
 * matching element in a word list at offset 176 of its first argument; sub_002057E0 walks the same
 * kind of list. Each routine returns -1 or 0 in register 2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Recompiled PS2 functions.</summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Argument 1 (register 4) is kept in register 18 and later passed to sub_00206608. Argument 2
    /// (register 5, kept in 17) supplies the word at offset 8 as a call argument and receives
    /// results at offsets 188 and 190. Argument 3 (register 6, kept in 16) is the object whose
    /// table methods are called. Returns -1 when the first check call returns nonzero or the third
    /// returns zero, otherwise 0.
    /// </summary>
    public static void sub_002055D8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this entry address, the body is skipped entirely,
        // including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x2055D8U, ctx, ram)) return;

        bool bne_cond;
        // Opens a 64-byte frame: registers 16-18 are saved as full 128-bit values at offsets 48,
        // 32 and 16, and the return address at offset 0, so they can be restored before OnReturn.
        ctx->SetS32(29, (ctx->GetS32(29) + ((int)-64)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(17));
        // Under the MIPS convention register 0 always reads zero, so adding it is a plain register
        // copy; argument 3 moves to callee-saved register 16 so it survives the calls below.
        ctx->SetU64(16, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        // Table dispatch: the signed halfword at table offset 104 is added to the object address
        // to form the first argument, and the word at 108 is the call target. The second argument
        // is the word at offset 8 of argument 2.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108U));
        {
            uint callTarget = ctx->GetU32(2);
            // Register 31 is set to the resume address before the indirect call, as a MIPS
            // jump-and-link would do, so the callee returns through it.
            ctx->SetU64(31, 2119184UL);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        }
        // A nonzero result ends the function with -1. Register 2 is set to -1 before the test, and
        // the zero path overwrites it with its own loads.
        bne_cond = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, -1);
        if (!bne_cond)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // Register 5 is reloaded from argument 2 before each call because the previous call
            // may change argument registers.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36U));
            {
                uint callTarget = ctx->GetU32(3);
                ctx->SetU64(31, 2119216UL);
                ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
            }
            // sub_00206608 receives argument 1, which was kept in register 18 across the earlier
            // calls.
            ctx->SetU64(31, 2119224UL);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_00206608(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 88U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 92U));
            {
                uint callTarget = ctx->GetU32(2);
                ctx->SetU64(31, 2119248UL);
                ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
            }
            // A zero result from the offset-92 method gives -1; a nonzero one continues to the
            // bookkeeping below.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, -1);
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172U));
                {
                    uint callTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 2119276UL);
                    ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                }
                // The result of the offset-172 method is stored as the halfword at offset 188 of
                // argument 2. sub_002056A8 later compares the same method's result on each list
                // element with this halfword.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 188U, (ushort)ctx->GetU32(2));
                ctx->SetS32(5, 1);
                // Offset 190 is cleared, and register 5 is set to 1 as the second argument of the
                // offset-292 method.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 190U, (ushort)ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 288U));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 292U));
                {
                    uint callTarget = ctx->GetU32(3);
                    ctx->SetU64(31, 2119308UL);
                    ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                }
                // The success path returns 0.
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
        }
        // Restores the saved registers and the return address from the frame, releases the 64
        // bytes and passes the return address to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + ((int)64)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Argument 1 (register 4, kept in 20) owns the word list at offset 176, whose end pointer is
    /// at 180. Argument 2 (register 5, kept in 18) holds the halfword key at offset 188 and the
    /// word at offset 8. Argument 3 (register 6, kept in 21) chooses the second argument to
    /// sub_002BBE58. Returns -1 if the key is zero, no element matches or the matched element's
    /// offset-92 method returns zero; otherwise 0.
    /// </summary>
    public static void sub_002056A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2056A8U, ctx, ram)) return;

        bool bne_cond;
        // Opens a 112-byte frame that saves registers 16-21 and the return address.
        ctx->SetS32(29, (ctx->GetS32(29) + ((int)-112)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(20));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(21));
        ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(17));
        // The key is sign-extended from 16 bits, so a stored 0xFFFF reads as -1, and it is
        // compared as a 64-bit value with each method result.
        ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 188U));
        bne_cond = ctx->GetU64(17) != ctx->GetU64(0);
        ctx->SetU64(21, (ctx->GetU64(6) + ctx->GetU64(0)));
        if (!bne_cond)
        {
            ctx->SetS32(2, -1);
        }
        else
        {
            bool found = false;
            // Register 19 keeps the address of the list header (argument 1 + 176). The end pointer
            // in its word at +4 is reread after each call.
            ctx->SetS32(3, (ctx->GetS32(20) + ((int)176)));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 176U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4U));
            // An empty list, where begin equals end, skips the search; register 16 is then cleared
            // to 0 below.
            bool atEnd = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetU64(19, (ctx->GetU64(3) + ctx->GetU64(0)));
            if (!atEnd)
            {
                // Each list slot holds an object pointer. Register 16 walks the slots 4 bytes at a
                // time while register 5 holds the object in the current slot.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                while (true)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168U));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172U));
                    {
                        uint callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 2119444UL);
                        ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                    }
                    // On a match, register 16 is replaced by the object pointer in that slot, so
                    // from here on it names the object rather than the slot.
                    if (ctx->GetU64(2) == ctx->GetU64(17))
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        found = true;
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
                    ctx->SetS32(16, (ctx->GetS32(16) + ((int)4)));
                    // Example: with begin 0x1000 and end 0x1008, the slots at 0x1000 and 0x1004
                    // are tested; the pointer then reaches 0x1008 and the loop stops without a
                    // match.
                    if (ctx->GetU64(16) == ctx->GetU64(2)) break;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
            }
            if (!found)
            {
                ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            // -1 is preloaded; the paths below either keep it or clear register 2.
            ctx->SetS32(2, -1);
            if (!isNull)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // Calls the matched object's offset-92 method with the word at offset 8 of
                // argument 2; a zero result gives -1.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8U));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 88U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 92U));
                {
                    uint callTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 2119504UL);
                    ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                }
                bool beq_cond = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, -1);
                if (!beq_cond)
                {
                    // The key at offset 188 is cleared before the follow-up calls, so a second
                    // call with the same argument 2 returns -1 at the key check.
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 188U, (ushort)ctx->GetU32(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8U));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    // Calls the matched object's offset-44 method, then sub_00206608 on argument
                    // 1, and then stores the word 1 at offset 36 of the object.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40U));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44U));
                    {
                        uint callTarget = ctx->GetU32(3);
                        ctx->SetU64(31, 2119540UL);
                        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                    }
                    ctx->SetU64(31, 2119548UL);
                    ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                    sub_00206608(ctx, ram);
                    ctx->SetS32(2, 1);
                    // Register 3 serves only as a base: the word at 5308416 + 19460 = 5327876 is
                    // read, and if it is zero sub_002BBE58 is skipped.
                    ctx->SetS32(3, 5308416);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36U, (uint)ctx->GetU32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 19460U));
                    bool noHandler = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!noHandler)
                    {
                        // sub_002BBE58 gets that word as its first argument, with 0 as the second
                        // when argument 3 is nonzero and -1 when it is zero. Register 2 is cleared
                        // either way, so the result is 0.
                        if (ctx->GetU64(21) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 2119588UL);
                            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                            sub_002BBE58(ctx, ram);
                            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                        }
                        else
                        {
                            ctx->SetU64(31, 2119604UL);
                            ctx->SetS32(5, -1);
                            sub_002BBE58(ctx, ram);
                            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                        }
                    }
                }
            }
        }
        // Restores registers 16-21 and the return address from the prologue layout and releases
        // the 112-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + ((int)112)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Argument 1 (register 4, kept in 21) owns a word list at offset 176. Argument 2 (register 5,
    /// kept in 20) holds at offset 12 the word passed to sub_002455B8 and sub_001D9E90. Returns -1
    /// when that word is zero, when sub_002455B8 returns zero or when any list object's offset-108
    /// method returns nonzero. Otherwise it runs a loop over sub_00221328, may call sub_0021E058,
    /// calls sub_00204B38 with both arguments and returns 0.
    /// </summary>
    public static void sub_002057E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2057E0U, ctx, ram)) return;

        // Opens a 128-byte frame that saves registers 16-22 and the return address.
        ctx->SetS32(29, (ctx->GetS32(29) + ((int)-128)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(21));
        ctx->SetU64(20, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(16));
        ctx->SetU64(21, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12U));
        // Register 2 is preset to 0, so a zero word at offset 12 takes the -1 path without calling
        // sub_002455B8.
        bool noEntry = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!noEntry)
        {
            ctx->SetU64(31, 2119712UL);
            sub_002455B8(ctx, ram);
            // The unsigned test 0 < result turns any nonzero return into 1 and zero into 0; for
            // example, a result of 7 gives 1.
            ctx->SetU64(2, (uint)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
        }
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, -1);
        }
        else
        {
            // Offset 12 is reread because register 4 was handed to sub_002455B8; the value is kept
            // in register 22 for sub_0021E058 later.
            ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12U));
            ctx->SetU64(31, 2119740UL);
            ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
            sub_001D9E90(ctx, ram);
            ctx->SetS32(3, 5308416);
            // The result of sub_001D9E90 stays in callee-saved register 18. It is the second
            // argument to every list-object call and to sub_00221328.
            ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, (ctx->GetS32(21) + ((int)176)));
            // The unsigned offset wraps: 5308416 + 4294944388 modulo 2^32 is 5308416 - 22908 =
            // 5285508, so this reads the word at 5285508 into register 17.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944388U));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 176U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
            bool atEnd = ctx->GetU64(16) == ctx->GetU64(3);
            ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
            bool rejected = false;
            if (!atEnd)
            {
                // Walks the list as in sub_002056A8, but calls the offset-108 method with the
                // sub_001D9E90 result as the second argument; the slot pointer advances before the
                // result is tested.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                while (true)
                {
                    ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104U));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108U));
                    {
                        uint callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 2119800UL);
                        ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                    }
                    bool bne_cond = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(16, (ctx->GetS32(16) + ((int)4)));
                    // Any nonzero answer stops the walk, and the function returns -1 without
                    // running the loop below.
                    if (bne_cond)
                    {
                        rejected = true;
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
                    if (ctx->GetU64(16) == ctx->GetU64(2)) break;
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
            }
            if (rejected)
            {
                ctx->SetS32(2, -1);
            }
            else
            {
                // Register 19 is reused as a base address; because it is callee-saved under the
                // MIPS convention, it still holds 5308416 after the loop's calls.
                ctx->SetS32(19, 5308416);
                while (true)
                {
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2119868UL);
                    ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                    // Repeats until sub_00221328, called with the word read from 5285508 and the
                    // sub_001D9E90 result, returns zero. Each nonzero result supplies a signed
                    // halfword at +192 and a word at +180, which feed sub_00221E70; the halfword
                    // and the same first word then feed sub_00255750.
                    sub_00221328(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192U));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 180U));
                    ctx->SetU64(31, 2119844UL);
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00221E70(ctx, ram);
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2119856UL);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00255750(ctx, ram);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12U));
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                bool noOwner = ctx->GetU64(4) == ctx->GetU64(0);
                // Another wrapped offset: 5308416 - 22884 = 5285532, and the word there becomes
                // the first argument of sub_0021E058.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294944412U));
                if (!noOwner)
                {
                    ctx->SetU64(31, 2119900UL);
                    sub_002455B8(ctx, ram);
                    // Uses the same nonzero-to-1 test as above. sub_0021E058 runs only when offset
                    // 12 is still nonzero and sub_002455B8 returns nonzero, with register 22 as
                    // its second argument.
                    ctx->SetU64(2, (uint)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
                }
                bool beq_cond = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                if (!beq_cond)
                {
                    ctx->SetU64(31, 2119920UL);
                    ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));
                    sub_0021E058(ctx, ram);
                }
                // sub_00204B38 runs on every path that reaches here, with the two original
                // arguments, and the function then returns 0.
                ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                ctx->SetU64(31, 2119932UL);
                ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
                sub_00204B38(ctx, ram);
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
        }
        // Restores registers 16-22 and the return address and releases the 128-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + ((int)128)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
