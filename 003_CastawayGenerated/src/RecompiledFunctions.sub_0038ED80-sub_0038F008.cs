/*
 * Three routines that take an object pointer in register 4 and a count in register 5, and return a
 * value in register 2. When the count is at most 0, each returns a word read from a fixed address.
 * Otherwise each reads the last entry (sub_0038ED80 also reads up to two earlier entries) of a
 * word array described by a header at 0x529958. Each entry goes through sub_003A8700, and the
 * result is stored in a field of the object. The object is then passed to sub_0038D6D8. Last, a
 * node is taken off a shared list whose head is at 0x49F624 (or made with sub_003AD6B8 and
 * sub_003ACB48 when that list is empty), and that node is returned.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled function sub_0038ED80 at 0x0038ED80.
    /// </summary>
    public static unsafe void sub_0038ED80(CpuContext* ctx, byte* ram)
    {
    // When CheckEntry reports true, the whole body is skipped, including the frame setup, so
    // nothing below runs and no registers are saved or restored.
    if (RuntimeDispatcher.CheckEntry(0x38ED80, ctx, ram)) return; // 0038ED80
            // Register 29 is the stack pointer; the 80-byte frame holds registers 16–19 as 128-bit
            // values at +64 down to +16 and the return address register 31 at +0, all restored in
            // reverse before OnReturn.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            // Adding register 0, which always reads zero, makes this a plain copy: register 16
            // keeps the count and register 17 keeps the object pointer across the calls below.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            // The sign test on the count is taken before the return address is saved, so the
            // branch uses the count as passed in.
            var _cond = ctx->GetS64(16) > 0L;
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!_cond)
            {
                ctx->SetS32(3, 0x530000);
                // The 32-bit sum wraps, so this reads the word at 0x52ABEC; it becomes the return
                // value and no object field is written.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFABECu));
            }
            else
            {
                ctx->SetS32(18, 0x530000);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xFFFF9958u));
                // 0x530000 − 26280 is 0x529958, the same word read just above through the wrapping
                // offset 0xFFFF9958, so register 19 points at the array header: the count at +0
                // and the array base at +8.
                ctx->SetS32(19, ctx->GetS32(18) + -26280);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                // Address is base + count×4 − 4, the last entry: with count 5 and base B the word
                // at B+16 (index 4) is passed to sub_003A8700.
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                // Register 31 is loaded with the address just past the call so the callee's
                // OnReturn resumes here.
                ctx->SetU64(31, 0x38EDD0ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFFCu));
                sub_003A8700(ctx, ram);
                // The result of sub_003A8700 in register 2 is stored into the object at +60.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 60u, ctx->GetU32(2));
                // Two compare results go into register 2: the first sets whether a second entry is
                // read (count ≥ 2), the second (count < 3) is left for the third-entry test below.
                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < 2L ? 1 : 0));
                var _cond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < 3L ? 1 : 0));
                if (!_cond2)
                {
                    // Count and base are read again because sub_003A8700 may change registers 2
                    // and 3; with count 5 the address is B + 4×4 − 4 = B+12, index 3, stored into
                    // the object at +56.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xFFFF9958u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetU64(31, 0x38EDFCul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFFCu));
                    sub_003A8700(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56u, ctx->GetU32(2));
                    // The call overwrote register 2, so the count < 3 test is redone before it is
                    // checked below.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < 3L ? 1 : 0));
                }
                var _cond3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Register 4 is set to the object pointer before the branch and again after the
                // call inside it, so sub_0038D6D8 always gets the object whether or not the third
                // entry is read.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (!_cond3)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xFFFF9958u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                    // Count − 2 gives index count − 3: with count 5 the word at B+8 (index 2) is
                    // converted and stored at +52.
                    ctx->SetS32(2, ctx->GetS32(2) + -2);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetU64(31, 0x38EE28ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFFCu));
                    sub_003A8700(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52u, ctx->GetU32(2));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                }
                // Arguments for sub_0038D6D8 are the object (register 4), its addresses +36 and
                // +68 (registers 5 and 6) and the word at +100 (register 7).
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 100u));
                ctx->SetS32(5, ctx->GetS32(4) + 36);
                ctx->SetU64(31, 0x38EE40ul);
                ctx->SetS32(6, ctx->GetS32(4) + 68);
                sub_0038D6D8(ctx, ram);
                ctx->SetS32(8, 0x4A0000);
                // 0x4A0000 + 0xFFFFF624 wraps to 0x49F624, the head of a singly linked list whose
                // link is at +12 in each node; zero means empty.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0xFFFFF624u));
                var _cond4 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(3, 0x4A0000);
                if (!_cond4)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                    // Register 6 points at a second header at 0x49DF74: a limit at +0, a used
                    // count at +4 and a word array base at +8.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFDF74u));
                    ctx->SetU64(7, ctx->GetU64(2) | 4u);
                    // The node is unlinked by storing its +12 link as the new head, and its flag
                    // word at +0 is written back with bit 2 (value 4) set.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 0xFFFFF624u, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    // The node is added to the array only when the used count is below the limit
                    // at +0.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                        // Slot address is base + used×4; with used 3 the node goes to base+12 and
                        // 4 is written back as the new count.
                        ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(4));
                    }
                    else
                    {
                        // −5 is the mask with only bit 2 clear, so when the array is full the
                        // node's flag word ends with bit 2 off instead of on.
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                    }
                    // The popped node is the return value, and its link at +12 is cleared so it no
                    // longer points into the list.
                    ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(0));
                }
                else
                {
                    // With the list empty, sub_003AD6B8 is called with the word at 0x529918 and
                    // 16; its result is taken as the new node.
                    ctx->SetS32(2, 0x530000);
                    ctx->SetS32(5, 16);
                    ctx->SetU64(31, 0x38EEBCul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u));
                    sub_003AD6B8(ctx, ram);
                    // Register 16 no longer needs the count here, so it keeps the new node across
                    // the next call.
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 7);
                    ctx->SetU64(31, 0x38EECCul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // sub_003ACB48 gets the new node and 7.
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 0x500000);
                    // The new node's +12 link is cleared, and +8 gets 0x500000 − 27280 = 0x4F9570;
                    // the node is returned in register 2.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
                    ctx->SetS32(3, ctx->GetS32(3) + -27280);
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
                }
            }
            // Registers 16–19 and 31 are restored from the frame and the stack pointer moves back
            // 80 bytes, so the caller sees its saved registers unchanged.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            // Control goes back through the dispatcher using the restored return address in
            // register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function sub_0038EF00 at 0x0038EF00.
    /// </summary>
    public static unsafe void sub_0038EF00(CpuContext* ctx, byte* ram)
    {
    // Same entry check as above: a true result skips the body and the frame.
    if (RuntimeDispatcher.CheckEntry(0x38EF00, ctx, ram)) return; // 0038EF00
            // A 32-byte frame saves only register 16 at +16 and the return address at +0, since
            // only the object pointer must survive the calls.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // A count of at most 0 takes the short path and returns the word at 0x52ABEC, leaving
            // the object untouched.
            var _cond = ctx->GetS64(5) > 0L;
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            if (!_cond)
            {
                ctx->SetS32(3, 0x530000);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFABECu));
            }
            else
            {
                ctx->SetS32(2, 0x530000);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9958u));
                // Register 2 becomes 0x529958, the array header; its +8 word is the base, and the
                // word at base + count×4 − 4 is the last entry.
                ctx->SetS32(2, ctx->GetS32(2) + -26280);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                ctx->SetU64(31, 0x38EF40ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFCu));
                sub_003A8700(ctx, ram);
                // Only the last entry is converted, and the result goes to the object at +44.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(2));
                // The object pointer is reloaded from register 16 because the call may change
                // register 4; +36, +68 and the word at +100 are then derived from it.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(4) + 36);
                ctx->SetS32(6, ctx->GetS32(4) + 68);
                ctx->SetU64(31, 0x38EF58ul);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 100u));
                sub_0038D6D8(ctx, ram);
                ctx->SetS32(8, 0x4A0000);
                // From here the steps match the list handling in sub_0038ED80: pop from the head
                // at 0x49F624, set bit 2, append to the array at 0x49DF74 if the count is below
                // the limit, else clear bit 2.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0xFFFFF624u));
                var _cond2 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(3, 0x4A0000);
                if (!_cond2)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFDF74u));
                    ctx->SetU64(7, ctx->GetU64(2) | 4u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 0xFFFFF624u, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                        ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(4));
                    }
                    else
                    {
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                    }
                    ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                    // The popped node is returned with its +12 link cleared.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(0));
                }
                else
                {
                    ctx->SetS32(2, 0x530000);
                    ctx->SetS32(5, 16);
                    ctx->SetU64(31, 0x38EFD4ul);
                    // On an empty list, a node comes from sub_003AD6B8 (word at 0x529918, 16) and
                    // is passed to sub_003ACB48 with 7.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 7);
                    ctx->SetU64(31, 0x38EFE4ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 0x500000);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
                    ctx->SetS32(3, ctx->GetS32(3) + -27280);
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                    // The new node gets a zero link at +12 and 0x4F9570 at +8 before being
                    // returned.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
                }
            }
            // Only register 16 and the return address are restored, matching the 32-byte frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function sub_0038F008 at 0x0038F008.
    /// </summary>
    public static unsafe void sub_0038F008(CpuContext* ctx, byte* ram)
    {
    // Same entry check; a true result skips the body.
    if (RuntimeDispatcher.CheckEntry(0x38F008, ctx, ram)) return; // 0038F008
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // The count test is taken before register 16 is loaded with the object pointer; a
            // count of at most 0 returns the word at 0x52ABEC.
            var _cond = ctx->GetS64(5) > 0L;
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            if (!_cond)
            {
                ctx->SetS32(3, 0x530000);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFABECu));
            }
            else
            {
                ctx->SetS32(2, 0x530000);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9958u));
                ctx->SetS32(2, ctx->GetS32(2) + -26280);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                ctx->SetU64(31, 0x38F048ul);
                // Reads the last entry of the array at 0x529958 (base + count×4 − 4), the same as
                // in sub_0038EF00.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFCu));
                sub_003A8700(ctx, ram);
                // The converted value goes to the object at +64, the only field that differs from
                // sub_0038EF00.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(2));
                // The object pointer comes back from register 16 after the call to build the
                // sub_0038D6D8 arguments +36, +68 and the word at +100.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(4) + 36);
                ctx->SetS32(6, ctx->GetS32(4) + 68);
                ctx->SetU64(31, 0x38F060ul);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 100u));
                sub_0038D6D8(ctx, ram);
                ctx->SetS32(8, 0x4A0000);
                // List pop and array append follow the same rules as in the two functions above,
                // including clearing bit 2 when the array is full.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0xFFFFF624u));
                var _cond2 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(3, 0x4A0000);
                if (!_cond2)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFDF74u));
                    ctx->SetU64(7, ctx->GetU64(2) | 4u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 0xFFFFF624u, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                        ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(4));
                    }
                    else
                    {
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                    }
                    ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                    // The returned node has its +12 link cleared.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(0));
                }
                else
                {
                    ctx->SetS32(2, 0x530000);
                    ctx->SetS32(5, 16);
                    ctx->SetU64(31, 0x38F0DCul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u));
                    sub_003AD6B8(ctx, ram);
                    // The new node from sub_003AD6B8 stays in register 16 across sub_003ACB48,
                    // then gets a zero link and 0x4F9570 at +8.
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 7);
                    ctx->SetU64(31, 0x38F0ECul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 0x500000);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
                    ctx->SetS32(3, ctx->GetS32(3) + -27280);
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
                }
            }
            // The frame is undone in reverse order before returning through the dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
