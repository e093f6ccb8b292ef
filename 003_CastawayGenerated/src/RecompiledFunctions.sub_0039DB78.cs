/*
 * Maps a pointer argument in register 5 to an object pointer returned in register 2. When the
 * argument is non-null, the word it points to must have 24 in its top seven bits and bit 4 set;
 * sub_0039AE98 is then called, and the word at +4 of the record it returns is used as a kind
 * number from 1 to 107. That kind selects a code address from a table, and a switch maps the
 * address to one of 27 paths. Eighteen paths hand out a node from a free list, allocating one when
 * the list is empty, and tag it with a per-path code. Eight paths return an object cached in one
 * of eight words, building it on first use. The rest yield 0. Registers 16–18 and 31 live in a
 * 64-byte frame that every path except JumpIndirect restores at L_0039E3D8.
 */
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0039DB78(CpuContext* ctx, byte* ram)
    {
        // 3791736 is 0x0039DB78. When CheckEntry returns true, nothing below runs, including the
        // frame push, so no restore is needed on that early return.
        if (RuntimeDispatcher.CheckEntry(3791736u, ctx, ram)) return;

        // Reserves a 64-byte frame: three 16-byte vector saves at +48, +32 and +16, and the 64-bit
        // return register at +0. The exit block reads the same offsets back and adds 64.
        ctx->SetS32(29, ctx->GetS32(29) + -64);

        // Registers 16, 17 and 18 are overwritten by the pool and slot paths, so their full
        // 128-bit contents are kept here and reloaded in the same slots at the exit.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 48u, ctx->GetVec(16));

        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 32u, ctx->GetVec(17));

        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 16u, ctx->GetVec(18));

        // Register 0 reads as zero throughout, so this tests the argument in register 5 for null.
        // The comparison is taken before the register 31 save below, but the save runs on both
        // paths.
        bool argIsNull = ctx->GetU64(5) == ctx->GetU64(0);

        // Register 31 must be preserved because every call below overwrites it with its own return
        // address; the value saved here is what OnReturn finally receives.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)) + 0u, ctx->GetU64(31));

        if (!argIsNull)
        {
            // The pointer in register 5 is replaced by the word it points to; only that word is
            // examined from here on.
            ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));

            ctx->SetS32(3, 24);

            // Unsigned shift by 25 keeps the top seven bits. For a word 0x30000010 the result is
            // 0b0011000 = 24, which passes the tag test against register 3.
            ctx->SetS32(2, (int)((ctx->GetU32(5)) >> 25));

            bool tagMismatch = !(ctx->GetU64(2) == ctx->GetU64(3));

            // Register 7 is cleared first so that a tag mismatch leaves the flag at zero and the
            // lookup call is skipped.
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));

            if (!tagMismatch)
            {
                // With a matching tag, bit 4 becomes the flag. For 0x30000010, shifting by 4 gives
                // 0x03000001 and masking with 1 gives 1, so the call goes ahead.
                ctx->SetS32(2, ctx->GetS32(5) >> 4);

                ctx->SetU64(7, ctx->GetU64(2) & 1uL);

            }

            bool flagClear = ctx->GetU64(7) == ctx->GetU64(0);

            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));

            if (!flagClear)
            {
                // The call's arguments come from the word at register 6. Register 5 gets the
                // zero-extended halfword at that word's +2, read before register 4 is advanced by
                // 8.
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));

                ctx->SetZ32(5, (uint) Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 2u));

                // Return address for sub_0039AE98. Its result in register 2 is the record pointer
                // tested right after the outer if.
                ctx->SetU64(31, 3791812uL);

                ctx->SetS32(4, ctx->GetS32(4) + 8);

                // On return, register 2 holds the callee's result; zero sends this method to the
                // zero-result exit.
                sub_0039AE98(ctx, ram);

            }

        }
        else
        {
            // A null argument skips the lookup entirely and produces 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));

        }

        // A zero record pointer from any of the paths above ends with register 2 at 0 and goes
        // straight to the exit block.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // The kind number is the word at +4 of the record. Register 4 becomes kind − 1, the
            // zero-based table index.
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));

            ctx->SetS32(4, ctx->GetS32(2) + -1);

            // One unsigned compare accepts only kinds 1 through 107. Kind 0 gives index −1, which
            // is sign-extended to a huge unsigned value and fails, so no separate lower-bound test
            // is needed.
            ctx->SetU64(3, ((ctx->GetU64(4) < 107uL) ? 1uL : 0uL));

            // When the index is out of range, control falls past the whole switch into L_0039E3D4,
            // which returns 0.
            bool indexOutOfRange = ctx->GetU64(3) == ctx->GetU64(0);

            // This load runs whether or not the index is in range. Only the in-range path uses it,
            // as the high part of the table base.
            ctx->SetS32(2, 5177344);

            if (!indexOutOfRange)
            {
                // Each table entry is four bytes. The table starts at 5177344 − 28288 = 5149056,
                // so kind 20 (index 19) reads the word at 5149056 + 76 = 5149132.
                ctx->SetS32(3, (int) ctx->GetU32(4) << 2);

                ctx->SetS32(2, ctx->GetS32(2) + -28288);

                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));

                // The word read is a code address, not data; the switch below turns it into a
                // local jump.
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));

                // Each case value is the label's hex suffix written in decimal; for example,
                // 3791876 is 0x0039DC04. Eighteen targets lead to the pool code with different
                // tags, eight to the cached-slot code, and one to the zero result.
                switch ((uint) ctx->GetU32(4))
                {
                    case 3791876u: goto L_0039DC04;
                    case 3791988u: goto L_0039DC74;
                    case 3792060u: goto L_0039DCBC;
                    case 3792072u: goto L_0039DCC8;
                    case 3792084u: goto L_0039DCD4;
                    case 3792096u: goto L_0039DCE0;
                    case 3792108u: goto L_0039DCEC;
                    case 3792120u: goto L_0039DCF8;
                    case 3792132u: goto L_0039DD04;
                    case 3792144u: goto L_0039DD10;
                    case 3792156u: goto L_0039DD1C;
                    case 3792168u: goto L_0039DD28;
                    case 3792180u: goto L_0039DD34;
                    case 3792192u: goto L_0039DD40;
                    case 3792204u: goto L_0039DD4C;
                    case 3792216u: goto L_0039DD58;
                    case 3792228u: goto L_0039DD64;
                    case 3792240u: goto L_0039DD70;
                    case 3792308u: goto L_0039DDB4;
                    case 3792504u: goto L_0039DE78;
                    case 3792700u: goto L_0039DF3C;
                    case 3792896u: goto L_0039E000;
                    case 3793092u: goto L_0039E0C4;
                    case 3793288u: goto L_0039E188;
                    case 3793484u: goto L_0039E24C;
                    case 3793680u: goto L_0039E310;
                    case 3793876u: goto L_0039E3D4;
                }

                // A table entry not listed above is handed to JumpIndirect. This method then
                // returns at once without reaching the frame restore at L_0039E3D8.
                RuntimeDispatcher.JumpIndirect((uint) ctx->GetU32(4), ctx, ram);
                return;

