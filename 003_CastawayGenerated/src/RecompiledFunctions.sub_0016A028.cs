/*
 * Runs one guest routine against the emulated registers in ctx and the guest memory in ram. It
 * takes an object pointer in register 4 and a source block pointer in register 5, then picks a
 * 32-byte table entry using an index read from the source block and links the entry to the object.
 * It then walks two constant tables copied onto the stack, pairing sub_0014F4C0 or sub_0014F740
 * with sub_00462EE8 for each record. Next it fills and flags the object from the source block, and
 * a final group of calls runs only when sub_0015A078 returns nonzero. Registers 16-23, 30 and 31
 * are saved in a 288-byte frame and restored before OnReturn.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;
using static Castaway.Generated.RecompiledFunctions;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Guest registers 29 and 31 act as stack pointer and return address, and each call below first
    /// sets register 31 to the guest address the callee returns to. Register 0 supplies zero for
    /// every copy and clear.
    /// </summary>
    public static unsafe void sub_0016A028(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the frame setup, so
        // nothing below runs for that entry.
        if (CheckEntry(0x0016A028u, ctx, ram)) return;
        // Reserves 288 bytes. The saves at offsets 128-272 and the restores in the epilogue must
        // use matching offsets, and the epilogue gives the 288 bytes back.
        ctx->SetS32(29, ctx->GetS32(29) + -288);
        ctx->SetS32(2, 4915200);
        Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(16));
        ctx->SetS32(6, 4915200);
        Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(17));
        ctx->SetS32(16, 4915200);
        Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(18));
        // Register 17 keeps the incoming object pointer for the whole routine, because register 4
        // is overwritten two lines below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(20));
        ctx->SetS32(4, 4784128);
        Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(21));
        ctx->SetS32(16, ctx->GetS32(16) + 2248);
        Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(23));
        ctx->SetS32(21, ctx->GetS32(29) + 64);
        Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(30));
        // Register 23 keeps the second argument, the source block, which is read at offset 4 now
        // and copied into the object later.
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(19));
        // Register 4 already holds 4784128 here, so register 30 keeps that base for the second
        // read of offset 8160 after the loops, not the original argument.
        ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(22));
        Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(31));
        // The word at source+4 becomes the table index: it is stored as the object's first word
        // and shifted left by 5, so index 3 selects the entry 96 bytes in.
        ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(23) + 4u)));
        // The 56 bytes at this address are copied to sp+0..55 as the seven 8-byte records the
        // first loop walks. Each left/right pair moves one doubleword regardless of alignment.
        ctx->SetS32(9, ctx->GetS32(2) + 2192);
        LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(9) + 7u);
        LoadDoubleRight(ctx, ram, 5, ctx->GetU32(9));
        LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(9) + 15u);
        LoadDoubleRight(ctx, ram, 7, ctx->GetU32(9) + 8u);
        LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(9) + 23u);
        LoadDoubleRight(ctx, ram, 8, ctx->GetU32(9) + 16u);
        StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
        StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29));
        StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15u);
        StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8u);
        StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23u);
        StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16u);
        LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(9) + 31u);
        LoadDoubleRight(ctx, ram, 5, ctx->GetU32(9) + 24u);
        LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(9) + 39u);
        LoadDoubleRight(ctx, ram, 7, ctx->GetU32(9) + 32u);
        LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(9) + 47u);
        LoadDoubleRight(ctx, ram, 8, ctx->GetU32(9) + 40u);
        StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 31u);
        StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 24u);
        StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 39u);
        StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 32u);
        StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 47u);
        StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 40u);
        LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(9) + 55u);
        LoadDoubleRight(ctx, ram, 5, ctx->GetU32(9) + 48u);
        StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 55u);
        StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 48u);
        Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
        ctx->SetS32(2, 4849664);
        // Holds a pointer to the table base pointer. It is dereferenced below, and the same global
        // is read again after the loops.
        ctx->SetS32(5, unchecked((int)Read32(ctx, ram, ctx->GetU32(4) + 8160u)));
        ctx->SetS32(3, unchecked((int)ctx->GetU32(3)) << 5);
        // Clears the flag word that a later branch ORs bit 8 or bit 4 into.
        Write32(ctx, ram, ctx->GetU32(17) + 436u, ctx->GetU32(0));
        // Copies 32 bytes to sp+64..95, where register 21 already points, giving the four 8-byte
        // records of the second loop.
        ctx->SetS32(9, ctx->GetS32(6) + -1032);
        LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(9) + 7u);
        LoadDoubleRight(ctx, ram, 4, ctx->GetU32(9));
        LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(9) + 15u);
        LoadDoubleRight(ctx, ram, 7, ctx->GetU32(9) + 8u);
        LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(9) + 23u);
        LoadDoubleRight(ctx, ram, 8, ctx->GetU32(9) + 16u);
        StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 71u);
        StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 64u);
        StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 79u);
        StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 72u);
        StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 87u);
        StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 80u);
        LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(9) + 31u);
        LoadDoubleRight(ctx, ram, 4, ctx->GetU32(9) + 24u);
        StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 95u);
        StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 88u);
        // This is the argument for sub_004111C0. Its result in register 2 is kept in register 20
        // and passed to sub_00462CF0 and to every sub_00462EE8 call.
        ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(2) + 1664u)));
        ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(5))));
        // Register 18 is the selected 32-byte entry, table base plus index*32. Offsets 28 and 24
        // get zero and the object pointer before any call sees the entry.
        ctx->SetS32(18, ctx->GetS32(3) + ctx->GetS32(2));
        Write32(ctx, ram, ctx->GetU32(18) + 28u, ctx->GetU32(0));
        ctx->SetU64(31, 1483104uL);
        Write32(ctx, ram, ctx->GetU32(18) + 24u, ctx->GetU32(17));
        sub_004111C0(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        // When the pointer in register 6 is zero, it is replaced by the address 96 bytes below
        // 4915200 before the call.
        bool nameNonZero = !(ctx->GetU64(6) == ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        if (!nameNonZero) {
            ctx->SetS32(2, 4915200);
            ctx->SetS32(6, ctx->GetS32(2) + -96);
        }
        // Calls sub_00462CF0 with the sub_004111C0 result, zero, the chosen pointer and 100. Its
        // result is stored at entry+20 and reread as an argument in every loop pass.
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(7, 100);
        ctx->SetU64(31, 1483144uL);
        // Register 22 is object+8, the argument later given to sub_00152EA8 after fields are
        // copied there.
        ctx->SetS32(22, ctx->GetS32(17) + 8);
        sub_00462CF0(ctx, ram);
        // The counter starts at 6 and is decremented before the test, so it takes the values
        // 5,4,3,2,1,0,-1. That gives seven passes, one per 8-byte record of the 56-byte copy.
        ctx->SetS32(19, 6);
        Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetU32(2));
        ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(5, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 4u)));
        // Each pass calls sub_0014F4C0 with the entry, the record's second word and its first
        // word. It then calls sub_00462EE8 with the register 20 value, the word at entry+20 and
        // the record's first word, and advances 8 bytes.
        while (true) {
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(6, unchecked((int)Read32(ctx, ram, ctx->GetU32(16))));
            ctx->SetU64(31, 1483176uL);
            ctx->SetS32(19, ctx->GetS32(19) + -1);
            sub_0014F4C0(ctx, ram);
            ctx->SetS32(6, unchecked((int)Read32(ctx, ram, ctx->GetU32(16))));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(5, unchecked((int)Read32(ctx, ram, ctx->GetU32(18) + 20u)));
            ctx->SetU64(31, 1483196uL);
            ctx->SetS32(16, ctx->GetS32(16) + 8);
            sub_00462EE8(ctx, ram);
            if (ctx->GetS64(19) < 0L) {
                break;
            }
            // Preloads the next record's second word; the break skips this read after the last
            // record.
            ctx->SetS32(5, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 4u)));
        }
        ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
        // Starting at 3 and counting down to -1 gives four passes over the four records at sp+64.
        // Register 21 is reused for the constant 983040 because register 16 now carries the table
        // address.
        ctx->SetS32(19, 3);
        ctx->SetS32(21, 983040);
        ctx->SetS32(6, unchecked((short)Read16(ctx, ram, ctx->GetU32(16))));
        // Each record is read as signed halfwords at offsets 0 and 2 and a word at offset 4.
        // sub_0014F740 gets the entry, the word and both halfwords.
        while (true) {
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(5, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 4u)));
            ctx->SetS32(19, ctx->GetS32(19) + -1);
            ctx->SetU64(31, 1483244uL);
            ctx->SetS32(7, unchecked((short)Read16(ctx, ram, ctx->GetU32(16) + 2u)));
            sub_0014F740(ctx, ram);
            ctx->SetS32(2, unchecked((short)Read16(ctx, ram, ctx->GetU32(16))));
            ctx->SetS32(6, 15728640);
            ctx->SetS32(5, unchecked((int)Read32(ctx, ram, ctx->GetU32(18) + 20u)));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            // The third argument to sub_00462EE8 is 15728640, unless the record's first halfword
            // is zero, in which case it is the 983040 held in register 21.
            if (ctx->GetU64(2) == 0uL) {
                ctx->SetU64(6, ctx->GetU64(21));
            }
            ctx->SetU64(31, 1483272uL);
            ctx->SetS32(16, ctx->GetS32(16) + 8);
            sub_00462EE8(ctx, ram);
            if (ctx->GetS64(19) < 0L) {
                break;
            }
            ctx->SetS32(6, unchecked((short)Read16(ctx, ram, ctx->GetU32(16))));
        }
        // Recomputes the entry address held in register 18 from the global kept via register 30.
        // It yields zero when the table base pointer is zero, and then the block below is skipped.
        ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(30) + 8160u)));
        ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(2))));
        bool tableNonZero = !(ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(17))));
        if (!tableNonZero) {
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        } else {
            ctx->SetS32(2, unchecked((int)ctx->GetU32(3)) << 5);
            ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(2));
        }
        // With a nonzero entry, the sub_00346710 result goes to sub_00346758. Only a nonzero
        // result from that is passed to sub_003460D0, together with the word at entry+20.
        if (!(ctx->GetU64(16) == ctx->GetU64(0))) {
            ctx->SetU64(31, 1483328uL);
            sub_00346710(ctx, ram);
            ctx->SetU64(31, 1483336uL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00346758(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(5, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 20u)));
                ctx->SetU64(31, 1483356uL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003460D0(ctx, ram);
            }
        }
        // The same pair of calls runs again unconditionally. Its result in register 16 is the
        // source for the field copy below and the argument to sub_003457E8.
        ctx->SetU64(31, 1483364uL);
        sub_00346710(ctx, ram);
        ctx->SetU64(31, 1483372uL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00346758(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        // Copies 8 bytes from result+1788 to object+8 and the word at result+1796 to object+16.
        // The word at object+16 is then set to zero before sub_00152EA8 runs with object+8.
        LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 1795u);
        LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 1788u);
        ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(16) + 1796u)));
        StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 15u);
        StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 8u);
        Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(3));
        ctx->SetU64(31, 1483412uL);
        Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(0));
        sub_00152EA8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 1483424uL);
        ctx->SetS32(5, 2);
        // sub_003457E8 gets the same result, with 2 as its second argument.
        sub_003457E8(ctx, ram);
        // Zeroes a doubleword at sp+96 and copies it to object+52 and then to object+60, clearing
        // 16 bytes. Register 6 is set to 1 for the comparison further down.
        Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(0));
        ctx->SetS32(6, 1);
        Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(0));
        LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 103u);
        LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 96u);
        StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(17) + 59u);
        StoreDoubleRight(ctx, ram, 7, ctx->GetU32(17) + 52u);
        Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(0));
        LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 103u);
        LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 96u);
        StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 67u);
        StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 60u);
        Write32(ctx, ram, ctx->GetU32(17) + 432u, ctx->GetU32(0));
        // The word at object+484 is saved first because the block copy below overwrites it, and it
        // is written back afterwards. It is also kept at sp+112.
        ctx->SetS32(5, unchecked((int)Read32(ctx, ram, ctx->GetU32(17) + 484u)));
        Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));
        // Copies 36 bytes from the source block to object+468..503, after which offset 484 is
        // restored, so source bytes 16..19 never remain in the object.
        LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(23) + 7u);
        LoadDoubleRight(ctx, ram, 8, ctx->GetU32(23));
        LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(23) + 15u);
        LoadDoubleRight(ctx, ram, 9, ctx->GetU32(23) + 8u);
        LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(23) + 23u);
        LoadDoubleRight(ctx, ram, 2, ctx->GetU32(23) + 16u);
        LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(23) + 31u);
        LoadDoubleRight(ctx, ram, 3, ctx->GetU32(23) + 24u);
        StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(17) + 475u);
        StoreDoubleRight(ctx, ram, 8, ctx->GetU32(17) + 468u);
        StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(17) + 483u);
        StoreDoubleRight(ctx, ram, 9, ctx->GetU32(17) + 476u);
        StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 491u);
        StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 484u);
        StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 499u);
        StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 492u);
        ctx->SetS32(8, unchecked((int)Read32(ctx, ram, ctx->GetU32(23) + 32u)));
        Write32(ctx, ram, ctx->GetU32(17) + 500u, ctx->GetU32(8));
        Write32(ctx, ram, ctx->GetU32(17) + 484u, ctx->GetU32(5));
        // Mirrors object+492 (source offset 24) into 440 and object+500 (source offset 32) into
        // 444; offset 448 is cleared just after.
        ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(17) + 492u)));
        ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(17) + 500u)));
        ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(17) + 488u)));
        Write32(ctx, ram, ctx->GetU32(17) + 440u, ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(17) + 444u, ctx->GetU32(3));
        Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(5));
        // If the word at object+488 (source offset 20) equals 1, bit 8 is ORed into the flag word
        // at 436. Any other value sets bit 4 instead.
        bool kindDiffers = !(ctx->GetU64(4) == ctx->GetU64(6));
        Write32(ctx, ram, ctx->GetU32(17) + 448u, ctx->GetU32(0));
        if (!kindDiffers) {
            ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(17) + 436u)));
            ctx->SetU64(2, ctx->GetU64(2) | 8uL);
        } else {
            ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(17) + 436u)));
            ctx->SetU64(2, ctx->GetU64(2) | 4uL);
        }
        Write32(ctx, ram, ctx->GetU32(17) + 436u, ctx->GetU32(2));
        ctx->SetS32(2, 4784128);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 1483636uL);
        // sub_0015A078 receives the word at 4784128+8164, next to the one at 8160, along with the
        // object. A zero result skips straight to the epilogue.
        ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(2) + 8164u)));
        sub_0015A078(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        bool resultIsZero = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 16 is restored before the branch and again after the calls inside it, so both
        // paths leave it as saved.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 272u));
        if (!resultIsZero) {
            // sub_00151660 gets the sub_0015A078 result and the word 8 bytes into the structure
            // pointed to by object+440.
            ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(17) + 440u)));
            ctx->SetU64(31, 1483660uL);
            ctx->SetS32(5, unchecked((int)Read32(ctx, ram, ctx->GetU32(2) + 8u)));
            sub_00151660(ctx, ram);
            ctx->SetS32(3, 4784128);
            ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + 8332u)));
            // sub_0016D6F8 and then sub_0017BBC0 get the object only when the global at
            // 4784128+8332 is nonzero.
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetU64(31, 1483684uL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0016D6F8(ctx, ram);
                ctx->SetU64(31, 1483692uL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0017BBC0(ctx, ram);
            }
            ctx->SetU64(31, 1483700uL);
            // The sub_002800F0 result is passed with object+100 and the address 2264 past 4915200
            // to sub_00280418, after which object+96 is set to 8.
            sub_002800F0(ctx, ram);
            ctx->SetS32(6, 4915200);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(6) + 2264);
            ctx->SetU64(31, 1483720uL);
            ctx->SetS32(5, ctx->GetS32(17) + 100);
            sub_00280418(ctx, ram);
            ctx->SetS32(2, 8);
            ctx->SetS32(3, 5308416);
            Write32(ctx, ram, ctx->GetU32(17) + 96u, ctx->GetU32(2));
            ctx->SetS32(6, 4915200);
            ctx->SetS32(7, 4915200);
            ctx->SetS32(6, ctx->GetS32(6) + 2288);
            // sub_002BBBF0 gets, in registers 4 through 10, the word at 5308416+19460, then 50,
            // two addresses 2288 and 2320 past 4915200, then 1, 1 and 0.
            ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(3) + 19460u)));
            ctx->SetS32(7, ctx->GetS32(7) + 2320);
            ctx->SetS32(5, 50);
            ctx->SetS32(8, 1);
            ctx->SetS32(9, 1);
            ctx->SetU64(31, 1483772uL);
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            sub_002BBBF0(ctx, ram);
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 272u));
        }
        // Restores the saved registers from the same frame offsets used on entry, releases the
        // frame and returns to the address in register 31.
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(29, ctx->GetS32(29) + 288);
        OnReturn(ctx, ctx->GetU32(31));
    }
}
