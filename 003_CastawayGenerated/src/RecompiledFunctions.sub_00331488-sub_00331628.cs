/*
 * Three routines that work on a CpuContext and a flat RAM buffer, each inside its own stack frame.
 * Register 29 is lowered on entry, the callee-saved registers it uses (from 16–23) and the return
 * address in register 31 are spilled, and all are reloaded before register 31 goes to
 * RuntimeDispatcher.OnReturn. Arguments arrive in registers 4–8 and results come back in register
 * 2. Register 0 serves as zero, so "x + GetU64(0)" is a plain copy. sub_00331488 stores a changed
 * word, then calls sub_00331570, which rescans a linked list at object+1376 until no node
 * qualifies, and then builds a further object; sub_00331628 walks a table of 28-byte records,
 * creating and initialising an object per record kind.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Entry: 0x00331488</summary>
    public static unsafe void sub_00331488(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body, frame setup included, is skipped, and
        // nothing is restored or passed to OnReturn here.
        if (RuntimeDispatcher.CheckEntry(0x00331488u, ctx, ram)) return;

        // Opens a 128-byte frame: registers 16, 17 and 18 go to offsets 112, 96 and 80 as full
        // 128-bit values and the return address to offset 64; the epilogue reloads them from those
        // same slots.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        // Register 17 keeps the first argument (the object) and register 18 the second across
        // every call below, which is why both were saved first.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        ctx->SetS32(5, 34);
        // The call gets the word at object+912 plus 132 in register 4 and 34 in register 5;
        // register 31 is set to the address after the call, which callees such as the shown ones
        // pass to OnReturn.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 912u));
        ctx->SetU64(31, 0x003314B4);
        ctx->SetS32(4, ctx->GetS32(4) + 132);
        sub_00215868(ctx, ram);
        // The call's result in register 2 is used as an address, and the signed 16-bit value there
        // decides the rest: any nonzero value goes straight to the epilogue.
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        bool isClear = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 16 is restored this early because the nonzero path and the equal-words path
        // never write it again; the remaining path reloads it after its calls.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        if (isClear)
        {
            ctx->SetS32(4, ctx->GetS32(17) + 1344);
            // Compares the word at second-argument+4 with the word at object+1348 (offset 4 inside
            // the block at 1344); equal words mean nothing else happens.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            }
            else
            {
                // The new word is stored first, so sub_00331570 and everything after it see the
                // updated value at object+1348.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(3));
                ctx->SetU64(31, 0x003314E0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00331570(ctx, ram);
                ctx->SetU64(31, 0x003314E8);
                ctx->SetS32(4, 20);
                // sub_003C03B0(20)'s result is the argument to sub_00123768, and register 2 after
                // that call is kept in register 16 as the new object for the rest of this path.
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x003314F0);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00123768(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(7, ctx->GetS32(17) + 272);
                // Copies object+272..335 onto the frame base in four 16-byte moves; register 5
                // then points at the copy, register 7 at the source, register 6 holds the second
                // argument and FPU register 12 is zeroed for sub_00123788.
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 272u));
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29), ctx->GetVec(2));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(7) + 16u));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(2));
                ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(7) + 32u));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(3));
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(7) + 48u));
                ctx->SetU64(31, 0x0033152C);
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(2));
                sub_00123788(ctx, ram);
                // Register 4 is set to object+1376 before the test, but only the nonzero path uses
                // it; the zero path overwrites it with the new object.
                ctx->SetS32(4, ctx->GetS32(17) + 1376);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 0x0033153C);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003DCF30(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // Zero result: sub_00115A88 is called with the new object and 3, and only when
                    // that pointer is nonzero.
                    if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(31, 0x00331554);
                        ctx->SetS32(5, 3);
                        sub_00115A88(ctx, ram);
                    }
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
                }
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            }
        }
        else
        {
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        }
        // Every path, the early exits included, ends in this restore, so a new exit must reload
        // registers 16–18 and 31 and undo the 128-byte frame the same way.
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Entry: 0x00331570</summary>
    public static unsafe void sub_00331570(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00331570u, ctx, ram)) return;

        // 80-byte frame: registers 16–19 at offsets 64, 48, 32 and 16, the return address at
        // offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // Register 18 keeps the object; register 19 is the exit flag, zero until a scan finds
        // nothing.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 4 starts at the list head stored at object+1376; each node holds an item
        // pointer at offset 0 and the next node at offset 8.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1376u));
        while (true)
        {
            // Cleared each pass so register 16 only holds a node found by the current scan; an
            // empty list leaves it zero.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                while (true)
                {
                    // A node qualifies when the word at item+16 is zero, and the scan stops at the
                    // first one. Example: head → A (item+16 = 5) → B (item+16 = 0) → null: A is
                    // passed over, B lands in register 16, and the null next pointer ends the
                    // scan.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
                    if (ctx->GetU64(3) == 0) ctx->SetU64(16, ctx->GetU64(4));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                    if (ctx->GetU64(4) == ctx->GetU64(0)) break;
                    if (!(ctx->GetU64(16) == ctx->GetU64(0))) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                }
            }
            ctx->SetS32(17, ctx->GetS32(18) + 1376);
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // sub_00115A88 is called with the node's item and 3 only when both the word at
                // object+1384 (offset 8 of the list block) and that item pointer are nonzero.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)) && !(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 0x003315E8);
                    ctx->SetS32(5, 3);
                    sub_00115A88(ctx, ram);
                }
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003315F4);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_003DCE68 then gets the list block address (object+1376) and the matching
                // node.
                sub_003DCE68(ctx, ram);
            }
            else
            {
                // Only a scan with no match sets the flag, so the outer loop ends only after a
                // full scan from the head finds no node whose item+16 word is zero.
                ctx->SetS32(19, 1);
            }
            if (!(ctx->GetU64(19) == ctx->GetU64(0))) break;
            // The head is reread from object+1376 and the scan restarts at the first node rather
            // than continuing after the handled one.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1376u));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Entry: 0x00331628</summary>
    public static unsafe void sub_00331628(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00331628u, ctx, ram)) return;

        // 176-byte frame: registers 16–23 are saved from offset 48 up to 160 and the return
        // address at 32; offsets 0–11 and 16 are scratch for the loop.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // Follows object+912 to a pointer at +232 (kept in register 2) and reads its word at +192;
        // a zero there, or a zero word at that target's +32, skips both sub_003ED388 calls.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 912u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 232u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192u));
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 380u));
        }
        else
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u));
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 380u));
            }
            else
            {
                // The signed 16-bit value at pointer+156 picks the calls: nonzero gives
                // sub_003ED388 with 6 in register 6 followed by sub_003F2C60, zero gives one
                // sub_003ED388 with 1. Both get object+924 in register 4, the word read at +32
                // still in register 5, and 0 in register 7.
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 156u));
                ctx->SetS32(16, ctx->GetS32(18) + 924);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00331690);
                    ctx->SetS32(6, 6);
                    sub_003ED388(ctx, ram);
                    ctx->SetS32(7, 1179648);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // Register 7 is built in two steps, 1179648 + (-21960) = 1157688, and goes to
                    // sub_003F2C60 with 256 in register 5, 0 in register 6 and the object in
                    // register 8.
                    ctx->SetS32(7, ctx->GetS32(7) + -21960);
                    ctx->SetS32(5, 256);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x003316AC);
                    ctx->SetU64(8, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003F2C60(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 380u));
                }
                else
                {
                    ctx->SetS32(4, ctx->GetS32(18) + 924);
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, 0x003316C4);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003ED388(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 380u));
                }
            }
        }
        // Every path ends by reading the word at object+380; a zero skips the table entirely.
        bool hasList = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Reloaded here because the nonzero-halfword path overwrote register 16, and again after
        // the loop because the kind-0 branch reuses it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        if (hasList)
        {
            // The count at table+164 is read once into register 22 and register 19 indexes from 0;
            // a count of zero or less skips the loop.
            ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 164u));
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            if (!(ctx->GetS64(22) <= 0L))
            {
                ctx->SetS32(2, 3473408);
                ctx->SetS32(21, 1);
                // 3473408 + (-14696) = 3458712 stays in register 23 and is written to +52 of each
                // created object; register 21 holds 1, used both as a stored value and for the
                // kind test.
                ctx->SetS32(23, ctx->GetS32(2) + -14696);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 380u));
                while (true)
                {
                    ctx->SetS32(3, 28);
                    // The stack word at 16 holds the current record's object; clearing it each
                    // pass makes a record that creates nothing leave register 2 zero.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                    {
                        // Records are 28 bytes, so the record address is the base at table+160
                        // plus index × 28; index 3 gives offset 84. LO and HI receive the product
                        // as well.
                        long product = (long)ctx->GetS32(19) * (long)ctx->GetS32(3);
                        ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32);
                        ctx->SetS32(3, (int)product);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 160u));
                    ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(3));
                    // The signed 16-bit kind at record offset 0 picks the branch; register 20
                    // keeps the record address for the copy below.
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
                    ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x00331728);
                        ctx->SetS32(4, 212);
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 0x00331730);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_00193530(ctx, ram);
                        // Kind 0: the object from sub_00193530 gets the record's float at +24
                        // stored at +200, twice that value at +204 (1.5 becomes 3.0) and 1 at
                        // +208, then goes to sub_00193800 with a zeroed 12-byte block at the frame
                        // base.
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200u, ctx->GetFpuBits(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 208u, ctx->GetU32(21));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 204u, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                        ctx->SetU64(31, 0x00331764);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
                        sub_00193800(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(16));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    }
                    else
                    {
                        bool isKindOne = ctx->GetU64(2) == ctx->GetU64(21);
                        // Register 2 is loaded from the cleared slot before the test, so any kind
                        // other than 0 or 1 reaches the check below with zero.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                        if (isKindOne)
                        {
                            ctx->SetU64(31, 0x00331774);
                            ctx->SetS32(4, 188);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(31, 0x0033177C);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_00192B70(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
                            // Kind 1: the 12 zero bytes at the frame base are copied to
                            // object+176..187 through an unaligned 8-byte load and store pair plus
                            // one word.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 183u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 176u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 184u, ctx->GetU32(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                        }
                    }
                    // A zero object, from another kind or a zero returned by the creating call,
                    // only advances the index.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(19, ctx->GetS32(19) + 1);
                    }
                    else
                    {
                        // Copies record bytes 8–19 to object+148..159 the same way, then sets
                        // record+20's float at +144, 1 at +128 and +140, zero at +136 and +172,
                        // and object+912 at +64.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(20) + 15u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(20) + 8u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 155u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 148u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 156u, ctx->GetU32(4));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 128u, ctx->GetU32(21));
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 144u, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 140u, ctx->GetU32(21));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 136u, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 172u, ctx->GetU32(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 912u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 52u, ctx->GetU32(23));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 64u, ctx->GetU32(4));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1264u));
                        ctx->SetU64(31, 0x00331800);
                        // sub_00196308 gets the word at +28 of the structure object+1264 points
                        // to, with the new object in register 5.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                        sub_00196308(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(18) + 1412);
                        ctx->SetU64(31, 0x0033180C);
                        // sub_00351008 gets object+1412 and the address of the stack slot at 16,
                        // not the pointer itself, so the slot must still hold the new object here.
                        ctx->SetS32(5, ctx->GetS32(29) + 16);
                        sub_00351008(ctx, ram);
                        ctx->SetS32(19, ctx->GetS32(19) + 1);
                    }
                    // Signed compare of the index with the count fixed before the loop; the table
                    // pointer at object+380 is reread each pass, the count is not.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(22) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 380u));
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            }
        }
        // Register 16 was reloaded on each path above, so only registers 17–23 and the return
        // address remain before the 176-byte frame is released.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