// Pool path with tag 8. Its body repeats the shared pool block at L_0039DC7C inline rather than
// jumping to it.
L_0039DC04:
                ctx->SetS32(7, 4849664);

                // The offset wraps as an unsigned add: 4849664 + 4294964772 is 4849664 − 2524 =
                // 4847140, the word holding the head of the free list.
                ctx->SetS32(16, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)) + 4294964772u));

                bool poolEmpty = ctx->GetU64(16) == ctx->GetU64(0);

                // The tag is loaded into register 17 before the empty test, so both the reuse path
                // and the allocation path at L_0039DD7C store it at +12.
                ctx->SetS32(17, 8);

                if (poolEmpty)
                {
                    goto L_0039DD7C;
                }

                // A listed node keeps flags in its word at +0 and the next node's address in its
                // word at +12.
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));

                ctx->SetS32(3, 4849664);

                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));

                // 4849664 − 8332 = 4841332 holds a descriptor pointer. Its word at +0 is a limit,
                // +4 a count, and +8 the address of a pointer array.
                ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));

                // Bit 2 is set in a copy of the node's flags; it is stored before the array test
                // and cleared again if the node cannot be added.
                ctx->SetU64(6, ctx->GetU64(2) | 4uL);

                // Unlinks the node by moving its next pointer into the list head. This must happen
                // before +12 is overwritten with the tag at L_0039DC68.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7)) + 4294964772u, ctx->GetU32(4));

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 0u, ctx->GetU32(6));

                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));

                // Signed compare of count against limit: the node is appended only while count <
                // limit. For example, count 3 with limit 8 appends, while count 8 with limit 8
                // does not.
                ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? 1uL : 0uL));

                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // Room remains, so the array base is loaded into register 2 for the append at
                    // L_0039DC54.
                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));

                    goto L_0039DC54;
                }

                // −5 is every bit except bit 2, so the AND below removes the bit just set when the
                // array is full.
                ctx->SetS32(2, -5);

L_0039DC48:
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));

                // The comparison is always true, so the store on the next line always runs and
                // control then skips the append.
                bool branchToTail = ctx->GetU64(0) == ctx->GetU64(0);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 0u, ctx->GetU32(2));

                if (branchToTail)
                {
                    goto L_0039DC68;
                }

L_0039DC54:
                ctx->SetS32(3, (int) ctx->GetU32(4) << 2);

                ctx->SetS32(4, ctx->GetS32(4) + 1);

                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)) + 0u, ctx->GetU32(16));

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5)) + 4u, ctx->GetU32(4));

L_0039DC68:
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 12u, ctx->GetU32(17));

                // Always true; the result copy on the next line runs first, then control leaves
                // through the exit block.
                bool branchToExit = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));

                if (branchToExit)
                {
                    goto L_0039E3D8;
                }

