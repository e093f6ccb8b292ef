/*
 * Two routines that hand nonzero pointer fields of a structure, whose address arrives in register
 * 4, to other routines and then zero those fields. Both work on the register file in ctx and on
 * guest memory in ram. sub_00352578 first processes a sub-object found at +164, then clears many
 * words of the main structure, calling sub_003527F8 partway through. sub_003527F8 sets the word at
 * +1208 equal to the word at +1204, clears two bits at +76, and processes +1220 and +1224. Each
 * routine saves the registers it uses in a frame on the register-29 stack and restores them before
 * passing register 31 to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the structure address in register 4 and a flag word in register 5. Only the low
        /// bit of register 5 is used: it decides whether the structure itself goes through the
        /// sub_003BD250/sub_003BFF60 pair at the end.
        /// </summary>
        public static unsafe void sub_00352578(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the whole body is skipped, including
            // the stack adjustment, so nothing needs restoring.
            if (RuntimeDispatcher.CheckEntry(0x35_2578, ctx, ram)) return;
            // Reserves 112 bytes and saves registers 16 to 21 as 128-bit values and register 31 as
            // 64 bits. The epilogue reads them back from the same slots, which lets these
            // registers carry the structure pointer, counters and flag across calls.
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
            Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
            // Adding register 0, which is used throughout as zero, makes this a plain copy.
            // Register 17 is the base for every field offset below.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
            Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
            Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
            Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(17) + 164));
            // The test is taken before register 18 is loaded, but that load happens on both paths.
            bool branch = ctx->GetU64(16) != ctx->GetU64(0);
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            if (branch)
            {
                // Fields +76, +64 and +72 of the sub-object follow the same step: a nonzero word
                // is passed to sub_004525B8 and then overwritten with zero. The next field is
                // loaded on both paths so the following test sees it.
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 76));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 64));
                }
                else
                {
                    // Before each call, register 31 is set to the address just after the call
                    // site; callees such as sub_003527F8 pass it to OnReturn when they finish.
                    ctx->SetU64(31, 0x3525BCL);
                    sub_004525B8(ctx, ram);
                    Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(0));
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 64));
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 72));
                }
                else
                {
                    ctx->SetU64(31, 0x3525D8L);
                    sub_004525B8(ctx, ram);
                    Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(0));
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 72));
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 140));
                }
                else
                {
                    ctx->SetU64(31, 0x3525F0L);
                    sub_004525B8(ctx, ram);
                    Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU32(0));
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 140));
                }
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 148));
                }
                else
                {
                    // For a nonzero +140, a table pointer is read from +20 of that object, and
                    // from the table a signed 16-bit offset at +80 and a code address at +84.
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 20));
                    ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 80));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 84));
                    uint address = ctx->GetU32(3);
                    ctx->SetU64(31, 0x352614L);
                    // The offset is added to the object pointer to form the first argument. For
                    // example, object 0x2000 with offset -8 gives 0x1FF8.
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(address, ctx, ram);
                    Write32(ctx, ram, ctx->GetU32(16) + 140, ctx->GetU32(0));
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 148));
                }
                // +144 is examined only when +148 is zero; a nonzero +148 is cleared instead and
                // +144 is left as it is.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 144));
                    bool branch1 = ctx->GetU64(5) != ctx->GetU64(0);
                    ctx->SetS32(6, 1);
                    if (branch1)
                    {
                        // Register 4 is built in two steps, a high part plus 21856, the same
                        // constant sub_003527F8 uses. Register 5 holds the field value and
                        // register 6 is 1 when sub_0040DE70 is called.
                        ctx->SetS32(4, 5767168);
                        ctx->SetU64(31, 0x35264CL);
                        ctx->SetS32(4, ctx->GetS32(4) + 21856);
                        sub_0040DE70(ctx, ram);
                        Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(0));
                    }
                }
                else
                {
                    ctx->SetU64(31, 0x35262CL);
                    sub_004525B8(ctx, ram);
                    Write32(ctx, ram, ctx->GetU32(16) + 148, ctx->GetU32(0));
                }
                // The value sub_003BD250 returns in register 2 becomes the first argument and the
                // sub-object the second for sub_003BFF60.
                ctx->SetU64(31, 0x352658L);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x352664L);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
            }
            // +164 is zeroed on both paths, so a zero sub-object just skips the block above.
            Write32(ctx, ram, ctx->GetU32(17) + 164, ctx->GetU32(0));
            ctx->SetU64(31, 0x352670L);
            // Register 4 becomes zero, the only argument sub_0011D480 gets.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0011D480(ctx, ram);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17)));
            // +4 is zeroed whether or not the word at +0 was set.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 0x352684L);
                sub_004525B8(ctx, ram);
                Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(0));
                Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
            }
            // Register 4 is set before the stores, which do not touch it, so sub_00356558 receives
            // the structure. It is set again before sub_003527F8 because that call may change it.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(0));
            // These words are zeroed without being checked; each store targets a different offset,
            // so their order does not matter.
            Write32(ctx, ram, ctx->GetU32(17) + 104, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(17) + 24, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(17) + 96, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(17) + 100, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(17) + 260, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(17) + 152, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(17) + 124, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(17) + 204, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(17) + 108, ctx->GetU32(0));
            ctx->SetU64(31, 0x3526D0L);
            Write32(ctx, ram, ctx->GetU32(17) + 112, ctx->GetU32(0));
            sub_00356558(ctx, ram);
            ctx->SetU64(31, 0x3526D8L);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003527F8(ctx, ram);
            // +1236 and +1240 get the same check, pass to sub_004525B8, and zeroing as the other
            // pointer fields.
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 1236));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 1240));
            }
            else
            {
                ctx->SetU64(31, 0x3526ECL);
                sub_004525B8(ctx, ram);
                Write32(ctx, ram, ctx->GetU32(17) + 1236, ctx->GetU32(0));
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 1240));
            }
            bool branch2 = ctx->GetU64(4) != ctx->GetU64(0);
            // Keeps the low bit of the second argument in register 21, which is saved and
            // restored, so it survives all calls until the final test.
            ctx->SetU64(21, ctx->GetU64(18) & 1);
            if (branch2)
            {
                ctx->SetU64(31, 0x352708L);
                sub_004525B8(ctx, ram);
                Write32(ctx, ram, ctx->GetU32(17) + 1240, ctx->GetU32(0));
            }
            // Registers 20, 19 and 16 hold the addresses +1204, +272 and +1244, and register 18
            // counts.
            ctx->SetS32(20, ctx->GetS32(17) + 1204);
            ctx->SetS32(19, ctx->GetS32(17) + 272);
            ctx->SetS32(16, ctx->GetS32(17) + 1244);
            ctx->SetS32(18, 4);
            // The counter is decremented before the test and the loop stops once it goes negative.
            // Starting at 4, it runs for the values 3, 2, 1, 0 and -1, which is five words, +1244
            // to +1260.
            do
            {
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16)));
                bool branch3 = ctx->GetU64(4) != ctx->GetU64(0);
                ctx->SetS32(18, ctx->GetS32(18) + -1);
                if (branch3)
                {
                    ctx->SetU64(31, 0x352734L);
                    sub_004525B8(ctx, ram);
                    Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                }
                bool cond = ctx->GetS64(18) >= 0L;
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                if (!(cond)) break;
            } while (true);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 1204));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(20) + 4));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(20)));
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                do
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                } while (true);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(20)));
            }
            // A nonzero word at +1204 is passed in register 4 to sub_003C0540; by now sub_003527F8
            // has made +1208 equal to it.
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x352784L);
                sub_003C0540(ctx, ram);
            }
            if (ctx->GetU64(19) != ctx->GetU64(0))
            {
                ctx->SetS32(2, ctx->GetS32(17) + 1072);
                if (ctx->GetU64(19) != ctx->GetU64(2))
                {
                    ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + -8);
                    do
                    {
                        if (ctx->GetU64(3) == ctx->GetU64(2))
                        {
                            break;
                        }
                        ctx->SetS32(2, ctx->GetS32(2) + -8);
                    } while (true);
                }
            }
            bool branch4 = ctx->GetU64(21) != ctx->GetU64(0);
            // Register 16 is restored from its slot before the flag test and again after the
            // calls, because sub_003BFF60 may overwrite it.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 96));
            if (branch4)
            {
                ctx->SetU64(31, 0x3527C8L);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3527D4L);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 96));
            }
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            // Register 29 is back at its entry value and register 31 holds the caller's return
            // address when OnReturn runs.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Takes the structure address in register 4 and keeps it in register 16 across its two
        /// possible calls.
        /// </summary>
        public static unsafe void sub_003527F8(CpuContext* ctx, byte* ram)
        {
            // A true entry check returns before the 32-byte frame is made.
            if (RuntimeDispatcher.CheckEntry(0x35_27F8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            // Register 7 points at +1204, so +4 from it is +1208.
            ctx->SetS32(7, ctx->GetS32(16) + 1204);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 1204));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(7) + 4));
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
            bool branch = ctx->GetU64(2) != ctx->GetU64(0);
            // Register 6 is +1208 minus +1204, and subtracting it back from +1208 leaves the +1204
            // value. For example, 0x1000 and 0x1030 give 0x30, and 0x1030 minus 0x30 stores 0x1000
            // at +1208, so the two words become equal.
            ctx->SetS32(6, ctx->GetS32(5) - ctx->GetS32(3));
            if (branch)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                do
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                    bool cond = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                    if (!(cond)) break;
                } while (true);
            }
            ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(6));
            // The masks -33 and -65 clear the bits worth 32 and 64 in the word at +76 and keep the
            // rest; for example, 0x7F becomes 0x1F.
            ctx->SetS32(4, -33);
            Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetU32(2));
            ctx->SetS32(3, -65);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 76));
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 1220));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            bool branch1 = ctx->GetU64(5) != ctx->GetU64(0);
            Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(2));
            if (branch1)
            {
                // The same call pattern as for +144 in sub_00352578: a constant built in two steps
                // in register 4, the field in register 5 and 1 in register 6, after which +1220 is
                // zeroed.
                ctx->SetS32(4, 5767168);
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 0x352878L);
                ctx->SetS32(4, ctx->GetS32(4) + 21856);
                sub_0040DE70(ctx, ram);
                Write32(ctx, ram, ctx->GetU32(16) + 1220, ctx->GetU32(0));
            }
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 1224));
            // Register 16 is restored on both paths, after the call in the nonzero case, so the
            // store to +1224 still uses the structure pointer.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16));
            }
            else
            {
                ctx->SetU64(31, 0x352890L);
                sub_004525B8(ctx, ram);
                Write32(ctx, ram, ctx->GetU32(16) + 1224, ctx->GetU32(0));
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16));
            }
            // Restores register 31 and releases the 32-byte frame, so OnReturn gets the caller's
            // return address.
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
