/*
 * Translated MIPS routine that works on the shared CpuContext register file and emulated RAM. It
 * saves the callee-kept registers in a 192-byte frame, then branches on the second argument. A
 * positive argument returns a word read from a fixed global location. Otherwise it builds and
 * caches a record on the parent object found at field +76 of the first argument, then creates a
 * second object. It fills that object's embedded sub-record with defaults, overrides them with
 * each non-default field of the cached record, swaps in a 16-bit counted pointer and copies two
 * parent values. Calls take arguments in registers 4–6 and return results in register 2, and
 * register 31 is set before each call.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00388BE8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, the routine returns before touching the stack
        // pointer or any register, so nothing has to be undone.
        if (RuntimeDispatcher.CheckEntry(0x388BE8u, ctx, ram)) return;
        // Register 29 is the stack pointer. The 192-byte frame holds a scratch area at offsets
        // 0–15 and the saved registers at 16–176, and the epilogue releases it by adding 192 back.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        // Callee-kept registers are spilled as full 128-bit values so their upper halves survive
        // the calls below. The epilogue reads the same offsets back, so any change to one slot
        // must be mirrored there.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        // Register 0 always reads as zero, so adding it is a plain copy. The first argument is
        // kept in register 20 because register 4 is reused for the first argument of every call.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        // Only 64 bits of register 31 are saved. It is overwritten before every call, and the
        // value restored at the end is the one OnReturn receives.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // The test on the second argument is taken before the FPU spill, but the spill still runs
        // on both paths because the epilogue always reloads F20.
        bool flag = ctx->GetS64(5) <= 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetFpuBits(20));
        if (!flag)
        {
            // Adding the large unsigned offset wraps modulo 2^32, so this reads the word 21524
            // bytes below the base in register 3. The word stays in register 2 as the result,
            // because the epilogue never touches register 2.
            ctx->SetS32(3, 5439488);
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u));
            goto label_4;
        }
        // The parent pointer comes from field +76 of the first argument. A zero in the parent's
        // field +104 means no record has been cached yet, and only then is one built.
        ctx->SetS32(21, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 76u));
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 104u));
        bool flag1 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(3, 5439488);
        if (!flag1)
        {
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 32);
            // This uses the same wrap-around addressing, here 26344 bytes below the base. The word
            // is the first argument to sub_003AD6B8 and to every sub_003AD7F8 call later on.
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            // Register 16 is set to -65536 and, after the call, ORed with 65535. The low 32 bits
            // become all ones (0xFFFF0000 | 0xFFFF), and that value is stored at +8.
            ctx->SetS32(16, -65536);
            // This bit pattern moves through register 1 into F20 and is written at +4 of each new
            // record. Later it is also the value the float field must differ from to be copied.
            ctx->SetS32(1, -1082130432);
            ctx->SetFpuBits(20, ctx->GetU32(1));
            ctx->SetU64(31, 3705948UL);
            ctx->SetS32(17, -1);
            // The pointer returned in register 2 is kept in register 18 for the rest of this
            // branch.
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(16) | 65535UL);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(22, 2);
            ctx->SetS32(2, 5439488);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 3705976UL);
            ctx->SetS32(19, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294945772u));
            // sub_00364268 receives the new record before its fields are filled, so the defaults
            // written after it take precedence in those fields.
            sub_00364268(ctx, ram);
            // Default layout: +4 gets the F20 bits, +8 all ones, +16 the value 2, and +20, +24 and
            // +28 get -1. Field +12 is set later from the comparisons.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetFpuBits(20));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 28u, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetU32(17));
            ctx->SetU64(31, 3706008UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24u, ctx->GetU32(17));
            // sub_003ACE70 is queried with the global word in register 19. Only when it returns
            // zero is sub_003A8AC8 called with that word and the record, and then the same query
            // is repeated.
            sub_003ACE70(ctx, ram);
            bool flag2 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            if (!flag2)
            {
                ctx->SetU64(31, 3706024UL);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003A8AC8(ctx, ram);
            }
            ctx->SetU64(31, 3706032UL);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003ACE70(ctx, ram);
            bool flag3 = ctx->GetU64(2) != ctx->GetU64(0);
            // Register 2 is preloaded with 3. When the second query is nonzero, +12 gets 3
            // directly and the record is cached without running the comparisons.
            ctx->SetS32(2, 3);
            if (!flag3)
            {
                ctx->SetU64(31, 3706048UL);
                // The stack scratch area at offset 0 is passed to sub_00364268 and then, with the
                // global word, to sub_003A8AC8. Its contents depend on both calls running in this
                // order.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00364268(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 3706060UL);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_003A8AC8(ctx, ram);
                ctx->SetS32(5, 5111808);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 3706076UL);
                ctx->SetS32(5, ctx->GetS32(5) + 7560);
                // Each sub_0037B4B8 call tests the scratch area against 5111808 plus 7560, 7568,
                // 7576 or 7584. A nonzero result from the first or second test stores 0 at +12,
                // from the third 2, and from the fourth 1. If none matches, +12 gets 3.
                sub_0037B4B8(ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(0));
                }
                else
                {
                    ctx->SetS32(5, 5111808);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 3706100UL);
                    ctx->SetS32(5, ctx->GetS32(5) + 7568);
                    sub_0037B4B8(ctx, ram);
                    // A match stores zero at +12 and jumps past the remaining tests.
                    bool flag4 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, 5111808);
                    if (!flag4)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(0));
                        goto label_0;
                    }
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 3706128UL);
                    ctx->SetS32(5, ctx->GetS32(5) + 7576);
                    sub_0037B4B8(ctx, ram);
                    bool flag5 = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 22 still holds 2 from the default setup, so a match here stores 2
                    // without a separate load.
                    ctx->SetS32(5, 5111808);
                    if (!flag5)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(22));
                        goto label_0;
                    }
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 3706156UL);
                    ctx->SetS32(5, ctx->GetS32(5) + 7584);
                    sub_0037B4B8(ctx, ram);
                    bool flag6 = ctx->GetU64(2) != ctx->GetU64(0);
                    // Register 2 starts as 1 and is replaced by 3 only when the last test also
                    // fails.
                    ctx->SetS32(2, 1);
                    if (!flag6)
                    {
                        ctx->SetS32(2, 3);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(2));
                }
                label_0:
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 3706184UL);
                ctx->SetS32(5, 2);
                // sub_003642D0 gets the scratch area and 2 before the record is cached in the
                // parent's field +104. Later calls then find it there and skip this whole branch.
                sub_003642D0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 104u, ctx->GetU32(18));
                goto label_1;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 104u, ctx->GetU32(18));
            // Both branch ends set register 3 back to 5439488, the base the shared code below uses
            // for its next wrap-around load.
            label_1:
            ctx->SetS32(3, 5439488);
        }
        ctx->SetS32(2, 5111808);
        // Here the offset resolves to 26340 bytes below the base, one word above the word passed
        // to sub_003AD6B8. It is passed with 68 to sub_003ACFC8, whose result becomes the object
        // this routine returns.
        ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940956u));
        ctx->SetS32(5, 68);
        // 5111808 plus 7592 is passed to sub_00364288, sub_00389AB0 and the default sub_003B5168
        // call. Register 30 keeps 5111808 so later code can rebuild that sum.
        ctx->SetS32(23, ctx->GetS32(2) + 7592);
        ctx->SetU64(31, 3706228UL);
        ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003ACFC8(ctx, ram);
        ctx->SetS32(1, -1082130432);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 36);
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 76u));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // The embedded sub-record starts 36 bytes into the new object. Register 17 gets the cached
        // record, which the branch above either found or built.
        ctx->SetS32(16, ctx->GetS32(18) + 36);
        ctx->SetS32(19, -1);
        ctx->SetS32(17, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 104u));
        ctx->SetU64(31, 3706272UL);
        // Registers 19, 21 and 22 now hold -1, 3 and 2, the defaults that the field-by-field copy
        // below compares against.
        ctx->SetS32(21, 3);
        // sub_003ACB48 gets the new object and 36, the offset where the sub-record starts.
        sub_003ACB48(ctx, ram);
        ctx->SetS32(22, 2);
        ctx->SetS32(2, 5177344);
        ctx->SetS32(5, 8);
        ctx->SetS32(2, ctx->GetS32(2) + 4928);
        ctx->SetS32(4, ctx->GetS32(18) + 12);
        ctx->SetU64(31, 3706300UL);
        // Field +8 is written three times: 5177344 plus 4928, then plus 17464, then minus 400.
        // Each write comes before a different group of calls, so each callee sees the value set
        // just before it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
        sub_003A2418(ctx, ram);
        // The byte store clears one byte of the word at +32 before the word is read back. The ANDs
        // with -257 and -513 then clear bits 8 and 9, so 0x00000F00 becomes 0x00000C00.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 32u, (byte) ctx->GetU32(0));
        ctx->SetS32(5, -257);
        ctx->SetS32(6, -513);
        ctx->SetS32(2, 5177344);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
        ctx->SetS32(2, ctx->GetS32(2) + 17464);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetU64(31, 3706352UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32u, ctx->GetU32(3));
        // After sub_00364288, the sub-record gets the same defaults as the cached record, except
        // that +12 is 3. sub_00389938 then receives the sub-record and the cached record.
        sub_00364288(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(20));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(19));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(19));
        ctx->SetU64(31, 3706392UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(19));
        sub_00389938(ctx, ram);
        ctx->SetS32(2, 5177344);
        ctx->SetS32(2, ctx->GetS32(2) + -400);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
        // A field of the cached record is copied into the sub-record only when it differs from its
        // default. Where the cached field still holds the default, any value sub_00389938 stored
        // in the sub-record stays.
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        if (ctx->GetU64(2) != ctx->GetU64(21))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
        }
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        if (ctx->GetU64(2) != ctx->GetU64(19))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
        }
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetU64(31, 3706440UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_00389AB0 is called with the cached record and the constant in register 23. A nonzero
        // result leads to sub_00364340 with the sub-record and the cached record. Register 4 is
        // loaded before the test so it is ready for that call.
        sub_00389AB0(ctx, ram);
        bool flag7 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!flag7)
        {
            ctx->SetU64(31, 3706456UL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00364340(ctx, ram);
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // The float field is checked with the FPU compare rather than as raw bits, so a value that
        // compares equal to F20 leaves the sub-record's +4 unchanged.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);
        if (!ctx->Cop1Condition)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(0));
        }
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        if (ctx->GetU64(2) != ctx->GetU64(22))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
        }
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
        if (ctx->GetU64(2) != ctx->GetU64(19))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
        }
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
        if (ctx->GetU64(2) != ctx->GetU64(19))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(2));
        }
        // The last field goes through register 4 instead of register 2, but the rule is the same:
        // +28 is copied unless it is -1.
        ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
        if (ctx->GetU64(4) != ctx->GetU64(19))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(4));
        }
        // Field +44 of the new object takes the parent's field +36 only while it still holds -1.
        // The parent pointer is reloaded in both cases because register 2 was reused.
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44u));
        bool flag8 = ctx->GetU64(2) != ctx->GetU64(19);
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 76u));
        if (!flag8)
        {
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 44u, ctx->GetU32(3));
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 76u));
        }
        // The parent's field +8 leads to an object whose +4 plus 8 is a descriptor, with a bound
        // at +12 and an array of 4-byte entries at +16. The index comes from that object's field
        // +24.
        ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
        ctx->SetS32(3, ctx->GetS32(3) + 8);
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
        // The signed test index < bound yields 1 or 0. An out-of-range index, or an index of -1,
        // falls back to 5111808 plus 7592, rebuilt from register 30. For index 2, the entry
        // pointer is read from base + 8.
        ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(5, ctx->GetS32(30) + 7592);
        }
        else if (ctx->GetU64(5) == ctx->GetU64(19))
        {
            ctx->SetS32(5, ctx->GetS32(30) + 7592);
        }
        else
        {
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(3, (int) ((uint) ctx->GetU32(5) << 2));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // Only an entry whose first word equals 3, the value still in register 21, supplies
            // its own +8 word as the argument. Every other entry falls back to the default
            // constant.
            bool flag9 = ctx->GetU64(2) != ctx->GetU64(21);
            ctx->SetS32(5, ctx->GetS32(30) + 7592);
            if (!flag9)
            {
                ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->SetU64(31, 3706628UL);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // sub_003B5168 leaves a pointer in the stack slot at offset 0. The 16-bit counter
                // it points to is raised before the old pointer at object +36 is released. So if
                // both pointers are the same, its count never reaches zero in between.
                sub_003B5168(ctx, ram);
                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort) ctx->GetU32(2));
                ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                // The old pointer's 16-bit counter is decremented, and the mask tests the wrapped
                // 16-bit value. A count of 1 becomes 0 and triggers sub_003AD7F8, while 0 wraps to
                // 65535 and does not.
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
                bool flag10 = ctx->GetU64(3) != ctx->GetU64(0);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort) ctx->GetU32(2));
                if (!flag10)
                {
                    ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                    ctx->SetU64(31, 3706688UL);
                    // sub_003AD7F8 gets the same global word as sub_003AD6B8 and the halfword at
                    // +4 plus 9. For a halfword of 7, that is 16.
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // Register 16 still equals the new object plus 36, so this writes the same slot
                // that the default path writes through register 18.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                // The temporary held in the stack slot is released the same way. Both exits reload
                // the parent pointer into register 4 before joining the common tail.
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
                bool flag11 = ctx->GetU64(3) != ctx->GetU64(0);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort) ctx->GetU32(2));
                if (flag11)
                {
                    goto label_2;
                }
                ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                ctx->SetU64(31, 3706740UL);
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 76u));
                goto label_3;
            }
        }
        // The default path runs the same raise, release, store and release sequence, with register
        // 5 holding 5111808 plus 7592.
        ctx->SetU64(31, 3706756UL);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003B5168(ctx, ram);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort) ctx->GetU32(2));
        ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
        bool flag12 = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort) ctx->GetU32(2));
        if (!flag12)
        {
            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            ctx->SetU64(31, 3706816UL);
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36u, ctx->GetU32(2));
        ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
        bool flag13 = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort) ctx->GetU32(2));
        if (!flag13)
        {
            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            ctx->SetU64(31, 3706868UL);
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        label_2:
        ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 76u));
        label_3:
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 48u, ctx->GetU32(3));
        ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 76u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 96u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 40u, ctx->GetFpuBits(0));
        label_4:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