L_0039DC74:
                ctx->SetS32(7, 4849664);

                ctx->SetS32(17, 20);

L_0039DC7C:
                ctx->SetS32(16, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)) + 4294964772u));

                bool poolEmptyShared = ctx->GetU64(16) == ctx->GetU64(0);

                // The descriptor base is set before the empty test; only the reuse path uses it,
                // and the allocation path overwrites register 3.
                ctx->SetS32(3, 4849664);

                if (poolEmptyShared)
                {
                    goto L_0039DD7C;
                }

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));

                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));

                ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));

                ctx->SetU64(6, ctx->GetU64(2) | 4uL);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7)) + 4294964772u, ctx->GetU32(4));

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 0u, ctx->GetU32(6));

                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));

                ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? 1uL : 0uL));

                // Array full: load the bit-2 clearing mask and reuse the store at L_0039DC48,
                // which then continues to the tag store at L_0039DC68.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, -5);

                    goto L_0039DC48;
                }

                // Always true; the array base is loaded by the next line before the jump to the
                // append at L_0039DC54.
                bool branchToStore = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));

                if (branchToStore)
                {
                    goto L_0039DC54;
                }

L_0039DCBC:
                ctx->SetS32(7, 4849664);

                bool toPool1 = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(17, 17);

                if (toPool1)
                {
                    // The always-true test means a tag block never runs into the next label; each
                    // tag belongs to exactly one table target.
                    goto L_0039DC7C;
                }

L_0039DCC8:
                ctx->SetS32(7, 4849664);

                bool toPool2 = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(17, 46);

                if (toPool2)
                {
                    // Same pattern with tag 46; changing a tag only requires changing the constant
                    // in its own block.
                    goto L_0039DC7C;
                }

L_0039DCD4:
                ctx->SetS32(7, 4849664);

                bool toPool3 = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(17, 40);

                if (toPool3)
                {
                    // Tag 40.
                    goto L_0039DC7C;
                }

L_0039DCE0:
                ctx->SetS32(7, 4849664);

                bool toPool4 = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(17, 35);

                if (toPool4)
                {
                    // Tag 35.
                    goto L_0039DC7C;
                }

L_0039DCEC:
                ctx->SetS32(7, 4849664);

                bool toPool5 = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(17, 13);

                if (toPool5)
                {
                    // Tag 13.
                    goto L_0039DC7C;
                }

L_0039DCF8:
                ctx->SetS32(7, 4849664);

                bool toPool6 = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(17, 27);

                if (toPool6)
                {
                    // Tag 27.
                    goto L_0039DC7C;
                }

L_0039DD04:
                ctx->SetS32(7, 4849664);

                bool toPool7 = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(17, 36);

                if (toPool7)
                {
                    // Tag 36.
                    goto L_0039DC7C;
                }

L_0039DD10:
                ctx->SetS32(7, 4849664);

                bool toPool8 = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(17, 45);

                if (toPool8)
                {
                    // Tag 45.
                    goto L_0039DC7C;
                }

L_0039DD1C:
                ctx->SetS32(7, 4849664);

                bool toPool9 = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(17, 37);

                if (toPool9)
                {
                    // Tag 37.
                    goto L_0039DC7C;
                }

L_0039DD28:
                ctx->SetS32(7, 4849664);

                bool toPool10 = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(17, 34);

                if (toPool10)
                {
                    // Tag 34.
                    goto L_0039DC7C;
                }

L_0039DD34:
                ctx->SetS32(7, 4849664);

                bool toPool11 = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(17, 33);

                if (toPool11)
                {
                    // Tag 33.
                    goto L_0039DC7C;
                }

L_0039DD40:
                ctx->SetS32(7, 4849664);

                bool toPool12 = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(17, 39);

                if (toPool12)
                {
                    // Tag 39.
                    goto L_0039DC7C;
                }

L_0039DD4C:
                ctx->SetS32(7, 4849664);

                bool toPool13 = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(17, 16);

                if (toPool13)
                {
                    // Tag 16.
                    goto L_0039DC7C;
                }

L_0039DD58:
                ctx->SetS32(7, 4849664);

                bool toPool14 = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(17, 32);

                if (toPool14)
                {
                    // Tag 32.
                    goto L_0039DC7C;
                }

L_0039DD64:
                ctx->SetS32(7, 4849664);

                bool toPool15 = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(17, 9);

                if (toPool15)
                {
                    // Tag 9.
                    goto L_0039DC7C;
                }

L_0039DD70:
                ctx->SetS32(7, 4849664);

                bool toPool16 = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(17, 38);

                if (toPool16)
                {
                    // Tag 38; this is the last tag block, and its jump keeps control out of the
                    // allocation code below.
                    goto L_0039DC7C;
                }

