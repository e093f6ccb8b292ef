/*
 * Two routines that work on guest CPU state (CpuContext, using MIPS register numbering: 2 holds
 * results, 4 and 5 carry arguments, 16 to 19 are callee-saved, 29 is the stack pointer, 31 the
 * return address) and on emulated RAM. sub_00153A28 takes an object in register 4 and a container
 * in register 5, and feeds the results of the object's table methods into the container.
 * sub_00153B50 looks up an object, then takes one of three paths. Two of them walk chains of
 * related objects and make the same pair of table calls on each one found. The third fills a stack
 * record through sub_00153A28 and walks the list it produces. Table methods are reached through a
 * pointer at object+80 (or at sub-object+896). Each entry is a signed 16-bit this-adjustment
 * followed by a 32-bit target address.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 holds the object (kept in 16) and register 5 the container (kept in 18);
    /// sub_003DD0C0 is run on the container before the object is examined.
    /// </summary>
    public static void sub_00153A28(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body is skipped, including frame setup, so no
        // stack is touched.
        if (RuntimeDispatcher.CheckEntry(0x00153A28u, ctx, ram)) return;
        // Reserves a 64-byte frame. Registers 16, 17 and 18 are saved as full 128-bit values and
        // register 31 as 64 bits, all restored in reverse at L_5.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // Adding register 0, which is the MIPS zero register, is a plain copy. The argument
        // registers are copied into saved registers so they survive the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 is loaded with the address after each call site before the call, the way a
        // jump-and-link would set it, so the callee's OnReturn sees the expected return address.
        ctx->SetU64(31, 0x153A4Cul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        // A null object skips every object call; only the sub_003DD0C0 call on the container has
        // happened.
        if (ctx->GetU64(16) == ctx->GetU64(0)) goto L_5;
        // Follows the pointer at object+232 and reads the signed 16-bit field at +20 of that
        // record; zero selects the L_4 path.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232));
        ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20));
        // The test is taken before register 3 is reloaded with the method-table pointer from
        // object+80, because both branches need that pointer.
        bool s0_000 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
        if (s0_000) goto L_4;
        // Table slot at +24/+28: the 16-bit adjustment is added to the object address to form the
        // this-pointer in register 4, and the 32-bit word is the target handed to CallIndirect.
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        {
            uint n = ctx->GetU32(2);
            ctx->SetU64(31, 0x153A74ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(n, ctx, ram);
        }
        // The slot-24 result is kept in register 17 and passed to sub_00250660; a non-zero answer
        // sends control to L_2 instead of the chain walk.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x153A80ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00250660(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L_2;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320));
        goto L_3;
    // Slot +176/+180 is called on the original object, and a non-zero result is passed to
    // sub_003DCF30 with the container as the first argument.
    L_2:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180));
        {
            uint n_000 = ctx->GetU32(2);
            ctx->SetU64(31, 0x153A9Cul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(n_000, ctx, ram);
        }
        // The container is loaded into register 4 before the branch so the shared exit and the
        // sub_003DCF30 call both find it there.
        bool s0_001 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        if (s0_001) goto L_5;
        ctx->SetU64(31, 0x153AACul);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003DCF30(ctx, ram);
        goto L_5;
    L_3:
        if (ctx->GetU64(2) != 0ul) ctx->SetU64(17, ctx->GetU64(2));
        if (ctx->GetU64(17) == ctx->GetU64(0)) goto L_5;
        // Walks the chain through the link word at +316. Each element has its slot-176 method
        // called, and the result goes into register 16.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
        while (true)
        {
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180));
            {
                uint n_001 = ctx->GetU32(2);
                ctx->SetU64(31, 0x153AD8ul);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(n_001, ctx, ram);
            }
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x153AE8ul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_003DD150 is called with the container and the slot-176 result. sub_003DCF30 then
            // runs only when that result is non-zero and sub_003DD150 returned zero.
            sub_003DD150(ctx, ram);
            if (ctx->GetU64(16) == ctx->GetU64(0)) { ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 316)); goto L_6; }
            if (ctx->GetU64(2) != ctx->GetU64(0)) { ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 316)); goto L_6; }
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x153B04ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DCF30(ctx, ram);
            // All three outcomes advance to the next element through the +316 link; a zero link
            // ends the loop.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 316));
        L_6:
            if (ctx->GetU64(17) == ctx->GetU64(0)) break;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
        }
        goto L_5;
    L_4:
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180));
        {
            uint n_002 = ctx->GetU32(2);
            ctx->SetU64(31, 0x153B28ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(n_002, ctx, ram);
        }
        bool s0_002 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        if (s0_002) goto L_5;
        ctx->SetU64(31, 0x153B38ul);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003DCF30(ctx, ram);
    L_5:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 4 holds an object (kept in 17) and register 5 a flag (kept in 18). Both are also
    /// passed unchanged to sub_0034B0A0, whose result in register 16 is the target of the later
    /// table calls.
    /// </summary>
    public static void sub_00153B50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00153B50u, ctx, ram)) return;
        // Reserves a 96-byte frame. Registers 16 to 19 and 31 are saved above sp+16, leaving
        // sp+0..11 free for the record used at L_13.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(31, 0x153B74ul);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        sub_0034B0A0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // A zero lookup result exits at once without further calls.
        if (ctx->GetU64(16) == ctx->GetU64(0)) goto L_8;
        // The first word of the found object is its table pointer. The slot at +464/+468 decides
        // the path: non-zero goes to L_13, zero continues here.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 464));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 468));
        {
            uint n = ctx->GetU32(2);
            ctx->SetU64(31, 0x153B94ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(n, ctx, ram);
        }
        bool s0_000 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 2 is set to 1 before the branch so that L_13 can store it in the stack record.
        ctx->SetS32(2, 1);
        if (!s0_000) goto L_13;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // The flag's low bit is flipped (for example 1 becomes 0 and 0 becomes 1) and kept in
        // register 19. Slot +456/+460 gets it here and on every object in the walks below.
        ctx->SetU64(5, ctx->GetU64(18) ^ 1ul);
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 456));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 460));
        {
            uint n_000 = ctx->GetU32(3);
            ctx->SetU64(31, 0x153BB8ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(n_000, ctx, ram);
        }
        // The same 16-bit test at (*(object+232))+20 as in sub_00153A28. Non-zero goes to L_9 with
        // the table pointer already in register 3.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232));
        ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20));
        if (ctx->GetU64(3) != ctx->GetU64(0)) { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80)); goto L_9; }
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x153BD4ul);
        ctx->SetU64(5, 0ul + ctx->GetU64(0));
        // The next object is found by calling sub_002537D0(object, 0). If it returns non-zero,
        // sub_002457B0(object, 16-bit field at result+4) gives the successor; a zero result from
        // sub_002537D0 ends the walk. The starting object is replaced before the loop, so only
        // successors are processed.
        sub_002537D0(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetU64(17, 0ul + ctx->GetU64(0)); goto L_10; }
        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4));
        ctx->SetU64(31, 0x153BE8ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_002457B0(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
    L_10:
        if (ctx->GetU64(17) == ctx->GetU64(0)) goto L_8;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
        // For each object, slot 176 yields a target. A non-zero target gets two calls: the
        // sub-object at +896 has its own table slot +16/+20 called, then slot 456 of the target is
        // called with the flipped flag.
        while (true)
        {
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180));
            {
                uint n_001 = ctx->GetU32(2);
                ctx->SetU64(31, 0x153C08ul);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(n_001, ctx, ram);
            }
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            if (ctx->GetU64(16) == ctx->GetU64(0)) goto L_11;
            ctx->SetS32(5, ctx->GetS32(16) + 896);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 896));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            {
                uint n_002 = ctx->GetU32(3);
                ctx->SetU64(31, 0x153C28ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(n_002, ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 456));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 460));
            {
                uint n_003 = ctx->GetU32(3);
                ctx->SetU64(31, 0x153C40ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(n_003, ctx, ram);
            }
        L_11:
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x153C4Cul);
            ctx->SetU64(5, 0ul + ctx->GetU64(0));
            sub_002537D0(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetU64(17, 0ul + ctx->GetU64(0)); goto L_12; }
            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetU64(31, 0x153C60ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002457B0(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        L_12:
            if (ctx->GetU64(17) == ctx->GetU64(0)) break;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
        }
        goto L_8;
    L_9:
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        {
            uint n_004 = ctx->GetU32(2);
            ctx->SetU64(31, 0x153C84ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(n_004, ctx, ram);
        }
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x153C90ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00250660(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L_8;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 320));
        // As in sub_00153A28, a non-zero word at +320 replaces the outer chain head.
        if (ctx->GetU64(2) != 0ul) ctx->SetU64(18, ctx->GetU64(2));
        if (ctx->GetU64(18) == ctx->GetU64(0)) goto L_8;
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    L_15:
        ctx->SetU64(31, 0x153CB8ul);
        ctx->SetU64(5, 0ul + ctx->GetU64(0));
        sub_002537D0(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetU64(17, 0ul + ctx->GetU64(0)); goto L_16; }
        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4));
        ctx->SetU64(31, 0x153CCCul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_002457B0(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
    L_16:
        if (ctx->GetU64(17) == ctx->GetU64(0)) { ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 316)); goto L_20; }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
        while (true)
        {
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180));
            {
                uint n_005 = ctx->GetU32(2);
                ctx->SetU64(31, 0x153CF0ul);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(n_005, ctx, ram);
            }
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            if (ctx->GetU64(16) == ctx->GetU64(0)) goto L_18;
            ctx->SetS32(5, ctx->GetS32(16) + 896);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 896));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            {
                uint n_006 = ctx->GetU32(3);
                ctx->SetU64(31, 0x153D10ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(n_006, ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 456));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 460));
            {
                uint n_007 = ctx->GetU32(3);
                ctx->SetU64(31, 0x153D28ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(n_007, ctx, ram);
            }
        L_18:
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x153D34ul);
            ctx->SetU64(5, 0ul + ctx->GetU64(0));
            sub_002537D0(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetU64(17, 0ul + ctx->GetU64(0)); goto L_19; }
            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetU64(31, 0x153D48ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002457B0(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        L_19:
            if (ctx->GetU64(17) == ctx->GetU64(0)) break;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
        }
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 316));
    L_20:
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // Register 4 is loaded before the test so that L_15 can call sub_002537D0 without
        // reloading it.
        if (ctx->GetU64(18) != ctx->GetU64(0)) goto L_15;
        goto L_8;
    L_13:
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Builds a 12-byte record at sp: words at +0 and +4 are zero and the word at +8 is 1 (from
        // register 2). It is passed as the container argument of sub_00153A28.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
        ctx->SetU64(31, 0x153D80ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        sub_00153A28(ctx, ram);
        // The record's first word heads a list. Each node holds an object pointer at +0 and the
        // next node at +8, and the walk stops at a zero link.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (ctx->GetU64(17) == ctx->GetU64(0)) goto L_14;
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        while (true)
        {
            // Each object gets the same two calls as in the walks above. Register 19 is not set on
            // this path, so the flipped flag is recomputed from register 18.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 896));
            ctx->SetS32(5, ctx->GetS32(16) + 896);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            {
                uint n_008 = ctx->GetU32(3);
                ctx->SetU64(31, 0x153DA8ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(n_008, ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(5, ctx->GetU64(18) ^ 1ul);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 456));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 460));
            {
                uint n_009 = ctx->GetU32(3);
                ctx->SetU64(31, 0x153DC0ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(n_009, ctx, ram);
            }
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            if (ctx->GetU64(17) == ctx->GetU64(0)) break;
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }
    L_14:
        ctx->SetU64(31, 0x153DD4ul);
        // sub_003DD0C0 is applied to the stack record again after the list is used, as
        // sub_00153A28 does at its start.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
    L_8:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
    L_7:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
