/*
 * Three routines work on machine state held in a CpuContext register file and a raw ram byte
 * array. Register 29 acts as the stack pointer, registers from 4 upward carry arguments, register
 * 2 carries results, and register 31 holds the link value handed to RuntimeDispatcher.OnReturn.
 * Each routine starts with RuntimeDispatcher.CheckEntry, which can end it at once. Each then saves
 * the registers it reuses on the stack and restores them before returning. State passes to callees
 * only through ctx and ram, and calls through function tables go via
 * RuntimeDispatcher.CallIndirect; none of the three calls another of them.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an object pointer in register 4, a second pointer in 5 and a number in 6. It
        /// passes a fixed list of object fields to sub_001DF0D0 with the second pointer and 1, and
        /// makes table calls through the object; the number picks extra steps. Traced: 100 skips
        /// the +24 field and sub_001FA970 but makes the last table call; 110 runs all three; 120
        /// runs the first two but not the last call.
        /// </summary>
        public unsafe static void sub_001EEBB0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true the routine returns before touching the stack or any
            // register.
            if (RuntimeDispatcher.CheckEntry(2026416u, ctx, ram)) return;
            // Reserves 96 bytes; the five 128-bit saves at offsets 16 to 80 and the 64-bit link
            // save at 0 fill this frame, and the same offsets are read back at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            // Adding register 0 works as a plain copy, since these routines treat register 0 as
            // zero (they also store it to clear fields). The arguments move into 16, 17 and 19 so
            // later code can use them after the calls below.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(5, ctx->GetS32(16) + 12);
            ctx->SetS32(6, 1);
            // Register 31 gets a fresh link value before each call; the same pattern repeats at
            // every call site.
            ctx->SetU64(31, 2026476ul);
            // Signed compare computed once and kept in register 20: 1 when the number is below
            // 102, else 0. Both later branches on it reuse this flag instead of comparing again.
            ctx->SetU64(20, (ulong)((ctx->GetS64(19) < 102L) ? 1 : 0));
            sub_001DF0D0(ctx, ram);
            ctx->SetS32(6, 1);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2026492ul);
            ctx->SetS32(5, ctx->GetS32(16) + 16);
            sub_001DF0D0(ctx, ram);
            // Table call: the object's first word points to a table; the signed 16-bit value at
            // +224 is added to the object pointer to form the first argument, and the word at +228
            // is the target. The word at object+20 goes as the second argument.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 224u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 228u));
            uint targetaddr_7 = (uint)(ctx->GetU32(3));
            ctx->SetU64(31, 2026516ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(targetaddr_7, ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(16) + 20);
            ctx->SetU64(31, 2026532ul);
            ctx->SetS32(6, 1);
            sub_001DF0D0(ctx, ram);
            // A nonzero flag (number below 102) only reloads the second pointer; otherwise the +24
            // field gets a table call through entries +240/+244 and its own sub_001DF0D0 pass.
            // Both paths leave register 4 set the same way for the next call.
            if (!(ctx->GetU64(20) == ctx->GetU64(0)))
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244u));
                uint targetaddr_11 = (uint)(ctx->GetU32(3));
                ctx->SetU64(31, 2026564ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(targetaddr_11, ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(16) + 24);
                ctx->SetU64(31, 2026580ul);
                ctx->SetS32(6, 1);
                sub_001DF0D0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            }
            ctx->SetS32(5, ctx->GetS32(16) + 28);
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 2026600ul);
            // Register 18 gets object+4 here and is later passed as the second argument to
            // sub_001B7938 and sub_0034AA48.
            ctx->SetS32(18, ctx->GetS32(16) + 4);
            sub_001DF0D0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(16) + 32);
            ctx->SetU64(31, 2026616ul);
            ctx->SetS32(6, 1);
            sub_001DF0D0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(16) + 56);
            ctx->SetU64(31, 2026632ul);
            ctx->SetS32(6, 1);
            sub_001DF0D0(ctx, ram);
            // sub_0023EB68 receives the address of field +40 in register 4, that field's current
            // word in 5, the second pointer in 6 and the number in 7.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(16) + 40);
            ctx->SetU64(31, 2026652ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0023EB68(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2026664ul);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_001B7938(ctx, ram);
            // Tests the word at +12 of the second pointer before register 2 is reused for a base
            // value; the base load runs on both paths but only the zero case uses it.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            bool hasField = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (!hasField)
            {
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 2026688ul);
                // The large unsigned offset wraps in 32-bit addition, so the word read lies below
                // the base in register 2; that word becomes the first argument.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944424u));
                sub_0034AA48(ctx, ram);
            }
            // Same flag as before: when the number is 102 or more, sub_001FA970 runs on object+60
            // with the second pointer and the number.
            bool isBelowLimit = !(ctx->GetU64(20) == ctx->GetU64(0));
            ctx->SetS32(18, ctx->GetS32(16) + 60);
            if (!isBelowLimit)
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 2026712ul);
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                sub_001FA970(ctx, ram);
            }
            // Second signed threshold, 115. The store of the object pointer into object+80 (+60
            // then +20) sits before the branch, so it happens on both paths.
            ctx->SetU64(2, (ulong)((ctx->GetS64(19) < 115L) ? 1 : 0));
            bool isNotBelow = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetU32(16));
            if (!isNotBelow)
            {
                // Number below 115: one more table call through entries +360/+364, with the object
                // adjusted by the 16-bit value and 1 as second argument.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(5, 1);
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 360u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 364u));
                uint targetaddr_30 = (uint)(ctx->GetU32(3));
                ctx->SetU64(31, 2026748ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(targetaddr_30, ctx, ram);
            }
            // Restores the saved registers and link value from the offsets used at entry, then
            // frees the 96-byte frame before handing the link value to OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Snapshots three words of the object in register 4 (+40, +44, +48) into the frame and
        /// clears them. It passes the old +40 word to sub_003C0540 when that word is nonzero, then
        /// calls sub_00256230 and returns 1 when that result is zero, otherwise 0.
        /// </summary>
        public unsafe static void sub_001EED20(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2026784u, ctx, ram)) return;
            // Reserves 128 bytes: saved registers occupy offsets 48 to 127, and the snapshot of
            // the three words sits at offsets 0, 4 and 8.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            // With the arithmetic shift right by 16 further down, this sign-extends the low 16
            // bits of the third argument: 0x0000FFFF becomes 0xFFFF0000 and then -1, while
            // 0x00001234 stays 0x1234.
            ctx->SetS32(6, (int)(ctx->GetU32(6) << 16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
            // The fourth argument (register 7) is kept in 18 and later passed as the fifth
            // argument in register 8.
            ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
            ctx->SetS32(19, ctx->GetS32(6) >> 16);
            // Each field is copied to the stack before being zeroed in the object (+40 to offset
            // 0, +44 to 4, +48 to 8), so the old values stay readable after the object's fields
            // read as zero.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, (uint)ctx->GetU32(0));
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
            bool isNotLess = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            if (!isNotLess)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                bool again;
                do {
                    ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                    again = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                } while (again);
            }
            // Register 5 points at the snapshot, so this reads the old +40 word. Zero skips
            // sub_003C0540; otherwise that routine gets the word in register 4 and the snapshot
            // address in 5. Both paths then load the same upper half into register 6.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(6, 1178664960);
            }
            else
            {
                ctx->SetU64(31, 2026924ul);
                sub_003C0540(ctx, ram);
                ctx->SetS32(6, 1178664960);
            }
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2026952ul);
            // Register 6 is the upper-half constant ORed with a low constant; the original object,
            // second argument, sign-extended 16-bit value and fourth argument go in 4, 5, 7 and 8.
            ctx->SetU64(6, ctx->GetU64(6) | 19785ul);
            sub_00256230(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            // An unsigned compare with 1 turns the callee's result into its logical negation: 0
            // gives 1, and any other value, such as 5 or 0xFFFFFFFF, gives 0. It can sit between
            // the restores because they leave register 2 alone.
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Runs a one-time setup for the structure whose address arrives in register 4, using its
        /// first word as a done flag: nothing happens when that word is nonzero, and a full setup
        /// ends by writing 1 into it.
        /// </summary>
        public unsafe static void sub_001EEDE8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2026984u, ctx, ram)) return;
            // Reserves 128 bytes; register 21 is saved at offset 32 so it can hold the structure
            // address through every call.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            bool isSet = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            if (!isSet)
            {
                // The wrapped offset puts the read below the base; the word there is a pointer,
                // and the word at +564 of it picks the path.
                ctx->SetS32(2, 5308416);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944488u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 564u));
                bool hasEntry = !(ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(2, 4849664);
                // Zero at +564: only a table call is made, through the object whose address sits
                // in a global word, using its table entries +72/+76; the flag is left unset.
                if (!hasEntry)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1648u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
                    uint targetaddr_15 = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 2027076ul);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(targetaddr_15, ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
                }
                else
                {
                    ctx->SetU64(31, 2027092ul);
                    // Register 4 still holds the nonzero +564 word as argument. The result in
                    // register 2 is stored in a global word and at structure+4, then used as the
                    // object for a table call through entries +16/+20.
                    sub_0024B048(ctx, ram);
                    ctx->SetS32(3, 5308416);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 2292u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                    uint targetaddr_9 = (uint)(ctx->GetU32(5));
                    ctx->SetU64(31, 2027124ul);
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(targetaddr_9, ctx, ram);
                    // The flag is read again after the indirect call, so the setup below runs only
                    // if it is still zero and structure+4 holds a nonzero result.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                    bool isInitialized = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
                    if (!isInitialized)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                        bool isMissing = ctx->GetU64(2) == ctx->GetU64(0);
                        // Register 19 holds 1 for three uses: the word at structure+8, the first
                        // word of the new block, and finally the done flag.
                        ctx->SetS32(19, 1);
                        if (!isMissing)
                        {
                            ctx->SetS32(4, 116);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8u, ctx->GetU32(19));
                            ctx->SetU64(31, 2027164ul);
                            ctx->SetS32(20, 5308416);
                            // sub_003C03B0 gets 116, and its result is treated as a block address;
                            // the code below writes fields from offset 0 through 112 of it.
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(2, 4980736);
                            ctx->SetS32(18, ctx->GetS32(16) + 12);
                            // The +112 field gets a base constant plus a negative adjustment; the
                            // first word gets 1, while +4 and the byte at +8 are cleared.
                            ctx->SetS32(2, ctx->GetS32(2) + -14832);
                            ctx->SetS32(6, 16);
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(19));
                            ctx->SetS32(17, ctx->GetS32(16) + 8);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, (uint)ctx->GetU32(0));
                            ctx->SetU64(31, 2027216ul);
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 8u, (byte)ctx->GetU32(0));
                            // sub_0047C480 is called with block+12, 0 and 16 in registers 4 to 6.
                            sub_0047C480(ctx, ram);
                            ctx->SetS32(4, ctx->GetS32(16) + 36);
                            // Relative to block+8, these stores set block+16 and block+12 to the
                            // address block+12, and clear block+20, block+28 and the byte at
                            // block+24.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(18));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, (uint)ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(18));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, (uint)ctx->GetU32(0));
                            ctx->SetU64(31, 2027244ul);
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 16u, (byte)ctx->GetU32(0));
                            // sub_00246E48 receives block+36. Afterwards the block address goes
                            // into the global word at +2288 of the base kept in register 20, next
                            // to the +2292 word written in the outer branch.
                            sub_00246E48(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 2288u, ctx->GetU32(16));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            // The five words from +92 to +108 are cleared before sub_001E9330 is
                            // given the block.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, (uint)ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, (uint)ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100u, (uint)ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104u, (uint)ctx->GetU32(0));
                            ctx->SetU64(31, 2027276ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108u, (uint)ctx->GetU32(0));
                            sub_001E9330(ctx, ram);
                            // Setting the flag last makes a later call return at the first test;
                            // paths that skip this point leave the flag as it was, so they can run
                            // again.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(19));
                            // Register 16 held the new block, so it is reloaded here; the shared
                            // exit restores only 17 through 21.
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
                        }
                    }
                }
            }
            // Shared exit: each path has already reloaded register 16, so only 17 to 21 and the
            // link value are restored before the 128-byte frame is freed.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