L_0039DD7C:
                ctx->SetS32(2, 5439488);

                ctx->SetS32(5, 16);

                ctx->SetU64(31, 3792268uL);

                // The first argument is the word at 5439488 − 26344 = 5413144, with 16 as the
                // second argument, for sub_003AD6B8.
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 4294940952u));

                sub_003AD6B8(ctx, ram);

                // The new node's address from register 2 is kept in register 16 for the follow-up
                // call and the field stores.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

                ctx->SetS32(5, 7);

                ctx->SetU64(31, 3792284uL);

                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                // sub_003ACB48 gets the new node and 7. The slot paths make the same call with 9.
                sub_003ACB48(ctx, ram);

                ctx->SetS32(3, 5242880);

                // Unlike the reuse path, this node is not added to the descriptor's array and its
                // +0 flags are not touched here. Only the tag at +12 and the word 5242880 − 27280
                // = 5215600 at +8 are written.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 12u, ctx->GetU32(17));

                ctx->SetS32(3, ctx->GetS32(3) + -27280);

                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));

                // Always true; the node in register 2 is returned after the +8 store on the next
                // line runs.
                bool branchFromAlloc = ctx->GetU64(0) == ctx->GetU64(0);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 8u, ctx->GetU32(3));

                if (branchFromAlloc)
                {
                    goto L_0039E3D8;
                }

L_0039DDB4:
                ctx->SetS32(18, 4849664);

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)) + 4294961888u));

                bool slot1Exists = !(ctx->GetU64(2) == ctx->GetU64(0));

                // 40 is loaded before the test; it is the second argument to sub_003ACFC8 if the
                // object has to be created.
                ctx->SetS32(5, 40);

                if (slot1Exists)
                {
                    // An existing object is returned as is, already in register 2, so later calls
                    // for this kind skip all the setup below.
                    goto L_0039E3D8;
                }

                ctx->SetS32(2, 5439488);

                ctx->SetU64(31, 3792336uL);

                // The first argument is the word at 5439488 − 26340 = 5413148, the word after the
                // one the pool allocation uses.
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 4294940956u));

                sub_003ACFC8(ctx, ram);

                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

                // Register 17 becomes 3801088 − 7184 = 3793904. It survives the calls below and is
                // stored at the object's +36.
                ctx->SetS32(17, 3801088);

                ctx->SetS32(17, ctx->GetS32(17) + -7184);

                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                ctx->SetU64(31, 3792360uL);

                ctx->SetS32(5, 9);

                // sub_003ACB48 gets the new object and 9.
                sub_003ACB48(ctx, ram);

                ctx->SetS32(3, 5177344);

                ctx->SetS32(4, ctx->GetS32(16) + 12);

                // 5177344 + 4928 = 5182272 is stored at +8 before sub_003A2418 runs on the
                // object's +12 with 8. +8 is later overwritten with 5117392.
                ctx->SetS32(3, ctx->GetS32(3) + 4928);

                ctx->SetS32(5, 8);

                ctx->SetU64(31, 3792384uL);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 8u, ctx->GetU32(3));

                sub_003A2418(ctx, ram);

                // The byte at +32 is zeroed first; the whole word at +32 is then reread so the bit
                // clearing below works on that updated value.
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16)) + 32u, (byte) ctx->GetU32(0));

                ctx->SetS32(5, -257);

                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 0u));

                // −16580608 is 0xFF030000, and OR with 65535 gives 0xFF03FFFF, a mask that clears
                // bits 18 through 23 of the +0 word.
                ctx->SetS32(2, -16580608);

                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32u) + 0u));

                ctx->SetS32(6, -513);

                ctx->SetU64(2, ctx->GetU64(2) | 65535uL);

                ctx->SetS32(8, 5111808);

                // −257 and −513 each lack one bit, so these two ANDs clear bits 8 and 9 of the +32
                // word.
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));

                ctx->SetS32(8, ctx->GetS32(8) + 5584);

                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));

                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32u) + 0u, ctx->GetU32(3));

                ctx->SetS32(2, 262144);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36u) + 0u, ctx->GetU32(17));

                // Bit 18 (262144) is then set, so the field in bits 18–23 ends up as 1. For
                // example, 0x00FC1234 becomes 0x00001234 and then 0x00041234.
                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));

                // The earlier +8 value is replaced with 5111808 + 5584 = 5117392. Register 8 also
                // supplies the offset and call target read below.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 8u, ctx->GetU32(8));

                ctx->SetS32(5, 5177344);

                // The slot is filled before +0 and the indirect call, so anything that reaches
                // this kind during the call finds the object already cached and does not build a
                // second one.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)) + 4294961888u, ctx->GetU32(16));

                ctx->SetS32(6, 5177344);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 0u, ctx->GetU32(4));

                ctx->SetS32(5, ctx->GetS32(5) + -28376);

                ctx->SetS32(6, ctx->GetS32(6) + -28696);

                // The indirect call gets 5148968 in register 5, 5148648 in register 6 and 534 in
                // register 7. The other slot paths pass 538 through 562 in steps of 4.
                ctx->SetS32(7, 534);

                // The signed halfword at 5117392 + 8 is an offset added to the object pointer to
                // form the first argument; the word at 5117392 + 12 is the call target.
                ctx->SetS32(4, (int)((short) Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8)) + 8u)));

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12u));

                {
                // The target is captured into a local before register 4 is rewritten. Only this
                // value decides where CallIndirect goes.
                uint _call_target = (uint) ctx->GetU32(2);
                ctx->SetU64(31, 3792496uL);

                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));

                RuntimeDispatcher.CallIndirect((uint) _call_target, ctx, ram);

                // After the call, the result is reread from the slot rather than taken from the
                // callee, so whatever the slot holds then is returned.
                bool branchTaken = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)) + 4294961888u));

                if (branchTaken)
                {
                    goto L_0039E3D8;
                }
                }

