/*
 * These three functions work on a guest object whose address arrives in register 4, reading and
 * writing it through Ps2Memory and the ram array. They follow the MIPS convention the code uses:
 * r4 to r7 carry arguments, r2 carries the result, r29 is the stack pointer and r31 the return
 * address, and r16 to r19 are saved in the frame and restored before exit. sub_00338608
 * initializes the object's words from +848 to +1024, stores handles from its callees at +860,
 * +864, +896 and +956, and sets flags from a jump table indexed by its second argument.
 * sub_003387F8 releases the +856, +860 and +864 handles, clearing each one, and passes the +896
 * handle on to sub_003BFF60. sub_00338580 follows the pointer at +968 of its second argument to
 * fill a three-word buffer. Every call is preceded by loading r31 with a return address, and each
 * normal exit ends with RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Auto-generated recompiled functions from PS2 game code.
    /// Each function corresponds to a single MIPS function recompiled to C#.
    /// </summary>
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Fills the three-word buffer at r4 from the object reached through the word at +968 of
        /// r5, and returns the buffer address in r2. It passes r4 = r5+924, r5 = the count at +24
        /// of that object minus one, and r6 = the stack pointer to sub_003F4668. A null +968
        /// pointer and a zero count both take the zeroing branch.
        /// </summary>
        public static void sub_00338580(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x338580, ctx, ram)) return;
            // Reserves a 112-byte frame: r16 is saved as a full 128-bit value at sp+96 and r31 at
            // sp+80, and both are restored before the frame is released.
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 968));
            // The condition is captured before r16 is written, so the comparison reflects the
            // freshly loaded +968 word; zero there means no object is attached.
            bool branchCond0 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            if (!branchCond0)
            {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24));
            }
            else
            {
            // With no object the count is forced to zero, which sends control to the zeroing
            // branch below.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            }
            bool branchCond2 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(2) + 924);
            if (!branchCond2)
            {
            // Example: a count of 3 at +24 is passed to the callee as 2.
            ctx->SetS32(5, ctx->GetS32(5) + -1);
            ctx->SetU64(31, 0x3385bcUL);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003F4668(ctx, ram);
            // The words at sp+48, sp+52 and sp+56 move through f1 and f0 as raw bits, so no float
            // conversion happens; each one is copied to the matching offset of the r16 buffer and
            // to sp+64 through sp+72.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetS32(2, ctx->GetS32(29) + 48);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(1));
            }
            else
            {
            // Both the null-object case and the zero-count case write r0 to all three words of the
            // buffer.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            }
            // Both branches return the buffer pointer that arrived in r4.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Initializes the object at r4, using the second argument (r5) as a jump-table index. It
        /// clears a block of fields, obtains handles from several callees, and adjusts a global
        /// word at 0x49ADF8. It returns the object pointer in r2.
        /// </summary>
        public static void sub_00338608(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x338608, ctx, ram)) return;
            // Uses a 96-byte frame that saves r16 to r19 as 128-bit values and r31. r18 holds the
            // object pointer and r16 the second argument across the calls, because these registers
            // are restored by the functions that use them, as this one does in its epilogue.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            ctx->SetS32(2, 0x4e0000);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
            // r2 becomes 0x4DB0A0 and is stored at obj+1024 before sub_003EA0E0 runs; sub_003387F8
            // writes the same value there.
            ctx->SetS32(2, ctx->GetS32(2) + -20320);
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetS32(17, ctx->GetS32(18) + 884);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1024, ctx->GetU32(2));
            ctx->SetU64(31, 0x338640UL);
            ctx->SetS32(19, 0x4a0000);
            sub_003EA0E0(ctx, ram);
            ctx->SetS32(2, 0x4d0000);
            // obj+852 receives the second argument saved in r16 on entry, and is read back later
            // as the jump-table index.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 852, ctx->GetU32(16));
            // The bit pattern in r1 goes into f0 without conversion and is written twice on the
            // stack, so one doubleword copy can move both words.
            ctx->SetS32(1, 0x3f000000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(2, ctx->GetS32(2) + -6752);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 848, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 856, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 860, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 864, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 868, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 872, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 876, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 880, ctx->GetU32(0));
            // obj+940 (r17 = obj+884, plus 56) receives 0x4CE5A0, built in r2 above.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 884, ctx->GetU32(0));
            // Each left/right pair is an unaligned 8-byte load or store. The first copies sp..sp+7
            // to obj+888..obj+895; the later pair copies the re-zeroed stack words to
            // obj+928..obj+935.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 895);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 888);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 935);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 928);
            ctx->SetU64(31, 0x3386b4UL);
            // r16 receives only the upper half 0x590000 here; it is completed to 0x58E710 after
            // several calls and then serves as r4 for both sub_004127D8 calls.
            ctx->SetS32(16, 0x590000);
            sub_003BD250(ctx, ram);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 16);
            ctx->SetS32(6, 16);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x3386ccUL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // sub_003BFC60 receives the result of sub_003BD250 in r4, 16 in both r5 and r6, and
            // zero in r7 and r8. Its r2 result is stored at obj+896 just below.
            sub_003BFC60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36, ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(18) + 944);
            ctx->SetU64(31, 0x3386dcUL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
            sub_00261588(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 952, ctx->GetU32(0));
            ctx->SetU64(31, 0x3386e8UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 956, ctx->GetU32(0));
            // The r2 result of sub_0019E280 is stored at obj+956 and also passed to sub_00270298,
            // whose own result is not kept.
            sub_0019E280(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x3386f4UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 956, ctx->GetU32(2));
            sub_00270298(ctx, ram);
            ctx->SetS32(2, 0x530000);
            ctx->SetS32(16, ctx->GetS32(16) + -6384);
            ctx->SetS32(5, 0x149b0000);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(5) | 0x26be);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x338718UL);
            // The uint sum wraps around, so this clears the word at 0x5294AC (0x530000 minus
            // 27476) before the first sub_004127D8 call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294939820, ctx->GetU32(0));
            // Each sub_004127D8 call takes r4 = 0x58E710, a 32-bit constant in r5 built from an
            // upper half ORed with a lower half, and zero in r6 and r7. The results go to obj+860
            // and obj+864, which sub_003387F8 releases.
            sub_004127D8(ctx, ram);
            // As 32 bits, -528875520 is 0xE07A0000; ORing in 0xdefc gives 0xE07ADEFC,
            // sign-extended in the 64-bit register.
            ctx->SetS32(5, -528875520);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 860, ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(5) | 0xdefc);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x338734UL);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004127D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 864, ctx->GetU32(2));
            // Each pass of the loop clears two words, at r2-4 and r2, starting from r2 = obj+972.
            // r3 counts down from 6 and is tested after the decrement, so there are 7 passes (r3
            // ends at -1), zeroing obj+968 through obj+1023, just below the +1024 field.
            ctx->SetS32(3, 6);
            ctx->SetS32(2, ctx->GetS32(18) + 972);
            bool branchCond0;
            do
            {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294967292, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            branchCond0 = ctx->GetS64(3) >= 0;
            ctx->SetS32(2, ctx->GetS32(2) + 8);
            }
            while (branchCond0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 852));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 960, ctx->GetU32(0));
            // The compare is unsigned on the sign-extended value: indices 0 to 9 use the table,
            // while 10 and up, and negative values, skip it.
            ctx->SetU64(2, ctx->GetU64(3) < 0xaUL ? 1UL : 0UL);
            bool branchCond1 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 964, ctx->GetU32(0));
            if (!branchCond1)
            {
            ctx->SetS32(2, 0x4e0000);
            // Example: index 2 gives 2*4 + 0x4D9F20 = 0x4D9F28, and the word stored there is the
            // target address.
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + -24800);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint jumpAddr = ctx->GetU32(4);
            // Only three targets are handled inline, and their effects nest: 0x338788 sets obj+952
            // and obj+872 to 1, 0x338790 sets only obj+872, and 0x338798 sets neither. Any other
            // target goes to RuntimeDispatcher.JumpIndirect, and this method returns at once
            // without restoring registers or the frame.
            switch (jumpAddr)
            {
                case 0x338788:
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 952, ctx->GetU32(2));
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 872, ctx->GetU32(2));
                    break;
                case 0x338790:
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 872, ctx->GetU32(2));
                    break;
                case 0x338798:
                    break;
                default:
                    RuntimeDispatcher.JumpIndirect(jumpAddr, ctx, ram);
                    return;
            }
            }
            // r19 plus the wrapping constant addresses 0x49ADF8 (0x4A0000 minus 21000). The word
            // there is compared with 0x075BCD15, and on a match it is replaced by the result of
            // sub_0047DC18.
            ctx->SetS32(2, 0x75b0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294946296));
            ctx->SetU64(2, ctx->GetU64(2) | 0xcd15);
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 952));
            }
            else
            {
            ctx->SetU64(31, 0x3387b4UL);
            sub_0047DC18(ctx, ram);
            // The arithmetic shift halves the value and keeps its sign: 100 becomes 50, and -6
            // becomes -3.
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294946296, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 952));
            }
            // Both arms leave obj+952 in r2, so this test reads the flag set by jump-table case
            // 0x338788; when it is nonzero, the word at 0x49ADF8 is increased by 17.
            bool branchCond2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294946296));
            if (!branchCond2)
            {
            ctx->SetS32(2, ctx->GetS32(2) + 17);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294946296, ctx->GetU32(2));
            }
            // Returns the object pointer in r2; obj+948 is the last field cleared.
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 948, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Releases what sub_00338608 set up on the object at r4, using bit 0 of r5 as an option
        /// flag. It uses an 80-byte frame that saves r16 to r19 and r31.
        /// </summary>
        public static void sub_003387F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3387f8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            ctx->SetS32(2, 0x4e0000);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
            ctx->SetS32(2, ctx->GetS32(2) + -20320);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1024, ctx->GetU32(2));
            // Each of +856, +860 and +864 that is nonzero is passed in r4 to sub_004525B8 and then
            // cleared, so a second run finds zero and skips the call.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 856));
            bool branchCond0 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            if (!branchCond0)
            {
            ctx->SetU64(31, 0x338834UL);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 856, ctx->GetU32(0));
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 860));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 864));
            }
            else
            {
            ctx->SetU64(31, 0x33884cUL);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 860, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 864));
            }
            bool branchCond1 = ctx->GetU64(4) == ctx->GetU64(0);
            // r2 is set again inside the branch because the call may overwrite r2 with its result;
            // either way, the global pointer at 0x514F00 (0x510000 + 20224) is read next.
            ctx->SetS32(2, 0x510000);
            if (!branchCond1)
            {
            ctx->SetU64(31, 0x338868UL);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 864, ctx->GetU32(0));
            ctx->SetS32(2, 0x510000);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20224));
            // This checks for null twice, first the global pointer and then its word at +584; only
            // when both are nonzero is sub_003E9EA8 called with that +584 word. If its result is
            // non-null and the result's +12 word is not 1, sub_003E9798 is called with that result
            // and zero.
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 584));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
            ctx->SetU64(31, 0x338890UL);
            sub_003E9EA8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            bool branchCond2 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!branchCond2)
            {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
            ctx->SetU64(31, 0x3388b0UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003E9798(ctx, ram);
            }
            }
            }
            }
            ctx->SetU64(31, 0x3388b8UL);
            // r17 = obj+884 is kept across the calls, and obj+940 and obj+896 are reached through
            // it.
            ctx->SetS32(17, ctx->GetS32(18) + 884);
            sub_0019E280(ctx, ram);
            ctx->SetS32(2, 0x3e8);
            ctx->SetS32(3, 0x3c);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
            RuntimeDispatcher.Break(ctx, ram, 0x7);
            }
            // sub_00261698 receives obj+944 and 2; sub_00338608 passed the same obj+944 to
            // sub_00261588.
            ctx->SetS32(5, 2);
            ctx->SetU64(31, 0x3388d4UL);
            ctx->SetS32(4, ctx->GetS32(18) + 944);
            sub_00261698(ctx, ram);
            ctx->SetS32(2, 0x4d0000);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + -6752);
            ctx->SetU64(31, 0x3388e8UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56, ctx->GetU32(2));
            // sub_003448A8 receives r4 = obj+884 after obj+940 has been set to 0x4CE5A0 again.
            sub_003448A8(ctx, ram);
            ctx->SetU64(31, 0x3388f0UL);
            // r16 picks up the word at obj+896, which sub_00338608 filled with the result of
            // sub_003BFC60; it becomes r5 for sub_003BFF60, with the sub_003BD250 result in r4.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x3388fcUL);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x338908UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0040B620(ctx, ram);
            // Bit 0 of the second argument, saved in r19 on entry, selects a second sub_003BFF60
            // call that passes the object pointer itself in r5. Saved r16 is reloaded before the
            // branch and again after the calls inside it.
            ctx->SetU64(2, ctx->GetU64(19) & 1);
            bool branchCond3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            if (!branchCond3)
            {
            ctx->SetU64(31, 0x33891cUL);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x338928UL);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
