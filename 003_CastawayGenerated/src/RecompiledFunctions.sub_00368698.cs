/*
 * Runs sub_00367848 on the caller's register arguments. If the first word of the object it returns
 * has bit 4 set and sub_003AC498 accepts that object, the code passes (first word at register 7's
 * target) + 8 to sub_0047DE90 against up to ten fixed addresses in turn; the first zero result
 * picks a construction case, numbered here in that order, and no match takes the L25 case. Each
 * case leaves an object in register 20, many of them reading entries from the top of a pointer
 * stack at register 4 as far as the count in register 8 allows. A shared tail from L26 wires that
 * object up through table-driven indirect calls, may push it onto a second stack in the same
 * structure, and returns it in register 2. Otherwise the code drops register 8's worth of entries
 * from the stack, calling a table entry on each, and returns 0; frame slots 0x00 to 0x50 carry
 * values between the cases and the tail.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in context registers. Register 4 points to the structure holding both
    /// pointer stacks; register 5 is copied to register 21; register 7 points to the object whose
    /// key is compared; register 8 is the number of top entries this call may consume; register 9
    /// decides whether the result is pushed at the end. ram is the guest memory that every
    /// Ps2Memory call reads and writes, and the result is left in register 2.
    /// </summary>
    public static unsafe void sub_00368698(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, the method returns
        // at once, before any frame is built, so there is nothing to restore on that path.
        if (RuntimeDispatcher.CheckEntry(0x368698u, ctx, ram)) return;

        // Register 29 is the stack pointer: 0x110 (272) bytes are reserved here and given back at
        // L30. Offsets 0x60 to 0x103 hold saved registers. Offsets 0x00 to 0x53 are working slots
        // shared by the cases and the tail, so two cases must not rely on the same slot for
        // different meanings across L26.
        ctx->SetS32(29, ctx->GetS32(29) + -0x110);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        // Registers 16 to 23 and 30 are saved as full 128-bit values, register 31 as 64 bits and
        // FPU register 20 as 32 bits. L30 reloads each one from the same offset, so any register
        // this method starts to overwrite needs a matching save here and restore there.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xf0u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xd0u, ctx->GetVec(18));
        // Under the MIPS convention this context follows, register 0 always reads as zero, so
        // adding it is a plain copy. Register 16 gets the caller's register 7, whose first word
        // plus 8 forms the key address for every comparison until a case reuses register 16.
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xc0u, ctx->GetVec(19));
        // Register 18 keeps the caller's register 4 for the whole method. Its word at +0 is an
        // entry count and its word at +8 the base of an array of 4-byte pointers, so the top entry
        // sits at base + count*4 - 4. A second count and base pair at +0x24 and +0x2C is used only
        // after L28.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xa0u, ctx->GetVec(21));
        // Register 19 keeps the caller's register 8, the number of top entries a case may read.
        // Most cases compare it with 1, 2, 3 and so on before reading that deep, and the drop path
        // subtracts it from the count.
        ctx->SetU64(19, ctx->GetU64(8) + ctx->GetU64(0));
        // The caller's register 9 is kept at frame slot 0x34 because register 9 is reused as an
        // argument just below; it is read back before L28, where a nonzero value makes the result
        // get pushed onto the second stack.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x34u, ctx->GetU32(9));
        // Register 21 keeps the caller's register 5. Case one passes it to sub_003A4030 and case
        // six to sub_003651E0, while case five overwrites it with a stack entry and the drop loop
        // overwrites it with an address half.
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xb0u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xe0u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(23));
        // Registers 8 and 9 are both set to 1 as extra arguments for sub_00367848, which also
        // receives the caller's registers 4 to 7 unchanged because nothing above writes them.
        ctx->SetS32(8, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(30));
        ctx->SetS32(9, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetU64(31));
        // Register 20 starts at zero and is what L29 or L30 returns. Any path that builds nothing,
        // including the whole drop-entries path after the large block, therefore returns 0.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        // Register 31 is loaded with the guest address that follows each call before the call is
        // made, and this pattern repeats before the later calls. At the end the restored register
        // 31 from slot 0x60 is what goes to OnReturn.
        ctx->SetU64(31, 0x3686F0u);
        // FPU register 20 is saved because case five overwrites it with a float and later stores
        // its bits at +4 of the block it fills.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x100u, ctx->GetFpuBits(20));
        sub_00367848(ctx, ram);
        // The object returned by sub_00367848 is kept at frame slot 0x38 and read again by the
        // tail's second indirect call and the tag checks before L28; case three replaces it there
        // with another result.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x38u, ctx->GetU32(2));
        // These four steps turn bit 4 of the object's first word into an inverted flag. A first
        // word of 0x30 gives 0x30 >> 4 = 3, then & 1 = 1, then ^ 1 = 0, so register 2 is zero
        // exactly when bit 4 is set.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, ctx->GetS32(2) >> 4);
        ctx->SetU64(2, ctx->GetU64(2) & 1);
        ctx->SetU64(2, ctx->GetU64(2) ^ 1);
        // Only an object with bit 4 set enters the construction code; with bit 4 clear control
        // drops past this block to the code that consumes stack entries and returns 0.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x368714u);
            // Register 4 is reloaded from slot 0x38 because sub_00367848 may leave any argument
            // register changed.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38u));
            sub_003AC498(ctx, ram);
            // A zero result from sub_003AC498 skips every case and leads to the same drop-entries
            // code as a clear bit 4, with register 20 still 0.
            bool b = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, 0x4e0000);
            if (!b)
            {
                // First comparison: register 4 becomes the first word at register 16 plus 8, and
                // register 5 becomes 0x4E0000 - 0x12B8 = 0x4DED48. A zero result from sub_0047DE90
                // selects this case; any other result reloads register 4 and falls to the next
                // comparison. The following comparisons use addresses spaced 8 or 16 bytes higher.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(5, ctx->GetS32(5) + -0x12b8);
                ctx->SetU64(31, 0x36872Cu);
                ctx->SetS32(4, ctx->GetS32(4) + 8);
                sub_0047DE90(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // Register 4 is reset to the key object's first word because the call may have
                    // changed it; each later comparison adds 8 again before its own call.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                else
                {
                    // Case one. The word at 0x530000 + 0xFFFF991C, which wraps to 0x52991C, goes
                    // to sub_003ACFC8 with 0x30. That word is the first argument in every
                    // sub_003ACFC8 call here; only register 5 differs between cases. The result
                    // and the caller's register 5 then go to sub_003A4030.
                    ctx->SetS32(2, 0x530000);
                    ctx->SetS32(5, 0x30);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff991c));
                    ctx->SetS32(23, 0x4e0000);
                    ctx->SetU64(31, 0x36874Cu);
                    ctx->SetS32(22, 0x4e0000);
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x368758u);
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    sub_003A4030(ctx, ram);
                    // The flag is the constant 1, so this case continues at L26 with register 20
                    // holding sub_003A4030's result.
                    int c = 1;
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    if (c != 0) goto L26;
                }
                // Second comparison, against 0x4DED50, reached only after the first one returned
                // nonzero.
                ctx->SetS32(5, 0x4e0000);
                ctx->SetS32(5, ctx->GetS32(5) + -0x12b0);
                ctx->SetU64(31, 0x368770u);
                ctx->SetS32(4, ctx->GetS32(4) + 8);
                sub_0047DE90(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                else
                {
                    // Case two. sub_003ACFC8 with 0x30, then sub_0037F0D8 on its result. Register
                    // 16 is repurposed to hold that result from here on, so the key object pointer
                    // is not available later in this case.
                    ctx->SetS32(2, 0x530000);
                    ctx->SetS32(5, 0x30);
                    ctx->SetU64(31, 0x368788u);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff991c));
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(31, 0x368790u);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_0037F0D8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, 1);
                    // Register 17 is cleared as the loop index used at L1. Only when exactly one
                    // entry was requested does the code inspect the top entry to choose between L0
                    // and L1; any other count goes straight to L1.
                    bool d = !(ctx->GetU64(19) == ctx->GetU64(2));
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!d)
                    {
                        // Top-entry lookup used throughout the method. With count 3 and base
                        // 0x100000, 3 << 2 = 12, 0x100000 + 12 = 0x10000C, and reading at -4 gives
                        // the pointer at 0x100008, the last of the three.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(4, 7);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        // Register 5 keeps the entry pointer for the later call; register 3 gets
                        // the first word of the object it points to, whose top seven bits serve as
                        // a tag.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        // An unsigned shift by 25 leaves bits 25 to 31, so the tag is 0 to 127.
                        // For example a first word of 0x0E000010 gives tag 7 with bit 4 set, which
                        // makes register 6 equal register 19, and register 19 is 1 on this path.
                        ctx->SetS32(2, (int)(ctx->GetU32(3) >>> 25));
                        bool e = !(ctx->GetU64(2) == ctx->GetU64(4));
                        // Register 6 defaults to zero and changes only in the inner test, so a
                        // different tag and a clear bit 4 lead to the same outcome.
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!e)
                        {
                            ctx->SetS32(2, ctx->GetS32(3) >> 4);
                            ctx->SetU64(2, ctx->GetU64(2) & 1);
                            if (ctx->GetU64(2) != 0)
                            {
                                ctx->SetU64(6, ctx->GetU64(19));
                            }
                        }

                        // An entry that does not qualify reloads the count and goes on to the
                        // tag-6 test below.
                        if (ctx->GetU64(6) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        }
                        else
                        {
                            // A qualifying entry goes to sub_003A8700. A non-negative result
                            // continues at L0, a negative one falls through to the tag-6 test; the
                            // count is reloaded into register 2 on both routes after the call.
                            ctx->SetU64(31, 0x3687E4u);
                            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                            sub_003A8700(ctx, ram);
                            bool f = ctx->GetS64(2) >= 0;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                            if (f) goto L0;
                        }

                        // Second test on the same top entry, this time for tag 6 with bit 4 set;
                        // register 4 holds 6 as the value the tag is compared with.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(4, 6);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(2, (int)(ctx->GetU32(3) >>> 25));
                        bool g = !(ctx->GetU64(2) == ctx->GetU64(4));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!g)
                        {
                            ctx->SetS32(2, ctx->GetS32(3) >> 4);
                            ctx->SetU64(2, ctx->GetU64(2) & 1);
                            if (ctx->GetU64(2) != 0)
                            {
                                ctx->SetU64(6, ctx->GetU64(19));
                            }
                        }

                        // Register 17 is zeroed again so that it is the starting index for the
                        // loop at L1 on every route into that label.
                        bool h = ctx->GetU64(6) == ctx->GetU64(0);
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        if (h)
                        {
                            goto L1;
                        }

                        // Tag-6 route. sub_003A8808 is called on the entry, the value in FPU
                        // register 0 after it is copied to FPU register 12 as the argument for
                        // sub_003583B8, and that result feeds sub_0047AAA8 and then sub_00357E58
                        // with register 5 zero.
                        ctx->SetU64(31, 0x36882Cu);
                        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                        sub_003A8808(ctx, ram);
                        ctx->SetU64(31, 0x368834u);
                        ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                        sub_003583B8(ctx, ram);
                        // 0xFFC0 shifted left by 46 sets bits 52 to 61, giving the 64-bit constant
                        // 0x3FF0000000000000 in register 5 for sub_0047AAA8.
                        ctx->SetU64(5, ctx->GetU64(0) | 0xffc0);
                        ctx->SetU64(5, ctx->GetU64(5) << 46);
                        ctx->SetU64(31, 0x368844u);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_0047AAA8(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x368850u);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00357E58(ctx, ram);
                        // A nonzero result from sub_00357E58 sends control to the loop at L1; zero
                        // reloads the count and continues at L0.
                        bool i = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        if (i)
                        {
                            goto L1;
                        }

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    // L0 handles one qualifying entry. Registers 23 and 22 get 0x4E0000, the upper
                    // half the tail adds offsets to. sub_003A8700 is called on the top entry, then
                    // sub_0037F698 receives the object from register 16, that result minus 1, and
                    // the word at 0x52ABEC (0x530000 + 0xFFFFABEC).
                    L0:
                        ctx->SetS32(23, 0x4e0000);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(22, 0x4e0000);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(31, 0x368878u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        sub_003A8700(ctx, ram);
                        ctx->SetS32(3, 0x530000);
                        ctx->SetS32(5, ctx->GetS32(2) + -0x1);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xffffabecu));
                        ctx->SetU64(31, 0x36888Cu);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0037F698(ctx, ram);
                        // Leaves through L26 with the case-two object as the result.
                        int j = 1;
                        ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                        if (j != 0) goto L26;
                    }

                // L1 passes each requested entry to sub_0037F698 together with its position. A
                // register 19 of zero or less skips the loop, so the object is returned without
                // any entry being passed.
                L1:
                    ctx->SetS32(23, 0x4e0000);
                    bool k = ctx->GetS64(19) <= 0;
                    ctx->SetS32(22, 0x4e0000);
                    if (!k)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        // Each pass sends register 4 = the object, register 5 = the index and
                        // register 6 = the entry index places below the top. With count 5 and
                        // register 19 = 2 the calls see index 0 with array slot 4 and index 1 with
                        // slot 3. The count is read from memory again before each later pass.
                        while (true)
                        {
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            // count - index, shifted by 2, added to the base and read at -4
                            // selects the entry index places below the top; the index is
                            // incremented before the call but after register 5 took its old value.
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(17));
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                            ctx->SetS32(17, ctx->GetS32(17) + 0x1);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetU64(31, 0x3688CCu);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                            sub_0037F698(ctx, ram);
                            // The loop ends once the incremented index is no longer below register
                            // 19, compared as signed values.
                            ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(19) ? 1u : 0u));
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        }
                    }

                    // The constant flag sends control to L26 with the case-two object in register
                    // 20.
                    int l = 1;
                    ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                    if (l != 0) goto L26;
                }

                ctx->SetS32(5, 0x4e0000);
                ctx->SetS32(5, ctx->GetS32(5) + -0x12a8);
                ctx->SetU64(31, 0x3688F0u);
                ctx->SetS32(4, ctx->GetS32(4) + 8);
                sub_0047DE90(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                else
                {
                    // Case three. The 16-bit value at 0x49F628 is incremented, and the address
                    // 0x49F628 itself, not the value, is stored in frame slot 0. L3 reads that
                    // slot back, and later code raises and lowers the 16-bit value it points to,
                    // so replacing the pointer in slot 0 changes which value is counted.
                    ctx->SetS32(2, 0x4a0000);
                    ctx->SetS32(7, 0x4a0000);
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0xfffff628));
                    ctx->SetS32(4, ctx->GetS32(2) + -0x9d8);
                    // Register 16 is the word at 0x49F640. When it is nonzero, its word at +0x10
                    // is written back to 0x49F640, so the next reader there gets that one instead.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0xfffff640));
                    ctx->SetS32(3, ctx->GetS32(3) + 0x1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
                    bool m = ctx->GetU64(16) == ctx->GetU64(0);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0xfffff628, (ushort)ctx->GetU32(3));
                    if (!m)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetS32(3, 0x4a0000);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10));
                        // Register 5 points to a descriptor at 0x49DF74 (0x4A0000 + 0xFFFFDF74)
                        // whose words are a limit at +0, a count at +4 and an array base at +8.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xffffdf74));
                        // Register 6 is the taken item's first word with bit 2 set; it is stored
                        // before the room check and kept only if the item is appended.
                        ctx->SetU64(6, ctx->GetU64(2) | 0x4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0xfffff640, ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x4));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        // Signed test count < limit. With room the item is appended; without room
                        // bit 2 is cleared again by masking with -5 (0xFFFFFFFB) and the append is
                        // skipped by jumping to L2.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1u : 0u));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x8u));
                        }
                        else
                        {
                            ctx->SetS32(2, -0x5);
                            ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                            int n = 1;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                            if (n != 0) goto L2;
                        }
                        // Append: with count 4 and base B the item pointer is written to B + 16,
                        // and the count stored at +4 becomes 5.
                        ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                        ctx->SetS32(4, ctx->GetS32(4) + 0x1);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x4, ctx->GetU32(4));
                    L2:
                        ctx->SetS32(17, ctx->GetS32(16) + 0xc);
                        ctx->SetU64(31, 0x36897Cu);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00364250(ctx, ram);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                            goto L3;
                        }

                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x368990u);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_003B3B98(ctx, ram);
                        int o = 1;
                        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                        if (o != 0) goto L3;
                    }
                    // When 0x49F640 held zero: sub_003AD6B8 gets the word at 0x529918 and 0x14,
                    // and the result of sub_003A4BC0 on its return value becomes the item in
                    // register 17.
                    ctx->SetS32(2, 0x530000);
                    ctx->SetS32(5, 0x14);
                    ctx->SetU64(31, 0x3689A8u);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff9918));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(31, 0x3689B0u);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003A4BC0(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                // L3: register 3 is frame slot 0. With exactly one requested entry, sub_003A8AC8
                // gets the top entry and the frame address in register 5, and slot 0 is read again
                // afterwards, so that call can change the pointer stored there.
                L3:
                    ctx->SetS32(2, 1);
                    bool p = !(ctx->GetU64(19) == ctx->GetU64(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    if (!p)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(31, 0x3689DCu);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        sub_003A8AC8(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    }

                    // The 16-bit value at slot 0's pointer is raised by one before the block at
                    // the item's +0xC is lowered.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(2, ctx->GetS32(2) + 0x1);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
                    // Lowers the 16-bit value at the block the item's +0xC word points to. Only
                    // the low 16 bits are tested: a stored 1 becomes 0 and triggers the call
                    // below, while a stored 0 wraps to 0xFFFF and does not.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xc));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(2, ctx->GetS32(2) + -0x1);
                    ctx->SetU64(3, ctx->GetU64(2) & 0xffff);
                    bool q = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                    if (!q)
                    {
                        // At zero the block goes to sub_003AD7F8 with the word at 0x529918 in
                        // register 4, the block still in register 5, and the block's 16-bit value
                        // at +4 plus 9 in register 6.
                        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x4));
                        ctx->SetS32(2, 0x530000);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff9918));
                        ctx->SetU64(31, 0x368A18u);
                        ctx->SetS32(6, ctx->GetS32(6) + 0x9);
                        sub_003AD7F8(ctx, ram);
                    }

                    // Slot 0's pointer is stored into the item's +0xC, replacing the block just
                    // lowered. sub_003A2AB8 then gets the word at 0x49F5CC plus 0xC and the
                    // address 0x52AE8C, that is 0x530000 - 0x53E8 + 0x274.
                    ctx->SetS32(2, 0x4a0000);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffff5cc));
                    ctx->SetS32(5, 0x530000);
                    ctx->SetS32(5, ctx->GetS32(5) + -0x53e8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xc, ctx->GetU32(3));
                    ctx->SetS32(4, ctx->GetS32(4) + 0xc);
                    ctx->SetU64(31, 0x368A3Cu);
                    ctx->SetS32(5, ctx->GetS32(5) + 0x274);
                    sub_003A2AB8(ctx, ram);
                    ctx->SetS32(23, 0x4e0000);
                    ctx->SetS32(3, 0x530000);
                    // The result of sub_003A2AB8 overwrites slot 0x38, so the tail's second
                    // indirect call and the tag checks before L28 work on it instead of
                    // sub_00367848's object.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x38, ctx->GetU32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xffff991c));
                    ctx->SetS32(5, 0x28);
                    ctx->SetU64(31, 0x368A58u);
                    ctx->SetS32(22, 0x4e0000);
                    // Construction sequence shared by several cases: sub_003ACFC8 returns the
                    // object; sub_003ACB48 gets it with a per-case number, 0x2A here; its +8 word
                    // is set to 0x4F1340 around the sub_003A2418 call on +0xC with 8; then +8 is
                    // replaced by the case's own table address, which the tail reads through.
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 0x2a);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x368A6Cu);
                    ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(2, 0x4f0000);
                    ctx->SetS32(4, ctx->GetS32(16) + 0xc);
                    ctx->SetS32(2, ctx->GetS32(2) + 0x1340);
                    ctx->SetS32(5, 0x8);
                    ctx->SetU64(31, 0x368A84u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8, ctx->GetU32(2));
                    sub_003A2418(ctx, ram);
                    // The byte at +0x20 is zeroed, then the word at +0x20 is reread and masked
                    // with -0x101 and -0x201, which clear bits 8 and 9 before the write-back; the
                    // +8 table becomes 0x4DF6A0 (0x4E0000 - 0x960).
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 0x20, (byte)ctx->GetU32(0));
                    ctx->SetS32(4, -0x101);
                    ctx->SetS32(6, -0x201);
                    ctx->SetS32(2, 0x4e0000);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20));
                    ctx->SetS32(2, ctx->GetS32(2) + -0x960);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8, ctx->GetU32(2));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x368AB8u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x20, ctx->GetU32(3));
                    // sub_0037B370 receives the new object and the item from register 17; frame
                    // slot 0 is then loaded into register 5 for the decrement at L23.
                    sub_0037B370(ctx, ram);
                    int r = 1;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    // The constant flag sends control to L23, which lowers the 16-bit value raised
                    // at L3 and then reaches the tail at L26 or L27.
                    if (r != 0) goto L23;
                }

                // Fourth comparison, against 0x4DED60.
                ctx->SetS32(5, 0x4e0000);
                ctx->SetS32(5, ctx->GetS32(5) + -0x12a0);
                ctx->SetU64(31, 0x368AD0u);
                ctx->SetS32(4, ctx->GetS32(4) + 8);
                sub_0047DE90(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                else
                {
                    // Case four: sub_003ACFC8 with 0x68 gives the object in register 17. Up to
                    // seven top entries are then turned into values by sub_003A8700, one per
                    // depth, and each depth that register 19 does not reach gets -1.
                    ctx->SetS32(2, 0x530000);
                    ctx->SetS32(5, 0x68);
                    ctx->SetU64(31, 0x368AE8u);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff991c));
                    sub_003ACFC8(ctx, ram);
                    bool s = ctx->GetS64(19) <= 0;
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!s)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(31, 0x368B08u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        sub_003A8700(ctx, ram);
                        int t = 1;
                        // The top entry's value goes to slot 0x3C; with no requested entries slot
                        // 0x3C gets -1 instead.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x3c, ctx->GetU32(2));
                        if (t != 0) goto L4;
                    }
                    ctx->SetS32(2, -0x1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x3c, ctx->GetU32(2));
                L4:
                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 2 ? 1u : 0u));
                    bool u = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, -0x1);
                    if (!u)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(2, ctx->GetS32(2) + -0x1);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(31, 0x368B40u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        sub_003A8700(ctx, ram);
                        int v = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetU32(2));
                        if (v != 0) goto L5;
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetU32(3));
                L5:
                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 3 ? 1u : 0u));
                    bool w = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(30, -0x1);
                    if (!w)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(2, ctx->GetS32(2) + -0x2);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(31, 0x368B74u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        sub_003A8700(ctx, ram);
                        ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
                    }

                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 4 ? 1u : 0u));
                    bool x = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(23, -0x1);
                    if (!x)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(2, ctx->GetS32(2) + -0x3);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(31, 0x368BA0u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        sub_003A8700(ctx, ram);
                        ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
                    }

                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 5 ? 1u : 0u));
                    bool y = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(22, -0x1);
                    if (!y)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(2, ctx->GetS32(2) + -0x4);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(31, 0x368BCCu);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        sub_003A8700(ctx, ram);
                        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                    }

                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 6 ? 1u : 0u));
                    bool z = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(21, -0x1);
                    if (!z)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(2, ctx->GetS32(2) + -0x5);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(31, 0x368BF8u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        sub_003A8700(ctx, ram);
                        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                    }

                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 7 ? 1u : 0u));
                    bool aa = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(20, -0x1);
                    if (!aa)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(2, ctx->GetS32(2) + -0x6);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(31, 0x368C24u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        sub_003A8700(ctx, ram);
                        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    }

                    // Finishes construction with number 0x1D and table 0x4E4418 (0x4E0000 +
                    // 0x4418). The word at +0x64 is zeroed here, so it keeps 0 when the
                    // comparisons below store nothing.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x368C34u);
                    ctx->SetS32(5, 0x1d);
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 0x4f0000);
                    ctx->SetS32(4, ctx->GetS32(17) + 0xc);
                    ctx->SetS32(3, ctx->GetS32(3) + 0x1340);
                    ctx->SetS32(5, 0x8);
                    ctx->SetU64(31, 0x368C4Cu);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8, ctx->GetU32(3));
                    sub_003A2418(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 0x20, (byte)ctx->GetU32(0));
                    ctx->SetS32(4, -0x101);
                    ctx->SetS32(5, -0x201);
                    ctx->SetS32(2, 0x4e0000);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x20));
                    ctx->SetS32(2, ctx->GetS32(2) + 0x4418);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8, ctx->GetU32(2));
                    // Register 16 becomes 0x530000 - 0x67E0 = 0x529820. The word at its +0x90 is a
                    // code address, read afresh for each of two indirect calls; the first gets the
                    // object's +0x24 block with register 5 = 1, the second its +0x44 block with
                    // register 5 = 0.
                    ctx->SetS32(16, 0x530000);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x64, ctx->GetU32(0));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                    ctx->SetS32(16, ctx->GetS32(16) + -0x67e0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x20, ctx->GetU32(3));
                    ctx->SetS32(4, ctx->GetS32(17) + 0x24);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x90));
                    uint ab = ctx->GetU32(2);
                    ctx->SetU64(31, 0x368C90u);
                    ctx->SetS32(5, 0x1);
                    RuntimeDispatcher.CallIndirect(ab, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x90));
                    ctx->SetS32(4, ctx->GetS32(17) + 0x44);
                    uint ac = ctx->GetU32(3);
                    ctx->SetU64(31, 0x368CA0u);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(ac, ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x34));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x54));
                    // The branches down to L7 give +0x64 = (+0x2C) - (+0x4C) + 24 * sign((+0x34) -
                    // (+0x54)), all compared as signed. For example +0x34 = 5, +0x54 = 3, +0x2C =
                    // 10, +0x4C = 4 gives 10 + 0x18 - 4 = 30. When +0x2C also equals +0x4C in the
                    // equal case, nothing is stored and the zero from above remains.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(4) ? 1u : 0u));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2c));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4c));
                        ctx->SetS32(2, ctx->GetS32(2) + 0x18);
                        int ad = 1;
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                        if (ad != 0) goto L6;
                    }

                    // Equal +0x34 and +0x54: a positive difference of +0x2C and +0x4C is stored at
                    // once through L6; otherwise the checks below store a negative difference at
                    // L6 or skip to L7.
                    if (!(ctx->GetU64(4) == ctx->GetU64(3)))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x34));
                    }
                    else
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2c));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4c));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(4) ? 1u : 0u));
                        bool ae = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(3));
                        if (ae) goto L6;
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x34));
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x54));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(3) ? 1u : 0u));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2c));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4c));
                        ctx->SetS32(2, ctx->GetS32(2) + -0x18);
                        int af = 1;
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                        if (af != 0) goto L6;
                    }

                    bool ag = !(ctx->GetU64(4) == ctx->GetU64(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x3c));
                    if (ag) goto L8;
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2c));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4c));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(3) ? 1u : 0u));
                    bool ah = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(3));
                    if (ah) goto L7;
                // L6 stores the difference chosen above at +0x64; L7 skips the store and only
                // loads slot 0x3C.
                L6:
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x64, ctx->GetU32(2));
                L7:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x3c));
                // L8: each of seven fields takes its popped value unless that value is -1, in
                // which case the field is reread and written back unchanged. Slot 0x3C goes to
                // +0x3C, slot 0x40 to +0x38, register 30 to +0x34, 23 to +0x2C, 22 to +0x28, 21 to
                // +0x24, 20 to +0x40. This runs after +0x64 was computed, and a real -1 from
                // sub_003A8700 also keeps the field.
                L8:
                    ctx->SetS32(3, -0x1);
                    if (ctx->GetU64(2) == ctx->GetU64(3))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x3c));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x3c, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x40));
                    if (ctx->GetU64(2) == ctx->GetU64(3))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x38));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x38, ctx->GetU32(2));
                    ctx->SetU64(2, ctx->GetU64(30) + ctx->GetU64(0));
                    if (ctx->GetU64(2) == ctx->GetU64(3))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x34));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x34, ctx->GetU32(2));
                    ctx->SetU64(2, ctx->GetU64(23) + ctx->GetU64(0));
                    if (ctx->GetU64(2) == ctx->GetU64(3))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2c));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x2c, ctx->GetU32(2));
                    ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
                    if (ctx->GetU64(2) == ctx->GetU64(3))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x28));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x28, ctx->GetU32(2));
                    ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
                    if (ctx->GetU64(2) == ctx->GetU64(3))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x24));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x24, ctx->GetU32(2));
                    ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
                    if (ctx->GetU64(2) == ctx->GetU64(3))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x40));
                    }
                    // sub_0038D6D8 gets the object, its +0x24 and +0x44 blocks and the +0x64 value
                    // in registers 4 to 7. Register 20 takes the object as the result, and
                    // registers 23 and 22 are reloaded with 0x4E0000 because they held popped
                    // values.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x64));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x40, ctx->GetU32(2));
                    ctx->SetS32(5, ctx->GetS32(17) + 0x24);
                    ctx->SetS32(6, ctx->GetS32(17) + 0x44);
                    ctx->SetU64(31, 0x368DB8u);
                    ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0038D6D8(ctx, ram);
                    ctx->SetS32(23, 0x4e0000);
                    int ai = 1;
                    ctx->SetS32(22, 0x4e0000);
                    if (ai != 0) goto L26;
                }

                // Fifth comparison, against 0x4DED68.
                ctx->SetS32(5, 0x4e0000);
                ctx->SetS32(5, ctx->GetS32(5) + -0x1298);
                ctx->SetU64(31, 0x368DD4u);
                ctx->SetS32(4, ctx->GetS32(4) + 8);
                sub_0047DE90(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                else
                {
                    // Case five: sub_003ACFC8 with 0x44 gives the object in register 17. Up to
                    // thirteen top entries are then read, some kept as raw pointers and others
                    // passed through sub_003A8700 or sub_003A8808.
                    ctx->SetS32(2, 0x530000);
                    ctx->SetS32(5, 0x44);
                    ctx->SetU64(31, 0x368DECu);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff991c));
                    sub_003ACFC8(ctx, ram);
                    bool aj = ctx->GetS64(19) <= 0;
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!aj)
                    {
                        // Depth one is kept as a raw pointer in slot 0x44; with no requested
                        // entries slot 0x44 gets the word at 0x52ABEC instead.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        int ak = 1;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        if (ak != 0) goto L9;
                    }
                    ctx->SetS32(2, 0x530000);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffffabec));
                L9:
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x44, ctx->GetU32(2));
                    // Depth two goes through sub_003A8808, and the value in FPU register 0 after
                    // it is copied to FPU register 20; otherwise FPU register 20 gets the bit
                    // pattern 0xBF800000, which is -0x40800000 as 32 bits.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 2 ? 1u : 0u));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(2, ctx->GetS32(2) + -0x1);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(31, 0x368E40u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        sub_003A8808(ctx, ram);
                        int al = 1;
                        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                        if (al != 0) goto L10;
                    }

                    ctx->SetS32(1, -0x40800000);
                    ctx->SetFpuBits(20, ctx->GetU32(1));
                L10:
                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 3 ? 1u : 0u));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(2, ctx->GetS32(2) + -0x2);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(31, 0x368E78u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        sub_003A8700(ctx, ram);
                        int am = 1;
                        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                        if (am != 0) goto L11;
                    }

                    ctx->SetS32(20, -0x10000);
                    ctx->SetU64(20, ctx->GetU64(20) | 0xffff);
                L11:
                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 4 ? 1u : 0u));
                    bool an = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(23, -0x1);
                    if (!an)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(2, ctx->GetS32(2) + -0x3);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(31, 0x368EB0u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        sub_003A8700(ctx, ram);
                        ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
                    }

                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 5 ? 1u : 0u));
                    bool ao = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(30, -0x1);
                    if (!ao)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(2, ctx->GetS32(2) + -0x4);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(31, 0x368EDCu);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        sub_003A8700(ctx, ram);
                        ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
                    }

                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 6 ? 1u : 0u));
                    bool ap = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(22, -0x1);
                    if (!ap)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(2, ctx->GetS32(2) + -0x5);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(31, 0x368F08u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        sub_003A8700(ctx, ram);
                        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                    }

                    // Depths seven and eight are passed to sub_003A8700 as well. In these blocks
                    // register 2 is set to the next depth test before the branch and set again
                    // inside it, because the call returns its value in register 2.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 7 ? 1u : 0u));
                    bool aq = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 8 ? 1u : 0u));
                    if (!aq)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(2, ctx->GetS32(2) + -0x6);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(31, 0x368F34u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        sub_003A8700(ctx, ram);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 8 ? 1u : 0u));
                    }

                    bool ar = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 9 ? 1u : 0u));
                    if (!ar)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(2, ctx->GetS32(2) + -0x7);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(31, 0x368F5Cu);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        sub_003A8700(ctx, ram);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 9 ? 1u : 0u));
                    }

                    // Depth nine is a raw pointer in register 21; with fewer entries register 21
                    // gets the word at 0x52ABEC, built from the 0x530000 just loaded into register
                    // 2.
                    bool @as = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 0x530000);
                    if (!@as)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(2, ctx->GetS32(2) + -0x8);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        int at = 1;
                        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        if (at != 0) goto L12;
                    }
                    ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffffabec));
                L12:
                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 10 ? 1u : 0u));
                    bool au = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, -0x1);
                    if (!au)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(2, ctx->GetS32(2) + -0x9);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(31, 0x368FB0u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        sub_003A8700(ctx, ram);
                        int av = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x48, ctx->GetU32(2));
                        if (av != 0) goto L13;
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x48, ctx->GetU32(4));
                L13:
                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 11 ? 1u : 0u));
                    bool aw = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, -0x1);
                    if (!aw)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(2, ctx->GetS32(2) + -0xa);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(31, 0x368FE4u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        sub_003A8700(ctx, ram);
                        int ax = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4c, ctx->GetU32(2));
                        if (ax != 0) goto L14;
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4c, ctx->GetU32(2));
                L14:
                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 12 ? 1u : 0u));
                    bool ay = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, -0x1);
                    if (!ay)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(2, ctx->GetS32(2) + -0xb);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(31, 0x369018u);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        sub_003A8700(ctx, ram);
                        int az = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetU32(2));
                        if (az != 0) goto L15;
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetU32(3));
                L15:
                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 13 ? 1u : 0u));
                    bool ba = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!ba)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(2, ctx->GetS32(2) + -0xc);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(31, 0x36904Cu);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        sub_003A8700(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    }
                    // Construction with number 0x24 and a final table of 0x4F4438. Register 16
                    // becomes the object's +0x24 block, which sub_00364268 receives and the stores
                    // below fill.
                    ctx->SetU64(31, 0x369058u);
                    ctx->SetS32(5, 0x24);
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(17) + 0x24);
                    ctx->SetS32(2, 0x4f0000);
                    ctx->SetS32(5, 0x8);
                    ctx->SetS32(2, ctx->GetS32(2) + 0x1340);
                    ctx->SetS32(4, ctx->GetS32(17) + 0xc);
                    ctx->SetU64(31, 0x369074u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8, ctx->GetU32(2));
                    sub_003A2418(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 0x20, (byte)ctx->GetU32(0));
                    ctx->SetS32(6, -0x101);
                    ctx->SetS32(5, -0x201);
                    ctx->SetS32(2, 0x4f0000);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x20));
                    ctx->SetS32(2, ctx->GetS32(2) + 0x4438);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8, ctx->GetU32(2));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                    ctx->SetU64(31, 0x3690A4u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x20, ctx->GetU32(3));
                    sub_00364268(ctx, ram);
                    ctx->SetS32(3, 0x2);
                    // The block's +4 gets the bits of FPU register 20 from depth two, +8 gets
                    // register 20 from depth three, and +0x10 starts at 2.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4, ctx->GetFpuBits(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8, ctx->GetU32(20));
                    bool bb = !(ctx->GetU64(23) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x10, ctx->GetU32(3));
                    // The flag word at +0x10 reacts only to values 0 or 1. Register 23 = 0 gives
                    // 0x10002 and 1 adds 0x10001; register 30 = 0 adds 0x100000 and 1 adds
                    // 0x100010; register 22 = 0 adds 0x1000000 and 1 adds 0x1000100. For 23 = 1,
                    // 30 = 0 and 22 = -1 the word is 2 | 0x10001 | 0x100000 = 0x110003.
                    if (!bb)
                    {
                        ctx->SetS32(2, 0x10000);
                        ctx->SetU64(2, ctx->GetU64(2) | 0x2);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x10, ctx->GetU32(2));
                    }
                    ctx->SetS32(2, 0x1);
                    bool bc = !(ctx->GetU64(23) == ctx->GetU64(2));
                    ctx->SetS32(2, 0x10000);
                    if (!bc)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10));
                        ctx->SetU64(2, ctx->GetU64(2) | 0x1);
                        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x10, ctx->GetU32(3));
                    }

                    bool bd = !(ctx->GetU64(30) == ctx->GetU64(0));
                    // Register 20 is reused as the constant 1 for the comparisons below and for
                    // the value stored at +0xC on the fourth-address route; its depth-three value
                    // was already written to +8.
                    ctx->SetS32(20, 0x1);
                    if (!bd)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10));
                        ctx->SetS32(3, 0x100000);
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x10, ctx->GetU32(2));
                    }

                    bool be = !(ctx->GetU64(30) == ctx->GetU64(20));
                    ctx->SetS32(2, 0x100000);
                    if (!be)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10));
                        ctx->SetU64(2, ctx->GetU64(2) | 0x10);
                        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x10, ctx->GetU32(3));
                    }

                    bool bf = !(ctx->GetU64(22) == ctx->GetU64(0));
                    ctx->SetS32(3, 0x1000000);
                    if (!bf)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10));
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x10, ctx->GetU32(2));
                    }

                    bool bg = !(ctx->GetU64(22) == ctx->GetU64(20));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x50));
                    if (!bg)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10));
                        ctx->SetS32(2, 0x1000000);
                        ctx->SetU64(2, ctx->GetU64(2) | 0x100);
                        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x10, ctx->GetU32(3));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x50));
                    }
                    // The block's +0x14, +0x18 and +0x1C receive slots 0x50, 0x48 and 0x4C, the
                    // depth-twelve, depth-ten and depth-eleven values.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x14, ctx->GetU32(4));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x44));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x48));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x18, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4c));
                    ctx->SetU64(31, 0x369160u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x1c, ctx->GetU32(3));
                    // If sub_003ACE70 returns zero for the depth-one pointer in slot 0x44,
                    // sub_003A8AC8 receives that pointer and the block.
                    sub_003ACE70(ctx, ram);
                    bool bh = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x44));
                    if (!bh)
                    {
                        ctx->SetU64(31, 0x369170u);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003A8AC8(ctx, ram);
                    }

                    // sub_003ACE70 is then tried on the depth-nine pointer in register 21; a
                    // nonzero result stores 3 at the block's +0xC without the tests below.
                    ctx->SetU64(31, 0x369178u);
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    sub_003ACE70(ctx, ram);
                    bool bi = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 0x3);
                    if (!bi)
                    {
                        // Otherwise a scratch record at frame offset 0x10 is set up by
                        // sub_00364268, filled by sub_003A8AC8 from register 21, and checked by
                        // sub_0037B4B8 against 0x4DE5E8, 0x4DE5F0, 0x4DE5F8 and 0x4DE600 in turn.
                        // The first address giving nonzero decides +0xC: 0 for the first two, 2
                        // for the third, 1 for the fourth, 3 when none does.
                        ctx->SetU64(31, 0x369188u);
                        ctx->SetS32(4, ctx->GetS32(29) + 0x10);
                        sub_00364268(ctx, ram);
                        ctx->SetS32(5, ctx->GetS32(29) + 0x10);
                        ctx->SetU64(31, 0x369194u);
                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                        sub_003A8AC8(ctx, ram);
                        ctx->SetS32(5, 0x4e0000);
                        ctx->SetS32(4, ctx->GetS32(29) + 0x10);
                        ctx->SetU64(31, 0x3691A4u);
                        ctx->SetS32(5, ctx->GetS32(5) + -0x1a18);
                        sub_0037B4B8(ctx, ram);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xc, ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetS32(5, 0x4e0000);
                            ctx->SetS32(4, ctx->GetS32(29) + 0x10);
                            ctx->SetU64(31, 0x3691BCu);
                            ctx->SetS32(5, ctx->GetS32(5) + -0x1a10);
                            sub_0037B4B8(ctx, ram);
                            bool bj = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(5, 0x4e0000);
                            if (!bj)
                            {
                                int bk = 1;
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xc, ctx->GetU32(0));
                                if (bk != 0) goto L16;
                            }
                            ctx->SetS32(4, ctx->GetS32(29) + 0x10);
                            ctx->SetU64(31, 0x3691D8u);
                            ctx->SetS32(5, ctx->GetS32(5) + -0x1a08);
                            sub_0037B4B8(ctx, ram);
                            bool bl = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(2, 0x2);
                            if (!bl)
                            {
                                ctx->SetS32(5, 0x4e0000);
                                ctx->SetS32(4, ctx->GetS32(29) + 0x10);
                                ctx->SetU64(31, 0x3691F0u);
                                ctx->SetS32(5, ctx->GetS32(5) + -0x1a00);
                                sub_0037B4B8(ctx, ram);
                                bool bm = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, 0x3);
                                if (!bm)
                                {
                                    int bn = 1;
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xc, ctx->GetU32(20));
                                    if (bn != 0) goto L16;
                                }
                            }
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xc, ctx->GetU32(2));
                        }
                    // Every route out of the scratch-record checks ends here, with sub_003642D0
                    // called on the record and register 5 = 2.
                    L16:
                        ctx->SetS32(4, ctx->GetS32(29) + 0x10);
                        ctx->SetU64(31, 0x369210u);
                        ctx->SetS32(5, 0x2);
                        sub_003642D0(ctx, ram);
                        int bo = 1;
                        ctx->SetS32(2, 0x4f0000);
                        if (bo != 0) goto L17;
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xc, ctx->GetU32(2));
                    ctx->SetS32(2, 0x4f0000);
                // L17: the object becomes the result and its +8 table is set to 0x4EFE70 (0x4F0000
                // - 0x190) as the last step, after the block was filled.
                L17:
                    ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + -0x190);
                    ctx->SetS32(23, 0x4e0000);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8, ctx->GetU32(2));
                    int bp = 1;
                    ctx->SetS32(22, 0x4e0000);
                    if (bp != 0) goto L26;
                }

                // Sixth comparison, against 0x4DED78.
                ctx->SetS32(5, 0x4e0000);
                ctx->SetS32(5, ctx->GetS32(5) + -0x1288);
                ctx->SetU64(31, 0x369248u);
                ctx->SetS32(4, ctx->GetS32(4) + 8);
                sub_0047DE90(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                else
                {
                    // Case six takes the top entry into register 17 and tests its tag: tag 1 or
                    // 0x2A with bit 4 set makes register 6 equal 1, and any other tag or a clear
                    // bit 4 leaves it 0.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                    ctx->SetS32(5, 0x1);
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetS32(3, (int)(ctx->GetU32(4) >>> 25));
                    bool bq = ctx->GetU64(3) == ctx->GetU64(5);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!bq)
                    {
                        ctx->SetS32(2, 0x2a);
                        if (!(ctx->GetU64(3) == ctx->GetU64(2))) goto L18;
                    }
                    ctx->SetS32(2, ctx->GetS32(4) >> 4);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(2) & 1);
                    if (ctx->GetU64(2) != 0)
                    {
                        ctx->SetU64(6, ctx->GetU64(5));
                    }
                L18:
                    bool br = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(3, 0x1);
                    // For a qualifying entry register 6 is the entry itself when its tag is 1,
                    // otherwise the word at its +0x24. That address plus 0xC goes with the
                    // caller's register 5 and a zero to sub_003651E0, whose result replaces
                    // register 17.
                    if (!br)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(2, (int)(ctx->GetU32(2) >>> 25));
                        bool bs = ctx->GetU64(2) == ctx->GetU64(3);
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        if (!bs)
                        {
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x24));
                        }
                        ctx->SetS32(6, ctx->GetS32(6) + 0xc);
                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x3692C4u);
                        ctx->SetS32(16, 0x530000);
                        sub_003651E0(ctx, ram);
                        ctx->SetS32(23, 0x4e0000);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xffff991c));
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        int bt = 1;
                        ctx->SetS32(5, 0x28);
                        if (bt != 0) goto L19;
                    }
                    // An entry that does not qualify stays in register 17 unchanged.
                    ctx->SetS32(2, 0x530000);
                    ctx->SetS32(5, 0x28);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff991c));
                    ctx->SetS32(23, 0x4e0000);
                // L19: sub_003ACFC8 with 0x28, then sub_003AE170 with that result and register 17;
                // sub_003AE170's result is the object returned.
                L19:
                    ctx->SetU64(31, 0x3692F0u);
                    ctx->SetS32(22, 0x4e0000);
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x3692FCu);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003AE170(ctx, ram);
                    int bu = 1;
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    if (bu != 0) goto L26;
                }

                // Seventh comparison, against 0x4DED80.
                ctx->SetS32(5, 0x4e0000);
                ctx->SetS32(5, ctx->GetS32(5) + -0x1280);
                ctx->SetU64(31, 0x369314u);
                ctx->SetS32(4, ctx->GetS32(4) + 8);
                sub_0047DE90(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                else
                {
                    // Case seven: construction with 0x24, number 0x1E and table 0x4DF618 (0x4E0000
                    // - 0x9E8); bit 8 of +0x20 is cleared here and bit 9 at L21.
                    ctx->SetS32(2, 0x530000);
                    ctx->SetS32(5, 0x24);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff991c));
                    ctx->SetS32(23, 0x4e0000);
                    ctx->SetU64(31, 0x369334u);
                    ctx->SetS32(22, 0x4e0000);
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 0x1e);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x369348u);
                    ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 0x4f0000);
                    ctx->SetS32(4, ctx->GetS32(16) + 0xc);
                    ctx->SetS32(3, ctx->GetS32(3) + 0x1340);
                    ctx->SetS32(5, 0x8);
                    ctx->SetU64(31, 0x369360u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8, ctx->GetU32(3));
                    sub_003A2418(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 0x20, (byte)ctx->GetU32(0));
                    ctx->SetS32(4, -0x101);
                    ctx->SetS32(5, -0x201);
                    ctx->SetS32(2, 0x4e0000);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20));
                    ctx->SetS32(2, ctx->GetS32(2) + -0x9e8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8, ctx->GetU32(2));
                    int bv = 1;
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                    if (bv != 0) goto L21;
                }

                // Eighth comparison, against 0x4DED90.
                ctx->SetS32(5, 0x4e0000);
                ctx->SetS32(5, ctx->GetS32(5) + -0x1270);
                ctx->SetU64(31, 0x369394u);
                ctx->SetS32(4, ctx->GetS32(4) + 8);
                sub_0047DE90(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                else
                {
                    // Case eight: sub_003B1030 gets a new object from sub_003ACFC8 with 0x2C and,
                    // when exactly one entry was requested, the top entry; any other count passes
                    // zero in its place.
                    ctx->SetS32(2, 1);
                    bool bw = !(ctx->GetU64(19) == ctx->GetU64(2));
                    ctx->SetS32(2, 0x530000);
                    if (!bw)
                    {
                        ctx->SetS32(5, 0x2c);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff991c));
                        ctx->SetS32(23, 0x4e0000);
                        ctx->SetU64(31, 0x3693BCu);
                        ctx->SetS32(22, 0x4e0000);
                        sub_003ACFC8(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        int bx = 1;
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xfffffffc));
                        if (bx != 0) goto L20;
                    }
                    ctx->SetS32(5, 0x2c);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff991c));
                    ctx->SetS32(23, 0x4e0000);
                    ctx->SetU64(31, 0x3693ECu);
                    ctx->SetS32(22, 0x4e0000);
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                L20:
                    ctx->SetU64(31, 0x3693FCu);
                    sub_003B1030(ctx, ram);
                    int by = 1;
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    if (by != 0) goto L26;
                }

                // Ninth comparison, against 0x4DED98; a nonzero result reloads register 4 and
                // jumps to L22 for the last comparison.
                ctx->SetS32(5, 0x4e0000);
                ctx->SetS32(5, ctx->GetS32(5) + -0x1268);
                ctx->SetU64(31, 0x369414u);
                ctx->SetS32(4, ctx->GetS32(4) + 8);
                sub_0047DE90(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    goto L22;
                }
                // Case nine: construction with 0x28, number 0x23 and table 0x4E96C0 (0x4F0000 -
                // 0x6940); its +0x24 word is zeroed before L21 clears bit 9.
                ctx->SetS32(2, 0x530000);
                ctx->SetS32(5, 0x28);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff991c));
                ctx->SetS32(23, 0x4e0000);
                ctx->SetU64(31, 0x369434u);
                ctx->SetS32(22, 0x4e0000);
                sub_003ACFC8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 0x23);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x369448u);
                ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 0x4f0000);
                ctx->SetS32(4, ctx->GetS32(16) + 0xc);
                ctx->SetS32(3, ctx->GetS32(3) + 0x1340);
                ctx->SetS32(5, 0x8);
                ctx->SetU64(31, 0x369460u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8, ctx->GetU32(3));
                sub_003A2418(ctx, ram);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 0x20, (byte)ctx->GetU32(0));
                ctx->SetS32(4, -0x101);
                ctx->SetS32(5, -0x201);
                ctx->SetS32(2, 0x4f0000);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20));
                ctx->SetS32(2, ctx->GetS32(2) + -0x6940);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8, ctx->GetU32(2));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x24, ctx->GetU32(0));
            // L21 finishes cases seven and nine: register 5 holds -0x201 from the sequence above,
            // so bit 9 is cleared before the word goes back to +0x20.
            L21:
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                int bz = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x20, ctx->GetU32(3));
                if (bz != 0) goto L26;

            // L22: tenth comparison, against 0x4DE610, an address that also stays in register 17
            // for the sub_00364288 calls. A zero result with exactly one requested entry runs the
            // code below, zero with another count goes to L24, and nonzero goes to L25.
            L22:
                ctx->SetS32(2, 0x4e0000);
                ctx->SetS32(17, ctx->GetS32(2) + -0x19f0);
                ctx->SetS32(4, ctx->GetS32(4) + 8);
                ctx->SetU64(31, 0x3694A4u);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0047DE90(ctx, ram);
                bool ca = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 0x530000);
                if (ca) goto L25;
                ctx->SetS32(2, 0x1);
                bool cb = !(ctx->GetU64(19) == ctx->GetU64(2));
                ctx->SetS32(2, 0x530000);
                if (cb) goto L24;
                // Same counter handling as case three: the 16-bit value at 0x49F628 is
                // incremented, its address is kept in slot 0, and sub_003A8AC8 then gets the top
                // entry and the frame address and may change slot 0.
                ctx->SetS32(4, 0x4a0000);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 0xfffff628));
                ctx->SetS32(2, ctx->GetS32(4) + -0x9d8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                ctx->SetS32(16, 0x530000);
                ctx->SetS32(3, ctx->GetS32(3) + 0x1);
                ctx->SetS32(23, 0x4e0000);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 0xfffff628, (ushort)ctx->GetU32(3));
                ctx->SetS32(22, 0x4e0000);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetU64(31, 0x3694F8u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                sub_003A8AC8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xffff991c));
                ctx->SetU64(31, 0x369504u);
                ctx->SetS32(5, 0x2c);
                sub_003ACFC8(ctx, ram);
                // Slot 0's pointer is copied to slot 0x20 and its 16-bit value incremented, so the
                // value is raised once for slot 0x20, which sub_003642B0 and sub_003642D0 receive,
                // and once more for slot 0, which L23 lowers.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, 0x29);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetU32(3));
                ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(2, ctx->GetS32(2) + 0x1);
                ctx->SetU64(31, 0x36952Cu);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
                sub_003ACB48(ctx, ram);
                // Construction with 0x2C, number 0x29 and table 0x4E9638 (0x4F0000 - 0x69C8); then
                // sub_003642B0 gets +0x24 and slot 0x20, sub_00364288 gets +0x28 and 0x4DE610, and
                // sub_003642D0 gets slot 0x20 with 2.
                ctx->SetS32(3, 0x4f0000);
                ctx->SetS32(4, ctx->GetS32(16) + 0xc);
                ctx->SetS32(3, ctx->GetS32(3) + 0x1340);
                ctx->SetS32(5, 0x8);
                ctx->SetU64(31, 0x369544u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8, ctx->GetU32(3));
                sub_003A2418(ctx, ram);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 0x20, (byte)ctx->GetU32(0));
                ctx->SetS32(4, -0x101);
                ctx->SetS32(6, -0x201);
                ctx->SetS32(2, 0x4f0000);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20));
                ctx->SetS32(2, ctx->GetS32(2) + -0x69c8);
                ctx->SetS32(5, ctx->GetS32(29) + 0x20);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8, ctx->GetU32(2));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(16) + 0x24);
                ctx->SetU64(31, 0x369578u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x20, ctx->GetU32(3));
                sub_003642B0(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x369584u);
                ctx->SetS32(4, ctx->GetS32(16) + 0x28);
                sub_00364288(ctx, ram);
                ctx->SetS32(5, 0x2);
                ctx->SetU64(31, 0x369590u);
                ctx->SetS32(4, ctx->GetS32(29) + 0x20);
                sub_003642D0(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // L23 lowers the 16-bit value that register 5 points to, the one raised earlier
            // through slot 0. A nonzero result continues at L26; zero first calls sub_003AD7F8
            // with the word at 0x529918, the block and its +4 value plus 9, then loads the
            // result's table into register 3 and goes to L27.
            L23:
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, ctx->GetS32(2) + -0x1);
                ctx->SetU64(3, ctx->GetU64(2) & 0xffff);
                bool cc = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                if (cc) goto L26;

                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x4));
                ctx->SetS32(2, 0x530000);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff9918));
                ctx->SetU64(31, 0x3695BCu);
                ctx->SetS32(6, ctx->GetS32(6) + 0x9);
                sub_003AD7F8(ctx, ram);
                int cd = 1;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x8));
                if (cd != 0) goto L27;

            // L24: with a count other than one, a 0x2C object with number 0x29 and table 0x4E9638
            // receives 0x4DE610 through sub_00364288 at both +0x24 and +0x28.
            L24:
                ctx->SetS32(5, 0x2c);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff991c));
                ctx->SetS32(23, 0x4e0000);
                ctx->SetU64(31, 0x3695D8u);
                ctx->SetS32(22, 0x4e0000);
                sub_003ACFC8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 0x29);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3695ECu);
                ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 0x4f0000);
                ctx->SetS32(5, 0x8);
                ctx->SetS32(3, ctx->GetS32(3) + 0x1340);
                ctx->SetS32(4, ctx->GetS32(16) + 0xc);
                ctx->SetU64(31, 0x369604u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8, ctx->GetU32(3));
                sub_003A2418(ctx, ram);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 0x20, (byte)ctx->GetU32(0));
                ctx->SetS32(5, -0x101);
                ctx->SetS32(6, -0x201);
                ctx->SetS32(2, 0x4f0000);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20));
                ctx->SetS32(2, ctx->GetS32(2) + -0x69c8);
                ctx->SetS32(4, ctx->GetS32(16) + 0x24);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8, ctx->GetU32(2));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x369638u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x20, ctx->GetU32(3));
                sub_00364288(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x369644u);
                ctx->SetS32(4, ctx->GetS32(16) + 0x28);
                sub_00364288(ctx, ram);
                int ce = 1;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x8));
                if (ce != 0) goto L27;

            // L25 handles a key for which every comparison returned nonzero: a 0x24 object with
            // number 0x1B and table 0x4F4438, with bits 8 and 9 of +0x20 cleared.
            L25:
                ctx->SetS32(5, 0x24);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff991c));
                ctx->SetS32(23, 0x4e0000);
                ctx->SetU64(31, 0x369660u);
                ctx->SetS32(22, 0x4e0000);
                sub_003ACFC8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 0x1b);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x369674u);
                ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 0x4f0000);
                ctx->SetS32(4, ctx->GetS32(16) + 0xc);
                ctx->SetS32(3, ctx->GetS32(3) + 0x1340);
                ctx->SetS32(5, 0x8);
                ctx->SetU64(31, 0x36968Cu);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8, ctx->GetU32(3));
                sub_003A2418(ctx, ram);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 0x20, (byte)ctx->GetU32(0));
                ctx->SetS32(5, -0x101);
                ctx->SetS32(3, 0x4f0000);
                ctx->SetS32(4, -0x201);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x20));
                ctx->SetS32(3, ctx->GetS32(3) + 0x4438);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8, ctx->GetU32(3));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x20, ctx->GetU32(2));

            // L26: every case reaches here with the result in register 20 and 0x4E0000 in
            // registers 23 and 22; register 3 gets the result's table from +8.
            L26:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x8));

            // Table calls from here on share one form: a signed 16-bit value at one table offset
            // is added to the object address to give register 4, and the word 4 bytes later is the
            // target. Here the pair is +8 and +0xC, with registers 5 and 6 set to 0x4DEDA8 and
            // 0x4DE888 and register 7 to 0x9F9.
            L27:
                ctx->SetS32(5, ctx->GetS32(23) + -0x1258);
                ctx->SetS32(6, ctx->GetS32(22) + -0x1778);
                ctx->SetS32(7, 0x9f9);
                // Because the offset is read as signed, a stored 0xFFF8 moves register 4 back 8
                // bytes from the object address instead of forward.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x8));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xc));
                uint cf = ctx->GetU32(2);
                ctx->SetU64(31, 0x3696D4u);
                ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(cf, ctx, ram);
                // The object in slot 0x38 is called through its table pair +0x20 and +0x24. The
                // returned pointer stays in register 17, and its +0xC word, loaded into register
                // 16, decides whether a new object is made.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x8));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x20));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38));
                uint cg = ctx->GetU32(2);
                ctx->SetU64(31, 0x3696F0u);
                ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(cg, ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xc));
                if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x8));
                }
                else
                {
                    // When +0xC is zero: construction with 0x24, number 0x1C and table 0x4F44C0,
                    // bit 5 of the first word cleared with -0x21, and the slot-0x38 object stored
                    // at +0x20.
                    ctx->SetS32(2, 0x530000);
                    ctx->SetS32(5, 0x24);
                    ctx->SetU64(31, 0x369710u);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff991c));
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 0x1c);
                    ctx->SetU64(31, 0x369720u);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 0x4f0000);
                    ctx->SetS32(4, ctx->GetS32(16) + 0xc);
                    ctx->SetS32(3, ctx->GetS32(3) + 0x1340);
                    ctx->SetS32(5, 0x8);
                    ctx->SetU64(31, 0x369738u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8, ctx->GetU32(3));
                    sub_003A2418(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(2, 0x4f0000);
                    ctx->SetS32(4, -0x21);
                    ctx->SetS32(2, ctx->GetS32(2) + 0x44c0);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38));
                    bool ch = ctx->GetU64(3) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x20, ctx->GetU32(3));
                    // If that stored object is nonzero, its +8 and +0xC table pair is called with
                    // 0x4DE1A8 and 0x4DE1E0 in registers 5 and 6 and 0xDA in register 7.
                    if (!ch)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38));
                        ctx->SetS32(5, 0x4e0000);
                        ctx->SetS32(6, 0x4e0000);
                        ctx->SetS32(5, ctx->GetS32(5) + -0x1e58);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x8));
                        ctx->SetS32(6, ctx->GetS32(6) + -0x1e20);
                        ctx->SetS32(7, 0xda);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x8));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xc));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38));
                        uint ci = ctx->GetU32(2);
                        ctx->SetU64(31, 0x369790u);
                        ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(ci, ctx, ram);
                    }
                    // The new object gets its +8/+0xC call with 0x4DE018, 0x4DDF98 and 0x66. The
                    // +0xC word of register 17 is then read again and, if nonzero, gets its
                    // +0x10/+0x14 call with 0x67 before +0xC is overwritten with the new object.
                    bool cj = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(5, 0x4e0000);
                    if (!cj)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8));
                        ctx->SetS32(6, 0x4e0000);
                        ctx->SetS32(5, ctx->GetS32(5) + -0x1fe8);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x8));
                        ctx->SetS32(6, ctx->GetS32(6) + -0x2068);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xc));
                        ctx->SetS32(7, 0x66);
                        uint ck = ctx->GetU32(2);
                        ctx->SetU64(31, 0x3697BCu);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(ck, ctx, ram);
                    }
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xc));
                    bool cl = ctx->GetU64(8) == ctx->GetU64(0);
                    ctx->SetS32(5, 0x4e0000);
                    if (!cl)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x8));
                        ctx->SetS32(6, 0x4e0000);
                        ctx->SetS32(5, ctx->GetS32(5) + -0x1fe8);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10));
                        ctx->SetS32(6, ctx->GetS32(6) + -0x2068);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14));
                        ctx->SetS32(7, 0x67);
                        uint cm = ctx->GetU32(2);
                        ctx->SetU64(31, 0x3697ECu);
                        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(cm, ctx, ram);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xc, ctx->GetU32(16));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x8));
                }
                // Register 17 becomes the result plus 0xC, so its +8 below is the result's +0x14;
                // the result's table pair +0x38 and +0x3C is called with register 5 = 1.
                ctx->SetS32(5, 0x1);
                ctx->SetS32(17, ctx->GetS32(20) + 0xc);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x38));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x3c));
                uint cn = ctx->GetU32(3);
                ctx->SetU64(31, 0x36980Cu);
                ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(cn, ctx, ram);
                // Bit 9 (0x200) of the result's +0x20 word is set here and cleared again before
                // L29, so it is set during the calls in between.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x20));
                ctx->SetU64(2, ctx->GetU64(2) | 0x200);
                bool co = ctx->GetU64(16) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x20, ctx->GetU32(2));
                // Same exchange for the result's +0x14: register 16, if nonzero, gets its +8/+0xC
                // call with 0x4DDF68, 0x4DDF98 and 0x50; a nonzero old +0x14 value gets its
                // +0x10/+0x14 call with 0x51; then +0x14 takes register 16.
                if (!co)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8));
                    ctx->SetS32(5, 0x4e0000);
                    ctx->SetS32(6, 0x4e0000);
                    ctx->SetS32(5, ctx->GetS32(5) + -0x2098);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x8));
                    ctx->SetS32(6, ctx->GetS32(6) + -0x2068);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xc));
                    ctx->SetS32(7, 0x50);
                    uint cp = ctx->GetU32(2);
                    ctx->SetU64(31, 0x369844u);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(cp, ctx, ram);
                }
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x8));
                bool cq = ctx->GetU64(8) == ctx->GetU64(0);
                ctx->SetS32(5, 0x4e0000);
                if (!cq)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x8));
                    ctx->SetS32(6, 0x4e0000);
                    ctx->SetS32(5, ctx->GetS32(5) + -0x2098);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10));
                    ctx->SetS32(6, ctx->GetS32(6) + -0x2068);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14));
                    ctx->SetS32(7, 0x51);
                    uint cr = ctx->GetU32(2);
                    ctx->SetU64(31, 0x369874u);
                    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(cr, ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8, ctx->GetU32(16));
                // The slot-0x38 object's tag decides whether sub_003ADD10 runs: tag 0x1B, or a tag
                // from 0x2B to 0x2D, qualifies when bit 4 is set. For tag 0x2C, 0x2C - 0x2B = 1 <
                // 3 passes; for 0x2A the difference is negative and fails the unsigned test.
                ctx->SetS32(2, 0x1b);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(4, (int)(ctx->GetU32(3) >>> 25));
                bool cs = !(ctx->GetU64(4) == ctx->GetU64(2));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cs)
                {
                    ctx->SetS32(2, ctx->GetS32(3) >> 4);
                    ctx->SetU64(5, ctx->GetU64(2) & 1);
                }
                if (!(ctx->GetU64(5) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38));
                }
                else
                {
                    ctx->SetS32(2, ctx->GetS32(4) + -0x2b);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 0x3 ? 1u : 0u));
                    bool ct = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!ct)
                    {
                        ctx->SetS32(2, ctx->GetS32(3) >> 4);
                        ctx->SetU64(4, ctx->GetU64(2) & 1);
                    }
                    bool cu = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x34));
                    if (cu) goto L28;
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38));
                }
                // sub_003ADD10 gets the object and frame slot 0x30 as an output. When the value
                // left in slot 0x30 is above zero, sub_003ADC88 receives the result,
                // sub_003ADD10's return value and that slot value.
                ctx->SetU64(31, 0x3698CCu);
                ctx->SetS32(5, ctx->GetS32(29) + 0x30);
                sub_003ADD10(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30));
                bool cv = ctx->GetS64(6) <= 0;
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                if (!cv)
                {
                    ctx->SetU64(31, 0x3698E0u);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_003ADC88(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x34));
            // L28: a nonzero caller register 9 pushes the result onto the second stack, whose
            // count is at +0x24 and base at +0x2C of the structure. Register 17 keeps 0x4DE4B8
            // (0x4E0000 - 0x1B48) for the two table calls that follow.
            L28:
                bool cw = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(18) + 0x24);
                if (!cw)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x24));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8));
                    ctx->SetS32(4, 0x4e0000);
                    ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
                    ctx->SetS32(17, ctx->GetS32(4) + -0x1b48);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                    ctx->SetS32(3, ctx->GetS32(3) + 0x1);
                    // The pointer is written before the new count is stored, so a count of 2 puts
                    // the result at base + 8 and leaves 3.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(20));
                    ctx->SetS32(5, 0x4e0000);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x24, ctx->GetU32(3));
                    ctx->SetS32(5, ctx->GetS32(5) + -0x13c8);
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(7, 0x78);
                    // The pushed result gets its +8/+0xC call with 0x4DEC38, 0x4DE4B8 and 0x78.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x8));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x8));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xc));
                    uint cx = ctx->GetU32(3);
                    ctx->SetU64(31, 0x369934u);
                    ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(cx, ctx, ram);
                    // sub_00367E70 receives the stack structure, the result, the slot-0x38 object
                    // and the requested count in registers 4 to 7.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38));
                    ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x369948u);
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_00367E70(ctx, ram);
                    // If the first stack's count is above zero, its top entry gets its +0x10/+0x14
                    // call with 0x4DE788, 0x4DE6E8 and 0xA0 and the count drops by one; an empty
                    // stack is left as it is.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    bool cy = ctx->GetS64(2) <= 0;
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    if (!cy)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                        ctx->SetS32(5, 0x4e0000);
                        ctx->SetS32(6, 0x4e0000);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(5, ctx->GetS32(5) + -0x1878);
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                        ctx->SetS32(6, ctx->GetS32(6) + -0x1918);
                        ctx->SetS32(7, 0xa0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x8));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x10));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x14));
                        uint cz = ctx->GetU32(3);
                        ctx->SetU64(31, 0x369988u);
                        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(cz, ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(2, ctx->GetS32(2) + -0x1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                    }
                    // The second stack's count and base are read again after sub_00367E70; its top
                    // entry gets its +0x10/+0x14 call with 0x4DE490, 0x4DE4B8 and 0x7E, and that
                    // count drops by one.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x24));
                    ctx->SetS32(5, 0x4e0000);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8));
                    ctx->SetS32(5, ctx->GetS32(5) + -0x1b70);
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(7, 0x7e);
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0x8));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14));
                    uint da = ctx->GetU32(8);
                    ctx->SetU64(31, 0x3699CCu);
                    ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(da, ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x24));
                    ctx->SetS32(2, ctx->GetS32(2) + -0x1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x24, ctx->GetU32(2));
                }
                // Clears bit 9 of the result's +0x20 word, set before the +0x38/+0x3C call; the
                // result then leaves through L29.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x20));
                ctx->SetS32(3, -0x201);
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                int db = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x20, ctx->GetU32(2));
                if (db != 0) goto L29;
            }
        }

        // Reached when bit 4 was clear or sub_003AC498 returned zero, with register 20 still 0.
        // Nothing is dropped when register 19 is zero or less or when the stack holds fewer than
        // register 19 entries; both return 0 through L30.
        bool dc = ctx->GetS64(19) <= 0;
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));

        if (dc) goto L30;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(19) ? 1u : 0u));
        bool dd = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));

        if (dd) goto L30;
        // Drop loop: for k from 1 to register 19 the entry at base + (count - k)*4 gets its
        // +0x10/+0x14 call with 0x4DE7E0, 0x4DE6E8 and 0xFB. There is no -4 here because k starts
        // at 1; with count 4 and register 19 = 2 the entries are array slots 3 and 2.
        bool de = ctx->GetS64(19) <= 0;
        ctx->SetS32(16, 0x1);
        if (!de)
        {
            ctx->SetS32(21, 0x4e0000);
            ctx->SetS32(17, 0x4e0000);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            while (true)
            {
                ctx->SetS32(5, ctx->GetS32(21) + -0x1820);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
                ctx->SetS32(6, ctx->GetS32(17) + -0x1918);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                ctx->SetS32(7, 0xfb);
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(16, ctx->GetS32(16) + 0x1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0x8u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14));
                uint df = ctx->GetU32(8);
                ctx->SetU64(31, 0x369A50u);
                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(df, ctx, ram);
                ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(16) ? 1u : 0u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            }
        }
        // After the loop the count is reread and reduced by register 19 in a single store.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));

    // L29: register 20 is the common return value.
    L29:
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));

    // L30 restores every saved register from the offsets used at entry and then releases the
    // 272-byte frame; the order matters only in that the frame is released after all reads through
    // it.
    L30:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetS32(29, ctx->GetS32(29) + 272);

        // OnReturn receives the return address reloaded from slot 0x60, not a value set before any
        // call in this method.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