L_0039DE78:
                ctx->SetS32(18, 4849664);

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)) + 4294961892u));

                bool slot2Exists = !(ctx->GetU64(2) == ctx->GetU64(0));

                ctx->SetS32(5, 40);

                if (slot2Exists)
                {
                    goto L_0039E3D8;
                }

                ctx->SetS32(2, 5439488);

                ctx->SetU64(31, 3792532uL);

                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 4294940956u));

                sub_003ACFC8(ctx, ram);

                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

                ctx->SetS32(17, 3801088);

                ctx->SetS32(17, ctx->GetS32(17) + -6704);

                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                ctx->SetU64(31, 3792556uL);

                ctx->SetS32(5, 9);

                sub_003ACB48(ctx, ram);

                ctx->SetS32(3, 5177344);

                ctx->SetS32(4, ctx->GetS32(16) + 12);

                ctx->SetS32(3, ctx->GetS32(3) + 4928);

                ctx->SetS32(5, 8);

                ctx->SetU64(31, 3792580uL);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 8u, ctx->GetU32(3));

                sub_003A2418(ctx, ram);

                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16)) + 32u, (byte) ctx->GetU32(0));

                ctx->SetS32(5, -257);

                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 0u));

                ctx->SetS32(2, -16580608);

                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32u) + 0u));

                ctx->SetS32(6, -513);

                ctx->SetU64(2, ctx->GetU64(2) | 65535uL);

                ctx->SetS32(8, 5111808);

                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));

                ctx->SetS32(8, ctx->GetS32(8) + 5584);

                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));

                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32u) + 0u, ctx->GetU32(3));

                ctx->SetS32(2, 262144);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36u) + 0u, ctx->GetU32(17));

                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 8u, ctx->GetU32(8));

                ctx->SetS32(5, 5177344);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)) + 4294961892u, ctx->GetU32(16));

                ctx->SetS32(6, 5177344);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 0u, ctx->GetU32(4));

                ctx->SetS32(5, ctx->GetS32(5) + -28376);

                ctx->SetS32(6, ctx->GetS32(6) + -28696);

                ctx->SetS32(7, 538);

                ctx->SetS32(4, (int)((short) Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8)) + 8u)));

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12u));

                {
                uint _call_target = (uint) ctx->GetU32(2);
                ctx->SetU64(31, 3792692uL);

                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));

                RuntimeDispatcher.CallIndirect((uint) _call_target, ctx, ram);

                bool branchTaken = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)) + 4294961892u));

                if (branchTaken)
                {
                    goto L_0039E3D8;
                }
                }

L_0039DF3C:
                ctx->SetS32(18, 4849664);

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)) + 4294961896u));

                bool slot3Exists = !(ctx->GetU64(2) == ctx->GetU64(0));

                ctx->SetS32(5, 40);

                if (slot3Exists)
                {
                    goto L_0039E3D8;
                }

                ctx->SetS32(2, 5439488);

                ctx->SetU64(31, 3792728uL);

                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 4294940956u));

                sub_003ACFC8(ctx, ram);

                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

                ctx->SetS32(17, 3801088);

                ctx->SetS32(17, ctx->GetS32(17) + -6512);

                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                ctx->SetU64(31, 3792752uL);

                ctx->SetS32(5, 9);

                sub_003ACB48(ctx, ram);

                ctx->SetS32(3, 5177344);

                ctx->SetS32(4, ctx->GetS32(16) + 12);

                ctx->SetS32(3, ctx->GetS32(3) + 4928);

                ctx->SetS32(5, 8);

                ctx->SetU64(31, 3792776uL);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 8u, ctx->GetU32(3));

                sub_003A2418(ctx, ram);

                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16)) + 32u, (byte) ctx->GetU32(0));

                ctx->SetS32(5, -257);

                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 0u));

                ctx->SetS32(2, -16580608);

                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32u) + 0u));

                ctx->SetS32(6, -513);

                ctx->SetU64(2, ctx->GetU64(2) | 65535uL);

                ctx->SetS32(8, 5111808);

                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));

                ctx->SetS32(8, ctx->GetS32(8) + 5584);

                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));

                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32u) + 0u, ctx->GetU32(3));

                ctx->SetS32(2, 262144);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36u) + 0u, ctx->GetU32(17));

                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 8u, ctx->GetU32(8));

                ctx->SetS32(5, 5177344);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)) + 4294961896u, ctx->GetU32(16));

                ctx->SetS32(6, 5177344);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 0u, ctx->GetU32(4));

                ctx->SetS32(5, ctx->GetS32(5) + -28376);

                ctx->SetS32(6, ctx->GetS32(6) + -28696);

                ctx->SetS32(7, 542);

                ctx->SetS32(4, (int)((short) Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8)) + 8u)));

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12u));

                {
                uint _call_target = (uint) ctx->GetU32(2);
                ctx->SetU64(31, 3792888uL);

                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));

                RuntimeDispatcher.CallIndirect((uint) _call_target, ctx, ram);

                bool branchTaken = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)) + 4294961896u));

                if (branchTaken)
                {
                    goto L_0039E3D8;
                }
                }

