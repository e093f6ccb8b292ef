/*
 * Fills a set of 16-byte stack slots from words and halfwords read through the first two
 * arguments, passes them through a long fixed series of guest calls, and returns the result of one
 * final call. It works on the emulated CPU state in ctx and on guest RAM, and follows the MIPS
 * convention: r29 is the stack pointer, r31 the return address, r4 to r7 carry arguments, r2
 * carries the result, and r16 to r22 are callee-saved. The incoming a0, a1 and a2 are kept in r21,
 * r16 and r22 across calls. Ten slots at sp+0 to sp+144 are set up first. Slot sp+16 is then
 * handed to sub_003DE970 many times, each time with a fixed address or a value built in
 * temporaries at sp+160 to sp+272. Every slot is finally passed to sub_003DE4A8 before the frame
 * is released.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // PS2 0x004606A8 - guest stack frame 416 bytes
    public static unsafe void sub_004606A8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns at once, before the frame is allocated
        // or any register is saved, so none of the steps below run and r29 is left unchanged.
        if (RuntimeDispatcher.CheckEntry(0x004606A8, ctx, ram)) return;
        // Allocates the 416-byte guest frame. The top 128 bytes hold saved state: r31 at sp+288 (8
        // bytes) and r16 to r22 as 128-bit values at sp+304 through sp+400, ending exactly at
        // sp+416. Offsets 0 to 287 are locals: ten 16-byte slots at sp+0 to sp+144 and temporaries
        // at sp+160 to sp+272.
        ctx->SetS32(29, ctx->GetS32(29) + -416);
        // Each callee-saved register is stored before its first overwrite. For example, r21 is
        // saved here and replaced with a0 two lines later, so moving a store below the matching
        // Set would lose the caller's value.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(16));
        // Adding register 0, the MIPS zero register, makes this a plain copy. r21 keeps a0, a
        // guest address, for the whole method because r4 is reused for every call.
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(22));
        // r4 is pointed at slot sp+0 for the first sub_003DE498 call; a0 was copied to r21 just
        // before, since this overwrites it.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(17));
        // r16 keeps a1 until the a1 block below, where it is tested against zero and used as the
        // base for reading six words.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(20));
        // r31 is saved as 64 bits before the next line replaces it with a call-site address; the
        // epilogue reloads it and hands it to OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetU64(31));
        // Before every call r31 is set to a guest address, as a jump-and-link would do, so the
        // callee sees a return address; each call site uses its own value.
        ctx->SetU64(31, 0x004606e0ul);
        // r22 keeps a2 across all calls; whether it is zero selects between two variants of two
        // later steps.
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
// b_003de498
        sub_003DE498(ctx, ram);
        // The first word at a0 becomes the third argument for sub_003D1FB8, which also gets slot
        // sp+0 and a fixed address.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
        // Fixed addresses are built in two steps, a base of 5242880 plus an offset; here 5242880 +
        // 24448 = 5267328. The same base with different offsets appears before many later calls.
        ctx->SetS32(5, 5242880);
        // Argument registers are not preserved across calls, so r4 is set to sp+0 again rather
        // than relying on its value from the previous call.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x004606f4ul);
        ctx->SetS32(5, ctx->GetS32(5) + 24448);
// b_003d1fb8
        sub_003D1FB8(ctx, ram);
        ctx->SetU64(31, 0x004606fcul);
        // Slots sp+16 through sp+80 are each passed alone to sub_003DE498, in ascending 16-byte
        // steps.
        ctx->SetS32(4, ctx->GetS32(29) + 16);
// b_003de498
        sub_003DE498(ctx, ram);
        ctx->SetU64(31, 0x00460704ul);
        ctx->SetS32(4, ctx->GetS32(29) + 32);
// b_003de498
        sub_003DE498(ctx, ram);
        ctx->SetU64(31, 0x0046070cul);
        ctx->SetS32(4, ctx->GetS32(29) + 48);
// b_003de498
        sub_003DE498(ctx, ram);
        ctx->SetU64(31, 0x00460714ul);
        ctx->SetS32(4, ctx->GetS32(29) + 64);
// b_003de498
        sub_003DE498(ctx, ram);
        ctx->SetU64(31, 0x0046071cul);
        ctx->SetS32(4, ctx->GetS32(29) + 80);
// b_003de498
        sub_003DE498(ctx, ram);
        // Slots sp+96, sp+112, sp+128 and sp+144 are each passed to sub_003DE540 with their own
        // fixed address, at offsets 24456, 24472, 24488 and 24112 from the base.
        ctx->SetS32(5, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 96);
        ctx->SetU64(31, 0x0046072cul);
        ctx->SetS32(5, ctx->GetS32(5) + 24456);
// b_003de540
        sub_003DE540(ctx, ram);
        ctx->SetS32(5, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 112);
        ctx->SetU64(31, 0x0046073cul);
        ctx->SetS32(5, ctx->GetS32(5) + 24472);
// b_003de540
        sub_003DE540(ctx, ram);
        ctx->SetS32(5, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 128);
        ctx->SetU64(31, 0x0046074cul);
        ctx->SetS32(5, ctx->GetS32(5) + 24488);
// b_003de540
        sub_003DE540(ctx, ram);
        ctx->SetS32(5, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 144);
        ctx->SetU64(31, 0x0046075cul);
        ctx->SetS32(5, ctx->GetS32(5) + 24112);
// b_003de540
        sub_003DE540(ctx, ram);
        // r18 is pointed at slot sp+32 and kept for the override step in the a1 block. The
        // halfword at a0+18 is read as unsigned, so it ranges from 0 to 65535.
        ctx->SetS32(18, ctx->GetS32(29) + 32);
        ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 18u));
        ctx->SetU64(31, 0x0046076cul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
// b_003de9e8
        sub_003DE9E8(ctx, ram);
        // Same as for slot 32, but the halfword at a0+20 goes into slot sp+48, whose address is
        // kept in r20.
        ctx->SetS32(20, ctx->GetS32(29) + 48);
        ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 20u));
        ctx->SetU64(31, 0x0046077cul);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
// b_003de9e8
        sub_003DE9E8(ctx, ram);
        // Slot sp+64, kept in r17, receives twice the a0+18 halfword. For example, 320 becomes
        // 640, and even 65535 gives 131070, so the doubled value fits in 32 bits.
        ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 18u));
        ctx->SetS32(17, ctx->GetS32(29) + 64);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00460790ul);
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 1));
// b_003de9e8
        sub_003DE9E8(ctx, ram);
        // Slot sp+80, kept in r19, receives twice the a0+20 halfword, mirroring the pairing of
        // slots 32 and 64.
        ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 20u));
        ctx->SetS32(19, ctx->GetS32(29) + 80);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x004607a4ul);
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 1));
// b_003de9e8
        sub_003DE9E8(ctx, ram);
        // When a1 is zero none of its fields are read, the slots keep the values set up above, and
        // r17 is set to slot sp+16 for the steps after this block.
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            ctx->SetS32(17, ctx->GetS32(29) + 16);
        }
        else
        {
            // A nonzero word at a1+0 is passed again for slot 32 through r18, and doubled for slot
            // 64 through r17. For example, a word of 400 gives 400 and 800. A zero word leaves
            // both slots as they were.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                // Both paths of this test end with r5 holding the word at a1+4, which the next
                // test reads.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            }
            else
            {
                ctx->SetU64(31, 0x004607c0);
                // r5 still holds the word at a1+0 here, so it becomes the value for slot 32
                // without being reloaded.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
// b_003de9e8
                sub_003DE9E8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x004607d0);
                ctx->SetS32(5, (int)(ctx->GetU32(5) << 1));
// b_003de9e8
                sub_003DE9E8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            }
            // The word at a1+4 works the same way for the other pair: slot 48 through r20 and slot
            // 80, doubled, through r19. Both paths then leave the word at a1+8 in r5.
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            }
            else
            {
                ctx->SetU64(31, 0x004607E4);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
// b_003de9e8
                sub_003DE9E8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x004607f4);
                ctx->SetS32(5, (int)(ctx->GetU32(5) << 1));
// b_003de9e8
                sub_003DE9E8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            }
            // The words at a1+8, a1+12, a1+16 and a1+20 are each used as guest addresses and their
            // first byte is read, so each must point to readable guest memory whenever a1 is
            // nonzero. A nonzero first byte passes that address to sub_003DE5E0 for slots 96, 112,
            // 128 and 144 in turn; a zero byte leaves the slot as sub_003DE540 set it up.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            }
            else
            {
                ctx->SetU64(31, 0x0046080C);
                ctx->SetS32(4, ctx->GetS32(29) + 96);
// b_003de5e0
                sub_003DE5E0(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            }
            // Second byte test: the address from a1+12 goes to slot sp+112 only if its first byte
            // is nonzero, and r5 moves on to a1+16 either way.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            }
            else
            {
                ctx->SetU64(31, 0x00460824ul);
                ctx->SetS32(4, ctx->GetS32(29) + 112);
// b_003de5e0
                sub_003DE5E0(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            }
            // Third byte test: the address from a1+16 goes to slot sp+128 when its first byte is
            // nonzero.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            }
            else
            {
                ctx->SetU64(31, 0x0046083cul);
                ctx->SetS32(4, ctx->GetS32(29) + 128);
// b_003de5e0
                sub_003DE5E0(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            }
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
            // The result of the last byte test is kept in a local because r17 is set before the
            // branch. On every path through the a1 block r17 ends as sp+16.
            bool lastFieldEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(17, ctx->GetS32(29) + 16);
            if (!lastFieldEmpty)
            {
                ctx->SetU64(31, 0x00460854);
                ctx->SetS32(4, ctx->GetS32(29) + 144);
// b_003de5e0
                sub_003DE5E0(ctx, ram);
                ctx->SetS32(17, ctx->GetS32(29) + 16);
            }
        }
        // From here on, slot sp+16, addressed through r17 and then r18, is the r4 target of every
        // sub_003DE970 call. It first receives a fixed address, at offset 24496, through
        // sub_003DE5E0.
        ctx->SetS32(5, 5242880);
        ctx->SetS32(5, ctx->GetS32(5) + 24496);
        ctx->SetU64(31, 0x00460868ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
// b_003de5e0
        sub_003DE5E0(ctx, ram);
        // r19 keeps the bare base 5242880 so the r16 address can be rebuilt from it later. r16
        // becomes 5242880 + 24544 = 5267424 after the next call.
        ctx->SetS32(16, 5242880);
        ctx->SetS32(5, 5242880);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + 24512);
        ctx->SetU64(31, 0x00460880ul);
        ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
// b_003de970
        sub_003DE970(ctx, ram);
        // r16 now holds the fixed address that every second sub_003DE3C8 call of an entry receives
        // in r6.
        ctx->SetS32(16, ctx->GetS32(16) + 24544);
        // Each entry for slot 16 follows one six-call pattern. sub_003DE3C8 sets up a temporary
        // (here sp+176) from a fixed address in r5 and the first word of a source slot in r6 (here
        // slot 32). A second sub_003DE3C8 sets up sp+160 from that temporary's first word and the
        // r16 address. sub_003DE970 then gets slot 16 and sp+160's first word. Finally
        // sub_003DE4A8 is called on sp+160 and on the first temporary, each with its own first
        // word. Keep this order, because sp+160 is used again by every entry.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(5, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
        ctx->SetU64(31, 0x00460898ul);
        ctx->SetS32(5, ctx->GetS32(5) + 24528);
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        // r18 is moved from slot 32 to slot sp+16, the same slot r17 holds; later entries use r18
        // as the sub_003DE970 target.
        ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        ctx->SetU64(31, 0x004608acul);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        // A slot's first word is read only after the call that received that slot, so these reads
        // cannot move above their calls.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x004608b8ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
// b_003de970
        sub_003DE970(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x004608c4ul);
        ctx->SetS32(4, ctx->GetS32(29) + 160);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(31, 0x004608d0ul);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        // Same pattern with source slot 48, temporary sp+192 and offset 24552.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(5, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 192);
        ctx->SetU64(31, 0x004608e4ul);
        ctx->SetS32(5, ctx->GetS32(5) + 24552);
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        ctx->SetU64(31, 0x004608f4ul);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460900ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
// b_003de970
        sub_003DE970(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x0046090cul);
        ctx->SetS32(4, ctx->GetS32(29) + 160);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetU64(31, 0x00460918ul);
        ctx->SetS32(4, ctx->GetS32(29) + 192);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        // Same pattern with source slot 96, temporary sp+208 and offset 24568.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(5, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 208);
        ctx->SetU64(31, 0x0046092cul);
        ctx->SetS32(5, ctx->GetS32(5) + 24568);
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        ctx->SetU64(31, 0x0046093cul);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460948ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
// b_003de970
        sub_003DE970(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460954ul);
        ctx->SetS32(4, ctx->GetS32(29) + 160);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetU64(31, 0x00460960ul);
        ctx->SetS32(4, ctx->GetS32(29) + 208);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        // Same pattern with source slot 112, temporary sp+224 and offset 24584.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetS32(5, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 224);
        ctx->SetU64(31, 0x00460974ul);
        ctx->SetS32(5, ctx->GetS32(5) + 24584);
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        ctx->SetU64(31, 0x00460984ul);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460990ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
// b_003de970
        sub_003DE970(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x0046099cul);
        ctx->SetS32(4, ctx->GetS32(29) + 160);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetU64(31, 0x004609a8ul);
        ctx->SetS32(4, ctx->GetS32(29) + 224);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        // Three fixed addresses, at offsets 24600, 24624 and 24648, go straight to slot 16 through
        // sub_003DE970 without a temporary.
        ctx->SetS32(5, 5242880);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x004609b8ul);
        ctx->SetS32(5, ctx->GetS32(5) + 24600);
// b_003de970
        sub_003DE970(ctx, ram);
        ctx->SetS32(5, 5242880);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x004609c8ul);
        ctx->SetS32(5, ctx->GetS32(5) + 24624);
// b_003de970
        sub_003DE970(ctx, ram);
        ctx->SetS32(5, 5242880);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x004609d8ul);
        ctx->SetS32(5, ctx->GetS32(5) + 24648);
// b_003de970
        sub_003DE970(ctx, ram);
        // Slot 128 is the source for two entries in a row: offset 24672 with temporary sp+240,
        // then offset 24680 with sp+256.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(5, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 240);
        ctx->SetU64(31, 0x004609ecul);
        ctx->SetS32(5, ctx->GetS32(5) + 24672);
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        ctx->SetU64(31, 0x004609fcul);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460a08ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
// b_003de970
        sub_003DE970(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460a14ul);
        ctx->SetS32(4, ctx->GetS32(29) + 160);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetU64(31, 0x00460a20ul);
        ctx->SetS32(4, ctx->GetS32(29) + 240);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(5, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 256);
        ctx->SetU64(31, 0x00460a34ul);
        ctx->SetS32(5, ctx->GetS32(5) + 24680);
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        ctx->SetU64(31, 0x00460a44ul);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460a50ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
// b_003de970
        sub_003DE970(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460a5cul);
        ctx->SetS32(4, ctx->GetS32(29) + 160);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetU64(31, 0x00460a68ul);
        ctx->SetS32(4, ctx->GetS32(29) + 256);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        // a2 chooses the source slots for the next two entries. When it is zero these are slots 32
        // and 48; otherwise they are the doubled slots 64 and 80, with the first temporary at
        // sp+272 instead of sp+176. Both variants use the offsets 24688 and 24704, and both end by
        // loading slot 96's first word into r6 for the entry after the branch.
        if (ctx->GetU64(22) == ctx->GetU64(0))
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(5, 5242880);
            ctx->SetS32(4, ctx->GetS32(29) + 176);
            ctx->SetU64(31, 0x00460b18ul);
            ctx->SetS32(5, ctx->GetS32(5) + 24688);
// b_003de3c8
            sub_003DE3C8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetS32(4, ctx->GetS32(29) + 160);
            ctx->SetU64(31, 0x00460b28ul);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
// b_003de3c8
            sub_003DE3C8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetU64(31, 0x00460b34ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
// b_003de970
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetU64(31, 0x00460b40ul);
            ctx->SetS32(4, ctx->GetS32(29) + 160);
// b_003de4a8
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetU64(31, 0x00460b4cul);
            ctx->SetS32(4, ctx->GetS32(29) + 176);
// b_003de4a8
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(5, 5242880);
            ctx->SetS32(4, ctx->GetS32(29) + 176);
            ctx->SetU64(31, 0x00460b60ul);
            ctx->SetS32(5, ctx->GetS32(5) + 24704);
// b_003de3c8
            sub_003DE3C8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetS32(4, ctx->GetS32(29) + 160);
            ctx->SetU64(31, 0x00460b70ul);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
// b_003de3c8
            sub_003DE3C8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetU64(31, 0x00460b7cul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
// b_003de970
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetU64(31, 0x00460b88ul);
            ctx->SetS32(4, ctx->GetS32(29) + 160);
// b_003de4a8
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetU64(31, 0x00460b94ul);
            ctx->SetS32(4, ctx->GetS32(29) + 176);
// b_003de4a8
            sub_003DE4A8(ctx, ram);
            // r6 is loaded at the end of both branches so the call after them gets slot 96's word
            // whatever a2 is.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        }
        else
        {
            // For nonzero a2, slot 64 is the source with temporary sp+272; slot 80 follows with
            // sp+176.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetS32(5, 5242880);
            ctx->SetS32(4, ctx->GetS32(29) + 272);
            ctx->SetU64(31, 0x00460a84ul);
            ctx->SetS32(5, ctx->GetS32(5) + 24688);
// b_003de3c8
            sub_003DE3C8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272u));
            ctx->SetS32(4, ctx->GetS32(29) + 160);
            ctx->SetU64(31, 0x00460a94ul);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
// b_003de3c8
            sub_003DE3C8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetU64(31, 0x00460aa0ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
// b_003de970
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetU64(31, 0x00460aacul);
            ctx->SetS32(4, ctx->GetS32(29) + 160);
// b_003de4a8
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272u));
            ctx->SetU64(31, 0x00460ab8ul);
            ctx->SetS32(4, ctx->GetS32(29) + 272);
// b_003de4a8
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetS32(5, 5242880);
            ctx->SetS32(4, ctx->GetS32(29) + 176);
            ctx->SetU64(31, 0x00460accul);
            ctx->SetS32(5, ctx->GetS32(5) + 24704);
// b_003de3c8
            sub_003DE3C8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetS32(4, ctx->GetS32(29) + 160);
            ctx->SetU64(31, 0x00460adcul);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
// b_003de3c8
            sub_003DE3C8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetU64(31, 0x00460ae8ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
// b_003de970
            sub_003DE970(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetU64(31, 0x00460af4ul);
            ctx->SetS32(4, ctx->GetS32(29) + 160);
// b_003de4a8
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetU64(31, 0x00460b00ul);
            ctx->SetS32(4, ctx->GetS32(29) + 176);
// b_003de4a8
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        }
        // Entry for slot 96 with offset 24720, using the r6 loaded at the end of both branches.
        ctx->SetS32(5, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
        ctx->SetU64(31, 0x00460ba8ul);
        ctx->SetS32(5, ctx->GetS32(5) + 24720);
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        // r16 is recomputed from r19 as 5242880 + 24544 = 5267424, the value it already held, so
        // the second call of each entry keeps getting that address.
        ctx->SetS32(16, ctx->GetS32(19) + 24544);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        ctx->SetU64(31, 0x00460bbcul);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460bc8ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
// b_003de970
        sub_003DE970(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460bd4ul);
        ctx->SetS32(4, ctx->GetS32(29) + 160);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(31, 0x00460be0ul);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        // Same pattern with source slot 112 and offset 24736.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetS32(5, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
        ctx->SetU64(31, 0x00460bf4ul);
        ctx->SetS32(5, ctx->GetS32(5) + 24736);
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        ctx->SetU64(31, 0x00460c04ul);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460c10ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
// b_003de970
        sub_003DE970(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460c1cul);
        ctx->SetS32(4, ctx->GetS32(29) + 160);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(31, 0x00460c28ul);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        // Three more fixed addresses, at offsets 24752, 24776 and 24800, go directly to slot 16.
        ctx->SetS32(5, 5242880);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00460c38ul);
        ctx->SetS32(5, ctx->GetS32(5) + 24752);
// b_003de970
        sub_003DE970(ctx, ram);
        ctx->SetS32(5, 5242880);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00460c48ul);
        ctx->SetS32(5, ctx->GetS32(5) + 24776);
// b_003de970
        sub_003DE970(ctx, ram);
        ctx->SetS32(5, 5242880);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00460c58ul);
        ctx->SetS32(5, ctx->GetS32(5) + 24800);
// b_003de970
        sub_003DE970(ctx, ram);
        // Slot 128 again feeds two consecutive entries, with offsets 24824 and 24832.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(5, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
        ctx->SetU64(31, 0x00460c6cul);
        ctx->SetS32(5, ctx->GetS32(5) + 24824);
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        ctx->SetU64(31, 0x00460c7cul);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460c88ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
// b_003de970
        sub_003DE970(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460c94ul);
        ctx->SetS32(4, ctx->GetS32(29) + 160);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(31, 0x00460ca0ul);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(5, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
        ctx->SetU64(31, 0x00460cb4ul);
        ctx->SetS32(5, ctx->GetS32(5) + 24832);
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        ctx->SetU64(31, 0x00460cc4ul);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460cd0ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
// b_003de970
        sub_003DE970(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460cdc);
        ctx->SetS32(4, ctx->GetS32(29) + 160);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(31, 0x00460ce8ul);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        // Second pass over slots 32, 48, 96 and 112 with offsets 24840, 24856, 24872 and 24888.
        // Unlike the a2 branch, this pass always uses the single-value slots.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(5, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
        ctx->SetU64(31, 0x00460cfcul);
        ctx->SetS32(5, ctx->GetS32(5) + 24840);
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        ctx->SetU64(31, 0x00460d0cul);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460d18ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
// b_003de970
        sub_003DE970(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460d24ul);
        ctx->SetS32(4, ctx->GetS32(29) + 160);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(31, 0x00460d30ul);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(5, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
        ctx->SetU64(31, 0x00460d44ul);
        ctx->SetS32(5, ctx->GetS32(5) + 24856);
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        ctx->SetU64(31, 0x00460d54ul);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460d60ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
// b_003de970
        sub_003DE970(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460d6cul);
        ctx->SetS32(4, ctx->GetS32(29) + 160);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(31, 0x00460d78ul);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(5, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
        ctx->SetU64(31, 0x00460d8cul);
        ctx->SetS32(5, ctx->GetS32(5) + 24872);
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        ctx->SetU64(31, 0x00460d9cul);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460da8ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
// b_003de970
        sub_003DE970(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460db4ul);
        ctx->SetS32(4, ctx->GetS32(29) + 160);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(31, 0x00460dc0ul);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetS32(5, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
        ctx->SetU64(31, 0x00460dd4ul);
        ctx->SetS32(5, ctx->GetS32(5) + 24888);
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        ctx->SetU64(31, 0x00460de4ul);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460df0ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
// b_003de970
        sub_003DE970(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460dfcul);
        ctx->SetS32(4, ctx->GetS32(29) + 160);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(31, 0x00460e08ul);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        // Two fixed addresses, at offsets 24904 and 24928, go directly to slot 16.
        ctx->SetS32(5, 5242880);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00460e18ul);
        ctx->SetS32(5, ctx->GetS32(5) + 24904);
// b_003de970
        sub_003DE970(ctx, ram);
        ctx->SetS32(5, 5242880);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00460e28ul);
        ctx->SetS32(5, ctx->GetS32(5) + 24928);
// b_003de970
        sub_003DE970(ctx, ram);
        // a2 picks the fixed address for slot 16: offset 24976 when a2 is zero, 24952 otherwise.
        // Both paths load slot 128's first word into r6 for the entry after the branch.
        if (ctx->GetU64(22) == ctx->GetU64(0))
        {
            ctx->SetS32(5, 5242880);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00460e54ul);
            ctx->SetS32(5, ctx->GetS32(5) + 24976);
// b_003de970
            sub_003DE970(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        }
        else
        {
            ctx->SetS32(5, 5242880);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00460e40ul);
            ctx->SetS32(5, ctx->GetS32(5) + 24952);
// b_003de970
            sub_003DE970(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        }
        // Slot 128 feeds two more entries, with offsets 25000 and 25008.
        ctx->SetS32(5, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
        ctx->SetU64(31, 0x00460e68ul);
        ctx->SetS32(5, ctx->GetS32(5) + 25000);
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        // r16 is rebuilt from r19 once more, to the same address 5267424.
        ctx->SetS32(16, ctx->GetS32(19) + 24544);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        ctx->SetU64(31, 0x00460e7cul);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460e88ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
// b_003de970
        sub_003DE970(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460e94ul);
        ctx->SetS32(4, ctx->GetS32(29) + 160);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(31, 0x00460ea0ul);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(5, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
        ctx->SetU64(31, 0x00460eb4ul);
        ctx->SetS32(5, ctx->GetS32(5) + 25008);
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        ctx->SetU64(31, 0x00460ec4ul);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460ed0ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
// b_003de970
        sub_003DE970(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460edcul);
        ctx->SetS32(4, ctx->GetS32(29) + 160);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(31, 0x00460ee8ul);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        // The last entry uses slot 144, which holds either the a1+20 address or what sub_003DE540
        // set up.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetS32(5, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
        ctx->SetU64(31, 0x00460efcul);
        ctx->SetS32(5, ctx->GetS32(5) + 25016);
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        ctx->SetU64(31, 0x00460f0cul);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
// b_003de3c8
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460f18ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
// b_003de970
        sub_003DE970(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, 0x00460f24ul);
        ctx->SetS32(4, ctx->GetS32(29) + 160);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(31, 0x00460f30ul);
        ctx->SetS32(4, ctx->GetS32(29) + 176);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        // Gathers the final call's inputs. r17 takes slot 0's first word and r16 takes slot 16's
        // first word. sub_003DE6A8 is given slot 16 itself, and its r2 result becomes the fourth
        // argument.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00460f40ul);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
// b_003de6a8
        sub_003DE6A8(ctx, ram);
        // sub_00464590 receives a0, slot 0's word, slot 16's word and the sub_003DE6A8 result in
        // r4 to r7.
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00460f54ul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00464590(ctx, ram);
        // The sub_00464590 result is moved into r16 to survive the cleanup calls. Each slot is
        // then passed to sub_003DE4A8 with its first word, in reverse order from sp+144 down to
        // sp+0.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00460f64ul);
        ctx->SetS32(4, ctx->GetS32(29) + 144);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetU64(31, 0x00460f70ul);
        ctx->SetS32(4, ctx->GetS32(29) + 128);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, 0x00460f7cul);
        ctx->SetS32(4, ctx->GetS32(29) + 112);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, 0x00460f88ul);
        ctx->SetS32(4, ctx->GetS32(29) + 96);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, 0x00460f94ul);
        ctx->SetS32(4, ctx->GetS32(29) + 80);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, 0x00460fa0ul);
        ctx->SetS32(4, ctx->GetS32(29) + 64);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, 0x00460facul);
        ctx->SetS32(4, ctx->GetS32(29) + 48);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, 0x00460fb8ul);
        ctx->SetS32(4, ctx->GetS32(29) + 32);
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        // r18 still holds sp+16, so it serves as the slot address for this cleanup call.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, 0x00460fc4ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(31, 0x00460fd0ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
// b_003de4a8
        sub_003DE4A8(ctx, ram);
        // r2 is not preserved across calls, so it is restored from r16 and the method returns the
        // sub_00464590 result.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Reloads r16 to r22 and r31 from the same save offsets the prologue used. These reads are
        // independent of each other, but all must come before r29 is raised.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 288u));
        // Releases the 416-byte frame, so r29 returns to the caller's value; OnReturn then
        // receives the restored r31.
        ctx->SetS32(29, ctx->GetS32(29) + 416);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
