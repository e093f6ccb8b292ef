/*
 * Runs one routine over an emulated MIPS register file and guest RAM, with register 4 as the
 * incoming object pointer and register 2 as the result. It builds a 288-byte frame and saves
 * registers 16–23 and 31, then works through a chain of gates: a word at +8 must equal 2, a helper
 * must return nonzero, a linked object at +672 must exist, and a virtual call must not return 127.
 * Past those gates it makes table-driven calls on that object and fills a block of stack slots. It
 * then calls one helper built from those slots, whose result becomes the return value, and passes
 * the slots back in reverse order. Every exit restores the saved registers and frame and hands
 * register 31 to the dispatcher.
 */
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Registers follow the MIPS convention the code relies on: 29 is the stack pointer, 31 the
        /// link value, 4–11 carry arguments, 2 carries results, and register 0 reads as zero, so "x
        /// + r0" is a plain copy. Callees see only ctx and ram, so every value shared with them
        /// must be in a register or in guest memory before the call.
        /// </summary>
        public static unsafe void sub_001275F8(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check reports true, the function returns before the
            // frame is built. Nothing is saved or restored on that path.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x001275F8, ctx, ram))
            {
                return;
            }
            bool c3 = false;
            // Reserves 288 bytes. The saved registers sit at 144–287, the slots used by the
            // helpers sit at 16–135, and the two words at sp+0 and sp+8 are outgoing arguments for
            // one indirect call.
            ctx->SetS32(29, ctx->GetS32(29) + -288);
            // Register 3 holds the constant 2 that the word at object+8 is compared against below.
            ctx->SetS32(3, 2);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(19));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(16));
            // Copies the incoming object pointer into register 19 right after its old value is
            // saved. Register 19 is a saved register, so it keeps the pointer across every call
            // that follows.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(17));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(18));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(20));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(21));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(22));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(23));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(31));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            // The main path runs only when the word at object+8 equals 2. For example, a value of
            // 1 skips everything and returns 0, because register 2 is cleared on the next line
            // before the branch.
            bool c0 = !(ctx->GetU64(2) == ctx->GetU64(3));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!c0)
            {
                // Loads the pointer stored at object+0 and then the word at +16 of what it points
                // to. A null word skips the helper, and register 2 stays 0, so the c2 test fails
                // as well.
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
                bool c1 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!c1)
                {
                    ctx->SetU64(31, 1209932u);
                    // The helper gets the word from +16 as its first argument. Only a nonzero
                    // return lets the work continue.
                    sub_00145410(ctx, ram);
                }
                bool c2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!c2)
                {
                    // The object linked at +672 is read again at each use from here on rather than
                    // cached, because the calls in between may change it.
                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 672u));
                    // c3 records whether +672 was null. In that case register 16 is reloaded on
                    // the next line and the shared exit skips its own reload of it.
                    c3 = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
                    if (!c3)
                    {
                        // Dispatch pattern used throughout: the word at +32 of the linked object
                        // points to a table of 8-byte entries, each a signed 16-bit adjustment
                        // followed by a function address. The call receives the object plus the
                        // adjustment in register 4. Here the entry at +120/+124 is used.
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u));
                        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
                        uint target0 = ctx->GetU32(2);
                        ctx->SetU64(31, 1209972u);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        Castaway.Core.RuntimeDispatcher.CallIndirect(target0, ctx, ram);
                        // Keeps the call's result in register 3. A value of 127 ends the work with
                        // result 0, and any other value is used below as a record index.
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(2, 127);
                        if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                        {
                            // The pointer at +20 of the structure at object+0 decides whether the
                            // main body runs. Register 18 holds the eventual result and starts at
                            // 0, so a null pointer returns 0.
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                            bool c4 = ctx->GetU64(4) == ctx->GetU64(0);
                            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!c4)
                            {
                                ctx->SetS32(9, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 672u));
                                ctx->SetS32(2, 44);
                                // Scales the index by 44, the size of each per-index record inside
                                // the object. LO and HI are updated just as a hardware multiply
                                // would update them. For index 2 the product is 88, and that value
                                // is carried below.
                                long hi_lo = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                                ctx->LO = (ulong)(int)hi_lo;
                                ctx->HI = (ulong)(int)(hi_lo >> 32);
                                ctx->SetS32(2, (int)hi_lo);
                                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 196u));
                                ctx->SetS32(11, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 32u));
                                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 720u));
                                ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(11) + 544u));
                                ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 728u));
                                // Register 10 becomes object+44·index. With index 2 the following
                                // steps give r6 = object+188, r7 = object+200, r8 = the word at
                                // object+216, r9 = the word at object+220, and float register 12 =
                                // the bits at object+212.
                                ctx->SetS32(10, ctx->GetS32(19) + ctx->GetS32(2));
                                // Stores the words from object+720 and object+728 at sp+0 and
                                // sp+8, where the indirect call below takes its arguments beyond
                                // registers 4–11.
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                                ctx->SetS32(6, ctx->GetS32(2) + 100);
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(7));
                                ctx->SetU64(3, ctx->GetU64(10) + ctx->GetU64(0));
                                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                                // The first argument is the linked object adjusted by the 16-bit
                                // value at +544 of its table. The target address comes from +548
                                // on the line after next.
                                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                                ctx->SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 128u));
                                ctx->SetS32(6, ctx->GetS32(19) + ctx->GetS32(6));
                                ctx->SetS32(9, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 132u));
                                ctx->SetS32(7, ctx->GetS32(6) + 12);
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 548u));
                                // Copies the raw 32-bit pattern into float register 12 with no
                                // numeric conversion.
                                ctx->SetFpuBits(12, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
                                ctx->SetS32(10, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 716u));
                                uint target1 = ctx->GetU32(2);
                                ctx->SetU64(31, 1210104u);
                                ctx->SetS32(11, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 712u));
                                // The registers carry the arguments to this call: r5 = the word at
                                // +196 of the +20 pointer, r10 and r11 = the words at object+716
                                // and object+712, plus the record-based values set above.
                                Castaway.Core.RuntimeDispatcher.CallIndirect(target1, ctx, ram);
                                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 672u));
                                // Saves the call's result in register 20, a saved register. A zero
                                // result skips the whole slot-building block below.
                                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u));
                                ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104u));
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108u));
                                uint target2 = ctx->GetU32(2);
                                ctx->SetU64(31, 1210132u);
                                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                Castaway.Core.RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                                ctx->SetS32(3, 35);
                                // A result of 35 from the table entry at +104/+108 triggers a
                                // refresh of the linked object's bytes at +25 and +27. This block
                                // copies the byte at object+685 into the linked object's byte +26
                                // first, and the two calls then read that byte.
                                if (ctx->GetU64(2) == ctx->GetU64(3))
                                {
                                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 672u));
                                    ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 685u));
                                    Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 26u, (byte)ctx->GetU32(2));
                                    ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 672u));
                                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                                    // Reads back the byte just written at +26 and passes it as the
                                    // second argument. The entry at +424/+428 produces the value
                                    // stored at +25.
                                    ctx->SetZ32(5, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 26u));
                                    ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 424u));
                                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 428u));
                                    uint target3 = ctx->GetU32(2);
                                    ctx->SetU64(31, 1210184u);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    Castaway.Core.RuntimeDispatcher.CallIndirect(target3, ctx, ram);
                                    Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 25u, (byte)ctx->GetU32(2));
                                    ctx->SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 672u));
                                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                                    ctx->SetZ32(5, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 26u));
                                    // Same steps with the entry at +432/+436, whose result is
                                    // stored at +27.
                                    ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 432u));
                                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 436u));
                                    uint target4 = ctx->GetU32(2);
                                    ctx->SetU64(31, 1210216u);
                                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                    Castaway.Core.RuntimeDispatcher.CallIndirect(target4, ctx, ram);
                                    Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 27u, (byte)ctx->GetU32(2));
                                }
                                bool c5 = ctx->GetU64(20) == ctx->GetU64(0);
                                // From here sp+16 is the base of a 40-byte block: 16–19 are one
                                // slot, 20–39 are bytes and halfwords, and 40–51 are three zeroed
                                // words.
                                ctx->SetS32(16, ctx->GetS32(29) + 16);
                                if (!c5)
                                {
                                    // Register 23 keeps sp+16 so the final release call can find
                                    // it after registers 4 and 16 have been reused.
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 1210240u);
                                    ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_003DE498(ctx, ram);
                                    // Fills the area from sp+20 to sp+39 field by field through
                                    // register 2 = sp+20. The only nonzero values are 2 at sp+22,
                                    // 32 at sp+38 and 8 at sp+39.
                                    Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 20u, (byte)ctx->GetU32(0));
                                    ctx->SetS32(2, ctx->GetS32(29) + 20);
                                    ctx->SetS32(3, 8);
                                    ctx->SetS32(5, 32);
                                    ctx->SetS32(4, 2);
                                    Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 19u, (byte)ctx->GetU32(3));
                                    Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 2u, (byte)ctx->GetU32(4));
                                    Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 18u, (byte)ctx->GetU32(5));
                                    ctx->SetS32(4, ctx->GetS32(29) + 72);
                                    Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 1u, (byte)ctx->GetU32(0));
                                    Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4u, (ushort)ctx->GetU32(0));
                                    Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 6u, (ushort)ctx->GetU32(0));
                                    Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 8u, (byte)ctx->GetU32(0));
                                    Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 10u, (ushort)ctx->GetU32(0));
                                    Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 12u, (ushort)ctx->GetU32(0));
                                    Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 14u, (ushort)ctx->GetU32(0));
                                    Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 16u, (ushort)ctx->GetU32(0));
                                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
                                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(0));
                                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(0));
                                    // sp+64 and sp+68 are zeroed here, then overwritten with 64
                                    // before they are first used as an argument.
                                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
                                    ctx->SetU64(31, 1210332u);
                                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(0));
                                    // sub_003DE498 is applied to seven stack slots in all: sp+16
                                    // above and sp+72, 76, 80, 84, 96 and 112 here. Each one is
                                    // later passed to sub_003DE4A8 together with the word it then
                                    // holds, in reverse order.
                                    sub_003DE498(ctx, ram);
                                    ctx->SetU64(31, 1210340u);
                                    ctx->SetS32(4, ctx->GetS32(29) + 76);
                                    sub_003DE498(ctx, ram);
                                    ctx->SetU64(31, 1210348u);
                                    ctx->SetS32(4, ctx->GetS32(29) + 80);
                                    sub_003DE498(ctx, ram);
                                    ctx->SetU64(31, 1210356u);
                                    ctx->SetS32(4, ctx->GetS32(29) + 84);
                                    sub_003DE498(ctx, ram);
                                    ctx->SetU64(31, 1210364u);
                                    ctx->SetS32(4, ctx->GetS32(29) + 96);
                                    sub_003DE498(ctx, ram);
                                    ctx->SetU64(31, 1210372u);
                                    ctx->SetS32(4, ctx->GetS32(29) + 112);
                                    sub_003DE498(ctx, ram);
                                    ctx->SetS32(4, ctx->GetS32(29) + 72);
                                    ctx->SetS32(2, 64);
                                    // Builds the second argument as 4915200 + (−27808) = 4887392.
                                    // Register 22 keeps sp+72 for its release call.
                                    ctx->SetS32(5, 4915200);
                                    ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
                                    ctx->SetS32(5, ctx->GetS32(5) + -27808);
                                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(2));
                                    ctx->SetU64(31, 1210404u);
                                    Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(2));
                                    // Both calls to sub_003DE5E0 get a slot and a fixed address.
                                    // The second uses sp+80, kept in register 21, and 4915200 −
                                    // 27792 = 4887408.
                                    sub_003DE5E0(ctx, ram);
                                    ctx->SetS32(4, ctx->GetS32(29) + 80);
                                    ctx->SetS32(5, 4915200);
                                    ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
                                    ctx->SetU64(31, 1210424u);
                                    ctx->SetS32(5, ctx->GetS32(5) + -27792);
                                    sub_003DE5E0(ctx, ram);
                                    // The word at object+688 selects how the slot at sp+96 is
                                    // filled. Both branches use sp+128 as a temporary and release
                                    // it before joining.
                                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 688u));
                                    bool c6 = ctx->GetU64(3) == ctx->GetU64(0);
                                    ctx->SetS32(16, ctx->GetS32(29) + 128);
                                    if (!c6)
                                    {
                                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 672u));
                                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u));
                                        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 128u));
                                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 132u));
                                        uint target5 = ctx->GetU32(2);
                                        ctx->SetU64(31, 1210460u);
                                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                        // Calls the linked object's entry at +128/+132. Its result
                                        // becomes the third argument of sub_0012A2A8, along with
                                        // the word at object+676 and the byte at object+696, and
                                        // sp+128 is the destination.
                                        Castaway.Core.RuntimeDispatcher.CallIndirect(target5, ctx, ram);
                                        ctx->SetZ32(7, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 696u));
                                        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 676u));
                                        ctx->SetU64(31, 1210480u);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_0012A2A8(ctx, ram);
                                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                                        ctx->SetU64(31, 1210492u);
                                        ctx->SetS32(4, ctx->GetS32(29) + 96);
                                        // Passes the word that sub_0012A2A8 left at sp+128 to
                                        // sub_003DE5E0, which fills the slot at sp+96.
                                        sub_003DE5E0(ctx, ram);
                                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                                        ctx->SetU64(31, 1210504u);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        // Releases the temporary at sp+128 and then leaves sp+96
                                        // in register 4 for the shared call after the branch.
                                        sub_003DE4A8(ctx, ram);
                                        ctx->SetS32(4, ctx->GetS32(29) + 96);
                                    }
                                    else
                                    {
                                        ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 672u));
                                        ctx->SetS32(17, ctx->GetS32(29) + 128);
                                        ctx->SetS32(16, 4915200);
                                        ctx->SetS32(18, ctx->GetS32(29) + 96);
                                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32u));
                                        ctx->SetS32(16, ctx->GetS32(16) + -27712);
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        // In this branch the table entry at +328/+332 takes sp+128
                                        // as its first argument and the adjusted object as its
                                        // second.
                                        ctx->SetS32(5, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 328u));
                                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 332u));
                                        uint target6 = ctx->GetU32(2);
                                        ctx->SetU64(31, 1210556u);
                                        ctx->SetS32(5, ctx->GetS32(6) + ctx->GetS32(5));
                                        Castaway.Core.RuntimeDispatcher.CallIndirect(target6, ctx, ram);
                                        ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(31, 1210572u);
                                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                        // Calls sub_003D1FB8 with sp+96, the address 4915200 −
                                        // 27712 = 4887488 (kept in register 16), and the word
                                        // produced at sp+128.
                                        sub_003D1FB8(ctx, ram);
                                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                                        ctx->SetU64(31, 1210584u);
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        // Releases the temporary exactly as the other branch does,
                                        // so both paths reach the join with register 4 = sp+96.
                                        sub_003DE4A8(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    }
                                    ctx->SetU64(31, 1210596u);
                                    // Runs on the slot at sp+96 whichever branch filled it. The
                                    // next step reads that slot's word as an argument.
                                    sub_003DED30(ctx, ram);
                                    ctx->SetS32(16, ctx->GetS32(29) + 112);
                                    ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                                    ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 92u));
                                    ctx->SetS32(5, 4915200);
                                    ctx->SetS32(5, ctx->GetS32(5) + -27760);
                                    ctx->SetU64(31, 1210624u);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    // Fills the slot at sp+112 from the address 4915200 − 27760 =
                                    // 4887440, the word at object+92 and the word from sp+96.
                                    // sub_003DE700 is then applied to that same slot.
                                    sub_003D1FB8(ctx, ram);
                                    ctx->SetU64(31, 1210632u);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_003DE700(ctx, ram);
                                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
                                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                                    ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                                    ctx->SetS32(7, 1);
                                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetS32(9, ctx->GetS32(29) + 64);
                                    ctx->SetU64(31, 1210664u);
                                    ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                                    // Argument layout: r4 = sp+16 block, r5 = word at sp+112, r6 =
                                    // the saved result in register 20, r7 = 1, r8 = 0, r9 = sp+64
                                    // (two words both set to 64), r10 = 0. This call's result
                                    // becomes the function's return value through register 18.
                                    sub_004600D0(ctx, ram);
                                    bool c7 = ctx->GetU64(20) == ctx->GetU64(0);
                                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                                    if (!c7)
                                    {
                                        // Forms the address 4849664 + 1832 = 4851496 and reads the
                                        // object pointer stored there. That pointer is reloaded
                                        // before each call, and its own table starts at offset 0
                                        // rather than +32.
                                        ctx->SetS32(17, 4849664);
                                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                        ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1832u));
                                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 216u));
                                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 220u));
                                        uint target7 = ctx->GetU32(2);
                                        ctx->SetU64(31, 1210704u);
                                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                        Castaway.Core.RuntimeDispatcher.CallIndirect(target7, ctx, ram);
                                        ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1832u));
                                        // Register 16 keeps the result of the +216/+220 entry. The
                                        // +208/+212 entry is called with register 20 regardless,
                                        // and the +64/+68 entry is called only when that kept
                                        // result is nonzero.
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 208u));
                                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212u));
                                        uint target8 = ctx->GetU32(3);
                                        ctx->SetU64(31, 1210736u);
                                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                        Castaway.Core.RuntimeDispatcher.CallIndirect(target8, ctx, ram);
                                        bool c8 = ctx->GetU64(16) == ctx->GetU64(0);
                                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1832u));
                                        if (!c8)
                                        {
                                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64u));
                                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
                                            uint target9 = ctx->GetU32(3);
                                            ctx->SetU64(31, 1210764u);
                                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                            Castaway.Core.RuntimeDispatcher.CallIndirect(target9, ctx, ram);
                                        }
                                    }
                                    // Releases begin in the reverse of the setup order. Each call
                                    // gets a slot address and the word currently in it, and
                                    // registers 21, 22 and 23 supply the slots at sp+80, sp+72 and
                                    // sp+16.
                                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
                                    ctx->SetU64(31, 1210780u);
                                    ctx->SetS32(4, ctx->GetS32(29) + 112);
                                    sub_003DE4A8(ctx, ram);
                                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                                    ctx->SetU64(31, 1210792u);
                                    ctx->SetS32(4, ctx->GetS32(29) + 96);
                                    sub_003DE4A8(ctx, ram);
                                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
                                    ctx->SetU64(31, 1210804u);
                                    ctx->SetS32(4, ctx->GetS32(29) + 84);
                                    sub_003DE4A8(ctx, ram);
                                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                                    ctx->SetU64(31, 1210816u);
                                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                    sub_003DE4A8(ctx, ram);
                                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
                                    ctx->SetU64(31, 1210828u);
                                    ctx->SetS32(4, ctx->GetS32(29) + 76);
                                    sub_003DE4A8(ctx, ram);
                                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                                    ctx->SetU64(31, 1210840u);
                                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                    sub_003DE4A8(ctx, ram);
                                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                                    ctx->SetU64(31, 1210852u);
                                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                    sub_003DE4A8(ctx, ram);
                                }
                                // Repeats the +104/+108 check whether or not the slot block ran.
                                // It must follow the release calls so that the sequence ends with
                                // this state update.
                                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 672u));
                                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u));
                                ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104u));
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108u));
                                uint target10 = ctx->GetU32(2);
                                ctx->SetU64(31, 1210876u);
                                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                Castaway.Core.RuntimeDispatcher.CallIndirect(target10, ctx, ram);
                                ctx->SetS32(3, 35);
                                // Register 2 is set to the result in register 18 before the
                                // branch. The block below overwrites register 2, and it is set
                                // again after the enclosing block closes.
                                bool c9 = !(ctx->GetU64(2) == ctx->GetU64(3));
                                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                                if (!c9)
                                {
                                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 672u));
                                    // On a result of 35 this path writes 0 into the byte at +26
                                    // instead of copying object+685. The two calls that follow
                                    // therefore receive 0 as their second argument.
                                    Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 26u, (byte)ctx->GetU32(0));
                                    ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 672u));
                                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                                    ctx->SetZ32(5, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 26u));
                                    ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 424u));
                                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 428u));
                                    uint target11 = ctx->GetU32(2);
                                    ctx->SetU64(31, 1210924u);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    Castaway.Core.RuntimeDispatcher.CallIndirect(target11, ctx, ram);
                                    Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 25u, (byte)ctx->GetU32(2));
                                    ctx->SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 672u));
                                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                                    ctx->SetZ32(5, (uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 26u));
                                    ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 432u));
                                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 436u));
                                    uint target12 = ctx->GetU32(2);
                                    ctx->SetU64(31, 1210956u);
                                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                    Castaway.Core.RuntimeDispatcher.CallIndirect(target12, ctx, ram);
                                    Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 27u, (byte)ctx->GetU32(2));
                                }
                            }
                            // Every path through the main body returns register 18. That is the
                            // sub_004600D0 result when the slot block ran, and 0 when the +20
                            // pointer was null or register 20 was 0.
                            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                        }
                        else
                        {
                            // An index result of 127 returns 0.
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                    }
                }
            }
            // Register 16 still needs reloading on every exit except the one where +672 was null,
            // because that path already reloaded it right after the test.
            if (!c3)
            {
                ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
            }
            // Restores the saved registers from the same offsets they were stored at. This must
            // happen before the stack pointer is moved back.
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
            ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
            ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
            // Releases the 288-byte frame so that register 29 matches its value on entry.
            ctx->SetS32(29, ctx->GetS32(29) + 288);
            // Passes the restored link value to the dispatcher as the return point, and register 2
            // carries the result.
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