L_0039E000:
                ctx->SetS32(18, 4849664);

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)) + 4294961904u));

                bool slot4Exists = !(ctx->GetU64(2) == ctx->GetU64(0));

                ctx->SetS32(5, 40);

                if (slot4Exists)
                {
                    goto L_0039E3D8;
                }

                ctx->SetS32(2, 5439488);

                ctx->SetU64(31, 3792924uL);

                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 4294940956u));

                sub_003ACFC8(ctx, ram);

                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

                ctx->SetS32(17, 3801088);

                ctx->SetS32(17, ctx->GetS32(17) + -5912);

                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                ctx->SetU64(31, 3792948uL);

                ctx->SetS32(5, 9);

                sub_003ACB48(ctx, ram);

                ctx->SetS32(3, 5177344);

                ctx->SetS32(4, ctx->GetS32(16) + 12);

                ctx->SetS32(3, ctx->GetS32(3) + 4928);

                ctx->SetS32(5, 8);

                ctx->SetU64(31, 3792972uL);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 8u, ctx->GetU32(3));

                sub_003A2418(ctx, ram);

                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16)) + 32u, (byte) ctx->GetU32(0));

                ctx->SetS32(5, -257);

                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 0u));

                ctx->SetS32(2, -16580608);

                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32u) + 0u));

                ctx->SetS32(6, -513);

                ctx->SetU64(2, ctx->GetU64(2) | 65535uL);

                ctx->SetS32(8, 5111808);

                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));

                ctx->SetS32(8, ctx->GetS32(8) + 5584);

                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));

                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32u) + 0u, ctx->GetU32(3));

                ctx->SetS32(2, 262144);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36u) + 0u, ctx->GetU32(17));

                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 8u, ctx->GetU32(8));

                ctx->SetS32(5, 5177344);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)) + 4294961904u, ctx->GetU32(16));

                ctx->SetS32(6, 5177344);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 0u, ctx->GetU32(4));

                ctx->SetS32(5, ctx->GetS32(5) + -28376);

                ctx->SetS32(6, ctx->GetS32(6) + -28696);

                ctx->SetS32(7, 546);

                ctx->SetS32(4, (int)((short) Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8)) + 8u)));

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12u));

                {
                uint _call_target = (uint) ctx->GetU32(2);
                ctx->SetU64(31, 3793084uL);

                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));

                RuntimeDispatcher.CallIndirect((uint) _call_target, ctx, ram);

                bool branchTaken = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)) + 4294961904u));

                if (branchTaken)
                {
                    goto L_0039E3D8;
                }
                }

