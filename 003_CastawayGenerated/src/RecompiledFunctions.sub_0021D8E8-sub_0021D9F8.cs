/*
 * Two routines run on a CpuContext register set and a flat RAM byte buffer, and they follow the
 * MIPS register convention that the code itself shows. Register 29 is the stack pointer, 31 the
 * return link, 4 to 7 the arguments, and 2 the result; register 0 reads as zero, so "x + r0" is a
 * plain copy. sub_0021D8E8 maps the index in its second argument to a structure pointer: 0 for an
 * all-ones index, a field of its first argument when the index equals a global word, or else a
 * result from sub_00262368 or a newly built structure. sub_0021D9F8 asks its second argument for a
 * count, walks that many items through indirect calls, keeps a signed 16-bit running maximum at
 * offset 1816 of its first argument, and configures further structures for each item through a
 * chain of direct calls. Both save the callee-saved 128-bit registers they use into a fixed stack
 * frame and restore them before handing the saved return link to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a structure pointer in register 4 and a signed index in register 5. It returns in
    /// register 2 one of these: 0, the word at offset 1108 of the structure, a nonzero pointer from
    /// sub_00262368, or a built structure, with 0 again when the build is rejected.
    /// </summary>
    public static unsafe void sub_0021D8E8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the body is skipped entirely, so no frame is pushed and no
        // register changes here.
        if (RuntimeDispatcher.CheckEntry(2218216u, ctx, ram)) return;
        // Reserves a 64-byte frame: the return link goes at sp+0 and the 128-bit registers 18, 17
        // and 16 go at sp+16, +32 and +48. The epilogue undoes this at the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // Loading -65536 sign-extends to 0xFFFFFFFFFFFF0000, and the OR with 65535 below fills the
        // low half, so register 2 becomes all ones (-1) for the index test.
        ctx->SetS32(2, -65536);
        // Each callee-saved register is stored before it is first overwritten (16 at the copy
        // below, 17 after it, 18 much later), so the caller gets its values back.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16))
            ;
        ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17))
            ;
        // Registers 16 and 17 hold the structure pointer and the index across the calls that
        // follow, because the argument registers are reused for each call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18))
            ;
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        {
            // The condition is captured first, and the store of the return link runs on both paths
            // before the branch. An index of -1 returns 0 with no calls.
            bool __cond0 = !(ctx->GetU64(17) == ctx->GetU64(2));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!__cond0)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, 4784128)
                    ;
                // Loads a word from the fixed address 4784128 + 10392. An index equal to it
                // returns the word at offset 1108 of the structure without any calls.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10392u));
                if (ctx->GetU64(17) == ctx->GetU64(3))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1108u));
                }
                else
                {
                    // sub_00455030 receives the word at offset 1736 of the structure and the
                    // address 4980736 - 24080 = 4956656. Register 31 is set before each call as
                    // the return link.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1736u))
                    ;
                    ctx->SetS32(5, 4980736)
                        ;
                    ctx->SetU64(31, 2218300UL);
                    ctx->SetS32(5, ctx->GetS32(5) + -24080)
                        ;
                    sub_00455030(ctx, ram)
                        ;
                    // Register 2 now holds the result of sub_00455030. The word at its offset 4 is
                    // the base of a table that the index walks in steps of 72 bytes.
                    ctx->SetS32(3, 72)
                        ;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u))
                        ;
                    {
                        // A signed 32x32 multiply: LO gets the low 32 bits and HI the high 32
                        // bits, each sign-extended, and register 3 gets the low part. For example,
                        // index 3 gives 216, so register 17 becomes base + 216.
                        long __mult0 = (long)ctx->GetS32(17) * (long)ctx->GetS32(3);
                        ctx->LO = (ulong)(int)__mult0;
                        ctx->HI = (ulong)(int)((ulong)__mult0 >> 32);
                        ctx->SetS32(3, (int)__mult0);
                    }
                    // The word at offset 80 is kept in register 18 because it is the first
                    // argument both to sub_00262368 and to the finishing sub_00260080.
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u))
                        ;
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // From here on, register 17 holds the entry address instead of the index. The
                    // build path stores this address at offset 8 of the new structure.
                    ctx->SetS32(17, ctx->GetS32(5) + ctx->GetS32(3))
                        ;
                    ctx->SetU64(31, 2218332UL);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00262368(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    // __tail records whether the shared finishing call to sub_00260080 runs. It is
                    // cleared only when the build path's indirect check returns 0.
                    bool __tail = true;
                    // A nonzero result from sub_00262368 goes straight to the finishing call, with
                    // the register-18 word as its first argument.
                    if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetU64(31, 2218352UL);
                        // sub_003C03B0 is called with 16, and its result is passed to
                        // sub_001DEB58. That call's result becomes the new structure in register
                        // 16.
                        ctx->SetS32(4, 16)
                            ;
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 2218360UL);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_001DEB58(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        // Registers 6 and 5 are both zeroed, so sub_001DFA90 receives the new
                        // structure and two zero arguments.
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(17))
                            ;
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 2218384UL);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_001DFA90(ctx, ram);
                        // Dispatch goes through the structure's table. The word at offset 12
                        // points to the table; its signed 16-bit value at +96 is added to the
                        // structure pointer to form the first argument, and its word at +100 is
                        // the address given to CallIndirect.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u))
                            ;
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u))
                            ;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u))
                            ;
                        {
                            // The target is taken from register 2 before the call, because the
                            // call's own result comes back in register 2.
                            uint __fa0 = ctx->GetU32(2);
                            ctx->SetU64(31, 2218404UL);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4))
                                ;
                            RuntimeDispatcher.CallIndirect(__fa0, ctx, ram);
                        }
                        // A nonzero answer keeps the new structure and proceeds to the finishing
                        // call. A 0 answer discards the structure and returns 0.
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        }
                        else
                        {
                            __tail = false;
                            {
                                // On the discard path, if the structure pointer is nonzero, its
                                // table entry at +8 (adjustment) and +12 (function) is called with
                                // 3 as the second argument. Register 5 is set to 3 on both sides
                                // of that test.
                                bool __cond3 = ctx->GetU64(16) == ctx->GetU64(0);
                                ctx->SetS32(5, 3)
                                    ;
                                if (!__cond3)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u))
                                        ;
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u))
                                        ;
                                    {
                                        uint __fa1 = ctx->GetU32(3);
                                        ctx->SetU64(31, 2218440UL);
                                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4))
                                            ;
                                        RuntimeDispatcher.CallIndirect(__fa1, ctx, ram);
                                    }
                                }
                            }
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                    }
                    // The finishing call gets the register-18 word and the chosen structure. The
                    // routine returns the structure, not the callee's result.
                    if (__tail)
                    {
                        ctx->SetU64(31, 2218456UL);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00260080(ctx, ram);
                        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                }
            }
        }
        // Restores the saved registers from the prologue's offsets, pops the 64-byte frame and
        // passes the restored return link to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a target structure in register 4, kept in register 22, and a source structure in
    /// register 5, kept in register 21. The source's word at offset 12 points to the function table
    /// used by each indirect call made on the source.
    /// </summary>
    public static unsafe void sub_0021D9F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2218488u, ctx, ram)) return;
        // The 208-byte frame holds a halfword slot at sp+0, three words at sp+16 to +27 passed as
        // a group, a 16-byte scratch area at sp+32 to +47, the return link at sp+48, and nine
        // 128-bit saves from sp+64 to sp+192.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        // Registers 21 and 22 are saved before the argument copies overwrite them, and all nine
        // saves happen before any call.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21))
            ;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(22))
            ;
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(30))
            ;
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16))
            ;
        // Register 5 is built from 1433600000 ORed with 25970 and passed as the second argument to
        // the count query. The loop rebuilds it on each pass because the calls overwrite register
        // 5.
        ctx->SetS32(5, 1433600000)
            ;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17))
            ;
        ctx->SetU64(5, ctx->GetU64(5) | 25970UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18))
            ;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19))
            ;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20))
            ;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(23))
            ;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // The first indirect call goes through the source's table (adjustment at +120, function at
        // +124). Its result, kept in register 30, is the number of loop passes.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u))
            ;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
        {
            uint __fa2 = ctx->GetU32(2);
            ctx->SetU64(31, 2218568UL);
            ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4))
                ;
            RuntimeDispatcher.CallIndirect(__fa2, ctx, ram);
        }
        ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
        // Clears the halfword at offset 1816 of the target before the loop, so the running maximum
        // kept there starts at 0 and never ends below 0.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(22) + 1816u, (ushort)ctx->GetU32(0));
        {
            // A count of 0 or a negative count skips the loop. Register 6 is zeroed on both paths
            // and serves as the counter.
            bool __cond5 = ctx->GetS64(30) <= 0L;
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            if (!__cond5)
            {
                // Registers 20 and 19 both point at the scratch area sp+32, which every configure
                // sequence in the loop reuses.
                ctx->SetS32(20, ctx->GetS32(29) + 32)
                    ;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12u));
                do
                {
                    // The counter is incremented before use and kept in register 23 across the
                    // calls. The test after the body stops once the counter is no longer below the
                    // count, so a count of 3 runs three passes with counter values 1, 2 and 3.
                    ctx->SetS32(6, ctx->GetS32(6) + 1)
                        ;
                    ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
                    ctx->SetS32(5, 1433600000)
                        ;
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 144u))
                        ;
                    // Shifting left and then arithmetically right by 16 keeps only the low 16
                    // bits, sign-extended. A counter of 40000, for example, would pass as -25536.
                    ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
                    // The per-item query goes through the source's table (+144 adjustment, +148
                    // function) with the constant, the 16-bit counter and 0. A zero result skips
                    // the rest of the pass.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 148u))
                        ;
                    ctx->SetS32(6, ctx->GetS32(6) >> 16);
                    ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4))
                        ;
                    ctx->SetU64(5, ctx->GetU64(5) | 25970UL);
                    {
                        uint __fa3 = ctx->GetU32(2);
                        ctx->SetU64(31, 2218636UL);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(__fa3, ctx, ram);
                    }
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    {
                        bool __cond6 = ctx->GetU64(16) == ctx->GetU64(0);
                        // Register 5 takes the item on both paths, so the next indirect call
                        // receives it as its second argument.
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!__cond6)
                        {
                            // Calls the source through table entries +176 and +180 with the item
                            // and sp+0 as arguments. The halfword at sp+0 is read back right after
                            // the call.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12u));
                            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176u))
                                ;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180u))
                                ;
                            {
                                uint __fa4 = ctx->GetU32(2);
                                ctx->SetU64(31, 2218672UL);
                                ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4))
                                    ;
                                RuntimeDispatcher.CallIndirect(__fa4, ctx, ram);
                            }
                            // Keeps the larger of the stored halfword and the new one, compared as
                            // signed. Stored 7 with new 9 stores 9, while stored 7 with new -2
                            // leaves 7. The unsigned reloads supply the bits that are written
                            // back.
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(22) + 1816u))
                                ;
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)))
                                ;
                            ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))
                                );
                            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(22) + 1816u));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                            }
                            // Fills the three-word group at sp+16: 0 at +16, the address 4915200 -
                            // 14072 = 4901128 at +24, and at +20 the result of sub_0012A6B8 once
                            // that call returns.
                            ctx->SetS32(2, 4915200)
                                ;
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(22) + 1816u, (ushort)ctx->GetU32(4));
                            ctx->SetS32(2, ctx->GetS32(2) + -14072)
                                ;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2));
                            ctx->SetU64(31, 2218728UL);
                            ctx->SetS32(4, 820)
                                ;
                            // sub_003C03B0 is called with 820, and its result goes to sub_0012A6B8
                            // with a zero second argument.
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 2218740UL);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0012A6B8(ctx, ram);
                            ctx->SetS32(6, 1433600000)
                                ;
                            ctx->SetS32(4, ctx->GetS32(29) + 16)
                                ;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(6) | 25970UL);
                            ctx->SetU64(31, 2218768UL);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            // sub_0014A080 receives the group's address, the item and the
                            // constant. The word at sp+16 is read afterwards and passed, with the
                            // target and the signed halfword at sp+0, to sub_0021C5A0.
                            sub_0014A080(ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u))
                                ;
                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)))
                                ;
                            ctx->SetU64(31, 2218788UL);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0021C5A0(ctx, ram);
                            // A zero from sub_0021C5A0 skips the configure block, but the handling
                            // of the sp+20 word below still runs.
                            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                            {
                                bool __cond7 = ctx->GetU64(18) == ctx->GetU64(0);
                                ctx->SetS32(2, 5308416)
                                    ;
                                if (!__cond7)
                                {
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u))
                                        ;
                                    ctx->SetU64(31, 2218812UL);
                                    // sub_0034A958 gets the address 5308416 + 19760 = 5328176 and
                                    // the sp+16 word. Its result in register 16 chooses how the
                                    // scratch area is seeded.
                                    ctx->SetS32(4, ctx->GetS32(2) + 19760)
                                        ;
                                    sub_0034A958(ctx, ram);
                                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                    {
                                        bool __cond8 = ctx->GetU64(16) == ctx->GetU64(0);
                                        ctx->SetS32(19, ctx->GetS32(29) + 32)
                                            ;
                                        if (!__cond8)
                                        {
                                            // With a nonzero result, the words at its offsets 16
                                            // and 20 are pointers, each dereferenced if nonzero
                                            // and 0 otherwise. Each value seeds the scratch area
                                            // through sub_0025EA20 before sub_001D9FD8 and then
                                            // sub_001DA0C8 apply it to the sub_0021C5A0 result,
                                            // and each step ends with sub_00261698 called with 2.
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u))
                                                ;
                                            ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
                                            {
                                                bool __cond9 = ctx->GetU64(2) == ctx->GetU64(0);
                                                // Register 5 is zeroed on both paths, so a null
                                                // pointer yields 0 as the seed.
                                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                                if (!__cond9)
                                                {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))
                                                        ;
                                                }
                                            }
                                            ctx->SetU64(31, 2218852UL);
                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                            sub_0025EA20(ctx, ram);
                                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                            ctx->SetU64(31, 2218864UL);
                                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                            sub_001D9FD8(ctx, ram);
                                            ctx->SetS32(5, 2)
                                                ;
                                            ctx->SetU64(31, 2218876UL);
                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                            sub_00261698(ctx, ram);
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u))
                                                ;
                                            {
                                                bool __cond10 = ctx->GetU64(2) == ctx->GetU64(0);
                                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                                if (!__cond10)
                                                {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))
                                                        ;
                                                }
                                            }
                                            ctx->SetU64(31, 2218900UL);
                                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                            sub_0025EA20(ctx, ram);
                                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                            ctx->SetU64(31, 2218912UL);
                                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                            sub_001DA0C8(ctx, ram);
                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                            ctx->SetU64(31, 2218924UL);
                                            ctx->SetS32(5, 2)
                                                ;
                                            sub_00261698(ctx, ram);
                                        }
                                        else
                                        {
                                            // Without that result, the seeds come from the sp+20
                                            // word and from that word plus 64, in the same
                                            // two-step sequence.
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u))
                                                ;
                                            ctx->SetU64(31, 2218944UL);
                                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                            sub_0025EA20(ctx, ram);
                                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                            ctx->SetU64(31, 2218956UL);
                                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                            sub_001D9FD8(ctx, ram);
                                            ctx->SetS32(5, 2)
                                                ;
                                            ctx->SetU64(31, 2218968UL);
                                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                            sub_00261698(ctx, ram);
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u))
                                                ;
                                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                            ctx->SetU64(31, 2218984UL);
                                            ctx->SetS32(5, ctx->GetS32(5) + 64)
                                                ;
                                            sub_0025EA20(ctx, ram);
                                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                            ctx->SetU64(31, 2218996UL);
                                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                            sub_001DA0C8(ctx, ram);
                                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                            ctx->SetU64(31, 2219008UL);
                                            ctx->SetS32(5, 2)
                                                ;
                                            sub_00261698(ctx, ram);
                                        }
                                        // A second sub_003C03B0(820) result and the sp+20 word go
                                        // to sub_0012A998. That call's result is stored at offset
                                        // 188 of the sub_0021C5A0 result.
                                        ctx->SetU64(31, 2219016UL);
                                        ctx->SetS32(4, 820)
                                            ;
                                        sub_003C03B0(ctx, ram);
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u))
                                            ;
                                        ctx->SetU64(31, 2219028UL);
                                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                        sub_0012A998(ctx, ram);
                                        ctx->SetS32(3, 4849664)
                                            ;
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 188u, ctx->GetU32(2));
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966704u))
                                            ;
                                        ctx->SetS32(5, 2)
                                            ;
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 332u))
                                            ;
                                    }
                                }
                            }
                            // Writes the 4901128 address to sp+24 on both outcomes of sub_0021C5A0
                            // before the sp+20 word is handled.
                            ctx->SetS32(2, 4915200)
                                ;
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u))
                                ;
                            ctx->SetS32(2, ctx->GetS32(2) + -14072)
                                ;
                            {
                                // If the sp+20 word is nonzero, the structure it points to is
                                // called with 3 through the table at its offset 816 (adjustment
                                // +8, function +12), the same pattern sub_0021D8E8 uses on
                                // discard. The slot is then cleared.
                                bool __cond11 = ctx->GetU64(6) == ctx->GetU64(0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2));
                                if (!__cond11)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816u))
                                        ;
                                    ctx->SetS32(5, 3)
                                        ;
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u))
                                        ;
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u))
                                        ;
                                    {
                                        uint __fa5 = ctx->GetU32(3);
                                        ctx->SetU64(31, 2219092UL);
                                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4))
                                            ;
                                        RuntimeDispatcher.CallIndirect(__fa5, ctx, ram);
                                    }
                                }
                            }
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
                        }
                    }
                    // The counter comes back from register 23 because register 6 served as an
                    // argument. The set-less-than gives 1 while more passes remain.
                    ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(30) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    // Register 3 is reloaded from the source's offset 12 because the body's calls
                    // overwrite it, and the next pass reads the table through it.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12u))
                        ;
                }
                while (true);
            }
        }
        // Restores the nine 128-bit registers and the return link from the prologue's offsets,
        // pops 208 bytes and hands the return link to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 208)
            ;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
