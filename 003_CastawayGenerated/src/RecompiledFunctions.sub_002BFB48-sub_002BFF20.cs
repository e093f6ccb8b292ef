/*
 * Each method here carries out one routine of a guest program against a CpuContext of MIPS-style
 * registers and a ram byte buffer. Arguments are read from registers 4 to 7, results are left in
 * register 2, register 29 is the stack pointer and register 0 is used as the constant zero. A
 * method returns without running its body when RuntimeDispatcher.CheckEntry returns true, and
 * otherwise ends through OnReturn with the address held in register 31. Methods that call others
 * first set register 31 to a return address, and save it (plus registers 16 and 17 as 128-bit
 * values) in a frame below register 29, restoring them before returning. Most of them treat
 * register 4 as an object address and read fields at fixed byte offsets, calling sibling methods
 * directly or computed targets through CallIndirect and JumpIndirect.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
#pragma warning disable CS0164, CS0219

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Calls a target described by a 12-byte record at register 4: halfword +0 is an adjustment,
    /// halfword +2 an index, +4 a direct target or table offset, and word +8 a base address. The
    /// callee gets base plus adjustment in register 4.
    /// </summary>
    public static void sub_002BFB48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BFB48, ctx, ram)) return;
        // The 32-byte frame keeps register 31 at +16 and uses bytes 0 to 7 as scratch for one
        // table entry.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // The index is sign-extended, so a negative value selects the direct target at +4 instead
        // of a table lookup.
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
        // The sign test is taken once here and repeated at the label below, because both paths
        // meet there before the adjustment is chosen.
        bool bc3 = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        if (!bc3)
        {
            // With a non-negative index, the signed halfword at +4 is added to the base and the
            // word found there is a table pointer.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
            ctx->SetS32(3, (int)((uint)ctx->GetS32(7) << 3));
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // The unaligned left/right pair loads the 8 bytes ending just before table + index*8;
            // for index 2 that is table+8 to table+15, the entry at position 1.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
            // The entry is spilled to the stack so its low halfword and its upper word can be read
            // separately.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
            { const bool bc10 = true;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            if (bc10) goto L_002BFBA4;
            }
        }
        // Negative index: the record's own word at +4 is the call target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
    L_002BFBA4:
        bool bc14 = ctx->GetS64(7) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0));
        if (!bc14)
        {
            // Table path: the entry's signed halfword is added to the record's adjustment.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0));
            { const bool bc15 = true;
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            if (bc15) goto L_002BFBB4;
            }
        }
        // Negative index: the record's adjustment is used alone.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    L_002BFBB4:
        uint jalrTarget_34 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002BFBB0);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        // The target was captured from register 3 before register 4 was overwritten with the
        // callee's argument.
        RuntimeDispatcher.CallIndirect(jalrTarget_34, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns the address of a 24-byte record at field +196, indexed by field +188 times 6 plus
    /// the second argument, or 0 when that index is not below the count at +200.
    /// </summary>
    public static void sub_002BFBC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BFBC8, ctx, ram)) return;
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 188));
        ctx->SetS32(4, 6);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 200));
        { long _mul = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
        ctx->LO = (ulong)(int)_mul;
        ctx->HI = (ulong)(int)(_mul >> 32);
        ctx->SetS32(7, (int)_mul); }
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(5));
        // Unsigned compare of the index against the count; a result of 0 means out of range.
        ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(2) ? 1UL : 0UL);
        bool bc13 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 2 is reloaded with the record size only after the range result has been
        // captured in bc13.
        ctx->SetS32(2, 24);
        if (!bc13)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 196));
            { long _mul = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)_mul;
            ctx->HI = (ulong)(int)(_mul >> 32);
            ctx->SetS32(2, (int)_mul); }
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// When field +180 is at least field +184, releases the pointer at +196, clears +196 and +200,
    /// then dispatches on a code read from the 20-byte record selected by +184 in the array at
    /// +176. Returns 0 if +180 is below +184, else 1.
    /// </summary>
    public static void sub_002BFC08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BFC08, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 16 holds the object across the calls below, so all 128 bits of it are saved.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180));
        ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL);
        bool bc2 = ctx->GetU64(2) == ctx->GetU64(0);
        // Zero is the result when the comparison sends control straight to the epilogue.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (bc2)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
            // sub_003C0540 runs only when the pointer at +196 is non-zero, receiving that pointer
            // in register 4.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184));
            }
            else
            {
                ctx->SetU64(31, 0x002BFC40);
                sub_003C0540(ctx, ram);
                // Field +184 is re-read after the call rather than kept from earlier.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184));
            }
            ctx->SetS32(4, 20);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 176));
            { long _mul = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)_mul;
            ctx->HI = (ulong)(int)(_mul >> 32);
            ctx->SetS32(2, (int)_mul); }
            // Both fields are cleared only after +196 has been read and passed on.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
            // Codes 0 to 5 go through a six-entry table of code addresses; any larger code,
            // compared unsigned, skips to returning 1.
            ctx->SetU64(2, ctx->GetU64(3) < 6 ? 1UL : 0UL);
            bool bc19 = ctx->GetU64(2) == ctx->GetU64(0);
            // The upper part of the table address is loaded before the range test; the lower
            // offset is added only on the in-range path.
            ctx->SetS32(2, 5046272);
            if (!bc19)
            {
                // Example: code 3 becomes byte offset 12 into the table.
                ctx->SetS32(3, (int)((uint)ctx->GetS32(3) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + -6096);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                uint v34 = ctx->GetU32(4);
                // Table entries are matched against known code addresses and turned into jumps to
                // local labels.
                if (v34 <= 0x002BFCAC)
                {
                    switch (v34)
                    {
                        case 0x002BFC84: goto L_002BFC84;
                        case 0x002BFC98: goto L_002BFC98;
                        case 0x002BFCAC: goto L_002BFCAC;
                    }
                }
                else
                {
                    switch (v34)
                    {
                        case 0x002BFCBC: goto L_002BFCBC;
                        case 0x002BFCCC: goto L_002BFCCC;
                        case 0x002BFCD4: goto L_002BFCD4;
                    }
                }
                // Any other entry is handed to the dispatcher, and this method returns without
                // restoring register 16, register 31 or the stack pointer.
                RuntimeDispatcher.JumpIndirect(v34, ctx, ram);
                return;
            L_002BFC84: ;
                // Codes routed here and to the next label both call sub_002B11B0 with the object,
                // differing only in the second argument, 1 or 5.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002BFC90);
                ctx->SetS32(5, 1);
                sub_002B11B0(ctx, ram);
                { const bool bc52 = true;
                ctx->SetS32(2, 1);
                if (bc52) goto L_002BFCD8; }
            L_002BFC98:
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002BFCA4);
                ctx->SetS32(5, 5);
                sub_002B11B0(ctx, ram);
                { const bool bc56 = true;
                ctx->SetS32(2, 1);
                if (bc56) goto L_002BFCD8; }
            L_002BFCAC:
                ctx->SetU64(31, 0x002BFCB4);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002B1488(ctx, ram);
                { const bool bc60 = true;
                ctx->SetS32(2, 1);
                if (bc60) goto L_002BFCD8; }
            L_002BFCBC:
                ctx->SetU64(31, 0x002BFCC4);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002B1630(ctx, ram);
                { const bool bc64 = true;
                ctx->SetS32(2, 1);
                if (bc64) goto L_002BFCD8; }
            L_002BFCCC:
                ctx->SetU64(31, 0x002BFCD4);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // After sub_002B1840 control falls into the label that sets the result to 1.
                sub_002B1840(ctx, ram);
            }
        L_002BFCD4: ;
            ctx->SetS32(2, 1);
        }
    L_002BFCD8: ;
        // Every path that reaches this label restores the saved registers and frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes a slot index in register 5 and a value in register 6. Returns 0 if the pointer slot at
    /// +228 + index*4 is empty or sub_002E8B20 reports non-zero for the companion word at +212 +
    /// index*4. Otherwise calls sub_00279B98 with the slot pointer and the value, and returns 1.
    /// </summary>
    public static void sub_002BFCE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BFCE8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // Example: index 3 gives offset 12, so the slot is at +240 and the companion word at +224.
        ctx->SetS32(4, (int)((uint)ctx->GetS32(5) << 2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetS32(3, ctx->GetS32(7) + 228);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // Register 16 keeps the slot address so the slot can be re-read after the call.
        ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        { bool bc12 = ctx->GetU64(2) == ctx->GetU64(0);
        // The third argument is moved to register 17 so it survives sub_002E8B20.
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        if (bc12) goto L_002BFD44; }
        ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(4));
        ctx->SetU64(31, 0x002BFD20);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212));
        sub_002E8B20(ctx, ram);
        { bool bc19 = ctx->GetU64(2) != ctx->GetU64(0);
        // Zero is set as the result before the branch, so a non-zero callee result returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (bc19) goto L_002BFD48; }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        ctx->SetU64(31, 0x002BFD34);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00279B98(ctx, ram);
        { const bool bc22 = true;
        ctx->SetS32(2, 1);
        if (bc22) goto L_002BFD48; }
    L_002BFD44:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    L_002BFD48: ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 1 and does nothing else.
    /// </summary>
    public static void sub_002BFD58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BFD58, ctx, ram)) return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Stores the fourth argument at field +832, then calls sub_00279D38 with one of two fixed
    /// addresses and zeros in registers 5 to 8. Returns 1 on both paths.
    /// </summary>
    public static void sub_002BFD60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BFD60, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        bool bc2 = ctx->GetU64(5) == ctx->GetU64(0);
        // This store happens before the branch, so it occurs whether or not register 5 is zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 832, ctx->GetU32(7));
        if (!bc2)
        {
            ctx->SetU64(31, 0x002BFD78);
            // Non-zero register 5: sub_002E92C8 is first called with the arguments as received.
            sub_002E92C8(ctx, ram);
            ctx->SetS32(4, 5046272);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // The two fixed addresses used on the two paths lie 16 bytes apart.
            ctx->SetS32(4, ctx->GetS32(4) + -18312);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002BFD94);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00279D38(ctx, ram);
            { const bool bc18 = true;
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            if (bc18) goto L_002BFDC0; }
        }
        ctx->SetS32(4, 5046272);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + -18296);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002BFDB8);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00279D38(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
    L_002BFDC0: ;
        ctx->SetS32(2, 1);
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Maps the signed code at field +780 to one of three fixed addresses and calls sub_00279F30
    /// with object + 404, that address and zeros. Codes 100, 102, 103 and 700 pick the first
    /// address; 200, 300 and 400 the second; 201, 301 and 401 the third. Any other code returns 0,
    /// a match returns 1.
    /// </summary>
    public static void sub_002BFDC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BFDC8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 201);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 780));
        // Code 201 bypasses the whole range search and goes to the third address.
        bool bc7 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, ctx->GetS64(3) < 202 ? 1UL : 0UL);
        if (!bc7)
        {
            bool bc8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetS64(3) < 104 ? 1UL : 0UL);
            if (!bc8)
            {
                bool bc9 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetS64(3) < 102 ? 1UL : 0UL);
                if (!bc9)
                {
                    { bool bc10 = ctx->GetU64(2) == ctx->GetU64(0);
                    // Reached for codes below 104; 102 and 103 jump to the first address, below
                    // 102 only 100 does.
                    ctx->SetS32(2, 100);
                    if (bc10) goto L_002BFE5C; }
                    { bool bc11 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (bc11) goto L_002BFE5C; }
                    { const bool bc12 = true;
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
                    if (bc12) goto L_002BFEA0; }
                }
                ctx->SetS32(2, 200);
                { bool bc13 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (bc13) goto L_002BFE6C; }
                { const bool bc14 = true;
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
                if (bc14) goto L_002BFEA0; }
            }
            // Codes from 202 upward: 400 is checked first, then the range below 401 is tested for
            // 300 and 301.
            ctx->SetS32(2, 400);
            { bool bc15 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetS64(3) < 401 ? 1UL : 0UL);
            if (bc15) goto L_002BFE6C; }
            bool bc16 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 300);
            if (!bc16)
            {
                { bool bc17 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 301);
                if (bc17) goto L_002BFE6C; }
                { bool bc18 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (bc18) goto L_002BFE7C; }
                { const bool bc19 = true;
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
                if (bc19) goto L_002BFEA0; }
            }
            // Codes above 400: 401 picks the third address and 700 falls through to the first.
            ctx->SetS32(2, 401);
            { bool bc20 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 700);
            if (bc20) goto L_002BFE7C; }
            { bool bc21 = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (bc21) goto L_002BFE9C; }
        // Each of the three targets sets the same first argument and differs only in the
        // 16-byte-spaced address placed in register 5.
        L_002BFE5C: ;
            ctx->SetS32(5, 5046272);
            ctx->SetS32(4, ctx->GetS32(4) + 404);
            { const bool bc30 = true;
            ctx->SetS32(5, ctx->GetS32(5) + -11016);
            if (bc30) goto L_002BFE88; }
        L_002BFE6C: ;
            ctx->SetS32(5, 5046272);
            ctx->SetS32(4, ctx->GetS32(4) + 404);
            { const bool bc32 = true;
            ctx->SetS32(5, ctx->GetS32(5) + -11000);
            if (bc32) goto L_002BFE88; }
        }
    L_002BFE7C: ;
        ctx->SetS32(5, 5046272);
        ctx->SetS32(4, ctx->GetS32(4) + 404);
        ctx->SetS32(5, ctx->GetS32(5) + -10984);
    L_002BFE88: ;
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002BFE98);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00279F30(ctx, ram);
        ctx->SetS32(2, 1);
    // Unmatched codes arrive here with register 2 already cleared to 0.
    L_002BFE9C: ;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
    L_002BFEA0: ;
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same steps as sub_002BFB48, reading the same 12-byte record layout; only the value placed in
    /// register 31 before the indirect call differs.
    /// </summary>
    public static void sub_002BFEA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BFEA8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
        // A negative index selects the direct target at +4; otherwise the table entry at table +
        // (index-1)*8 supplies the target and an extra adjustment.
        bool bc3 = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        if (!bc3)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
            ctx->SetS32(3, (int)((uint)ctx->GetS32(7) << 3));
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
            { const bool bc10 = true;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            if (bc10) goto L_002BFF14;
            }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
    L_002BFF14:
        bool bc14 = ctx->GetS64(7) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0));
        if (!bc14)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0));
            { const bool bc15 = true;
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            if (bc15) goto L_002BFF24;
            }
        }
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    L_002BFF24:
        uint jalrTarget_34 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002BFF10);
        // The callee receives the record's base word plus the chosen adjustment.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(jalrTarget_34, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Clears field +252 in all cases. When register 5 is zero it also calls sub_002E8D60 and
    /// sub_002E90C0, updates the object whose address is at +576 if present, and calls sub_002E9780
    /// with object + 596.
    /// </summary>
    public static void sub_002BFF20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BFF20, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        bool bc1 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 252, ctx->GetU32(0));
        if (bc1)
        {
            ctx->SetU64(31, 0x002BFF40);
            sub_002E8D60(ctx, ram);
            // The argument for sub_002E90C0 is built from an upper part and a lower part combined
            // with OR.
            ctx->SetS32(4, 2095644672);
            ctx->SetU64(31, 0x002BFF4C);
            ctx->SetU64(4, ctx->GetU64(4) | 42915);
            sub_002E90C0(ctx, ram);
            // A zero pointer at +576 skips the update of the linked object but not the later
            // sub_002E9780 call.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 576));
            { bool bc11 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (!bc11)
            {
                // Writes 2 at +184 of the linked object, then clears its +172 word only when it is
                // non-zero.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 184, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 576));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 172, ctx->GetU32(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 576));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002BFF7C);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // sub_002974B8 receives the linked object with zeros in registers 5 and 6.
                sub_002974B8(ctx, ram);
            }}
            ctx->SetU64(31, 0x002BFF84);
            ctx->SetS32(4, ctx->GetS32(16) + 596);
            sub_002E9780(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
