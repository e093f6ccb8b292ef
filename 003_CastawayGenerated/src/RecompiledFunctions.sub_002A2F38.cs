/*
 * Takes the byte address in register 5, skips its first byte in one case, and tests it against a
 * series of fixed addresses through sub_0047C808 and sub_0047CBB0; the first test that returns
 * zero selects a handler. Most handlers read fields of the structure passed in register 4 and work
 * on a 9376-byte stack frame whose lowest 8192 bytes serve as a buffer, which they pass to
 * sub_003DFCA0 and related calls. Paths that do not end early with zero finish in a common tail
 * that returns a value built from the buffer. Registers 16 to 18 and 31 are saved in the frame
 * after the entry check and restored on every later exit.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// ctx holds the guest registers and ram the guest memory; arguments arrive in registers 4 and
    /// 5 and the result leaves in register 2.
    /// </summary>
    public static unsafe void sub_002A2F38(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true, nothing below runs, so on that path no
        // frame is allocated and no registers are saved.
        if (RuntimeDispatcher.CheckEntry(0x002A2F38u, ctx, ram))
        {
            return;
        }
        // Lowers the stack register 29 by 9376. Frame layout used below: bytes 0 to 8191 form the
        // buffer, 8192 upward hold small objects built by the handlers, 9280 to 9296 hold words
        // reached through pointer arguments, 9312 holds the saved return address, and 9328, 9344
        // and 9360 hold registers 18, 17 and 16.
        ctx->SetS32(29, ctx->GetS32(29) + -9376);
        // Third argument for sub_0047C480; the first two, set below, are the frame base and zero,
        // so the size matches the buffer region.
        ctx->SetS32(6, 8192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 9360u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 9328u, ctx->GetVec(18));
        // Copies the arguments into callee-saved registers so they survive the many calls: 16
        // keeps the byte address and 18 keeps the structure. Adding register 0, which is always
        // zero, is a plain copy.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 9344u, ctx->GetVec(17));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // The incoming return address must be stored before register 31 is overwritten as the link
        // value for the call; the epilogue reloads it.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 9312u, ctx->GetU64(31));
        // Each write to register 31 before a call records the guest address where execution
        // resumes, the kind of value this function's own epilogue hands to
        // RuntimeDispatcher.OnReturn.
        ctx->SetU64(31, 0x002A2F68ul);
        // Register 17 holds 1 until a handler reuses it; the sub_003D6C98 paths compare their
        // result against it.
        ctx->SetS32(17, 1);
        sub_0047C480(ctx, ram);
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, ctx->GetS32(16) + 1);
        ctx->SetS32(4, 5046272);
        // Subtracting 48 and masking to a byte maps byte values 48 and 49 to 0 and 1 and all
        // others to 2 or more, wrapping below 48: 49 gives 1, 50 gives 2, 40 gives 248. The
        // unsigned comparison with register 17 (1) then yields 0 only for 48 and 49.
        ctx->SetS32(3, ctx->GetS32(3) + -48);
        ctx->SetS32(4, ctx->GetS32(4) + -19448);
        ctx->SetU64(3, ctx->GetU64(3) & 255ul);
        ctx->SetU64(3, (ctx->GetU64(17) < ctx->GetU64(3)) ? 1ul : 0ul);
        // Only for those two values does register 16 advance to register 2, the address plus one;
        // every later test uses the adjusted address.
        if (ctx->GetU64(3) == 0ul) { ctx->SetU64(16, ctx->GetU64(2)); }
        ctx->SetU64(31, 0x002A2F90ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // First test of the chain: each passes a fixed address in register 4 and the byte address
        // in register 5, and a zero result in register 2 picks that case. Here register 4 is
        // 5046272 - 19448 = 5026824.
        sub_0047C808(ctx, ram);
        bool L_0x002A2F6Cbc0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 4 is reloaded with 5046272 on both outcomes so the next test can add its own
        // offset to it.
        ctx->SetS32(4, 5046272);
        if (!L_0x002A2F6Cbc0)
        {
            // Reads an index from offset 7352 of the structure; only values below 9 (unsigned)
            // select an entry, anything else yields null and the call returns zero.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 7352u));
            ctx->SetU64(2, (ctx->GetU64(3) < 9ul) ? 1ul : 0ul);
            bool L_0x002A2F98bc0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(18) + 348);
            if (!L_0x002A2F98bc0) { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); goto L_0x002A2FACu; }
            ctx->SetS32(2, 776);
            // Entries are 776 bytes each starting at offset 348, so the address is structure + 348
            // + index * 776; index 2 gives structure + 1900. HI and LO receive the upper and lower
            // halves of the product and only the low 32 bits are used.
            long hilo_0x002A2FB0 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
            ctx->LO = unchecked((ulong)(int)hilo_0x002A2FB0);
            ctx->HI = unchecked((ulong)(int)(hilo_0x002A2FB0 >> 32));
            ctx->SetS32(5, (int)hilo_0x002A2FB0);
            ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(4));
        L_0x002A2FACu:
            if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); goto L_0x002A31F0u; }
            // A null word at entry offset 772 skips to the common tail; otherwise the word at
            // offset 4 of what it points to goes on to L_0x002A30C0u.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 772u));
            if (ctx->GetU64(2) == ctx->GetU64(0)) { goto L_0x002A3038u; }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            goto L_0x002A30C0u;
        }
        // Second test, against 5046272 - 19432. A zero result loads the sub_0034A8F8 arguments and
        // joins L_0x002A2FC8u; otherwise the third test runs.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002A2FE4ul);
        ctx->SetS32(4, ctx->GetS32(4) + -19432);
        sub_0047C808(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, 5046272);
            goto L_0x002A2FCCu;
        }
        // After the 19760 added at L_0x002A2FC8u, register 4 is 5328176; register 5 is 5046272 -
        // 18744 = 5027528.
        ctx->SetS32(4, 5308416);
        ctx->SetS32(5, 5046272);
        ctx->SetS32(5, ctx->GetS32(5) + -18744);
        goto L_0x002A2FC8u;
    L_0x002A2FCCu:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002A3008ul);
        ctx->SetS32(4, ctx->GetS32(4) + -19416);
        sub_0047C808(ctx, ram);
        bool L_0x002A2FD8bc0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!L_0x002A2FD8bc0)
        {
            ctx->SetU64(31, 0x002A3018ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // sub_002BC6D8 receives the structure; a zero result returns zero, otherwise the
            // address it returns stays in register 16 for this handler.
            sub_002BC6D8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            bool L_0x002A2FF0bc0 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (L_0x002A2FF0bc0) { goto L_0x002A31F0u; }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // Only a nonzero first word at that address is passed, with frame offset 9280, to
            // sub_0024F928, and only a nonzero result from that call lets the frame word be used.
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x002A3038ul);
                ctx->SetS32(5, ctx->GetS32(29) + 9280);
                sub_0024F928(ctx, ram);
                // The success test is taken before register 2 is reloaded from the frame word,
                // because the reload overwrites the result.
                bool L_0x002A3018bc0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 9280u));
                if (!L_0x002A3018bc0)
                {
                    bool L_0x002A302Cbc0 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // A null frame word passes zero to sub_003DFCA0 rather than being
                    // dereferenced; otherwise the word it points to is passed.
                    if (!L_0x002A302Cbc0) { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); }
                    ctx->SetU64(31, 0x002A3054ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003DFCA0(ctx, ram);
                }
            }
            ctx->SetU64(31, 0x002A305Cul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            // The rest of the handler runs only when sub_003DFC40 on the buffer returns 0 or 1
            // (unsigned compare with 2); larger values go straight to the common tail.
            ctx->SetU64(2, (ctx->GetU64(2) < 2ul) ? 1ul : 0ul);
            bool L_0x002A304Cbc0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(17, ctx->GetS32(29) + 8192);
            if (L_0x002A304Cbc0) { goto L_0x002A3038u; }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // The signed halfword at the address held in the first word at register 16 becomes the
            // third argument of sub_003D6990, whose first argument is frame offset 8192.
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(31, 0x002A3080ul);
            ctx->SetS32(5, ctx->GetS32(5) + -27088);
            sub_003D6990(ctx, ram);
            // Frame offset 8224 holds an object set up by sub_00261588, then given the area at
            // 8192 by sub_00261FB8 and read through sub_00261C50, whose result goes with the
            // buffer to sub_003DFE60.
            ctx->SetS32(16, ctx->GetS32(29) + 8224);
            ctx->SetU64(31, 0x002A308Cul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00261588(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002A3098ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00261FB8(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002A30A8ul);
            // Between those steps the buffer is passed to sub_003DFCA0 with the fixed address
            // 5046272 - 18728 = 5027544.
            ctx->SetS32(5, ctx->GetS32(5) + -18728);
            sub_003DFCA0(ctx, ram);
            ctx->SetU64(31, 0x002A30B0ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00261C50(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002A30BCul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DFE60(ctx, ram);
            // Register 4 carries the object address into L_0x002A3588u, where sub_00261698 is
            // called on it before the common tail.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            goto L_0x002A3588u;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002A30D0ul);
        // Fourth test, against 5046272 - 19400.
        ctx->SetS32(4, ctx->GetS32(4) + -19400);
        sub_0047C808(ctx, ram);
        bool L_0x002A3008bc0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!L_0x002A3008bc0)
        {
            ctx->SetU64(31, 0x002A30E0ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002BC6D8(ctx, ram);
            // Register 17 now holds the sub_002BC6D8 result, replacing the 1; a zero result
            // returns zero.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            bool L_0x002A3020bc0 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (L_0x002A3020bc0) { goto L_0x002A31F0u; }
            // The first word at register 17 and the signed halfword at offset 2 of what it points
            // to must both be nonzero, or the handler jumps to the common tail. Structure offset
            // 7332 is loaded meanwhile as the second argument of sub_002BC0D0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            bool L_0x002A3038bc0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 7332u));
            if (L_0x002A3038bc0) { goto L_0x002A3038u; }
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2u));
            bool L_0x002A3048bc0 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 16 defaults to 0, so when sub_002BC0D0 returns nonzero the buffer offset
            // below is the frame base itself.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (L_0x002A3048bc0) { goto L_0x002A3038u; }
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002A3110ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_002BC0D0(ctx, ram);
            // On a zero result register 16 takes the sub_003DFC40 result for the word at 5046272 +
            // 11076 = 5057348; that word is read again afterwards because argument registers do
            // not survive a call.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(16, 5046272);
                ctx->SetU64(31, 0x002A3124ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 11076u));
                sub_003DFC40(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 11076u));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002A3134ul);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003DFCA0(ctx, ram);
            }
            ctx->SetU64(31, 0x002A313Cul);
            sub_002BC1E0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // Register 16 is doubled into a byte offset, so the second argument of sub_00279C18
            // lies 2 bytes per unit into the buffer: 5 gives frame offset 10.
            ctx->SetS32(5, (int)(ctx->GetU32(16) << 1));
            ctx->SetS32(5, ctx->GetS32(29) + ctx->GetS32(5));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 2u));
            // The first argument is the signed halfword at offset 2 of the pointed-to data times
            // the sub_002BC1E0 result, low 32 bits only: 3 times 4 gives 12.
            long hilo_0x002A30F4 = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
            ctx->LO = unchecked((ulong)(int)hilo_0x002A30F4);
            ctx->HI = unchecked((ulong)(int)(hilo_0x002A30F4 >> 32));
            ctx->SetU64(4, ctx->LO);
            ctx->SetU64(31, 0x002A315Cul);
            ctx->SetS32(6, 1);
            sub_00279C18(ctx, ram);
            goto L_0x002A3038u;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002A3170ul);
        // Tests against 5046272 - 19360 and 5046272 - 19344 have no handler: a zero result jumps
        // straight to the common tail.
        ctx->SetS32(4, ctx->GetS32(4) + -19360);
        sub_0047C808(ctx, ram);
        bool L_0x002A311Cbc0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        if (L_0x002A311Cbc0) { goto L_0x002A3038u; }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002A3184ul);
        ctx->SetS32(4, ctx->GetS32(4) + -19344);
        sub_0047C808(ctx, ram);
        bool L_0x002A313Cbc0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        if (L_0x002A313Cbc0) { goto L_0x002A3038u; }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002A3198ul);
        // Test against 5046272 - 19384; its handler follows the third test's, but with
        // sub_0024F948, frame word 9284, the object at frame offset 8240 and the fixed address
        // 5046272 - 18632.
        ctx->SetS32(4, ctx->GetS32(4) + -19384);
        sub_0047C808(ctx, ram);
        bool L_0x002A3154bc0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!L_0x002A3154bc0)
        {
            ctx->SetU64(31, 0x002A31A8ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002BC6D8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            bool L_0x002A3170bc0 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (L_0x002A3170bc0) { goto L_0x002A31F0u; }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x002A31C8ul);
                ctx->SetS32(5, ctx->GetS32(29) + 9284);
                sub_0024F948(ctx, ram);
                bool L_0x002A31A0bc0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 9284u));
                if (!L_0x002A31A0bc0)
                {
                    bool L_0x002A31B4bc0 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!L_0x002A31B4bc0) { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); }
                    ctx->SetU64(31, 0x002A31E4ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003DFCA0(ctx, ram);
                }
            }
            ctx->SetU64(31, 0x002A31ECul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(2, (ctx->GetU64(2) < 2ul) ? 1ul : 0ul);
            bool L_0x002A31D4bc0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(17, ctx->GetS32(29) + 8192);
            if (L_0x002A31D4bc0) { goto L_0x002A3038u; }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(31, 0x002A3210ul);
            ctx->SetS32(5, ctx->GetS32(5) + -27088);
            sub_003D6990(ctx, ram);
            ctx->SetS32(16, ctx->GetS32(29) + 8240);
            ctx->SetU64(31, 0x002A321Cul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00261588(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002A3228ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00261FB8(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002A3238ul);
            ctx->SetS32(5, ctx->GetS32(5) + -18632);
            sub_003DFCA0(ctx, ram);
            ctx->SetU64(31, 0x002A3240ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00261C50(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002A324Cul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DFE60(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            goto L_0x002A3588u;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_0047CBB0 receives the fixed address 5046272 - 18520, the byte address and a count of
        // 15; a zero result picks this case.
        ctx->SetS32(4, ctx->GetS32(4) + -18520);
        ctx->SetU64(31, 0x002A3264ul);
        ctx->SetS32(6, 15);
        sub_0047CBB0(ctx, ram);
        bool L_0x002A3284bc0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!L_0x002A3284bc0)
        {
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -18504);
            // The frame word at 9288 is zeroed before its address goes to sub_003D6C98 along with
            // the byte address and 5046272 - 18504, so it starts from a known value.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 9288u, ctx->GetU32(0));
            ctx->SetU64(31, 0x002A3284ul);
            ctx->SetS32(6, ctx->GetS32(29) + 9288);
            sub_003D6C98(ctx, ram);
            // Register 17 still holds 1 on this path, so any result other than 1 returns zero.
            if (!(ctx->GetU64(2) == ctx->GetU64(17)))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                goto L_0x002A31F0u;
            }
            ctx->SetU64(31, 0x002A3294ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002BC6D8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            bool L_0x002A32D4bc0 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (L_0x002A32D4bc0) { goto L_0x002A31F0u; }
            // The frame word plus one is passed to sub_002BC068, with the sub_002BC6D8 result
            // still in register 4: a stored 4 becomes 5. A null first word at that result skips to
            // the common tail.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 9288u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            bool L_0x002A32ECbc0 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 1);
            if (L_0x002A32ECbc0) { goto L_0x002A3038u; }
            ctx->SetU64(31, 0x002A32B8ul);
            sub_002BC068(ctx, ram);
            // The sub_002BC068 result and the buffer go to sub_00279B98.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002A32C4ul);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00279B98(ctx, ram);
            goto L_0x002A3038u;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002A32D8ul);
        // Three more tests, against 5046272 - 19232, - 19216 and - 19200; a zero result from any
        // jumps to the common tail.
        ctx->SetS32(4, ctx->GetS32(4) + -19232);
        sub_0047C808(ctx, ram);
        bool L_0x002A3328bc0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        if (L_0x002A3328bc0) { goto L_0x002A3038u; }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002A32ECul);
        ctx->SetS32(4, ctx->GetS32(4) + -19216);
        sub_0047C808(ctx, ram);
        bool L_0x002A3348bc0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        if (L_0x002A3348bc0) { goto L_0x002A3038u; }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002A3300ul);
        ctx->SetS32(4, ctx->GetS32(4) + -19200);
        sub_0047C808(ctx, ram);
        bool L_0x002A3368bc0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        if (L_0x002A3368bc0) { goto L_0x002A3038u; }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // Count-11 test against 5046272 - 18480; a nonzero result moves on to L_0x002A3428u.
        ctx->SetS32(4, ctx->GetS32(4) + -18480);
        ctx->SetU64(31, 0x002A3318ul);
        ctx->SetS32(6, 11);
        sub_0047CBB0(ctx, ram);
        bool L_0x002A3384bc0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (L_0x002A3384bc0) { goto L_0x002A3428u; }
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + -18464);
        // Same pattern as the count-15 case: frame word 9292 starts at zero, and a sub_003D6C98
        // result other than 1 returns zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 9292u, ctx->GetU32(0));
        ctx->SetU64(31, 0x002A3338ul);
        ctx->SetS32(6, ctx->GetS32(29) + 9292);
        sub_003D6C98(ctx, ram);
        bool L_0x002A33B8bc0 = ctx->GetU64(2) == ctx->GetU64(17);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 9292u));
        if (!L_0x002A33B8bc0) { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); goto L_0x002A31F0u; }
        // The stored word indexes 4-byte entries at structure offset 7336: 3 reads offset 7348. A
        // nonzero entry sends its first word to L_0x002A3418u; a zero entry calls sub_0034A8F8
        // with 5328176 and 5046272 - 18448.
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 7336u));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            goto L_0x002A3418u;
        }
        ctx->SetS32(4, 5308416);
        ctx->SetS32(5, 5046272);
        ctx->SetS32(5, ctx->GetS32(5) + -18448);
    L_0x002A2FC8u:
        ctx->SetU64(31, 0x002A3370ul);
        // Shared by the second test and the zero-entry case; both load 5308416 beforehand, so this
        // gives 5328176.
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        sub_0034A8F8(ctx, ram);
    L_0x002A30C0u:
        bool L_0x002A3484bc0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!L_0x002A3484bc0) { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); }
        ctx->SetU64(31, 0x002A3384ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        goto L_0x002A3038u;
    L_0x002A3418u:
        bool L_0x002A341Cbc0 = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 2 is set to 4849664 here and again after the optional calls, because those
        // calls return in register 2 and the read below needs the constant.
        ctx->SetS32(2, 4849664);
        if (!L_0x002A341Cbc0)
        {
            ctx->SetU64(31, 0x002A339Cul);
            ctx->SetS32(5, ctx->GetS32(29) + 9296);
            sub_0024F928(ctx, ram);
            bool L_0x002A3438bc0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 9296u));
            if (!L_0x002A3438bc0)
            {
                bool L_0x002A344Cbc0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!L_0x002A344Cbc0) { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); }
                ctx->SetU64(31, 0x002A33B8ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003DFCA0(ctx, ram);
            }
            ctx->SetS32(2, 4849664);
        }
        ctx->SetS32(3, 1);
        // The offset 4294940668 wraps in 32-bit addition, so the word read is at 4849664 - 26628 =
        // 4823036. If it equals 1 the common tail runs; otherwise it becomes the third argument of
        // sub_003D6990.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940668u));
        bool L_0x002A3464bc0 = ctx->GetU64(6) == ctx->GetU64(3);
        ctx->SetS32(16, ctx->GetS32(29) + 8256);
        if (L_0x002A3464bc0) { goto L_0x002A3038u; }
        ctx->SetS32(5, 5046272);
        ctx->SetS32(5, ctx->GetS32(5) + -18432);
        ctx->SetU64(31, 0x002A33DCul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003D6990(ctx, ram);
        // Roles differ from the earlier handlers: the object lives at frame offset 8192 and the
        // sub_003D6990 first argument is 8256, and sub_002618F8 also receives the buffer.
        ctx->SetS32(17, ctx->GetS32(29) + 8192);
        ctx->SetU64(31, 0x002A33E8ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002A33F4ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261FB8(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002A3400ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_002618F8(ctx, ram);
        ctx->SetU64(31, 0x002A3408ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261C50(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002A3414ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // The sub_00261C50 result goes with the buffer to sub_003DFCA0, where the earlier handlers
        // used sub_003DFE60.
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    L_0x002A3588u:
        ctx->SetU64(31, 0x002A3420ul);
        ctx->SetS32(5, 2);
        // Each of the three handlers that build a frame object ends here, calling sub_00261698 on
        // it with 2.
        sub_00261698(ctx, ram);
        goto L_0x002A3038u;
    L_0x002A3428u:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + -18424);
        ctx->SetU64(31, 0x002A3438ul);
        ctx->SetS32(6, 10);
        sub_0047CBB0(ctx, ram);
        bool L_0x002A35ACbc0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        if (!L_0x002A35ACbc0)
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002A344Cul);
            ctx->SetS32(4, ctx->GetS32(4) + -19056);
            sub_0047C808(ctx, ram);
            bool L_0x002A35C8bc0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (L_0x002A35C8bc0) { goto L_0x002A31F0u; }
        }
        L_0x002A3038u:
        ctx->SetU64(31, 0x002A345Cul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 0x002A3464ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_002753B8(ctx, ram);
        ctx->SetU64(31, 0x002A346Cul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 0x002A3474ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        // The last sub_003DFC40 result plus one, doubled, is the argument to sub_00344028: a
        // result of 10 gives 22.
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetU64(31, 0x002A3480ul);
        ctx->SetS32(4, (int)(ctx->GetU32(2) << 1));
        sub_00344028(ctx, ram);
        // The sub_00344028 result is kept in register 16 across the final call, which receives it
        // with the buffer, and becomes the return value.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002A3490ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
    L_0x002A31F0u:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 9360u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 9344u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 9328u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 9312u));
        ctx->SetS32(29, ctx->GetS32(29) + 9376);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
