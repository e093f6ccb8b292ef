/*
 * Two routines, translated from MIPS code, operate on a CpuContext register file and an emulated
 * RAM buffer, using MIPS register roles: r4–r7 carry arguments, r2 the result, r29 the stack
 * pointer, r31 the return address, and r0 reads as zero. Each one asks
 * RuntimeDispatcher.CheckEntry whether to skip its body, builds a stack frame that saves r16 and
 * up as 128-bit values, and ends by restoring them and handing the saved r31 to
 * RuntimeDispatcher.OnReturn. Many calls read a table pointer from an object, take a signed 16-bit
 * adjustment to form r4 and a 32-bit target, and go through RuntimeDispatcher.CallIndirect. Values
 * needed after a call sit in saved registers or frame slots, because callees may overwrite r2–r7.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_001322F8 @ 0x1322F8
    public static unsafe void sub_001322F8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the frame setup, so
        // r29 and r31 are left untouched.
        if (RuntimeDispatcher.CheckEntry(0x1322F8u, ctx, ram)) return;
        // The 112-byte frame holds saved r16–r20 at sp+32..sp+96 and r31 at sp+16; sp+0 is free
        // and later serves as a buffer whose address is passed to calls.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // The incoming r4 (the object), r6 and r5 are copied into r16, r17 and r20 so they survive
        // every call below; r5 is then zeroed for the first indirect call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Table lookup pattern used throughout: the word at object+508 points to a table; the
        // halfword at +200 is sign-extended and added to the object, and the word at +204 is the
        // call target. For example, a halfword of 0xFFF8 becomes -8, so r4 = object - 8.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508u)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 200u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 204u)));
        uint t0 = ctx->GetU32(2); // must materialize before r31 write
        ctx->SetU64(31, 0x00132338u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        // The block below runs only when the word at object+72 is zero; otherwise control goes
        // straight to the r20 test.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u)));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508u)));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96u));
            // r19 keeps the address of the table entry at +96, so its target at +100 can still be
            // read after the next call; r18 holds the object plus that entry's adjustment.
            ctx->SetS32(19, ctx->GetS32(2) + 96);
            bool notZero = ctx->GetU64(4) != ctx->GetU64(0);
            ctx->SetS32(18, ctx->GetS32(16) + ctx->GetS32(3));
            // The word at object+4 is read without a check after this block, so when it is zero it
            // is filled first: sub_003C03B0 gets 820 in r4, its result goes to sub_0012A6B8 with
            // r5 = 0, and that call's r2 is stored at object+4.
            if (!notZero)
            {
                ctx->SetU64(31, 0x00132364u);
                ctx->SetS32(4, 820);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00132370u);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0012A6B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
            }
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
            // r4 = sp, so the callee gets the free frame area at sp+0; the word it leaves there is
            // read back as r5 for the next two calls.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // This is a second-level lookup: the object stored at +4 has its own table pointer at
            // +816, with the adjustment at +376 and the target at +380, and r5 = that object plus
            // the adjustment.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816u)));
            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 376u));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380u)));
            uint t1 = ctx->GetU32(3); // must materialize before r31 write
            ctx->SetU64(31, 0x00132390u);
            ctx->SetS32(5, ctx->GetS32(6) + ctx->GetS32(5));
            RuntimeDispatcher.CallIndirect(t1, ctx, ram);
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            // The target comes from the entry saved in r19 (+100 of the first table), called with
            // r4 = r18 and r5 = the word at sp+0.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u)));
            uint t2 = ctx->GetU32(2); // must materialize before r31 write
            ctx->SetU64(31, 0x001323A0u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(t2, ctx, ram);
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            ctx->SetU64(31, 0x001323ACu);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DE4A8(ctx, ram);
        }
        // r20, the original r5, selects between the two sequences: nonzero runs six table calls,
        // zero runs the direct-call path.
        if (ctx->GetU64(20) != ctx->GetU64(0))
        {
            // Each of the six calls reloads the table pointer from object+508 because the previous
            // call may have changed r2 and r3. The entries, as adjustment/target offsets, are
            // 192/196, 208/212, 216/220, 224/228, 240/244 and then 112/116, each with r4 = object
            // plus adjustment.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508u)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192u));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196u)));
            uint t3 = ctx->GetU32(5); // must materialize before r31 write
            ctx->SetU64(31, 0x001323C8u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t3, ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508u)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 208u));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 212u)));
            uint t4 = ctx->GetU32(2); // must materialize before r31 write
            ctx->SetU64(31, 0x001323DCu);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t4, ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508u)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 216u));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 220u)));
            uint t5 = ctx->GetU32(2); // must materialize before r31 write
            ctx->SetU64(31, 0x001323F0u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t5, ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508u)));
            // Only the 224/228 and 240/244 calls set r5 explicitly, from r17 (the original r6).
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 224u));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 228u)));
            uint t6 = ctx->GetU32(2); // must materialize before r31 write
            ctx->SetU64(31, 0x00132408u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t6, ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508u)));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 240u));
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 244u)));
            uint t7 = ctx->GetU32(6); // must materialize before r31 write
            ctx->SetU64(31, 0x00132420u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t7, ctx, ram);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508u)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112u));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116u)));
            uint t8 = ctx->GetU32(3); // must materialize before r31 write
            ctx->SetU64(31, 0x00132434u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t8, ctx, ram);
            // r16 is restored inside each branch, after its last use as the object pointer.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        }
        else
        {
            ctx->SetU64(31, 0x00132444u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00132680(ctx, ram);
            // A zero r2 from sub_00132680 skips the four calls and goes directly to sub_00133380.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                // The word at object+496 is reloaded before each call because callees may
                // overwrite r5 and r6. It goes in r5 for the first two calls and in r6 for the
                // last two, which also get r5 = r17.
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 496u)));
                ctx->SetU64(31, 0x00132458u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00145D50(ctx, ram);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 496u)));
                ctx->SetU64(31, 0x00132464u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00133248(ctx, ram);
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 496u)));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00132474u);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00146240(ctx, ram);
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 496u)));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00132484u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00132D78(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            }
            // Both paths arrive here with r4 = r16, so r5 is the word at object+500.
            ctx->SetU64(31, 0x00132490u);
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 500u)));
            sub_00133380(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        }
        // The epilogue restores the registers saved at matching offsets and releases the same 112
        // bytes taken at entry.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // OnReturn receives the r31 value restored from sp+16, the caller's return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001324B0 @ 0x1324B0
    public static unsafe void sub_001324B0(CpuContext* ctx, byte* ram)
    {
        // As above, a true result from CheckEntry skips the entire body and leaves the frame
        // untouched.
        if (RuntimeDispatcher.CheckEntry(0x1324B0u, ctx, ram)) return;
        // The 256-byte frame uses sp+0..sp+59 for 15 per-slot flag words and sp+64 and sp+80 as
        // scratch words. Saved r31 sits at sp+96, and r16–r23 and r30 at sp+112..sp+240.
        ctx->SetS32(29, ctx->GetS32(29) + -256);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        // If either the word at object+496 or the one at object+500 is zero, nothing else happens.
        // r16 is reloaded before the test so the skipping path also has it restored.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u)));
        bool firstIsZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        if (!firstIsZero)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 500u)));
            bool secondIsZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            if (!secondIsZero)
            {
                // r22 = object+8, the base of 15 pointer slots; r21 = sp+80; r30 = 1, the flag
                // value; r23 = -2049, which is ~0x800 and so clears only bit 11 when ANDed.
                ctx->SetS32(22, ctx->GetS32(18) + 8);
                ctx->SetS32(21, ctx->GetS32(29) + 80);
                ctx->SetS32(30, 1);
                ctx->SetS32(23, -2049);
                bool loopAgain;
                do
                {
                    // r17 = i*4 is the byte offset shared by three parallel arrays: the flag words
                    // at sp, the entries in the array pointed to by object+496, and the slots at
                    // object+8.
                    ctx->SetS32(17, unchecked((int)ctx->GetU32(20)) << 2);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u)));
                    ctx->SetS32(19, ctx->GetS32(29) + ctx->GetS32(17));
                    // The flag for slot i starts at 0 and becomes 1 only after a nonzero entry has
                    // been handled.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(2));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                    bool entryIsZero = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(17));
                    if (!entryIsZero)
                    {
                        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                        // r8 is the slot object. Its +4 word is saved at sp+64 and its +8 word in
                        // r16 before the first call, so the second call receives the values from
                        // before the first call ran.
                        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4u)));
                        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(3));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
                        // The first call, through slot table entry 272/276 (the table pointer is
                        // at +16), gets r5 = the entry's +8 word and r6 = sp+80, which holds the
                        // entry's +4 word.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(3));
                        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 16u)));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 272u));
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 276u)));
                        uint t0 = ctx->GetU32(3); // must materialize before r31 write
                        ctx->SetU64(31, 0x00132564u);
                        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
                        // For the second call, sp+80 is overwritten with the slot object's old +4
                        // word and r5 = its old +8 word. The entry is reloaded through object+496
                        // because r2 and r4 did not survive the first call.
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u)));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u)));
                        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(4));
                        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16u)));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 272u));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 276u)));
                        uint t1 = ctx->GetU32(2); // must materialize before r31 write
                        ctx->SetU64(31, 0x00132594u);
                        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
                        // Marks slot i as handled, so the third loop skips it.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(30));
                    }
                    // Every iteration, whether or not the entry was nonzero, clears bit 0x800 in
                    // the slot object's +4 word. For example, 0x00000A01 becomes 0x00000201.
                    ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(17));
                    ctx->SetS32(3, ctx->GetS32(20) + 1);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                    // The counter is kept to 8 bits and the loop runs for i = 0..14: after i = 14,
                    // r20 becomes 15 and 15 < 15 is false.
                    ctx->SetU64(20, ctx->GetU64(3) & 255ul);
                    ctx->SetU64(5, (ulong)(ctx->GetU64(20) < 15ul ? 1 : 0));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(23));
                    // The loop decision is taken before the store, and the store below still runs
                    // on the last pass.
                    loopAgain = ctx->GetU64(5) != ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
                } while (loopAgain);
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 500u)));
                while (true)
                {
                    // Second loop, j = 0..3 with a 32-byte stride: records at object+68+j*32
                    // (offsets 68, 100, 132, 164) are paired with records at the word at
                    // object+500, plus j*32.
                    ctx->SetS32(16, unchecked((int)ctx->GetU32(17)) << 5);
                    ctx->SetS32(4, ctx->GetS32(16) + 68);
                    ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    ctx->SetU64(31, 0x001325E0u);
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
                    // The first call gets r4 = the object's record and r5 = the +4 word of the
                    // paired record; the second gets r4 = the paired record and r5 = the first
                    // call's r2.
                    sub_00149A08(ctx, ram);
                    // The pointer at object+500 is reloaded because r2 now holds the first call's
                    // result.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 500u)));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x001325F0u);
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(16));
                    sub_00149A08(ctx, ram);
                    ctx->SetS32(3, ctx->GetS32(17) + 1);
                    ctx->SetU64(17, ctx->GetU64(3) & 255ul);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 4ul ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    // The pointer is reloaded for the next pass because both calls overwrite r2.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 500u)));
                }
                // Third loop, k = 0..14 over the flag words written by the first loop.
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, unchecked((int)ctx->GetU32(16)) << 2);
                while (true)
                {
                    ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(4));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                    bool flagSet = ctx->GetU64(3) != ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(16) + 1);
                    // Only slots whose flag is still 0, meaning their entry was zero, get a call
                    // through table entry 120/124, with r4 = adjusted slot object and r5 = the
                    // slot object.
                    if (!flagSet)
                    {
                        ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(4));
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16u)));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u)));
                        uint t2 = ctx->GetU32(2); // must materialize before r31 write
                        ctx->SetU64(31, 0x0013263Cu);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(t2, ctx, ram);
                        // k+1 is recomputed because the call overwrites r2.
                        ctx->SetS32(2, ctx->GetS32(16) + 1);
                    }
                    ctx->SetU64(16, ctx->GetU64(2) & 255ul);
                    ctx->SetU64(3, (ulong)(ctx->GetU64(16) < 15ul ? 1 : 0));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(4, unchecked((int)ctx->GetU32(16)) << 2);
                }
                // r16 is restored here on the working path, after its last use as the loop
                // counter.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
            }
        }
        // The epilogue restores the registers saved at matching offsets and releases the 256 bytes
        // taken at entry.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        // OnReturn receives the r31 value restored from sp+96.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
