/*
 * Updates a state block passed in register 4 using two records passed in registers 5 and 6,
 * working on a CpuContext register file and guest RAM through Ps2Memory. Field 388 of the block
 * decides which record fills the first slot group and which fills the second. For each record, a
 * 64-bit value is copied, and sometimes adjusted, into a table whose address comes from field
 * 2152, and six small fields are packed by shifts into one word next to it. A pending value in
 * field 256 can replace either copied value once. Next, several fields are copied across and a
 * threshold test decides whether two helper calls run. A final branch may call one of two helpers
 * with a field temporarily doubled, and then the saved registers are restored and
 * RuntimeDispatcher.OnReturn is called.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: 0046D548
    public static unsafe void sub_0046D548(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the function exits before reserving a frame, so nothing
        // below runs and no register is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x0046D548u, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -432);

        ctx->SetS32(2, 2);
        // Each saved register is stored to its slot before a copy overwrites it; for example,
        // register 30 is stored at 400 before it receives register 6.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 400, ctx->GetU64(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 336, ctx->GetU64(20));
        // Registers 18, 20 and 30 keep the inputs from registers 4, 5 and 6 for the whole body,
        // because registers 4, 5 and 6 are reused as scratch below.
        ctx->SetU64(30, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 304, ctx->GetU64(18));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 416, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));

        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 384, ctx->GetU64(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 368, ctx->GetU64(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 352, ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 320, ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 288, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 272, ctx->GetU64(16));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 388));
        {
            // Slot 256 is cleared first and set to 64 only when field 388 equals 2. For example,
            // field 388 = 2 gives register 21 = the register 5 record, register 22 = the register
            // 6 record and slot 256 = 64; any other value gives the reverse order and 0.
            bool cond0 = !(ctx->GetU64(3) == ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256, ctx->GetU32(0));
            if (!cond0)
            {
                ctx->SetS32(2, 64);
                ctx->SetU64(21, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(22, ctx->GetU64(30) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256, ctx->GetU32(2));
            }
            else
            {
                ctx->SetU64(21, ctx->GetU64(30) + ctx->GetU64(0));
                ctx->SetU64(22, ctx->GetU64(20) + ctx->GetU64(0));
            }
        }

        // Register 19 is the table from field 2152: offsets 16 to 32 receive the first record's
        // data and offsets 40 to 56 the second's. The addresses of offsets 24 and 32 are parked in
        // slots 260 and 264 because registers 3 and 2 are reused before those stores happen.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 2152));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140));
        ctx->SetS32(3, ctx->GetS32(19) + 24);
        ctx->SetS32(2, ctx->GetS32(19) + 32);
        ctx->SetS32(23, ctx->GetS32(19) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 260, ctx->GetU32(3));
        {
            // With field 140 zero, or with a non-negative value at record offset 24, the value is
            // copied straight to table offset 16. A negative value is also copied unchanged while
            // field 152 is negative; only otherwise is it replaced by a computed value.
            bool cond2 = ctx->GetU64(9) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 264, ctx->GetU32(2));
            if (!cond2)
            {
                ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(21) + 24));
                bool cond3 = ctx->GetS64(3) < 0;
                if (!cond3)
                {
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(23), ctx->GetU64(3));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 152));
                    if (ctx->GetS64(2) < 0)
                    {
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(23), ctx->GetU64(3));
                    }
                    else
                    {
                        // The replacement is field 152, plus half of what sub_003595F8 leaves in
                        // register 2, plus one extra unit only when bit 0 of fields 160, 156 and
                        // 144 are all set. Registers 16 and 17 carry those bits across the call.
                        ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) + 160));
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 156));
                        // Shifting left and then arithmetically right by 32 keeps only the low
                        // word of field 160, sign-extended.
                        ctx->SetU64(5, ctx->GetU64(5) << 32);
                        ctx->SetS64(5, ctx->GetS64(5) >> 32);
                        ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) + 144));
                        ctx->SetU64(17, ctx->GetU64(5) & 1);
                        ctx->SetU64(16, ctx->GetU64(16) & 1);
                        ctx->SetU64(16, ctx->GetU64(17) & ctx->GetU64(16));
                        ctx->SetU64(2, ctx->GetU64(4) & 1);

                        ctx->SetU64(16, ctx->GetU64(16) & ctx->GetU64(2));
                        ctx->SetU64(16, ctx->GetU64(16) << 32);
                        ctx->SetS64(16, ctx->GetS64(16) >> 32);
                        ctx->SetU64(31, 4642332);
                        ctx->SetU64(5, ctx->GetU64(5) + ctx->GetU64(0));
                        RecompiledFunctions.sub_003595F8(ctx, ram);
                        // Shifting left 31 and then arithmetically right 32 yields bits 1 to 32 of
                        // register 2, sign-extended, which halves the value; for example, 7
                        // becomes 3.
                        ctx->SetU64(2, ctx->GetU64(2) << 31);
                        ctx->SetS64(2, ctx->GetS64(2) >> 32);

                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 152));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        // The three parts are summed as 32-bit words, and the result is stored
                        // sign-extended as a 64-bit entry at table offset 16.
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(19) + 16, ctx->GetU64(3));
                        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) + 144));
                        ctx->SetU64(17, ctx->GetU64(17) & ctx->GetU64(2));
                        // When bit 0 of both field 160 and field 144 is set, the counter at field
                        // 156 is incremented, which flips its parity for the next computation.
                        // Registers 19 and 9 are reread from fields 2152 and 140 after the call.
                        bool cond4 = ctx->GetU64(17) == ctx->GetU64(0);
                        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 2152));
                        if (!cond4)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 156));
                            ctx->SetS32(2, ctx->GetS32(2) + 1);
                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 156, ctx->GetU32(2));
                        }
                        else
                        {
                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140));
                        }
                    }
                }
            }
            else
            {
                ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(21) + 24));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(23), ctx->GetU64(3));
            }
        }

        // If field 264 equals 2 and the 64-bit value at field 256 is non-negative, that value
        // overrides table offset 16. Field 264 is then cleared and field 256 set to -1, so the
        // override applies only once.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 264));
        ctx->SetS32(2, 2);
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) + 256));
            if (ctx->GetS64(2) < 0)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 64));
            }
            else
            {
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(23), ctx->GetU64(2));
                ctx->SetS32(2, -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 264, ctx->GetU32(0));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(18) + 256, ctx->GetU64(2));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 64));
            }
        }
        else
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 64));
        }

        // Packs the first record's words as (52 << 8) | 44 | (64 << 5) | (60 << 6) | (56 << 7) |
        // (48 << 3), with no masking, so wide fields overlap. Example: words 44 = 1, 48 = 1 and 60
        // = 1 with the rest 0 give 1 | 8 | 64 = 73.
        ctx->SetS32(8, 1);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 60));
        ctx->SetS32(10, ctx->GetS32(19) + 40);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 56));
        ctx->SetU64(6, ctx->GetU64(6) << 5);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 48));
        ctx->SetU64(5, ctx->GetU64(5) << 6);
        ctx->SetU64(4, ctx->GetU64(4) << 7);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 52));
        ctx->SetU64(3, ctx->GetU64(3) << 3);
        ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(5));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
        ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(21) + 32));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 260));
        ctx->SetU64(2, ctx->GetU64(2) << 8);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 44));
        ctx->SetS32(11, ctx->GetS32(19) + 48);
        // The record's 64-bit value at offset 32 goes to table offset 24 through the address in
        // slot 260, and the packed word goes to offset 32 through slot 264.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(3), ctx->GetU64(5));
        ctx->SetS32(12, ctx->GetS32(19) + 56);
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(7));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 264));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(3), ctx->GetU64(2));
        // Field 152 takes the low word now at table offset 16, and field 160 is set to 1 from
        // register 8. The second record's adjustment reads field 152 instead of calling
        // sub_003595F8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(18) + 160, ctx->GetU64(8));
        {
            // Repeats the first record's copy for the second record into table offset 40. It uses
            // the same field 140 flag and sign tests, with the second test applied to the field
            // 152 value just stored.
            bool cond8 = ctx->GetU64(9) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 152, ctx->GetU32(3));
            if (!cond8)
            {
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(22) + 24));
                bool cond9 = ctx->GetS64(2) < 0;
                if (!cond9)
                {
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(10), ctx->GetU64(2));
                }
                else if (ctx->GetS64(3) < 0)
                {
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(10), ctx->GetU64(2));
                }
                else
                {
                    // Here the half comes from field 144 itself, and the extra unit needs only bit
                    // 0 of fields 156 and 144. Example: field 152 = 100, field 144 = 5 and field
                    // 156 = 3 give 100 + 2 + 1 = 103 at offset 40; since bit 0 of field 144 is
                    // set, field 156 then becomes 4.
                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) + 144));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 156));
                    ctx->SetU64(5, ctx->GetU64(4) & 1);
                    ctx->SetU64(2, ctx->GetU64(2) & 1);
                    ctx->SetU64(4, ctx->GetU64(4) << 31);
                    ctx->SetS64(4, ctx->GetS64(4) >> 32);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));

                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(19) + 40, ctx->GetU64(3));
                    ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) + 144));
                    ctx->SetU64(2, ctx->GetU64(2) & 1);
                    bool cond10 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 2152));
                    if (!cond10)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 156));
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 156, ctx->GetU32(2));
                    }
                }
            }
            else
            {
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(22) + 24));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(10), ctx->GetU64(2));
            }
        }

        // The same one-time override from field 256 applies to table offset 40, through register
        // 10, when field 264 equals 2.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 264));
        ctx->SetS32(2, 2);
        {
            bool cond12 = ctx->GetU64(3) == ctx->GetU64(2);
            if (!cond12)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 64));
            }
            else
            {
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) + 256));
                if (ctx->GetS64(2) < 0)
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 64));
                }
                else
                {
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(10), ctx->GetU64(2));
                    ctx->SetS32(2, -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 264, ctx->GetU32(0));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(18) + 256, ctx->GetU64(2));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 64));
                }
            }
            // Register 9 becomes 1 and is later stored to field 160, as register 8 was for the
            // first record.
            ctx->SetS32(9, 1);
        }

        // Packs the second record's fields in the same layout. Its value at offset 32 goes to
        // table offset 48 and the packed word to offset 56, through registers 11 and 12 computed
        // earlier.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 60));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 52));
        ctx->SetU64(6, ctx->GetU64(6) << 5);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 44));
        ctx->SetU64(5, ctx->GetU64(5) << 6);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 56));
        ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 48));
        ctx->SetU64(2, ctx->GetU64(2) << 8);
        ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(22) + 32));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(7));
        ctx->SetU64(3, ctx->GetU64(3) << 3);
        ctx->SetU64(4, ctx->GetU64(4) << 7);
        // Register 8 takes slot 256, which is 0 or 64 depending on field 388, for the OR
        // operations below.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(11), ctx->GetU64(5));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
        // Field 244 is loaded here but only tested after the field copies below.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 244));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(12), ctx->GetU64(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 40));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(18) + 160, ctx->GetU64(9));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 152, ctx->GetU32(3));
        // Sets bit 6 of both packed words, at table offsets 32 and 56, when slot 256 holds 64;
        // when it holds 0 they are unchanged.
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(19) + 32));
        // Copies words 92, 96, 68 and 80 of the first record into block fields 224, 228, 200 and
        // 212, and words 72 and 84 of the second record into fields 204 and 216.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 92));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(8));
        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(19) + 56));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 224, ctx->GetU32(4));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(19) + 32, ctx->GetU64(2));
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(8));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 96));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(19) + 56, ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 228, ctx->GetU32(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 68));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 200, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 72));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 204, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 80));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 212, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 84));
        {
            // Register 16 becomes a pass flag. If field 244 is nonzero, the flag is 1 only when
            // field 240 is not below word 4 of the register 5 record and field 244 is not below
            // its word 8. If field 244 is zero, the flag is 1 when field 248 is not below the
            // product of words 12 and 16.
            bool cond15 = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 216, ctx->GetU32(3));
            if (!cond15)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 240));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                // The comparisons here are signed, on sign-extended words.
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                bool cond16 = !(ctx->GetU64(2) == ctx->GetU64(0));
                if (!cond16)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
                    ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1UL : 0UL);
                    ctx->SetU64(16, ctx->GetU64(2) ^ 1);
                }
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 248));
                {
                    // The signed product is split into LO and HI, but only LO is used. Example:
                    // words 12 = 4 and 16 = 8 give 32, so field 248 = 40 sets the flag to 1 and
                    // field 248 = 31 leaves it 0.
                    long mul0 = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
                    ctx->LO = (ulong)(int)mul0;
                    ctx->HI = (ulong)(int)(mul0 >> 32);
                }
                ctx->SetS32(3, (int)ctx->LO);
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
                ctx->SetU64(16, ctx->GetU64(2) ^ 1);
            }
        }

        // compareMode stays true unless the pass flag is zero both before and after the two helper
        // calls. When it is true, register 3 holds word 40 of the register 5 record.
        bool compareMode = true;
        {
            bool cond18 = !(ctx->GetU64(16) == ctx->GetU64(0));
            if (cond18)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 40));
            }
            else
            {
                // sub_00484B20 is passed the frame base and 256 in registers 4 and 5, words 4 and
                // 8 of the register 5 record in registers 7 and 8, and a constant in register 6.
                // sub_00471020 is then passed the block and the same frame base.
                ctx->SetS32(6, 5308416);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
                ctx->SetS32(6, ctx->GetS32(6) + -30136);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 4642984);
                ctx->SetS32(5, 256);
                RecompiledFunctions.sub_00484B20(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 4642996);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                RecompiledFunctions.sub_00471020(ctx, ram);
                bool cond19 = ctx->GetU64(16) == ctx->GetU64(0);
                // Register 31 is set to a literal before each call, so every path reloads it from
                // slot 416 before OnReturn reads it. The pass flag is read from register 16 after
                // both calls.
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 416));
                if (cond19)
                {
                    compareMode = false;
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 40));
                }
            }
        }

        // The helper branch runs only when word 40 of the register 5 record and word 40 of the
        // register 6 record both equal 1.
        if (compareMode)
        {
            ctx->SetS32(2, 1);
            bool cond20 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 416));
            if (!cond20)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 40));
                bool cond21 = !(ctx->GetU64(2) == ctx->GetU64(3));
                if (!cond21)
                {
                    // Word 16 of the register 5 record is doubled for the helper call and halved
                    // afterwards by an arithmetic shift. For example, 100 becomes 200 during the
                    // call and returns to 100 if the helper leaves it unchanged.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 16, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196));
                    // A nonzero field 196 selects sub_0046DC78 and a zero field selects
                    // sub_0046CFF8; both receive the block in register 4 and the register 5 record
                    // in register 5.
                    bool cond22 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!cond22)
                    {
                        ctx->SetU64(31, 4643064);
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        RecompiledFunctions.sub_0046DC78(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16));
                    }
                    else
                    {
                        ctx->SetU64(31, 4643080);
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        RecompiledFunctions.sub_0046CFF8(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16));
                    }

                    ctx->SetS32(4, 2);
                    ctx->SetS32(2, ctx->GetS32(2) >> 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 16, ctx->GetU32(2));
                    // If field 8 is not already 2, it is set to 2 and field 192 copies field 296.
                    // Field 2100 is then set to 1 either way; register 2 is reset to 1 after the
                    // branch because the branch reused it.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                    bool cond24 = ctx->GetU64(3) == ctx->GetU64(4);
                    ctx->SetS32(2, 1);
                    if (!cond24)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 296));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 192, ctx->GetU32(2));
                        ctx->SetS32(2, 1);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 2100, ctx->GetU32(2));
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 416));
                }
            }
        }

        // Restores registers 16 to 23 and 30 from their slots, releases the 432-byte frame, and
        // passes register 31 to OnReturn.
        ctx->SetU64(30, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 400));

        ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 384));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 368));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 352));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 336));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 320));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 304));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 288));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 272));
        ctx->SetS32(29, ctx->GetS32(29) + 432);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