L_0039E0C4:
                ctx->SetS32(18, 4849664);

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)) + 4294961908u));

                bool slot5Exists = !(ctx->GetU64(2) == ctx->GetU64(0));

                ctx->SetS32(5, 40);

                if (slot5Exists)
                {
                    goto L_0039E3D8;
                }

                ctx->SetS32(2, 5439488);

                ctx->SetU64(31, 3793120uL);

                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 4294940956u));

                sub_003ACFC8(ctx, ram);

                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

                ctx->SetS32(17, 3801088);

                ctx->SetS32(17, ctx->GetS32(17) + -5696);

                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                ctx->SetU64(31, 3793144uL);

                ctx->SetS32(5, 9);

                sub_003ACB48(ctx, ram);

                ctx->SetS32(3, 5177344);

                ctx->SetS32(4, ctx->GetS32(16) + 12);

                ctx->SetS32(3, ctx->GetS32(3) + 4928);

                ctx->SetS32(5, 8);

                ctx->SetU64(31, 3793168uL);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 8u, ctx->GetU32(3));

                sub_003A2418(ctx, ram);

                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16)) + 32u, (byte) ctx->GetU32(0));

                ctx->SetS32(5, -257);

                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 0u));

                ctx->SetS32(2, -16580608);

                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32u) + 0u));

                ctx->SetS32(6, -513);

                ctx->SetU64(2, ctx->GetU64(2) | 65535uL);

                ctx->SetS32(8, 5111808);

                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));

                ctx->SetS32(8, ctx->GetS32(8) + 5584);

                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));

                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32u) + 0u, ctx->GetU32(3));

                ctx->SetS32(2, 262144);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36u) + 0u, ctx->GetU32(17));

                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 8u, ctx->GetU32(8));

                ctx->SetS32(5, 5177344);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)) + 4294961908u, ctx->GetU32(16));

                ctx->SetS32(6, 5177344);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 0u, ctx->GetU32(4));

                ctx->SetS32(5, ctx->GetS32(5) + -28376);

                ctx->SetS32(6, ctx->GetS32(6) + -28696);

                ctx->SetS32(7, 550);

                ctx->SetS32(4, (int)((short) Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8)) + 8u)));

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12u));

                {
                uint _call_target = (uint) ctx->GetU32(2);
                ctx->SetU64(31, 3793280uL);

                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));

                RuntimeDispatcher.CallIndirect((uint) _call_target, ctx, ram);

                bool branchTaken = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)) + 4294961908u));

                if (branchTaken)
                {
                    goto L_0039E3D8;
                }
                }

L_0039E188:
                ctx->SetS32(18, 4849664);

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)) + 4294961912u));

                bool slot6Exists = !(ctx->GetU64(2) == ctx->GetU64(0));

                ctx->SetS32(5, 40);

                if (slot6Exists)
                {
                    goto L_0039E3D8;
                }

                ctx->SetS32(2, 5439488);

                ctx->SetU64(31, 3793316uL);

                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 4294940956u));

                sub_003ACFC8(ctx, ram);

                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

                ctx->SetS32(17, 3801088);

                ctx->SetS32(17, ctx->GetS32(17) + -5304);

                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                ctx->SetU64(31, 3793340uL);

                ctx->SetS32(5, 9);

                sub_003ACB48(ctx, ram);

                ctx->SetS32(3, 5177344);

                ctx->SetS32(4, ctx->GetS32(16) + 12);

                ctx->SetS32(3, ctx->GetS32(3) + 4928);

                ctx->SetS32(5, 8);

                ctx->SetU64(31, 3793364uL);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 8u, ctx->GetU32(3));

                sub_003A2418(ctx, ram);

                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16)) + 32u, (byte) ctx->GetU32(0));

                ctx->SetS32(5, -257);

                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 0u));

                ctx->SetS32(2, -16580608);

                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32u) + 0u));

                ctx->SetS32(6, -513);

                ctx->SetU64(2, ctx->GetU64(2) | 65535uL);

                ctx->SetS32(8, 5111808);

                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));

                ctx->SetS32(8, ctx->GetS32(8) + 5584);

                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));

                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32u) + 0u, ctx->GetU32(3));

                ctx->SetS32(2, 262144);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36u) + 0u, ctx->GetU32(17));

                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 8u, ctx->GetU32(8));

                ctx->SetS32(5, 5177344);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)) + 4294961912u, ctx->GetU32(16));

                ctx->SetS32(6, 5177344);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 0u, ctx->GetU32(4));

                ctx->SetS32(5, ctx->GetS32(5) + -28376);

                ctx->SetS32(6, ctx->GetS32(6) + -28696);

                ctx->SetS32(7, 554);

                ctx->SetS32(4, (int)((short) Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8)) + 8u)));

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12u));

                {
                uint _call_target = (uint) ctx->GetU32(2);
                ctx->SetU64(31, 3793476uL);

                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));

                RuntimeDispatcher.CallIndirect((uint) _call_target, ctx, ram);

                bool branchTaken = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)) + 4294961912u));

                if (branchTaken)
                {
                    goto L_0039E3D8;
                }
                }

