/*
 * Six PS2 routines translated to C#. Each takes the shared CPU register context and the emulated
 * RAM, reads arguments from a0–a3, leaves its result in v0 and hands control back through
 * RuntimeDispatcher.OnReturn with ra. The first two walk and dereference a binary search tree
 * keyed by a signed 32-bit word at node offset 16. The next three build small records on the
 * emulated stack and forward them to other translated routines. The last sorts a range of 32-bit
 * words by partitioning around a median-of-three pivot under a depth budget, with a heap-based
 * fallback, using a comparison routine supplied by the caller. Frames are carved from sp and the
 * spilled s registers and ra are reloaded before returning, so sp must be balanced on every path.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>PS2 0x00256560, 64 bytes</summary>
    public static unsafe void sub_00256560(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns at once, skipping both the body and the
        // OnReturn call.
        if (RuntimeDispatcher.CheckEntry(0x00256560u, ctx, ram)) return;
        // The header node sits at a1+4, and the word at a1+12 (header+8) is the root. A zero root
        // means an empty tree, so the result stays the header.
        ctx->a3.SD = unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->a1.UD + 0x0Cu));
        bool cond_8 = ctx->a3.UD == ctx->zero.UD;
        // a1 now holds the header address, which is the result when no node's key is at least the
        // search key.
        ctx->a1.SD = unchecked((int)(ctx->a1.SD + 4));
        if (!cond_8)
        {
            // a2 arrives as a pointer to the search key and is replaced by the signed value it
            // points to.
            ctx->a2.SD = unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->a2.UD + 0u));
            ctx->v0.SD = unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->a3.UD + 0x10u));
            while (true)
            {
                // A node whose key is smaller than the search key is skipped via the link at
                // offset 0. Otherwise it becomes the best candidate and the search goes on via
                // offset 4. Example with search key 4: root key 5 is not smaller, so a1 becomes
                // the root and the walk moves to its offset-4 child with key 3. Since 3 < 4 it
                // follows that child's offset-0 link, which is zero, so the result is the root.
                ctx->v0.UD = (ctx->v0.SD < ctx->a2.SD) ? 1ul : 0ul;
                if (ctx->v0.UD != ctx->zero.UD)
                {
                    ctx->a3.SD = unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->a3.UD + 0u));
                }
                else
                {
                    ctx->a1.UD = ctx->a3.UD + ctx->zero.UD;
                    ctx->a3.SD = unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->a1.UD + 4u));
                }
                if (ctx->a3.UD == ctx->zero.UD) break;
                ctx->v0.SD = unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->a3.UD + 0x10u));
            }
        }
        // The found node (or the header) is stored as one word at a0, and a0 itself is returned in
        // v0, so callers pass the address of their output slot.
        Ps2Memory.Write32(ctx, ram, ctx->a0.UD + 0u, ctx->a1.UD);
        ctx->v0.UD = ctx->a0.UD + ctx->zero.UD;
        RuntimeDispatcher.OnReturn(ctx, ctx->ra.UD);
    }

    /// <summary>PS2 0x002565A0, 16 bytes</summary>
    public static unsafe void sub_002565A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002565A0u, ctx, ram)) return;
        // Loads the node address stored at a0 and returns the address 16 bytes into that node,
        // where sub_00256560 reads each key.
        ctx->v0.SD = unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->a0.UD + 0u));
        ctx->v0.SD = unchecked((int)(ctx->v0.SD + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->ra.UD);
    }

    /// <summary>PS2 0x002565B0, 56 bytes</summary>
    public static unsafe void sub_002565B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002565B0u, ctx, ram)) return;
        // The 48-byte frame holds s0 at sp+32, ra at sp+16, and a one-word scratch slot at sp+0.
        ctx->sp.SD = unchecked((int)(ctx->sp.SD + -48));
        ctx->t0.UD = ctx->zero.UD + ctx->zero.UD;
        Ps2Memory.Write128(ctx, ram, ctx->sp.UD + 32u, ctx->s0);
        Ps2Memory.Write64(ctx, ram, ctx->sp.UD + 16u, ctx->ra.UD);
        ctx->s0.UD = ctx->a0.UD + ctx->zero.UD;
        // The word at a2 is copied into sp+0 and a2 is pointed there, so sub_00240DF0 gets a
        // pointer to a private copy. a0 and a1 pass through unchanged.
        ctx->v0.SD = unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->a2.UD + 0u));
        ctx->a2.UD = ctx->sp.UD + ctx->zero.UD;
        // ra is set to the return address of the original call site, which is the value the callee
        // sees in ra.
        ctx->ra.UD = 0x002565D4u;
        Ps2Memory.Write32(ctx, ram, ctx->sp.UD + 0u, ctx->v0.UD);
        sub_00240DF0(ctx, ram);
        // a0 was kept in callee-saved s0 across the call, so the routine returns its own first
        // argument, not what sub_00240DF0 left in v0.
        ctx->v0.UD = ctx->s0.UD + ctx->zero.UD;
        ctx->ra.UD = Ps2Memory.Read64(ctx, ram, ctx->sp.UD + 16u);
        ctx->s0 = Ps2Memory.Read128(ctx, ram, ctx->sp.UD + 32u);
        ctx->sp.SD = unchecked((int)(ctx->sp.SD + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->ra.UD);
    }

    /// <summary>PS2 0x002565E8, 96 bytes</summary>
    public static unsafe void sub_002565E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002565E8u, ctx, ram)) return;
        // The 64-byte frame holds a three-word record at sp+0..8, an output area at sp+16, ra at
        // sp+32 and s0 at sp+48.
        ctx->sp.SD = unchecked((int)(ctx->sp.SD + -64));
        ctx->v1.UD = ctx->a2.UD + ctx->zero.UD;
        // v0 is built as 0x004C0000 plus -13464 and becomes the record's first word. The incoming
        // a0 and a2 become its second and third words.
        ctx->v0.SD = unchecked(0x004C0000);
        ctx->a2.UD = ctx->a1.UD + ctx->zero.UD;
        Ps2Memory.Write32(ctx, ram, ctx->sp.UD + 4u, ctx->a0.UD);
        ctx->v0.SD = unchecked((int)(ctx->v0.SD + -13464));
        // Shifting left 16 then arithmetically right 16 sign-extends the low halfword of a3. For
        // example, 0x0001FFFF becomes -1.
        ctx->a3.SD = unchecked((int)(ctx->a3.UD << 16));
        Ps2Memory.Write128(ctx, ram, ctx->sp.UD + 48u, ctx->s0);
        Ps2Memory.Write64(ctx, ram, ctx->sp.UD + 32u, ctx->ra.UD);
        // sub_001DF280 receives a0 = sp+16, a1 = the record at sp, a2 = the incoming a1, and a3 =
        // the sign-extended halfword.
        ctx->a0.SD = unchecked((int)(ctx->sp.SD + 16));
        ctx->a1.UD = ctx->sp.UD + ctx->zero.UD;
        Ps2Memory.Write32(ctx, ram, ctx->sp.UD + 0u, ctx->v0.UD);
        ctx->a3.SD = ctx->a3.SD >> 16;
        ctx->ra.UD = 0x00256624u;
        Ps2Memory.Write32(ctx, ram, ctx->sp.UD + 8u, ctx->v1.UD);
        sub_001DF280(ctx, ram);
        // The result is parked in callee-saved s0, because v0 is not preserved across the call to
        // sub_001DF498, which gets the same record and 2.
        ctx->s0.UD = ctx->v0.UD + ctx->zero.UD;
        ctx->a0.UD = ctx->sp.UD + ctx->zero.UD;
        ctx->ra.UD = 0x00256634u;
        ctx->a1.SD = unchecked((int)2);
        sub_001DF498(ctx, ram);
        ctx->v0.UD = ctx->s0.UD + ctx->zero.UD;
        ctx->ra.UD = Ps2Memory.Read64(ctx, ram, ctx->sp.UD + 32u);
        ctx->s0 = Ps2Memory.Read128(ctx, ram, ctx->sp.UD + 48u);
        ctx->sp.SD = unchecked((int)(ctx->sp.SD + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->ra.UD);
    }

    /// <summary>PS2 0x00256648, 120 bytes</summary>
    public static unsafe void sub_00256648(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00256648u, ctx, ram)) return;
        // The 96-byte frame holds a two-word block at sp+0 (incoming a0 and a2), a three-word
        // record at sp+16, an output area at sp+32, ra at sp+48, and s1 and s0 at sp+64 and sp+80.
        ctx->sp.SD = unchecked((int)(ctx->sp.SD + -96));
        ctx->v0.SD = unchecked(0x004C0000);
        Ps2Memory.Write128(ctx, ram, ctx->sp.UD + 80u, ctx->s0);
        ctx->v1.UD = ctx->a2.UD + ctx->zero.UD;
        // The record at sp+16 gets 0x004C0000 plus -13504 as its first word, a pointer to the sp+0
        // block as its second, and the incoming a2 as its third. Unlike sub_002565E8, it does not
        // store a0 directly in the record.
        ctx->v0.SD = unchecked((int)(ctx->v0.SD + -13504));
        ctx->s0.SD = unchecked((int)(ctx->sp.SD + 16));
        Ps2Memory.Write128(ctx, ram, ctx->sp.UD + 64u, ctx->s1);
        ctx->a2.UD = ctx->a1.UD + ctx->zero.UD;
        Ps2Memory.Write64(ctx, ram, ctx->sp.UD + 48u, ctx->ra.UD);
        ctx->a3.SD = unchecked((int)(ctx->a3.UD << 16));
        Ps2Memory.Write32(ctx, ram, ctx->sp.UD + 0u, ctx->a0.UD);
        ctx->a3.SD = ctx->a3.SD >> 16;
        Ps2Memory.Write32(ctx, ram, ctx->sp.UD + 16u, ctx->v0.UD);
        ctx->a0.SD = unchecked((int)(ctx->sp.SD + 32));
        Ps2Memory.Write32(ctx, ram, ctx->sp.UD + 4u, ctx->v1.UD);
        ctx->a1.UD = ctx->s0.UD + ctx->zero.UD;
        Ps2Memory.Write32(ctx, ram, ctx->s0.UD + 8u, ctx->v1.UD);
        ctx->ra.UD = 0x00256694u;
        Ps2Memory.Write32(ctx, ram, ctx->s0.UD + 4u, ctx->sp.UD);
        sub_001DF280(ctx, ram);
        // The result is held in s1 while sub_001DF498 is called on the sp+16 record with 2, then
        // returned in v0.
        ctx->s1.UD = ctx->v0.UD + ctx->zero.UD;
        ctx->a0.UD = ctx->s0.UD + ctx->zero.UD;
        ctx->ra.UD = 0x002566A4u;
        ctx->a1.SD = unchecked((int)2);
        sub_001DF498(ctx, ram);
        ctx->v0.UD = ctx->s1.UD + ctx->zero.UD;
        ctx->s0 = Ps2Memory.Read128(ctx, ram, ctx->sp.UD + 80u);
        ctx->s1 = Ps2Memory.Read128(ctx, ram, ctx->sp.UD + 64u);
        ctx->ra.UD = Ps2Memory.Read64(ctx, ram, ctx->sp.UD + 48u);
        ctx->sp.SD = unchecked((int)(ctx->sp.SD + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->ra.UD);
    }

    /// <summary>PS2 0x002566C0</summary>
    public static unsafe void sub_002566C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002566C0u, ctx, ram)) return;
        // The 160-byte frame saves s0–s6 and ra. a0 is the first element address and a1 is one
        // past the last, with 4-byte elements. a2 is a signed depth budget. a3 is the address of a
        // comparator called with two element pointers, and a nonzero result means the first orders
        // before the second.
        ctx->sp.SD = unchecked((int)(ctx->sp.SD + -160));
        Ps2Memory.Write128(ctx, ram, ctx->sp.UD + 96u, ctx->s3);
        Ps2Memory.Write128(ctx, ram, ctx->sp.UD + 48u, ctx->s6);
        ctx->s3.UD = ctx->a0.UD + ctx->zero.UD;
        ctx->s6.UD = ctx->a1.UD + ctx->zero.UD;
        Ps2Memory.Write128(ctx, ram, ctx->sp.UD + 80u, ctx->s4);
        // The element count is the byte distance shifted right by 2. For example, first 0x1000 and
        // last 0x1080 give 32 elements.
        ctx->a0.SD = unchecked((int)(ctx->s6.SD - ctx->s3.SD));
        Ps2Memory.Write128(ctx, ram, ctx->sp.UD + 64u, ctx->s5);
        ctx->v0.SD = ctx->a0.SD >> 2;
        Ps2Memory.Write128(ctx, ram, ctx->sp.UD + 144u, ctx->s0);
        Ps2Memory.Write128(ctx, ram, ctx->sp.UD + 128u, ctx->s1);
        ctx->s5.UD = ctx->a2.UD + ctx->zero.UD;
        Ps2Memory.Write128(ctx, ram, ctx->sp.UD + 112u, ctx->s2);
        ctx->s4.UD = ctx->a3.UD + ctx->zero.UD;
        Ps2Memory.Write64(ctx, ram, ctx->sp.UD + 32u, ctx->ra.UD);
        while (true)
        {
            // Partitioning continues only while at least 29 elements remain and the budget is
            // positive. This loop leaves shorter ranges as they are.
            ctx->v0.UD = ctx->v0.SD < 29 ? 1ul : 0ul;
            if (ctx->v0.UD != ctx->zero.UD) break;
            bool cond_48 = ctx->s5.SD > 0;
            // v1 is the sign bit of the byte distance, added before halving so the middle index
            // rounds toward zero. With 32 elements, the middle is first + 16*4.
            ctx->v1.SD = unchecked((int)((uint)ctx->a0.UD >> 31));
            if (!cond_48) break;

            ctx->v0.SD = ctx->a0.SD >> 2;
            ctx->v0.SD = unchecked((int)(ctx->v0.SD + ctx->v1.SD));
            // s1 is the last element (last-4) and s0 is the middle; the comparisons below pick the
            // median of first, middle and last as the pivot address.
            ctx->s1.SD = unchecked((int)(ctx->s6.SD + -4));
            ctx->v0.SD = ctx->v0.SD >> 1;
            ctx->a0.UD = ctx->s3.UD + ctx->zero.UD;
            ctx->v0.SD = unchecked((int)(ctx->v0.UD << 2));
            ctx->s0.SD = unchecked((int)(ctx->v0.SD + ctx->s3.SD));
            ctx->ra.UD = 0x00256724u;
            ctx->a1.UD = ctx->s0.UD + ctx->zero.UD;
            RuntimeDispatcher.CallIndirect(ctx->s4.UD, ctx, ram);
            // If first < middle, the pivot is middle when middle < last, else last when first <
            // last, else first. Otherwise the pivot is first when first < last, else last when
            // middle < last, else middle.
            bool cond_136 = ctx->v0.UD == ctx->zero.UD;
            ctx->a0.UD = ctx->s3.UD + ctx->zero.UD;
            if (!cond_136)
            {
                ctx->a0.UD = ctx->s0.UD + ctx->zero.UD;
                ctx->ra.UD = 0x00256738u;
                ctx->a1.UD = ctx->s1.UD + ctx->zero.UD;
                RuntimeDispatcher.CallIndirect(ctx->s4.UD, ctx, ram);
                bool cond_160 = ctx->v0.UD == ctx->zero.UD;
                ctx->a0.UD = ctx->s3.UD + ctx->zero.UD;
                if (!cond_160)
                {
                    ctx->a0.UD = ctx->s0.UD + ctx->zero.UD;
                }
                else
                {
                    ctx->ra.UD = 0x00256750u;
                    ctx->a1.UD = ctx->s1.UD + ctx->zero.UD;
                    RuntimeDispatcher.CallIndirect(ctx->s4.UD, ctx, ram);
                    ctx->a0.UD = ctx->s1.UD + ctx->zero.UD;
                    if (ctx->v0.UD == 0) ctx->a0.UD = ctx->s3.UD;
                }
            }
            else
            {
                ctx->ra.UD = 0x00256764u;
                ctx->a1.UD = ctx->s1.UD + ctx->zero.UD;
                RuntimeDispatcher.CallIndirect(ctx->s4.UD, ctx, ram);
                bool cond_192 = ctx->v0.UD != ctx->zero.UD;
                ctx->a0.UD = ctx->s3.UD + ctx->zero.UD;
                if (!cond_192)
                {
                    ctx->a0.UD = ctx->s0.UD + ctx->zero.UD;
                    ctx->ra.UD = 0x00256778u;
                    ctx->a1.UD = ctx->s1.UD + ctx->zero.UD;
                    RuntimeDispatcher.CallIndirect(ctx->s4.UD, ctx, ram);
                    ctx->a0.UD = ctx->s1.UD + ctx->zero.UD;
                    if (ctx->v0.UD == 0) ctx->a0.UD = ctx->s0.UD;
                }
            }

            // The pivot value is copied out because the swaps below can move the element it came
            // from. The budget drops by one per partition level.
            ctx->s2.SD = unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->a0.UD + 0u));
            ctx->s5.SD = unchecked((int)(ctx->s5.SD + -1));
            ctx->s1.UD = ctx->s3.UD + ctx->zero.UD;
            ctx->s0.UD = ctx->s6.UD + ctx->zero.UD;
            while (true)
            {
                // Hoare-style partition: s1 scans up from first and s0 scans down from last.
                ctx->s0.SD = unchecked((int)(ctx->s0.SD + -4));
                while (true)
                {
                    // The pivot is rewritten to sp+0 before every comparison, so the comparator
                    // always receives a pointer to the saved value.
                    Ps2Memory.Write32(ctx, ram, ctx->sp.UD + 0u, ctx->s2.UD);
                    ctx->a0.UD = ctx->s1.UD + ctx->zero.UD;
                    ctx->ra.UD = 0x002567A8u;
                    ctx->a1.UD = ctx->sp.UD + ctx->zero.UD;
                    RuntimeDispatcher.CallIndirect(ctx->s4.UD, ctx, ram);
                    // The left scan stops at the first element that does not order before the
                    // pivot.
                    if (ctx->v0.UD == ctx->zero.UD) break;
                    ctx->s1.SD = unchecked((int)(ctx->s1.SD + 4));
                }
                Ps2Memory.Write32(ctx, ram, ctx->sp.UD + 0u, ctx->s2.UD);
                while (true)
                {
                    ctx->a0.UD = ctx->sp.UD + ctx->zero.UD;
                    ctx->ra.UD = 0x002567C8u;
                    ctx->a1.UD = ctx->s0.UD + ctx->zero.UD;
                    RuntimeDispatcher.CallIndirect(ctx->s4.UD, ctx, ram);
                    // The right scan stops at the first element the pivot does not order before.
                    if (ctx->v0.UD == ctx->zero.UD) break;
                    ctx->s0.SD = unchecked((int)(ctx->s0.SD + -4));
                    Ps2Memory.Write32(ctx, ram, ctx->sp.UD + 0u, ctx->s2.UD);
                }
                // This is an unsigned address compare. Once the scans meet or cross, s1 is the cut
                // point. Otherwise the two words are swapped and the left scan resumes one element
                // on.
                ctx->v0.UD = ctx->s1.UD < ctx->s0.UD ? 1ul : 0ul;
                bool cond_364 = ctx->v0.UD == ctx->zero.UD;
                ctx->a1.UD = ctx->s6.UD + ctx->zero.UD;
                if (cond_364) break;
                ctx->v0.SD = unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->s0.UD + 0u));
                ctx->v1.SD = unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->s1.UD + 0u));
                Ps2Memory.Write32(ctx, ram, ctx->s1.UD + 0u, ctx->v0.UD);
                Ps2Memory.Write32(ctx, ram, ctx->s0.UD + 0u, ctx->v1.UD);
                ctx->s1.SD = unchecked((int)(ctx->s1.SD + 4));
            }
            ctx->a0.UD = ctx->s1.UD + ctx->zero.UD;
            ctx->a2.UD = ctx->s5.UD + ctx->zero.UD;
            ctx->ra.UD = 0x00256804u;
            ctx->a3.UD = ctx->s4.UD + ctx->zero.UD;
            // Recurses on the right part [cut, last) with the reduced budget, then loops on
            // [first, cut) by moving s6 to the cut, so only one side recurses.
            sub_002566C0(ctx, ram);
            ctx->s6.UD = ctx->s1.UD + ctx->zero.UD;
            ctx->a0.SD = unchecked((int)(ctx->s6.SD - ctx->s3.SD));
            ctx->v0.SD = ctx->a0.SD >> 2;
        }

        // The heap fallback runs only when the budget is exactly zero at loop exit. A positive or
        // negative budget returns straight away, even for long ranges.
        bool cond_60 = ctx->s5.UD != ctx->zero.UD;
        ctx->s0 = Ps2Memory.Read128(ctx, ram, ctx->sp.UD + 144u);
        if (!cond_60)
        {
            ctx->a0.UD = ctx->s3.UD + ctx->zero.UD;
            ctx->a1.UD = ctx->s6.UD + ctx->zero.UD;
            ctx->ra.UD = 0x0025683Cu;
            ctx->a2.UD = ctx->s4.UD + ctx->zero.UD;
            // sub_00241160 gets first, last and the comparator. The loop below then uses the
            // children of index i at 2i+1 and 2i+2.
            sub_00241160(ctx, ram);
            ctx->a1.UD = ctx->s6.UD + ctx->zero.UD;
            ctx->a0.SD = unchecked((int)(ctx->a1.SD - ctx->s3.SD));
            ctx->v0.SD = ctx->a0.SD >> 2;
            ctx->v0.UD = ctx->v0.SD < 2 ? 1ul : 0ul;
            bool cond_900 = ctx->v0.UD != ctx->zero.UD;
            ctx->s0 = Ps2Memory.Read128(ctx, ram, ctx->sp.UD + 144u);
            // Extraction repeats only while at least 2 elements remain.
            if (!cond_900)
            {
                bool cond_1000;
                do
                {
                    ctx->v0.SD = ctx->a0.SD >> 2;
                    ctx->v1.SD = unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->s3.UD + 0u));
                    // -32768 plus offset 0x7FFC (32764) addresses last-4. The last element is
                    // saved in s5 and overwritten with the element at first.
                    ctx->a0.SD = unchecked((int)(ctx->a1.SD + -32768));
                    // s2 is the shortened length n-1, s1 is the hole index starting at 0, and s0
                    // is the right child 2.
                    ctx->s2.SD = unchecked((int)(ctx->v0.SD + -1));
                    ctx->s5.SD = unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->a0.UD + 0x7FFCu));
                    ctx->s0.SD = unchecked((int)2);
                    ctx->s6.SD = unchecked((int)(ctx->a1.SD + -4));
                    ctx->s1.UD = ctx->zero.UD + ctx->zero.UD;
                    ctx->v0.UD = ctx->s0.SD < ctx->s2.SD ? 1ul : 0ul;
                    bool cond_920 = ctx->v0.UD == ctx->zero.UD;
                    Ps2Memory.Write32(ctx, ram, ctx->a0.UD + 0x7FFCu, ctx->v1.UD);
                    if (!cond_920)
                    {
                        bool cond_962;
                        do
                        {
                            ctx->a0.SD = unchecked((int)(ctx->s0.UD << 2));
                            ctx->a0.SD = unchecked((int)(ctx->a0.SD + ctx->s3.SD));
                            ctx->ra.UD = 0x00256898u;
                            ctx->a1.SD = unchecked((int)(ctx->a0.SD + -4));
                            // Compares the right child (s0) with the left child (s0-1). If the
                            // right orders before the left, the left is chosen. For example, hole
                            // 0 compares index 2 against index 1.
                            RuntimeDispatcher.CallIndirect(ctx->s4.UD, ctx, ram);
                            ctx->v1.SD = unchecked((int)(ctx->s0.SD + -1));
                            ctx->a1.SD = unchecked((int)(ctx->s1.UD << 2));
                            if (ctx->v0.UD != 0) ctx->s0.UD = ctx->v1.UD;
                            ctx->a1.SD = unchecked((int)(ctx->a1.SD + ctx->s3.SD));
                            ctx->v0.SD = unchecked((int)(ctx->s0.UD << 2));
                            ctx->s1.UD = ctx->s0.UD + ctx->zero.UD;
                            ctx->v0.SD = unchecked((int)(ctx->v0.SD + ctx->s3.SD));
                            ctx->v1.SD = unchecked((int)(ctx->s1.UD << 1));
                            ctx->a0.SD = unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->v0.UD + 0u));
                            ctx->s0.SD = unchecked((int)(ctx->v1.SD + 2));
                            ctx->v0.UD = ctx->s0.SD < ctx->s2.SD ? 1ul : 0ul;
                            cond_962 = ctx->v0.UD != ctx->zero.UD;
                            // The chosen child's word moves into the hole, the hole moves to that
                            // child, and the next right child is 2*hole+2.
                            Ps2Memory.Write32(ctx, ram, ctx->a1.UD + 0u, ctx->a0.UD);
                        } while (cond_962);
                    }
                    // When the right child index equals the length exactly, only a left child
                    // exists, and it is moved up into the hole.
                    bool cond_970 = ctx->s0.UD != ctx->s2.UD;
                    ctx->v0.SD = unchecked((int)(ctx->s1.SD + -1));
                    if (!cond_970)
                    {
                        ctx->v0.SD = unchecked((int)(ctx->s0.UD << 2));
                        ctx->v1.SD = unchecked((int)(ctx->s1.UD << 2));
                        ctx->v0.SD = unchecked((int)(ctx->v0.SD + ctx->s3.SD));
                        ctx->v1.SD = unchecked((int)(ctx->v1.SD + ctx->s3.SD));
                        ctx->a0.SD = unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->v0.UD - 4u));
                        ctx->s1.SD = unchecked((int)(ctx->s0.SD + -1));
                        Ps2Memory.Write32(ctx, ram, ctx->v1.UD + 0u, ctx->a0.UD);
                        ctx->v0.SD = unchecked((int)(ctx->s1.SD + -1));
                    }
                    // Sifting back up uses parent index (hole-1)>>1. For example, hole 5 has
                    // parent 2.
                    ctx->s2.SD = ctx->v0.SD >> 1;
                    while (true)
                    {
                        bool cond_992 = ctx->s1.SD <= 0;
                        ctx->v0.SD = unchecked((int)(ctx->s2.UD << 2));
                        if (cond_992) break;
                        // The saved value is rewritten to sp+16 before each call. A parent that
                        // orders before it moves down into the hole and the hole climbs.
                        Ps2Memory.Write32(ctx, ram, ctx->sp.UD + 16u, ctx->s5.UD);
                        ctx->s0.SD = unchecked((int)(ctx->v0.SD + ctx->s3.SD));
                        ctx->a1.SD = unchecked((int)(ctx->sp.SD + 16));
                        ctx->ra.UD = 0x00256934u;
                        ctx->a0.UD = ctx->s0.UD + ctx->zero.UD;
                        RuntimeDispatcher.CallIndirect(ctx->s4.UD, ctx, ram);
                        bool cond_994 = ctx->v0.UD != ctx->zero.UD;
                        ctx->v0.SD = unchecked((int)(ctx->s1.UD << 2));
                        if (!cond_994) break;
                        ctx->a0.SD = unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->s0.UD + 0u));
                        ctx->s1.UD = ctx->s2.UD + ctx->zero.UD;
                        ctx->v0.SD = unchecked((int)(ctx->v0.SD + ctx->s3.SD));
                        ctx->v1.SD = unchecked((int)(ctx->s1.SD + -1));
                        Ps2Memory.Write32(ctx, ram, ctx->v0.UD + 0u, ctx->a0.UD);
                        ctx->s2.SD = ctx->v1.SD >> 1;
                    }
                    // s6 was set to last-4, so the range shrinks by one. The saved value lands in
                    // the final hole, and the loop repeats while at least 2 elements remain.
                    ctx->a1.UD = ctx->s6.UD + ctx->zero.UD;
                    ctx->v1.SD = unchecked((int)(ctx->s1.UD << 2));
                    ctx->a0.SD = unchecked((int)(ctx->a1.SD - ctx->s3.SD));
                    ctx->v1.SD = unchecked((int)(ctx->v1.SD + ctx->s3.SD));
                    ctx->v0.SD = ctx->a0.SD >> 2;
                    ctx->v0.UD = ctx->v0.SD < 2 ? 1ul : 0ul;
                    cond_1000 = ctx->v0.UD == ctx->zero.UD;
                    Ps2Memory.Write32(ctx, ram, ctx->v1.UD + 0u, ctx->s5.UD);
                } while (cond_1000);
                ctx->s0 = Ps2Memory.Read128(ctx, ram, ctx->sp.UD + 144u);
            }
        }
        // Reloads s1–s6 and ra. s0 was already reloaded on each branch above, because the heap
        // loop reuses it.
        ctx->s1 = Ps2Memory.Read128(ctx, ram, ctx->sp.UD + 128u);
        ctx->s2 = Ps2Memory.Read128(ctx, ram, ctx->sp.UD + 112u);
        ctx->s3 = Ps2Memory.Read128(ctx, ram, ctx->sp.UD + 96u);
        ctx->s4 = Ps2Memory.Read128(ctx, ram, ctx->sp.UD + 80u);
        ctx->s5 = Ps2Memory.Read128(ctx, ram, ctx->sp.UD + 64u);
        ctx->s6 = Ps2Memory.Read128(ctx, ram, ctx->sp.UD + 48u);
        ctx->ra.UD = Ps2Memory.Read64(ctx, ram, ctx->sp.UD + 32u);
        ctx->sp.SD = unchecked((int)(ctx->sp.SD + 160));
        RuntimeDispatcher.OnReturn(ctx, ctx->ra.UD);
    }
}
