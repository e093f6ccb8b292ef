/*
 * Works on a guest object whose address arrives in register 4, with fields at fixed byte offsets.
 * Each routine runs on a CpuContext register file and the byte array ram using the MIPS
 * conventions: arguments in registers 4 to 6 and float register 12, result in register 2, return
 * address in register 31, stack pointer in register 29. Several routines walk a table whose base
 * pointer is the word at offset 76 and whose signed count is the word at offset 80, handing each
 * 32-byte entry to a callee. The routine at 0x004546D0 runs two byte-counted loops, feeds four
 * fields through paired calls, clears them and ends by calling the walker at 0x004549C0. Two
 * others index a table of 224-byte records reached through the word at offset 200, and both
 * 0x004546D0 and 0x004548B0 can set the flag word at offset 324 to 1.
 */
#nullable disable
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Keeps the object pointer from register 4 and the incoming register 5 in saved registers
        /// 17 and 18 across the many calls below. Register 16 serves as the loop index, and
        /// register 19 holds the address object+200.
        /// </summary>
        public static unsafe void sub_004546D0(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true for this entry address, the whole
            // body is skipped, including the stack frame, and control returns at once.
            if (RuntimeDispatcher.CheckEntry(0x004546D0u, ctx, ram))
                return;
            // Opens an 80-byte frame and spills registers 16 to 19 as 128-bit values plus the
            // 64-bit return address, because the calls below overwrite register 31 and this
            // routine uses those four registers itself. The epilogue reloads them from the same
            // offsets.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            // Adding register 0, which always reads zero, is a plain register copy; here it zeroes
            // the loop index.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // The byte at object+180 counts the items for the first loop, and zero skips the loop
            // entirely. Because it is a zero-extended byte it ranges over 0..255, so the signed
            // test below never sees a negative count.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 180u));
            bool firstCountIsZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            if (!firstCountIsZero)
            {
                // The index goes in register 5 as the second argument and the object in register 4
                // as the first. For example, a count of 3 gives calls with 0, 1 and 2.
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                bool moreFirst;
                do
                {
                    // Before each call the code stores a guest return address in register 31; that
                    // is the address OnReturn receives when the callee finishes.
                    ctx->SetU64(31, 4540168ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00444C80(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    // The count byte is re-read after every call instead of being held in a
                    // register, so a callee that changes object+180 changes how many iterations
                    // run.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 180u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    moreFirst = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                }
                while (moreFirst);
            }
            // The second pass does the same over the byte count at object+192, calling
            // sub_00444D98 with each index.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 192u));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            bool secondCountIsZero = ctx->GetU64(2) == ctx->GetU64(0);
            // object+200 is computed now into a saved register because it is needed as the
            // argument for sub_00458030 after all the intermediate calls.
            ctx->SetS32(19, ctx->GetS32(17) + 200);
            if (!secondCountIsZero)
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                bool moreSecond;
                do
                {
                    ctx->SetU64(31, 4540216ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00444D98(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 192u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    moreSecond = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                }
                while (moreSecond);
            }
            // Register 18 still holds the incoming register 5, and the word at object+324 is set
            // to 1 only when that value was zero.
            bool flagSet = ctx->GetU64(18) != ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!flagSet)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 324u, ctx->GetU32(2));
            }
            // Four identical rounds follow, one each for the words at object+184, +188, +172 and
            // +176. In each round sub_003BD250 is called, its result in register 2 becomes the
            // first argument to sub_003BFF60, the field's current word is the second, and the
            // field is then zeroed.
            ctx->SetU64(31, 4540256ul);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184u));
            ctx->SetU64(31, 4540268ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetU64(31, 4540276ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 184u, ctx->GetU32(0));
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188u));
            ctx->SetU64(31, 4540288ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 188u, ctx->GetU32(0));
            ctx->SetU64(31, 4540300ul);
            // This clears the count byte at +192, and the byte at +180 is cleared below. A later
            // call of this routine therefore finds both loops empty until something refills those
            // bytes.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 192u, (byte)ctx->GetU32(0));
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172u));
            ctx->SetU64(31, 4540312ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetU64(31, 4540320ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 172u, ctx->GetU32(0));
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176u));
            ctx->SetU64(31, 4540332ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 176u, ctx->GetU32(0));
            // Last, sub_00458030 receives object+200, and sub_004549C0 receives the object and
            // walks its 32-byte table.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 4540348ul);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 180u, (byte)ctx->GetU32(0));
            sub_00458030(ctx, ram);
            ctx->SetU64(31, 4540356ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_004549C0(ctx, ram);
            // The epilogue restores the spilled registers and releases the 80 bytes before passing
            // the return address to RuntimeDispatcher.OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Walks the table of the object in register 4. The word at object+76 is the base of
        /// 32-byte entries and the word at object+80 is the signed entry count. Each entry address
        /// goes to sub_0040A770 in register 4.
        /// </summary>
        public static unsafe void sub_004547E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x004547E0u, ctx, ram))
                return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            // Register 3 points at the base/count pair at object+76. A copy is kept in saved
            // register 18 so the count at +4 can be re-read after each call.
            ctx->SetS32(3, ctx->GetS32(17) + 76);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            // The count is compared as a signed 64-bit value, so zero or a negative count means no
            // call is made.
            bool isEmpty = ctx->GetS64(2) <= 0L;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!isEmpty)
            {
                ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u));
                while (true)
                {
                    // The entry address is the base plus the index times 32, done as a shift by 5;
                    // index 2 gives base+64. The index is incremented before the call, so
                    // afterwards register 16 already holds the next index to test.
                    ctx->SetS32(4, (int)ctx->GetU32(16) << 5);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetU64(31, 4540448ul);
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    sub_0040A770(ctx, ram);
                    // Both the count and the base are reloaded from memory every iteration, so a
                    // callee that grows, shrinks or moves the table takes effect on the next step.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u));
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Performs the same walk as sub_004547E0 over the 32-byte entries at object+76, but passes
        /// each entry to sub_0040A7D8; the frame layout, reloads and exit test are the same.
        /// </summary>
        public static unsafe void sub_00454848(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00454848u, ctx, ram))
                return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            ctx->SetS32(3, ctx->GetS32(17) + 76);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            bool isEmpty = ctx->GetS64(2) <= 0L;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!isEmpty)
            {
                ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u));
                while (true)
                {
                    ctx->SetS32(4, (int)ctx->GetU32(16) << 5);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetU64(31, 4540552ul);
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    sub_0040A7D8(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u));
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Leaf routine taking the object in register 4, a record index in register 5, a slot index
        /// in register 6 and a float in register 12. The record sits at the word at object+200 plus
        /// index*224, and its word at +164 points to an array of 32-bit floats.
        /// </summary>
        public static unsafe void sub_004548B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x004548B0u, ctx, ram))
                return;
            ctx->SetS32(2, 224);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 200u));
            // The multiply behaves like the processor's mult: the low and high words of the 64-bit
            // product go to LO and HI, sign-extended, and only the low 32 bits are used as the
            // offset. For example, index 2 gives 448.
            long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(5, (int)product);
            // The slot offset is the slot index times 4, so slot 3 reads the float at the pointer
            // from record+164 plus 12.
            ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 164u));
            ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            // When the stored float already equals the argument, nothing is written and the
            // record's word at +160 is read as it stands. Otherwise the new float is stored, +160
            // is set to 1, and register 3 becomes 1.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[12]);
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 160u));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetFpuBits(12));
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 160u, ctx->GetU32(2));
                ctx->SetS32(3, 1);
            }
            // Register 3 is nonzero when the value was written or when the record's +160 word was
            // already set, and in either case object+324 becomes 1. Register 2 ends as 1 on every
            // path.
            bool unchanged = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!unchanged)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 324u, ctx->GetU32(2));
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns in register 2 a value from the 224-byte record that register 5 selects in the
        /// table at object+200. The result is zero when the record's word at +148 is zero.
        /// Otherwise it is the word at +144 minus one when that word is at least 2, and zero in all
        /// other cases.
        /// </summary>
        public static unsafe void sub_00454908(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00454908u, ctx, ram))
                return;
            ctx->SetS32(2, 224);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 200u));
            long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(5, (int)product);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 148u));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 144u));
                // The test is signed: a value of 5 at +144 returns 4, while 1, 0 or any negative
                // value returns 0.
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 2L ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, ctx->GetS32(3) + -1);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns the word at object+204 in register 2; it needs no frame because it calls
        /// nothing.
        /// </summary>
        public static unsafe void sub_00454948(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00454948u, ctx, ram))
                return;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 204u));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Performs the same walk over the 32-byte entries at object+76, calling sub_0040A6A0 with
        /// the entry in register 4 and object+200 in register 5.
        /// </summary>
        public static unsafe void sub_00454950(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00454950u, ctx, ram))
                return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            ctx->SetS32(3, ctx->GetS32(17) + 76);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            bool isEmpty = ctx->GetS64(2) <= 0L;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!isEmpty)
            {
                ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u));
                while (true)
                {
                    ctx->SetS32(4, (int)ctx->GetU32(16) << 5);
                    // The second argument is rebuilt from the saved object pointer on every pass
                    // because the callee may overwrite register 5.
                    ctx->SetS32(5, ctx->GetS32(17) + 200);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetU64(31, 4540820ul);
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    sub_0040A6A0(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u));
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Performs the same walk over the 32-byte entries at object+76, passing each entry to
        /// sub_0040A710; sub_004546D0 calls this routine as its final step.
        /// </summary>
        public static unsafe void sub_004549C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x004549C0u, ctx, ram))
                return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            ctx->SetS32(3, ctx->GetS32(17) + 76);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            bool isEmpty = ctx->GetS64(2) <= 0L;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!isEmpty)
            {
                ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u));
                while (true)
                {
                    ctx->SetS32(4, (int)ctx->GetU32(16) << 5);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetU64(31, 4540928ul);
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    sub_0040A710(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u));
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Searches the 32-byte entries at object+76 by calling sub_0040A838 on each. It returns 1
        /// in register 2 at the first entry for which the callee returns nonzero, or 0 if none does
        /// or the count is zero or negative.
        /// </summary>
        public static unsafe void sub_00454A28(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00454A28u, ctx, ram))
                return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            ctx->SetS32(3, ctx->GetS32(17) + 76);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            bool isEmpty = ctx->GetS64(2) <= 0L;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            bool found = false;
            if (!isEmpty)
            {
                ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u));
                while (true)
                {
                    // Unlike the other walkers, this one reloads the count and advances the index
                    // only after the callee has returned zero for the current entry.
                    ctx->SetS32(4, (int)ctx->GetU32(16) << 5);
                    ctx->SetU64(31, 4541028ul);
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    sub_0040A838(ctx, ram);
                    bool matched = ctx->GetU64(2) != ctx->GetU64(0);
                    // Register 2 is set to 1 before the branch so a hit leaves the return value
                    // ready. For example, with three entries and a match at the second, the callee
                    // sees base and base+32 and the routine returns 1.
                    ctx->SetS32(2, 1);
                    if (matched)
                    {
                        found = true;
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u));
                }
            }
            // Both the empty-table case and a full pass without a match arrive here with found
            // still false, and they return 0.
            if (!found)
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
