using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>Entry: 0x0024de38 | Size: 72 bytes | 18 instructions</summary>
        public static unsafe void sub_0024DE38(CpuContext* ctx, byte* ram)
        {
            // Prologue: 1 register save
            if (RuntimeDispatcher.CheckEntry(0x0024DE38u, ctx, ram)) return;
            // lui(v0, 0x51) (size 4)
            ctx->SetS32(2, unchecked((int)0x510000u));
            // addiu(sp, sp, -16) (size 4)
            ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + unchecked((int)0xFFFFFFF0u)));
            // lw(v0, 0x4ea4(v0)) (size 4) (MEM_READ)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 20132u))));
            // beq(v0, zero) (size 4) (COND_BRANCH)
            bool isNull = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
            // delay: sd(ra, 0x0(sp)) (size 4) (MEM_WRITE)
            unchecked { Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); }
            // The ra store sits in the branch delay slot, so it runs on both paths and the shared
            // epilogue always reloads a valid return address.
            if (!isNull)
            {
                // jal 0x00250de8 (size 8)
                unchecked { ctx->SetU64(31, ((ulong)(ulong)0x24DE54u)); }
                // delay: lw(a0, 0x590(v0)) (size 4) (MEM_READ)
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 1424u))));
                // a0 was loaded from offset 0x590 of the object at global 0x514EA4 in the delay
                // slot, so it is set before the callee runs. The returned v0 is taken as an object
                // whose first word points at its handler table.
                sub_00250DE8(ctx, ram);
                // lw(v1, 0x0(v0)) (size 4) (MEM_READ)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0u))));
                // lh(a0, 0x178(v1)) (size 4) (MEM_READ)
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 376u))));
                // lw(a1, 0x17c(v1)) (size 4) (MEM_READ)
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 380u))));
                // jalr(a1) (size 4) (POSSIBLE_CALL)
                uint t3 = ctx->GetU32(5);
                // Handler table layout used here: a signed halfword at +0x178 adjusts the object
                // pointer, and the word at +0x17C is the handler address. The return address is
                // the instruction after the jalr delay slot.
                unchecked { ctx->SetU64(31, ((ulong)(ulong)0x24DE68u)); }
                // delay: addu(a0, v0, a0) (size 4)
                unchecked { ctx->SetS32(4, unchecked(ctx->GetS32(2) + ctx->GetS32(4))); }
                // a0 is the object pointer plus the signed adjustment. For example, object
                // 0x00600010 with adjustment -8 gives a0 = 0x00600008. Whatever the handler leaves
                // in v0 becomes this routine's result.
                RuntimeDispatcher.CallIndirect(t3, ctx, ram);
            }
            else
            {
                // daddu(v0, zero, zero) (size 4)
                unchecked { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); }
            }
            // ld(ra, 0x0(sp)) (size 4) (MEM_READ)
            unchecked { ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); }
            // daddiu(sp, sp, 16) (size 4)
            ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + 16));
            // jr(ra) (size 4) (POSSIBLE_CALL)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            // v0 is 0 when the global word at 0x514EA4 is zero, and otherwise holds the handler's
            // result.
            return;
        }
        /// <summary>Entry: 0x0024de80 | Size: 88 bytes | 22 instructions</summary>
        public static unsafe void sub_0024DE80(CpuContext* ctx, byte* ram)
        {
            // Prologue: 1 register save
            if (RuntimeDispatcher.CheckEntry(0x0024DE80u, ctx, ram)) return;
            // lui(v0, 0x51) (size 4)
            ctx->SetS32(2, unchecked((int)0x510000u));
            // addiu(sp, sp, -16) (size 4)
            ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + unchecked((int)0xFFFFFFF0u)));
            // lw(a0, -0x5854(v0)) (size 4) (MEM_READ)
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xFFFFA7ACu))));
            // beq(a0, zero) (size 4) (COND_BRANCH)
            bool isNull = unchecked(ctx->GetU64(4) == ctx->GetU64(0));
            // delay: sd(ra, 0x0(sp)) (size 4) (MEM_WRITE)
            unchecked { Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); }
            // A zero in the global word at 0x50A7AC skips the lookup and returns 0. Otherwise that
            // word becomes the first argument to sub_002517A8, with a1 = 1 set in the delay slot.
            if (!isNull)
            {
                // jal 0x002517a8 (size 8)
                unchecked { ctx->SetU64(31, ((ulong)(ulong)0x24DE9Cu)); }
                // delay: daddiu(a1, zero, 1) (size 4)
                ctx->SetS32(5, 1);
                // The result is copied to a1, so a1 still holds the unadjusted object pointer when
                // the handler runs.
                sub_002517A8(ctx, ram);
                // daddu(a1, v0, zero) (size 4)
                unchecked { ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); }
                // beq(a1, zero) (size 4) (COND_BRANCH)
                bool isEmpty = unchecked(ctx->GetU64(5) == ctx->GetU64(0));
                // delay: daddu(v0, zero, zero) (size 4)
                unchecked { ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); }
                // v0 was zeroed in the delay slot before this test, so a null result returns 0
                // with no further write.
                if (!isEmpty)
                {
                    // lw(v1, 0x0(a1)) (size 4) (MEM_READ)
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 0u))));
                    // lh(a0, 0x178(v1)) (size 4) (MEM_READ)
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 376u))));
                    // lw(v0, 0x17c(v1)) (size 4) (MEM_READ)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 380u))));
                    // jalr(v0) (size 4) (POSSIBLE_CALL)
                    uint t3 = ctx->GetU32(2);
                    // This uses the same +0x178 adjustment and +0x17C handler slot as
                    // sub_0024DE38.
                    unchecked { ctx->SetU64(31, ((ulong)(ulong)0x24DEBCu)); }
                    // delay: addu(a0, a1, a0) (size 4)
                    unchecked { ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4))); }
                    // The handler gets the adjusted pointer in a0 and the unadjusted one in a1.
                    // Its v0 is returned.
                    RuntimeDispatcher.CallIndirect(t3, ctx, ram);
                }
            }
            else
            {
                // daddu(v0, zero, zero) (size 4)
                unchecked { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); }
            }
            // ld(ra, 0x0(sp)) (size 4) (MEM_READ)
            unchecked { ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); }
            // daddiu(sp, sp, 16) (size 4)
            ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + 16));
            // jr(ra) (size 4) (POSSIBLE_CALL)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /// <summary>Entry: 0x0024ded8 | Size: 112 bytes | 28 instructions</summary>
        public static unsafe void sub_0024DED8(CpuContext* ctx, byte* ram)
        {
            // Prologue: 1 register save
            if (RuntimeDispatcher.CheckEntry(0x0024DED8u, ctx, ram)) return;
            // lui(v0, 0x51) (size 4)
            ctx->SetS32(2, unchecked((int)0x510000u));
            // addiu(sp, sp, -16) (size 4)
            ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + unchecked((int)0xFFFFFFF0u)));
            // sll(a0, a0, 16) (size 4)
            ctx->SetS32(4, unchecked((int)ctx->GetU32(4) << 16));
            // lw(v0, -0x5854(v0)) (size 4) (MEM_READ)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xFFFFA7ACu))));
            // sd(ra, 0x0(sp)) (size 4) (MEM_WRITE)
            unchecked { Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); }
            // beq(v0, zero) (size 4) (COND_BRANCH)
            bool isNull = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
            // delay: sra(a1, a0, 16) (size 4)
            unchecked { ctx->SetS32(5, unchecked(ctx->GetS32(4) >> 16)); }
            // The id in a0 is narrowed to its low 16 bits and sign-extended into a1. For example,
            // 0x0001FFFF becomes -1 and 0x00008001 becomes -32767. The sra runs in the delay slot,
            // so a1 is set even on the zero-global path, where it goes unused.
            if (!isNull)
            {
                // jal 0x00251578 (size 8)
                unchecked { ctx->SetU64(31, ((ulong)(ulong)0x24DEFCu)); }
                // delay: daddu(a0, v0, zero) (size 4)
                unchecked { ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); }
                // Arguments: a0 is the global word at 0x50A7AC and a1 is the sign-extended id. A
                // zero result takes the branch-likely path, whose delay slot runs only when taken,
                // and returns 0.
                sub_00251578(ctx, ram);
                // beql(v0, zero) (size 4) (COND_BRANCH)
                if (unchecked(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // delay: daddu(v0, zero, zero) (size 4)
                    unchecked { ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); }
                }
                else
                {
                    // jal 0x00250de8 (size 8)
                    unchecked { ctx->SetU64(31, ((ulong)(ulong)0x24DF0Cu)); }
                    // delay: daddu(a0, v0, zero) (size 4)
                    unchecked { ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); }
                    // The first lookup's result is passed on as a0. The second lookup's result
                    // drives the handler call, as in sub_0024DE80.
                    sub_00250DE8(ctx, ram);
                    // daddu(a1, v0, zero) (size 4)
                    unchecked { ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); }
                    // beq(a1, zero) (size 4) (COND_BRANCH)
                    bool isEmpty = unchecked(ctx->GetU64(5) == ctx->GetU64(0));
                    // delay: daddu(v0, zero, zero) (size 4)
                    unchecked { ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); }
                    // v0 was zeroed in the delay slot, so a null second result returns 0.
                    if (!isEmpty)
                    {
                        // lw(v1, 0x0(a1)) (size 4) (MEM_READ)
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 0u))));
                        // lh(a0, 0x178(v1)) (size 4) (MEM_READ)
                        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 376u))));
                        // lw(v0, 0x17c(v1)) (size 4) (MEM_READ)
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 380u))));
                        // jalr(v0) (size 4) (POSSIBLE_CALL)
                        uint t4 = ctx->GetU32(2);
                        unchecked { ctx->SetU64(31, ((ulong)(ulong)0x24DF2Cu)); }
                        // delay: addu(a0, a1, a0) (size 4)
                        unchecked { ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4))); }
                        // The handler gets the slot-adjusted pointer in a0 and the unadjusted
                        // object in a1.
                        RuntimeDispatcher.CallIndirect(t4, ctx, ram);
                    }
                }
            }
            else
            {
                // daddu(v0, zero, zero) (size 4)
                unchecked { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); }
            }
            // ld(ra, 0x0(sp)) (size 4) (MEM_READ)
            unchecked { ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); }
            // daddiu(sp, sp, 16) (size 4)
            ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + 16));
            // jr(ra) (size 4) (POSSIBLE_CALL)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /// <summary>
        /// Entry: 0x0024df48 | Size: 8 bytes | 2 instructions
        /// Trampoline — daddiu sp,sp,48 falls into sub_0024DF50.
        /// </summary>
        public static unsafe void sub_0024DF48(CpuContext* ctx, byte* ram)
        {
            // The entry check runs here at this address first. sub_0024DF50 then runs its own
            // check at its own address.
            if (RuntimeDispatcher.CheckEntry(0x0024DF48u, ctx, ram)) return;
            // daddiu(sp, sp, 48) (size 4)
            ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + 48));
            // The +48 is never undone. sub_0024DF50 subtracts 32 and adds it back before
            // returning, so sp stays 48 higher. That routine returns through OnReturn, so nothing
            // follows this call.
            sub_0024DF50(ctx, ram);
        }
        /// <summary>Entry: 0x0024df50 | Size: 152 bytes | 38 instructions</summary>
        public static unsafe void sub_0024DF50(CpuContext* ctx, byte* ram)
        {
            // Prologue: 2 register saves
            if (RuntimeDispatcher.CheckEntry(0x0024DF50u, ctx, ram)) return;
            // addiu(sp, sp, -32) (size 4)
            ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + unchecked((int)0xFFFFFFE0u)));
            // sll(a0, a0, 16) (size 4)
            ctx->SetS32(4, unchecked((int)ctx->GetU32(4) << 16));
            // sq(s0, 0x10(sp)) (size 4) (MEM_WRITE)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(16));
            // sd(ra, 0x0(sp)) (size 4) (MEM_WRITE)
            unchecked { Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); }
            // sra(s0, a0, 16) (size 4)
            ctx->SetS32(16, unchecked((int)ctx->GetS32(4) >> 16));
            // beq(s0, zero) (size 4) (COND_BRANCH)
            bool isZero = unchecked(ctx->GetU64(16) == ctx->GetU64(0));
            // delay: daddu(v0, zero, zero) (size 4)
            unchecked { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); }
            // Id 0 returns 0 without any lookup, because v0 was zeroed in the delay slot. s0 was
            // saved as a full 128-bit register before being overwritten with the sign-extended id,
            // and the epilogue restores it.
            if (!isZero)
            {
                // lui(v0, 0x51) (size 4)
                ctx->SetS32(2, unchecked((int)0x510000u));
                // lui(a1, 0x4c) (size 4)
                ctx->SetS32(5, unchecked((int)0x4C0000u));
                // lw(v1, -0x5864(v0)) (size 4) (MEM_READ)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xFFFFA79Cu))));
                // addiu(a1, a1, -27976) (size 4)
                ctx->SetS32(5, unchecked(ctx->GetS32(5) + -27976));
                // jal 0x00455030 (size 8)
                unchecked { ctx->SetU64(31, ((ulong)(ulong)0x24DF84u)); }
                // delay: lw(a0, 0x6c8(v1)) (size 4) (MEM_READ)
                unchecked { ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 1736u)))); }
                // Arguments: a0 is the word at offset 0x6C8 of the object pointed to by 0x50A79C,
                // and a1 is 0x4C0000 - 27976 = 0x4B92B8. A zero result returns 0.
                sub_00455030(ctx, ram);
                // bnel(v0, zero) (size 4) (COND_BRANCH)
                if (unchecked(ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    // delay: lw(v1, 0xc(v0)) (size 4) (MEM_READ)
                    unchecked { ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12u)))); }
                    // beq(v1, zero) (size 4) (COND_BRANCH)
                    bool isEmpty = unchecked(ctx->GetU64(3) == ctx->GetU64(0));
                    // delay: daddu(a1, zero, zero) (size 4)
                    unchecked { ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); }
                    // Result block layout read below: the word at +4 is the entry array base and
                    // the word at +0xC is the entry count.
                    bool found = false;
                    // The loop below is do-while, so a zero count must skip it. Otherwise one
                    // entry would be tested even though none are present.
                    if (!isEmpty)
                    {
                        // lw(v0, 0x4(v0)) (size 4) (MEM_READ)
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4u))));
                        // daddu(a2, v1, zero) (size 4)
                        unchecked { ctx->SetU64(6, unchecked(ctx->GetU64(3) + ctx->GetU64(0))); }
                        // daddu(a0, v0, zero) (size 4)
                        unchecked { ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); }
                        // addiu(v1, v0, 12) (size 4)
                        ctx->SetS32(3, unchecked((int)(ctx->GetS32(2) + 12)));
                        bool more;
                        // Entries are 36 bytes with the 16-bit key at +12. v1 walks the key
                        // fields, a0 walks the entry starts, and a1 counts tested entries against
                        // a2, compared as unsigned.
                        unchecked { do {
                            // lhu(v0, 0x0(v1)) (size 4) (MEM_READ)
                            ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
                            // beq(v0, s0) (size 4) (COND_BRANCH)
                            bool match = ctx->GetU64(2) == ctx->GetU64(16);
                            // delay: addiu(a1, a1, 1) (size 4)
                            ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 1)));
                            // The key is read zero-extended here, unlike the signed read in
                            // sub_0024DFE8, and compared with the sign-extended id in s0. a1 was
                            // already incremented in the delay slot, so on a match it is one past
                            // the matched index.
                            if (match)
                            {
                                found = true;
                                break;
                            }
                            // addiu(v1, v1, 36) (size 4)
                            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 36)));
                            // sltu(v0, a1, a2) (size 4)
                            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1u : 0u);
                            // bne(v0, zero) (size 4) (COND_BRANCH)
                            more = ctx->GetU64(2) != ctx->GetU64(0);
                            // delay: addiu(a0, a0, 36) (size 4)
                            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 36)));
                        } while (more); }
                    }
                    // a0 is advanced in the bne delay slot after the match test, so on a match it
                    // still points at the matching entry's start. For example, a match on the
                    // third entry of an array at 0x00700000 returns 0x00700048.
                    if (found)
                    {
                        // daddu(v0, a0, zero) (size 4)
                        unchecked { ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0))); }
                    }
                    else
                    {
                        // daddu(v0, zero, zero) (size 4)
                        unchecked { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); }
                    }
                }
                else
                {
                    // daddu(v0, zero, zero) (size 4)
                    unchecked { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); }
                }
            }
            // lq(s0, 0x10(sp)) (size 4) (MEM_READ)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
            // ld(ra, 0x0(sp)) (size 4) (MEM_READ)
            unchecked { ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); }
            // jr(ra) (size 8) (POSSIBLE_CALL)
            unchecked { ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 32))); }
            // sp is restored in the jr delay slot, so it is back at the caller's value before
            // OnReturn.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /// <summary>Entry: 0x0024dfe8 | Size: 152 bytes | 38 instructions</summary>
        public static unsafe void sub_0024DFE8(CpuContext* ctx, byte* ram)
        {
            // Prologue: 2 register saves
            if (RuntimeDispatcher.CheckEntry(0x0024DFE8u, ctx, ram)) return;
            // addiu(sp, sp, -32) (size 4)
            ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + unchecked((int)0xFFFFFFE0u)));
            // sll(a0, a0, 16) (size 4)
            ctx->SetS32(4, unchecked((int)ctx->GetU32(4) << 16));
            // sq(s0, 0x10(sp)) (size 4) (MEM_WRITE)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(16));
            // sd(ra, 0x0(sp)) (size 4) (MEM_WRITE)
            unchecked { Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); }
            // sra(s0, a0, 16) (size 4)
            ctx->SetS32(16, unchecked((int)ctx->GetS32(4) >> 16));
            // beq(s0, zero) (size 4) (COND_BRANCH)
            bool isZero = unchecked(ctx->GetU64(16) == ctx->GetU64(0));
            // delay: daddu(v0, zero, zero) (size 4)
            unchecked { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); }
            // This is the same search as sub_0024DF50, but over 16-byte entries with the key at
            // +0.
            if (!isZero)
            {
                // lui(v0, 0x51) (size 4)
                ctx->SetS32(2, unchecked((int)0x510000u));
                // lui(a1, 0x4c) (size 4)
                ctx->SetS32(5, unchecked((int)0x4C0000u));
                // lw(v1, -0x5864(v0)) (size 4) (MEM_READ)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xFFFFA79Cu))));
                // addiu(a1, a1, -27960) (size 4)
                ctx->SetS32(5, unchecked(ctx->GetS32(5) + -27960));
                // jal 0x00455030 (size 8)
                unchecked { ctx->SetU64(31, ((ulong)(ulong)0x24E01Cu)); }
                // delay: lw(a0, 0x6c8(v1)) (size 4) (MEM_READ)
                unchecked { ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 1736u)))); }
                // a1 is 0x4C0000 - 27960 = 0x4B92C8, which is 16 bytes past the value used in
                // sub_0024DF50. a0 comes from the same object field.
                sub_00455030(ctx, ram);
                // bnel(v0, zero) (size 4) (COND_BRANCH)
                if (unchecked(ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    // delay: lw(v1, 0xc(v0)) (size 4) (MEM_READ)
                    unchecked { ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12u)))); }
                    // beq(v1, zero) (size 4) (COND_BRANCH)
                    bool isEmpty = unchecked(ctx->GetU64(3) == ctx->GetU64(0));
                    // delay: daddu(a1, zero, zero) (size 4)
                    unchecked { ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); }
                    bool found = false;
                    if (!isEmpty)
                    {
                        // lw(a0, 0x4(v0)) (size 4) (MEM_READ)
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4u))));
                        // daddu(a2, v1, zero) (size 4)
                        unchecked { ctx->SetU64(6, unchecked(ctx->GetU64(3) + ctx->GetU64(0))); }
                        // daddu(v1, a0, zero) (size 4)
                        unchecked { ctx->SetU64(3, unchecked(ctx->GetU64(4) + ctx->GetU64(0))); }
                        bool more;
                        // v1 and a0 both start at the array base. v1 is advanced in the branch
                        // body and a0 in the delay slot, so the two stay equal while looping.
                        unchecked { do {
                            // lh(v0, 0x0(v1)) (size 4) (MEM_READ)
                            ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3)))));
                            // beq(v0, s0) (size 4) (COND_BRANCH)
                            bool match = ctx->GetU64(2) == ctx->GetU64(16);
                            // delay: addiu(a1, a1, 1) (size 4)
                            ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 1)));
                            // The key is read as a signed halfword, so stored keys with bit 15 set
                            // match negative ids. For example, a stored 0xFFFF matches id -1.
                            if (match)
                            {
                                found = true;
                                break;
                            }
                            // addiu(v1, v1, 16) (size 4)
                            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 16)));
                            // sltu(v0, a1, a2) (size 4)
                            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1u : 0u);
                            // bne(v0, zero) (size 4) (COND_BRANCH)
                            more = ctx->GetU64(2) != ctx->GetU64(0);
                            // delay: addiu(a0, a0, 16) (size 4)
                            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 16)));
                        } while (more); }
                    }
                    // On a match, a0 is the matching entry's start. For example, the third entry
                    // of an array at 0x00700000 gives 0x00700020.
                    if (found)
                    {
                        // daddu(v0, a0, zero) (size 4)
                        unchecked { ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0))); }
                    }
                    else
                    {
                        // daddu(v0, zero, zero) (size 4)
                        unchecked { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); }
                    }
                }
                else
                {
                    // daddu(v0, zero, zero) (size 4)
                    unchecked { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); }
                }
            }
            // lq(s0, 0x10(sp)) (size 4) (MEM_READ)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
            // ld(ra, 0x0(sp)) (size 4) (MEM_READ)
            unchecked { ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); }
            // jr(ra) (size 8) (POSSIBLE_CALL)
            unchecked { ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 32))); }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /// <summary>Entry: 0x0024e080 | Size: 88 bytes | 22 instructions</summary>
        public static unsafe void sub_0024E080(CpuContext* ctx, byte* ram)
        {
            // Prologue: none
            if (RuntimeDispatcher.CheckEntry(0x0024E080u, ctx, ram)) return;
            // sll(a1, a1, 16) (size 4)
            ctx->SetS32(5, unchecked((int)ctx->GetU32(5) << 16));
            // sra(a1, a1, 16) (size 4)
            ctx->SetS32(5, unchecked((int)ctx->GetS32(5) >> 16));
            // bgtzl(a1) (size 4) (COND_BRANCH)
            if (ctx->GetS64(5) > 0L)
            {
                // delay: lw(v0, 0x8(a0)) (size 4) (MEM_READ)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 8u))));
                // lw(a0, 0x4(a0)) (size 4) (MEM_READ)
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 4u))));
                // beq(a0, v0) (size 4) (COND_BRANCH)
                bool isEnd = unchecked(ctx->GetU64(4) == ctx->GetU64(2));
                // delay: daddu(a2, v0, zero) (size 4)
                unchecked { ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); }
                // Only positive ids reach here; 0 and negative ids return 0 without reading the
                // list. begin (+4) equal to end (+8) means an empty list and also returns 0.
                if (!isEnd)
                {
                    // lw(v1, 0x0(a0)) (size 4) (MEM_READ)
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 0u))));
                    // Slots are 4-byte pointers walked from begin to end. a0 is advanced in the
                    // delay slot before the slot's element is examined, so the end test below
                    // compares the next slot address.
                    while (true)
                    {
                        // beq(v1, zero) (size 4) (COND_BRANCH)
                        bool isNull = unchecked(ctx->GetU64(3) == ctx->GetU64(0));
                        // delay: daddiu(a0, a0, 4) (size 4)
                        unchecked { ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 4))); }
                        // Null slots are skipped without reading a key.
                        if (!isNull)
                        {
                            // lh(v0, 0x0(v1)) (size 4) (MEM_READ)
                            ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3)))));
                            // beq(v0, a1) (size 4) (COND_BRANCH)
                            if (ctx->GetU64(2) == ctx->GetU64(5))
                            {
                                // daddu(v0, v1, zero) (size 4)
                                unchecked { ctx->SetU64(2, unchecked(ctx->GetU64(3) + ctx->GetU64(0))); }
                                // jr(ra) (size 4) (POSSIBLE_CALL)
                                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                                // Returns the element pointer, not the slot address. The first
                                // element whose signed 16-bit key at +0 equals the id wins.
                                return;
                            }
                        }
                        // bnel(a0, a2) (size 4) (COND_BRANCH)
                        if (unchecked(ctx->GetU64(4) == ctx->GetU64(6)))
                        {
                            // Reaching end with no match falls through to the shared zero return.
                            // The next slot is loaded only when the branch-likely is taken, so no
                            // word at or past end is read.
                            break;
                        }
                        // delay: lw(v1, 0x0(a0)) (size 4) (MEM_READ)
                        unchecked { ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 0u)))); }
                    }
                }
            }
            // daddu(v0, zero, zero) (size 4)
            unchecked { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); }
            // jr(ra) (size 4) (POSSIBLE_CALL)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /// <summary>Entry: 0x0024e0d8 | Size: 208 bytes | 52 instructions</summary>
        public static unsafe void sub_0024E0D8(CpuContext* ctx, byte* ram)
        {
            // Prologue: 3 register saves
            if (RuntimeDispatcher.CheckEntry(0x0024E0D8u, ctx, ram)) return;
            // addiu(sp, sp, -64) (size 4)
            ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + unchecked((int)0xFFFFFFC0u)));
            // sq(s0, 0x30(sp)) (size 4) (MEM_WRITE)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(16));
            // sq(s1, 0x20(sp)) (size 4) (MEM_WRITE)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(17));
            // daddu(s0, a0, zero) (size 4)
            unchecked { ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0))); }
            // sd(ra, 0x10(sp)) (size 4) (MEM_WRITE)
            unchecked { Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetU64(31)); }
            // lbu(v1, 0x0(s0)) (size 4) (MEM_READ)
            ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16))));
            // sltiu(v0, v1, 32) (size 4)
            ctx->SetU64(2, ctx->GetU64(3) < 32ul ? 1u : 0u);
            // beq(v0, zero) (size 4) (COND_BRANCH)
            bool isFull = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
            // delay: daddu(s1, a1, zero) (size 4)
            unchecked { ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0))); }
            // The first byte of the container is an entry count capped at 32. At 32 or more,
            // nothing is allocated and 0 is returned.
            if (!isFull)
            {
                // addiu(v0, v1, 1) (size 4)
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(3) + 1)));
                // addiu(a0, zero, 52) (size 4)
                ctx->SetS32(4, 52);
                // jal 0x003c03b0 (size 8)
                unchecked { ctx->SetU64(31, ((ulong)(ulong)0x24E10Cu)); }
                // delay: sb(v0, 0x0(s0)) (size 4) (MEM_WRITE)
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), unchecked((byte)ctx->GetU32(2)));
                // The count is written back as a byte before the call, so 31 becomes 32. It is not
                // lowered again if later steps yield null. The call gets 52 in a0.
                sub_003C03B0(ctx, ram);
                // daddu(a0, v0, zero) (size 4)
                unchecked { ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); }
                // jal 0x0024f428 (size 8)
                unchecked { ctx->SetU64(31, ((ulong)(ulong)0x24E118u)); }
                // delay: daddu(a1, s1, zero) (size 4)
                unchecked { ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); }
                // The first call's result goes in a0. The caller's a1, kept in s1 across the first
                // call, goes in a1.
                sub_0024F428(ctx, ram);
                // daddu(a2, v0, zero) (size 4)
                unchecked { ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); }
                // Every path stores the result at sp+0, because the growth path passes that stack
                // slot's address. A null result is stored and appended too.
                if (unchecked(ctx->GetU64(6) == ctx->GetU64(0)))
                {
                    // sw(a2, 0x0(sp)) (size 4) (MEM_WRITE)
                    unchecked { Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(6)); }
                }
                else
                {
                    // lh(v0, 0x0(a2)) (size 4) (MEM_READ)
                    ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(6)))));
                    // A nonzero halfword at +0 of the new object is kept. A zero one is replaced
                    // by the current value of the 16-bit counter at 0x492590, which is then
                    // advanced. For example, 7 is stored and the counter becomes 8, or 0xFFFF is
                    // stored and the counter wraps to 0.
                    if (unchecked(ctx->GetU64(2) != ctx->GetU64(0)))
                    {
                        // sw(a2, 0x0(sp)) (size 4) (MEM_WRITE)
                        unchecked { Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(6)); }
                    }
                    else
                    {
                        // lui(v0, 0x49) (size 4)
                        ctx->SetS32(2, unchecked((int)0x490000u));
                        // lhu(v1, 0x2590(v0)) (size 4) (MEM_READ)
                        ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 9616u))));
                        // lh(a0, 0x2590(v0)) (size 4) (MEM_READ)
                        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 9616u))));
                        // addiu(v1, v1, 1) (size 4)
                        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 1)));
                        // sh(a0, 0x0(a2)) (size 4) (MEM_WRITE)
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6), unchecked((ushort)ctx->GetU32(4)));
                        // sh(v1, 0x2590(v0)) (size 4) (MEM_WRITE)
                        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(2) + 9616u), unchecked((ushort)ctx->GetU32(3)));
                        // sw(a2, 0x0(sp)) (size 4) (MEM_WRITE)
                        unchecked { Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(6)); }
                    }
                }
                // daddiu(a0, s0, 4) (size 4)
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + 4)));
                // lw(a1, 0x4(a0)) (size 4) (MEM_READ)
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 4u))));
                // lw(v0, 0x8(a0)) (size 4) (MEM_READ)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 8u))));
                // sltu(v0, a1, v0) (size 4)
                ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1u : 0u);
                // List header at s0+4: begin at s0+4, end at s0+8, and limit at s0+12. While end
                // is below the limit, the value is written at end and end moves up by 4.
                if (unchecked(ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    // lw(v0, 0x8(s0)) (size 4) (MEM_READ)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 8u))));
                    // daddu(v1, v0, zero) (size 4)
                    unchecked { ctx->SetU64(3, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); }
                    // addiu(v0, v0, 4) (size 4)
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 4)));
                    // sw(v0, 0x8(s0)) (size 4) (MEM_WRITE)
                    unchecked { Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), ctx->GetU32(2)); }
                    // sw(a2, 0x0(v1)) (size 4) (MEM_WRITE)
                    unchecked { Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), ctx->GetU32(6)); }
                }
                else
                {
                    // jal 0x00240620 (size 8)
                    unchecked { ctx->SetU64(31, ((ulong)(ulong)0x24E184u)); }
                    // delay: daddu(a2, sp, zero) (size 4)
                    unchecked { ctx->SetU64(6, unchecked(ctx->GetU64(29) + ctx->GetU64(0))); }
                    // When the list is full, sub_00240620 gets the list header in a0, the end
                    // pointer in a1, and the address of the sp+0 slot in a2.
                    sub_00240620(ctx, ram);
                }
                // addiu(v0, zero, 1) (size 4)
                ctx->SetS32(2, 1);
            }
            else
            {
                // daddu(v0, zero, zero) (size 4)
                unchecked { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); }
            }
            // lq(s0, 0x30(sp)) (size 4) (MEM_READ)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
            // lq(s1, 0x20(sp)) (size 4) (MEM_READ)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
            // ld(ra, 0x10(sp)) (size 4) (MEM_READ)
            unchecked { ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16u))); }
            // daddiu(sp, sp, 64) (size 4)
            ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + 64));
            // jr(ra) (size 4) (POSSIBLE_CALL)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            // Returns 1 whenever the count was below 32, even if the appended value is null.
            return;
        }
        /// <summary>Entry: 0x0024e1a8 | Size: 80 bytes | 20 instructions</summary>
        public static unsafe void sub_0024E1A8(CpuContext* ctx, byte* ram)
        {
            // Prologue: 1 register save
            if (RuntimeDispatcher.CheckEntry(0x0024E1A8u, ctx, ram)) return;
            // The 16-byte frame holds only ra, at sp+0.
            ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + unchecked((int)0xFFFFFFF0u)));
            // daddu(a3, a1, zero) (size 4)
            unchecked { ctx->SetU64(7, unchecked(ctx->GetU64(5) + ctx->GetU64(0))); }
            // sd(ra, 0x0(sp)) (size 4) (MEM_WRITE)
            unchecked { Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); }
            // sll(v1, a3, 2) (size 4)
            ctx->SetS32(3, unchecked((int)ctx->GetU32(7) << 2));
            // daddu(a1, a2, zero) (size 4)
            unchecked { ctx->SetU64(5, unchecked(ctx->GetU64(6) + ctx->GetU64(0))); }
            // sll(a3, a3, 16) (size 4)
            ctx->SetS32(7, unchecked((int)ctx->GetU32(7) << 16));
            // lw(v0, 0x4(a0)) (size 4) (MEM_READ)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 4u))));
            // sra(a3, a3, 16) (size 4)
            ctx->SetS32(7, unchecked((int)ctx->GetS32(7) >> 16));
            // lw(a2, 0x14(a0)) (size 4) (MEM_READ)
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 20u))));
            // addu(v0, v0, v1) (size 4)
            unchecked { ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3))); }
            // lw(t0, 0x0(v0)) (size 4) (MEM_READ)
            ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0u))));
            // lw(v0, 0x4(t0)) (size 4) (MEM_READ)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(8) + 4u))));
            // lh(a0, 0x90(v0)) (size 4) (MEM_READ)
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 144u))));
            // lw(v1, 0x94(v0)) (size 4) (MEM_READ)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 148u))));
            // jalr(v1) (size 4) (POSSIBLE_CALL)
            uint t3 = ctx->GetU32(3);
            // Index a1 selects a word from the table whose base is at a0+4; for example, index 3
            // reads base+12. The index is not range-checked here. The element's word +4 gives its
            // handler table, with a signed adjustment at +0x90 and the handler address at +0x94.
            unchecked { ctx->SetU64(31, ((ulong)(ulong)0x24E1E8u)); }
            // delay: addu(a0, t0, a0) (size 4)
            unchecked { ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(4))); }
            // Handler arguments: a0 is the adjusted element pointer, a1 is the caller's a2, a2 is
            // the word at +0x14 of the caller's a0, and a3 is the index sign-extended from 16
            // bits. The table offset uses the full 32-bit index, so it and a3 agree only within
            // the signed 16-bit range.
            RuntimeDispatcher.CallIndirect(t3, ctx, ram);
            // ld(ra, 0x0(sp)) (size 4) (MEM_READ)
            unchecked { ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); }
            // daddiu(sp, sp, 16) (size 4)
            ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + 16));
            // jr(ra) (size 4) (POSSIBLE_CALL)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            // v0 is whatever the handler left.
            return;
        }
        /// <summary>
        /// Entry: 0x0024e1f8 | Size: 8 bytes | 2 instructions
        /// Trampoline — daddiu sp,sp,80 falls into sub_0024E200.
        /// </summary>
        public static unsafe void sub_0024E1F8(CpuContext* ctx, byte* ram)
        {
            // The entry check runs at this address before the stack adjustment.
            if (RuntimeDispatcher.CheckEntry(0x0024E1F8u, ctx, ram)) return;
            // daddiu(sp, sp, 80) (size 4)
            ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + 80));
            // The +80 is applied before sub_0024E200 starts and is not undone here.
            sub_0024E200(ctx, ram);
        }
    }
}