L_0039E24C:
                ctx->SetS32(18, 4849664);

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)) + 4294961916u));

                bool slot7Exists = !(ctx->GetU64(2) == ctx->GetU64(0));

                ctx->SetS32(5, 40);

                if (slot7Exists)
                {
                    goto L_0039E3D8;
                }

                ctx->SetS32(2, 5439488);

                ctx->SetU64(31, 3793512uL);

                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 4294940956u));

                sub_003ACFC8(ctx, ram);

                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

                ctx->SetS32(17, 3801088);

                ctx->SetS32(17, ctx->GetS32(17) + -4584);

                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                ctx->SetU64(31, 3793536uL);

                ctx->SetS32(5, 9);

                sub_003ACB48(ctx, ram);

                ctx->SetS32(3, 5177344);

                ctx->SetS32(4, ctx->GetS32(16) + 12);

                ctx->SetS32(3, ctx->GetS32(3) + 4928);

                ctx->SetS32(5, 8);

                ctx->SetU64(31, 3793560uL);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 8u, ctx->GetU32(3));

                sub_003A2418(ctx, ram);

                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16)) + 32u, (byte) ctx->GetU32(0));

                ctx->SetS32(5, -257);

                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 0u));

                ctx->SetS32(2, -16580608);

                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32u) + 0u));

                ctx->SetS32(6, -513);

                ctx->SetU64(2, ctx->GetU64(2) | 65535uL);

                ctx->SetS32(8, 5111808);

                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));

                ctx->SetS32(8, ctx->GetS32(8) + 5584);

                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));

                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32u) + 0u, ctx->GetU32(3));

                ctx->SetS32(2, 262144);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36u) + 0u, ctx->GetU32(17));

                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 8u, ctx->GetU32(8));

                ctx->SetS32(5, 5177344);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)) + 4294961916u, ctx->GetU32(16));

                ctx->SetS32(6, 5177344);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 0u, ctx->GetU32(4));

                ctx->SetS32(5, ctx->GetS32(5) + -28376);

                ctx->SetS32(6, ctx->GetS32(6) + -28696);

                ctx->SetS32(7, 558);

                ctx->SetS32(4, (int)((short) Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8)) + 8u)));

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12u));

                {
                uint _call_target = (uint) ctx->GetU32(2);
                ctx->SetU64(31, 3793672uL);

                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));

                RuntimeDispatcher.CallIndirect((uint) _call_target, ctx, ram);

                bool branchTaken = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)) + 4294961916u));

                if (branchTaken)
                {
                    goto L_0039E3D8;
                }
                }

L_0039E310:
                ctx->SetS32(18, 4849664);

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)) + 4294961900u));

                bool slot8Exists = !(ctx->GetU64(2) == ctx->GetU64(0));

                ctx->SetS32(5, 40);

                if (slot8Exists)
                {
                    goto L_0039E3D8;
                }

                ctx->SetS32(2, 5439488);

                ctx->SetU64(31, 3793708uL);

                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 4294940956u));

                sub_003ACFC8(ctx, ram);

                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

                ctx->SetS32(17, 3801088);

                ctx->SetS32(17, ctx->GetS32(17) + -6232);

                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                ctx->SetU64(31, 3793732uL);

                ctx->SetS32(5, 9);

                sub_003ACB48(ctx, ram);

                ctx->SetS32(3, 5177344);

                ctx->SetS32(4, ctx->GetS32(16) + 12);

                ctx->SetS32(3, ctx->GetS32(3) + 4928);

                ctx->SetS32(5, 8);

                ctx->SetU64(31, 3793756uL);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 8u, ctx->GetU32(3));

                sub_003A2418(ctx, ram);

                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16)) + 32u, (byte) ctx->GetU32(0));

                ctx->SetS32(5, -257);

                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 0u));

                ctx->SetS32(2, -16580608);

                ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32u) + 0u));

                ctx->SetS32(6, -513);

                ctx->SetU64(2, ctx->GetU64(2) | 65535uL);

                ctx->SetS32(8, 5111808);

                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));

                ctx->SetS32(8, ctx->GetS32(8) + 5584);

                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));

                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32u) + 0u, ctx->GetU32(3));

                ctx->SetS32(2, 262144);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36u) + 0u, ctx->GetU32(17));

                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 8u, ctx->GetU32(8));

                ctx->SetS32(5, 5177344);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)) + 4294961900u, ctx->GetU32(16));

                ctx->SetS32(6, 5177344);

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 0u, ctx->GetU32(4));

                ctx->SetS32(5, ctx->GetS32(5) + -28376);

                ctx->SetS32(6, ctx->GetS32(6) + -28696);

                ctx->SetS32(7, 562);

                ctx->SetS32(4, (int)((short) Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8)) + 8u)));

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12u));

                {
                uint _call_target = (uint) ctx->GetU32(2);
                ctx->SetU64(31, 3793868uL);

                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));

                RuntimeDispatcher.CallIndirect((uint) _call_target, ctx, ram);

                bool branchTaken = ctx->GetU64(0) == ctx->GetU64(0);

                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)) + 4294961900u));

                // Always taken, so no slot path ever falls into the zero-result label below.
                if (branchTaken)
                {
                    goto L_0039E3D8;
                }
                }
            }

// Zero result, reached by falling through when the kind is outside 1..107, or through the table
// entry 3793876.
L_0039E3D4:
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }

// Common exit: the saved vectors and register 31 are reloaded from the same frame offsets used on
// entry. Register 2 is not touched here and carries the result.
L_0039E3D8:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 48u));

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 32u));

        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 16u));

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)) + 0u));

        // Releases the 64-byte frame, returning register 29 to its value on entry.
        ctx->SetS32(29, ctx->GetS32(29) + 64);

        // OnReturn gets the return address restored just above, so any path that changes register
        // 31 after the save must go through this block.
        RuntimeDispatcher.OnReturn(ctx, (uint) ctx->GetU32(31)); return;
    }

}
