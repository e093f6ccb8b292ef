/*
 * Runs one guest routine against the emulated MIPS register file in ctx and guest memory ram. It
 * passes 128 to sub_00344028 and keeps the returned value in s1, passes s1, zero and 128 to
 * sub_0047C480, then tests the a1 argument against a chain of fixed addresses based at 0x004D0000
 * with sub_0047C808, where a zero return counts as a match. A match picks one action: usually
 * sub_0047C954 or sub_003D6990 applied to s1 with another fixed address, sometimes using words
 * read from the a0 structure. Every path ends at L10, which calls sub_0047CA6C on s1, returns s1
 * in v0, restores the saved registers and reports the return address to RuntimeDispatcher.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Inputs come in a0 (copied to s3 and used as a base for word reads at offsets 348 and
        /// 7336 to 7360) and a1 (copied to s0 and passed as the first argument of every
        /// sub_0047C808 test); the result leaves in v0.
        /// </summary>
        public static unsafe void sub_002A2AC0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for this guest address, the method returns before
            // touching any register or the stack.
            if (RuntimeDispatcher.CheckEntry(0x002A2AC0u, ctx, ram)) return;

            // Builds an 80-byte frame: ra at sp+0, s3 at +16, s2 at +32, s1 at +48, s0 at +64, all
            // restored in this layout after L10.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            // Adding register 0, the MIPS zero register, turns each of these additions into a
            // plain register copy.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Following the MIPS call convention, ra is loaded with the guest address after the
            // call before each callee runs.
            ctx->SetU64(31, 0x002A2AE8ul);
            ctx->SetS32(4, 128);
            // Called with a0 = 128; its v0 result is kept in s1 and is the object every later
            // action works on.
            sub_00344028(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002A2AFCul);
            ctx->SetS32(6, 128);
            // Called with a0 = s1, a1 = 0 and a2 = 128.
            sub_0047C480(ctx, ram);
            ctx->SetS32(3, (int)0x004D0000);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // s2 = 0x004D0000 + -20336 = 0x004CB090; it serves as a1 for the first two tests.
            ctx->SetS32(18, ctx->GetS32(3) + -20336);
            ctx->SetU64(31, 0x002A2B10ul);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0047C808(ctx, ram);
            // Zero from sub_0047C808 is a match; a match here skips the whole chain and lands on
            // the sub_0047C954 call with offset -27072.
            bool _c1 = ctx->GetU64(2) == ctx->GetU64(0);
            // a1 is set again before the branch, so the second test at the next call uses the same
            // s0 and s2 arguments as the first.
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            if (!_c1)
            {
                ctx->SetU64(31, 0x002A2B20ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0047C808(ctx, ram);
                bool _c2 = ctx->GetU64(2) == ctx->GetU64(0);
                // a1 is reset to 0x004D0000 before each branch so the next test only needs to add
                // its own offset; a match on this second test goes to L1.
                ctx->SetS32(5, (int)0x004D0000);
                if (!_c2)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002A2B34ul);
                    // Candidate offsets step upward in small increments (-20320, -20304, -20288
                    // and so on), each tested only when all earlier ones failed.
                    ctx->SetS32(5, ctx->GetS32(5) + -20320);
                    sub_0047C808(ctx, ram);
                    bool _c3 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)0x004D0000);
                    if (!_c3)
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002A2B48ul);
                        ctx->SetS32(5, ctx->GetS32(5) + -20304);
                        sub_0047C808(ctx, ram);
                        // The condition is inverted, so the block below runs on a match at offset
                        // -20304.
                        bool _c4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, (int)0x004D0000);
                        if (!_c4)
                        {
                            ctx->SetS32(5, (int)0x004D0000);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(5, ctx->GetS32(5) + -27088);
                            ctx->SetU64(31, 0x002A2B64ul);
                            // On that match sub_003D6990 gets s1, the address at offset -27088 and
                            // the constant 9.
                            ctx->SetS32(6, 9);
                            sub_003D6990(ctx, ram);
                            goto L10;
                        }
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002A2B78ul);
                        ctx->SetS32(5, ctx->GetS32(5) + -20288);
                        sub_0047C808(ctx, ram);
                        bool _c5 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, (int)0x004D0000);
                        if (!_c5)
                        {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002A2B8Cul);
                            ctx->SetS32(5, ctx->GetS32(5) + -20264);
                            sub_0047C808(ctx, ram);
                            bool _c6 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(5, (int)0x004D0000);
                            // L1 is the shared exit for several candidates; it applies
                            // sub_0047C954 with offset -24984.
                            if (_c6) goto L1;
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002A2BA0ul);
                            ctx->SetS32(5, ctx->GetS32(5) + -20240);
                            sub_0047C808(ctx, ram);
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(5, (int)0x004D0000);
                            }
                            else
                            {
                                ctx->SetS32(5, (int)0x004D0000);
                                // On a match at -20240, a2 is the word at s3+7352 and a1 is the
                                // address at offset -27088 before jumping to L8.
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 7352u));
                                // _c7 is always true, so the jump to L8 is unconditional; the a1
                                // assignment placed before it still takes effect.
                                bool _c7 = (1 != 0);
                                ctx->SetS32(5, ctx->GetS32(5) + -27088);
                                if (_c7) goto L8;
                            }
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002A2BC4ul);
                            ctx->SetS32(5, ctx->GetS32(5) + -20224);
                            sub_0047C808(ctx, ram);
                            bool _c8 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(5, (int)0x004D0000);
                            if (_c8) goto L1;
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002A2BD8ul);
                            ctx->SetS32(5, ctx->GetS32(5) + -20200);
                            sub_0047C808(ctx, ram);
                            bool _c9 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(5, (int)0x004D0000);
                            if (_c9) goto L1;
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002A2BECul);
                            ctx->SetS32(5, ctx->GetS32(5) + -20176);
                            sub_0047C808(ctx, ram);
                            bool _c10 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(5, (int)0x004D0000);
                            // On a match at -20176, sub_002BC6D8 is called with s3; a zero result
                            // falls back to L1, otherwise sub_0047C954 gets offset -18792.
                            if (!_c10)
                            {
                                ctx->SetU64(31, 0x002A2BFCul);
                                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                sub_002BC6D8(ctx, ram);
                                bool _c11 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(5, (int)0x004D0000);
                                if (_c11) goto L1;
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x002A2C10ul);
                                ctx->SetS32(5, ctx->GetS32(5) + -18792);
                                sub_0047C954(ctx, ram);
                                goto L10;
                            }
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002A2C24ul);
                            ctx->SetS32(5, ctx->GetS32(5) + -20152);
                            sub_0047C808(ctx, ram);
                            bool _c12 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(5, (int)0x004D0000);
                            if (!_c12)
                            {
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x002A2C38ul);
                                ctx->SetS32(5, ctx->GetS32(5) + -20128);
                                sub_0047C808(ctx, ram);
                                bool _c13 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(5, (int)0x004D0000);
                                if (_c13) goto L1;
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x002A2C4Cul);
                                ctx->SetS32(5, ctx->GetS32(5) + -20104);
                                sub_0047C808(ctx, ram);
                                bool _c14 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(5, (int)0x004D0000);
                                if (!_c14)
                                {
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x002A2C60ul);
                                    ctx->SetS32(5, ctx->GetS32(5) + -20088);
                                    sub_0047C808(ctx, ram);
                                    bool _c15 = ctx->GetU64(2) == ctx->GetU64(0);
                                    // Unlike the other tests, this call's arguments are swapped in
                                    // role: a0 gets the fixed address at -18784, a1 gets s0 and a2
                                    // gets 17.
                                    ctx->SetS32(4, (int)0x004D0000);
                                    if (_c15) goto L1;
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(4, ctx->GetS32(4) + -18784);
                                    ctx->SetU64(31, 0x002A2C78ul);
                                    ctx->SetS32(6, 17);
                                    sub_0047CBB0(ctx, ram);
                                    // A nonzero result from sub_0047CBB0 continues testing at L0;
                                    // a zero result falls through to the offset -23968 action.
                                    bool _c16 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetS32(5, (int)0x004D0000);
                                    if (_c16) goto L0;
                                }
                            }
                        }

                        // Shared action for matches at -20288, -20152 and -20104 and for a zero
                        // sub_0047CBB0 result.
                        ctx->SetS32(5, (int)0x004D0000);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002A2C90ul);
                        ctx->SetS32(5, ctx->GetS32(5) + -23968);
                        sub_0047C954(ctx, ram);
                        goto L10;
// L0 tests -19968 then -19928; a match on either goes to L1, a miss on both goes to L2.
L0:
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002A2CA4ul);
                        ctx->SetS32(5, ctx->GetS32(5) + -19968);
                        sub_0047C808(ctx, ram);
                        bool _c17 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, (int)0x004D0000);
                        if (!_c17)
                        {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002A2CB8ul);
                            ctx->SetS32(5, ctx->GetS32(5) + -19928);
                            sub_0047C808(ctx, ram);
                            bool _c18 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(5, (int)0x004D0000);
                            if (_c18) goto L2;
                        }
                    }
L1:
                    ctx->SetS32(5, (int)0x004D0000);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002A2CD0ul);
                    ctx->SetS32(5, ctx->GetS32(5) + -24984);
                    sub_0047C954(ctx, ram);
                    goto L10;
// L2 continues the chain; a match at -19944 applies sub_0047C954 with offset -18760.
L2:
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002A2CE4ul);
                    ctx->SetS32(5, ctx->GetS32(5) + -19944);
                    sub_0047C808(ctx, ram);
                    bool _c19 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, (int)0x004D0000);
                    if (!_c19)
                    {
                        ctx->SetS32(5, (int)0x004D0000);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002A2CFCul);
                        ctx->SetS32(5, ctx->GetS32(5) + -18760);
                        sub_0047C954(ctx, ram);
                        goto L10;
                    }
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002A2D10ul);
                    ctx->SetS32(5, ctx->GetS32(5) + -19896);
                    sub_0047C808(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(5, (int)0x004D0000);
                    }
                    else
                    {
                        // On a match at -19896, v1 is the word at s3+7352, and the unsigned
                        // compare below lets only values 0 to 8 be used as an index.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 7352u));
                        ctx->SetU64(2, ctx->GetU64(3) < 9ul ? 1ul : 0ul);
                        bool _c20 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, ctx->GetS32(19) + 348);
                        if (!_c20)
                        {
                            bool _c21 = (1 != 0);
                            // An index of 9 or more leaves v0 at zero, so the word read at L3
                            // comes from address 768.
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (_c21) goto L3;
                        }
                        ctx->SetS32(2, 776);
                        {
                            // Signed 64-bit product split into LO (low 32 bits) and HI (high 32
                            // bits); only LO is used below.
                            long _p3 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                            ctx->LO = (ulong)(int)(_p3);
                            ctx->HI = (ulong)(int)((ulong)_p3 >> 32);
                        }
                        ctx->SetS32(5, (int)ctx->LO);
                        // v0 = index * 776 + s3 + 348; for index 3 this is s3 + 2676, and L3 then
                        // reads a2 from s3 + 3444.
                        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(4));
L3:
                        ctx->SetS32(5, (int)0x004D0000);
                        // The word at v0+768 becomes a2 for sub_003D6990 at L8, with a1 at offset
                        // -27088.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 768u));
                        bool _c22 = (1 != 0);
                        ctx->SetS32(5, ctx->GetS32(5) + -27088);
                        if (_c22) goto L8;
                    }
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002A2D58ul);
                    ctx->SetS32(5, ctx->GetS32(5) + -19880);
                    sub_0047C808(ctx, ram);
                    bool _c23 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, (int)0x004D0000);
                    // A match at -19880 applies sub_0047C954 with offset -28864.
                    if (!_c23)
                    {
                        ctx->SetS32(5, (int)0x004D0000);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002A2D70ul);
                        ctx->SetS32(5, ctx->GetS32(5) + -28864);
                        sub_0047C954(ctx, ram);
                        goto L10;
                    }
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002A2D84ul);
                    ctx->SetS32(5, ctx->GetS32(5) + -19912);
                    sub_0047C808(ctx, ram);
                    bool _c24 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, (int)0x004D0000);
                    if (!_c24)
                    {
                        ctx->SetU64(31, 0x002A2D94ul);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        // On a match at -19912, sub_002A34B0(s3) gives a new value in s0; a zero
                        // value goes straight to L10.
                        sub_002A34B0(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        if (ctx->GetU64(16) == ctx->GetU64(0)) goto L10;
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002A2DB4ul);
                        ctx->SetS32(5, ctx->GetS32(5) + -19864);
                        sub_0047C808(ctx, ram);
                        bool _c25 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, (int)0x004D0000);
                        if (_c25) goto L4;
                        ctx->SetU64(31, 0x002A2DC4ul);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        // On a match at -19864, sub_002A3608(s3) gives s0; L10 follows if it is
                        // zero or if sub_0047CA6C(s0) returns zero.
                        sub_002A3608(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        if (ctx->GetU64(16) == ctx->GetU64(0)) goto L10;
                        ctx->SetU64(31, 0x002A2DD8ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0047CA6C(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L10;
                    }
                    ctx->SetU64(31, 0x002A2DE8ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // With a nonzero replacement, sub_00344060 receives the old s1 and s0 becomes
                    // the new s1, so it is what L10 passes to sub_0047CA6C and returns.
                    sub_00344060(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002A2DF4ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0047CA6C(ctx, ram);
                    goto L10;
// L4 tests -19848 then -19832; a match on either gets the offset -27072 action, a miss on both
// goes to L5.
L4:
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002A2E08ul);
                    ctx->SetS32(5, ctx->GetS32(5) + -19848);
                    sub_0047C808(ctx, ram);
                    bool _c26 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)0x004D0000);
                    if (!_c26)
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002A2E1Cul);
                        ctx->SetS32(5, ctx->GetS32(5) + -19832);
                        sub_0047C808(ctx, ram);
                        bool _c27 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, (int)0x004D0000);
                        if (_c27) goto L5;
                    }
                }
            }

            // Reached by a first-test match and by matches at -19848 or -19832.
            ctx->SetS32(5, (int)0x004D0000);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002A2E34ul);
            ctx->SetS32(5, ctx->GetS32(5) + -27072);
            sub_0047C954(ctx, ram);
            goto L10;
// L5: a match at -19816 sends a2 = word at s3+7360 with a1 at offset -18752 to L8; a miss goes on
// to L7.
L5:
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002A2E48ul);
            ctx->SetS32(5, ctx->GetS32(5) + -19816);
            sub_0047C808(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(5, (int)0x004D0000);
                goto L7;
            }
            ctx->SetS32(5, (int)0x004D0000);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 7360u));
            bool _c28 = (1 != 0);
            ctx->SetS32(5, ctx->GetS32(5) + -18752);
            if (_c28) goto L8;
// L6 is entered from the loop below with a1 already at offset -27088 and sets a2 to 1.
L6:
            bool _c29 = (1 != 0);
            ctx->SetS32(6, 1);
            if (_c29) goto L8;
// L7: a miss at -19800 goes to L9; a match scans four words.
L7:
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002A2E74ul);
            ctx->SetS32(5, ctx->GetS32(5) + -19800);
            sub_0047C808(ctx, ram);
            bool _c30 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, (int)0x004D0000);
            if (_c30) goto L9;
            ctx->SetS32(2, (int)0x004D0000);
            // The loop reads the words at s3+7336, 7340, 7344 and 7348, leaving at L6 as soon as
            // one is nonzero.
            ctx->SetS32(4, ctx->GetS32(19) + 7336);
            ctx->SetS32(5, ctx->GetS32(2) + -27088);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                bool _c31 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                if (_c31) goto L6;
                // v1 counts words read and the signed compare stops the loop after the fourth.
                ctx->SetU64(2, (long)ctx->GetU64(3) < 4L ? 1ul : 0ul);
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            // All four words were zero, so a2 is 0 for the sub_003D6990 call.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
// L8 calls sub_003D6990 with s1 and whatever a1 and a2 the branch that jumped here chose.
L8:
            ctx->SetU64(31, 0x002A2EB4ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003D6990(ctx, ram);
            goto L10;
// L9: the last candidate, -19784; a miss goes straight to L10.
L9:
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002A2EC8ul);
            ctx->SetS32(5, ctx->GetS32(5) + -19784);
            sub_0047C808(ctx, ram);
            bool _c32 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, (int)0x004A0000);
            if (!_c32)
            {
                // The unsigned addition wraps in 32 bits, so the address is 0x004A0000 - 26632, a
                // single word read and written below.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940664u));
                ctx->SetU64(2, (long)ctx->GetU64(2) < 5L ? 1ul : 0ul);
                bool _c33 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940664u));
                // A stored value of 5 or more is rewritten as 4.
                if (!_c33)
                {
                    ctx->SetS32(2, 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294940664u, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940664u));
                }
                bool _c34 = (long)ctx->GetU64(2) > 0L;
                ctx->SetS32(5, (int)0x004D0000);
                // A value of zero or less is rewritten as 1, so the word ends in 1..4; for example
                // 7 becomes 4, -3 becomes 1 and 3 stays.
                if (!_c34)
                {
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294940664u, ctx->GetU32(2));
                }
                // The clamped word becomes a2 for sub_003D6990 with a1 at offset -27088.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940664u));
                ctx->SetS32(5, ctx->GetS32(5) + -27088);
                ctx->SetU64(31, 0x002A2F0Cul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003D6990(ctx, ram);
            }
// Common exit: sub_0047CA6C runs on s1 on every path, including the branch that already called it.
L10:
            ctx->SetU64(31, 0x002A2F14ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            // v0 carries s1 back to the caller as the result.
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            // Restores s0 to s3 and ra from the frame offsets used at entry, then releases the 80
            // bytes.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            // Control goes back through RuntimeDispatcher with the restored return address rather
            // than through a direct C# return value.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
