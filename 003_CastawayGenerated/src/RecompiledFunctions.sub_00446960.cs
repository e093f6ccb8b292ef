/*
 * Builds a new object from the source object passed in register 4 and returns it in register 2. It
 * returns 0 when any of these holds: the source's signed halfword at +12 is zero, its word at +28
 * or +100 is nonzero, register 5 is zero, the source's word at +8 already equals register 5,
 * sub_00412A80 returns nonzero, or sub_003D0B18 returns no object. On success it copies header
 * fields from the source into the new object. Bit 1 of the word at +96 then picks one of two
 * filling paths, each of which gets buffers from sub_00412C50 and copies source arrays into them.
 * Registers 16–21 and 31 are saved in a 112-byte stack frame and restored before OnReturn, so the
 * callee-held pointers used here (source in 20, new object in 19) survive every nested call.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes its inputs in register 4 (source object) and register 5 (a value later stored at the
    /// new object's +8), and leaves its result in register 2. Every callee gets the same ctx and
    /// ram, so arguments, results and scratch values pass between them only through ctx registers
    /// and guest memory.
    /// </summary>
    public static unsafe void sub_00446960(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, the method returns before touching the stack
        // pointer, so no frame exists to unwind.
        if (RuntimeDispatcher.CheckEntry(0x446960u, ctx, ram))
            return;
        // Reserves 112 bytes under register 29, the stack pointer. The stores below save the full
        // 128-bit values of registers 16–21 and the 64-bit return address at fixed offsets (96,
        // 80, 64, 48, 32, 16, 0), which the tail reads back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // Adding register 0 is used throughout as a plain register copy, because register 0 reads
        // as zero. Register 20 keeps the source pointer for the whole method.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A zero signed halfword at source+12 skips every other test and yields a 0 result.
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 12u));
        bool countIsZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // Set only after all gate checks pass and sub_003D0B18 returns a nonzero object. It alone
        // decides between the copy-building block and the 0 result.
        bool copyCreated = false;
        if (!countIsZero)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28u));
            bool busyAt28 = ctx->GetU64(2) != ctx->GetU64(0);
            // Register 2 is cleared before each gate branch. A gate that fails therefore already
            // leaves 0 as the return value.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!busyAt28)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 100u));
                bool busyAt100 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                // Rejects both a nonzero word at source+100 and a zero second argument, which
                // register 16 now holds.
                if (!busyAt100 && ctx->GetU64(16) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                    bool sameOwner = ctx->GetU64(16) == ctx->GetU64(2);
                    // 5832704 goes into register 21 below and serves as a shared base. Register 17
                    // gets that base minus 6384, which becomes the first argument to sub_00412A80
                    // here and to the sub_00412C50 calls later.
                    ctx->SetS32(2, 5832704);
                    if (!sameOwner)
                    {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(17, ctx->GetS32(2) + -6384);
                        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                        // Each call first puts its continuation address in register 31. That is
                        // the same register this method restores and hands to OnReturn at its end.
                        ctx->SetU64(31, 0x4469D0ul);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // Called with register 4 set to the base minus 6384 and register 5 set to
                        // the second argument. Any nonzero result in register 2 abandons the copy.
                        sub_00412A80(ctx, ram);
                        bool rejected = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!rejected)
                        {
                            ctx->SetU64(31, 0x4469E0ul);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            // Receives the source pointer and returns the new object in register
                            // 2, which moves to register 19. Register 19 stays the new object's
                            // address for the rest of the method.
                            sub_003D0B18(ctx, ram);
                            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                            if (ctx->GetU64(19) != ctx->GetU64(0))
                            {
                                // Stores the second argument at the new object's +8. This is the
                                // offset the sameOwner test reads on a source, so the same
                                // argument would fail that test if this object were later passed
                                // in as the source.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(16));
                                copyCreated = true;
                            }
                        }
                    }
                }
            }
        }
        if (!copyCreated)
        {
            // Every failure path ends here with 0 as the return value.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Registers 5 and 2 become the masks 0x00FFFFFF and 0xFF000000. The word written at
            // +16 keeps the new object's own top byte and takes the low 24 bits from the source:
            // for example, new 0xAB123456 and source 0xCD789ABC give 0xAB789ABC.
            ctx->SetS32(5, 16711680);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
            ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16u));
            ctx->SetS32(2, -16777216);
            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
            // Words +20, +24 and +28 of the new object are cleared. +20 and +24 are refilled only
            // on the bit-1-clear path.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 20u, ctx->GetU32(0));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 24u, ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 28u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 16u, ctx->GetU32(4));
            // Register 16 keeps new+68 for the flag-set path below. Calls and stores there reach
            // +76, +80 and +84 through this pointer.
            ctx->SetS32(16, ctx->GetS32(19) + 68);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(20) + 68);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 56u));
            ctx->SetS32(6, 20);
            ctx->SetU64(31, 0x446A40ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 56u, ctx->GetU32(2));
            // Called with new+68, source+68 and 20 in registers 4, 5 and 6. Below, the same
            // routine receives an entry count or that count times four as the third argument.
            sub_00463750(ctx, ram);
            // Copies the byte at +88 and the word at +96 from the source, and clears +92, +100 and
            // +104.
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 88u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 92u, ctx->GetU32(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 88u, (byte)ctx->GetU32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 100u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 96u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 104u, ctx->GetU32(0));
            // Register 4 becomes bit 1 of the source's +96 word: 0x6 >> 1 is 3, and 3 & 1 is 1.
            // This bit selects the path at the flagClear test.
            ctx->SetS32(4, ctx->GetS32(4) >> 1);
            ctx->SetU64(4, ctx->GetU64(4) & 1ul);
            // The bytes at +108 to +111 are copied one at a time, interleaved with clearing the
            // words at +112, +60 and +64.
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 108u));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 108u, (byte)ctx->GetU32(2));
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 109u));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 109u, (byte)ctx->GetU32(3));
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 110u));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 110u, (byte)ctx->GetU32(2));
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 111u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 112u, ctx->GetU32(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 111u, (byte)ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 60u, ctx->GetU32(0));
            bool flagClear = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 64u, ctx->GetU32(0));
            if (!flagClear)
            {
                // Clears the new object's +80 and +84 words, then calls sub_0044FD00 on new+68
                // before its byte count at +76 is read.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 80u, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x446AA4ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 84u, ctx->GetU32(0));
                sub_0044FD00(ctx, ram);
                // The byte at new+76 gives the entry count. When it is zero, no buffers are
                // requested and +80 and +84 keep the zeros written just above.
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 8u));
                bool noEntries = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (!noEntries)
                {
                    ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->SetU64(31, 0x446ABCul);
                    ctx->SetS32(6, 8);
                    // Two buffers come from sub_00412C50 with 8 as the third argument. The first
                    // asks for count units and goes to new+80. The second asks for count shifted
                    // left by 2 (four per entry; count 5 asks for 20) and goes to new+84.
                    sub_00412C50(ctx, ram);
                    ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
                    ctx->SetS32(6, 8);
                    ctx->SetU64(31, 0x446AD4ul);
                    ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                    sub_00412C50(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
                }
                // Copies from the source's +80 and +84 pointers into the new ones, with the
                // source's byte at +76 as the size and four times it for the second call. These
                // run even when the zero-count branch skipped the buffer requests.
                ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 76u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80u));
                ctx->SetU64(31, 0x446AE8ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80u));
                sub_00463750(ctx, ram);
                ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 76u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 84u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84u));
                ctx->SetU64(31, 0x446AFCul);
                ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
                sub_00463750(ctx, ram);
                // When the source's +24 link is nonzero, the linked object is handled one of two
                // ways. If its +4 word is nonzero, that word and the object go to sub_004128D0.
                // Otherwise the 16-bit counter at +12 is incremented, and the ushort store wraps
                // 65535 to 0.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 24u));
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 112u));
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x446B1Cul);
                        sub_004128D0(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 112u));
                    }
                    else
                    {
                        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12u));
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 12u, (ushort)ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 112u));
                    }
                }
                // Only a nonzero source+112 pointer builds a replacement block. Otherwise new+112
                // stays 0 from the header step.
                bool noMatrix = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, 80);
                if (!noMatrix)
                {
                    ctx->SetS32(6, 16);
                    ctx->SetU64(31, 0x446B48ul);
                    ctx->SetS32(4, ctx->GetS32(21) + -6384);
                    // Requests 80 units with 16 as the third argument, from the base minus 6384
                    // that register 21 still holds. The result goes to register 18 and is set up
                    // as three parts, at +0, +12 and +24.
                    sub_00412C50(ctx, ram);
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 112u));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(18) + 12);
                    ctx->SetS32(16, ctx->GetS32(18) + 24);
                    ctx->SetU64(31, 0x446B64ul);
                    // Register 21 is reused here for the count read from the source block's +28.
                    // The base it held is no longer needed on this path.
                    ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                    sub_004572F8(ctx, ram);
                    ctx->SetU64(31, 0x446B6Cul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_004572F8(ctx, ram);
                    ctx->SetU64(31, 0x446B74ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00457398(ctx, ram);
                    // 1065353216 is 0x3F800000, the IEEE-754 bit pattern of 1.0f. Four words at
                    // block+64 to +76 receive it, and the next reads and writes copy those four
                    // words to block+48 to +60.
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->SetS32(2, ctx->GetS32(18) + 64);
                    ctx->SetS32(3, ctx->GetS32(18) + 48);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 64u, ctx->GetFpuBits(1));
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(1));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 48u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    ctx->SetU64(31, 0x446BC4ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(1));
                    // The three parts at +0, +24 and +12 are each passed, in that order, with the
                    // count in register 5 and 0 in register 6.
                    sub_00101F28(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x446BD4ul);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00102118(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x446BE4ul);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00101F28(ctx, ram);
                    // A signed count of zero or less skips the clearing loop. A count of 3 runs i
                    // = 0, 1, 2.
                    bool noSlots = ctx->GetS64(21) <= 0L;
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!noSlots)
                    {
                        bool moreSlots;
                        do
                        {
                            // Each pass writes zero to word i of the arrays pointed to by block+0
                            // and block+12 (byte offset 4*i) and to byte i of the array at
                            // block+24. The bound is taken from register 21 and not re-read.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                            ctx->SetS32(4, (int)ctx->GetU32(5) << 2);
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24u));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                            ctx->SetS32(5, ctx->GetS32(5) + 1);
                            ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(21) ? 1UL : 0UL);
                            moreSlots = ctx->GetU64(2) != ctx->GetU64(0);
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(0));
                        } while (moreSlots);
                    }
                    // The new object's +112 field is set to the finished block.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 112u, ctx->GetU32(18));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 112u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 112u, ctx->GetU32(18));
                }
            }
            else
            {
                // Resolves the source's effective object: a nonzero word at +20 wins. Otherwise,
                // when the link at +24 is set, the linked object's +20 is used. Failing both, the
                // result is 0. The same rule recurs below for both the source and the new object.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20u));
                bool hasDirect = ctx->GetU64(4) != ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                if (!hasDirect)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 24u));
                    bool noLink = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!noLink)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                }
                // From the resolved object's +76 descriptor, a signed halfword at +120 is added to
                // the object pointer to form the argument. The call then goes indirectly through
                // the address stored at +124. Its result becomes the new object's +20.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 76u));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
                uint fnPtrT7 = ctx->GetU32(2);
                ctx->SetU64(31, 0x446C64ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(fnPtrT7, ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // Bit 1 of the new object's +96 word is read again after the indirect call. When
                // it is set, register 2 becomes 0 and the element-copy path below runs.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));
                ctx->SetS32(2, ctx->GetS32(2) >> 1);
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                bool flagSet = ctx->GetU64(2) != ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 20u, ctx->GetU32(3));
                if (!flagSet)
                {
                    // Resolves the new object's effective object, preferring the indirect call's
                    // result just stored at +20. The chain gives 0 if any resolution along the way
                    // yields nothing.
                    bool resultSet = ctx->GetU64(3) != ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    if (!resultSet)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24u));
                        bool noLink = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!noLink)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                    }
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20u));
                        bool ownSet = ctx->GetU64(3) != ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                        if (!ownSet)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24u));
                            bool noOwnLink = ctx->GetU64(4) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!noOwnLink)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
                        }
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            // The final pick reuses the +20 word from the ownSet test. Zero falls
                            // back to the object linked at +24.
                            if (ctx->GetU64(3) == ctx->GetU64(0))
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24u));
                                bool noOwnLink = ctx->GetU64(3) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!noOwnLink)
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                            }
                            else
                            {
                                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                            }
                            // Register 2 becomes bit 26 of the resolved object's +4 word:
                            // 0x04000000 gives 1, and 0x03FFFFFF gives 0. A 1 takes the
                            // reference-copy path; a 0 takes the element-copy path.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                            ctx->SetS32(2, ctx->GetS32(2) >> 26);
                            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                        }
                    }
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }

                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // Register 18 receives the resolved object. The unsigned byte at its +0 is the
                    // element count passed to both calls below and bounds the loop.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20u));
                    bool hasOwn = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!hasOwn)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24u));
                        bool noOwnLink = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!noOwnLink)
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                    }
                    ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
                    ctx->SetS32(4, ctx->GetS32(19) + 32);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x446ECCul);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    // Sets up the arrays at new+32 and new+44, passing the count and 0 to each.
                    // Register 16 is zeroed here and later serves as the loop index.
                    sub_0044DAD0(ctx, ram);
                    ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
                    ctx->SetS32(4, ctx->GetS32(19) + 44);
                    ctx->SetU64(31, 0x446EDCul);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_004021D8(ctx, ram);
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
                    bool noItems = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 16 counts elements, register 17 steps by 4 for word arrays, and
                    // register 21 steps by 56 for the per-element table at the resolved object's
                    // +48. Element 1, for example, uses offsets 4 and 56.
                    ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!noItems)
                    {
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        bool moreItems;
                        do
                        {
                            // Word i of the source's +44 array is copied to word i of the new +44
                            // array unconditionally.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 44u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 32u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            // A zero word i in the source's +32 array leaves the new +32 entry and
                            // the 56-byte table row untouched.
                            if (ctx->GetU64(3) == ctx->GetU64(0))
                            {
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32u));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32u));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                // A nonzero element goes through the same +4 / +12 handling as the
                                // source link above, before its +20 word is written.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                                if (ctx->GetU64(4) != ctx->GetU64(0))
                                {
                                    ctx->SetU64(31, 0x446F48ul);
                                    sub_004128D0(ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32u));
                                }
                                else
                                {
                                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12u));
                                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 12u, (ushort)ctx->GetU32(2));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32u));
                                }
                                // The element's +20 word is stored at row i of the resolved
                                // object's +48 table, where rows are 56 bytes apart.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 48u));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(21));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
                            }
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            ctx->SetS32(21, ctx->GetS32(21) + 56);
                            // The unsigned comparison is against the resolved object's count byte,
                            // re-read on each pass. A count of 1 runs once, and the do-while is
                            // reached only when the count is nonzero.
                            ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(2) ? 1UL : 0UL);
                            moreItems = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(17, ctx->GetS32(17) + 4);
                        } while (moreItems);
                    }
                }
                else
                {
                    // On the bit-26 path the reference count at new+56, copied earlier from
                    // source+56, sizes two word arrays. A zero count skips all of it.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 56u));
                    bool noRefs = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                    if (!noRefs)
                    {
                        ctx->SetS32(16, ctx->GetS32(21) + -6384);
                        // The left and right shifts by 32 keep only the low 32 bits of count*4. A
                        // count of 3 requests 12 units.
                        ctx->SetU64(5, ctx->GetU64(5) << 32);
                        ctx->SetS32(6, 8);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x446D1Cul);
                        ctx->SetU64(5, ctx->GetU64(5) >> 32);
                        sub_00412C50(ctx, ram);
                        // The first array goes to new+64 and is filled from the source's +64 array
                        // with count*4 as the size. The second, at new+60, is built the same way
                        // from the source's +60.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 64u, ctx->GetU32(2));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 56u));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 64u));
                        ctx->SetU64(31, 0x446D34ul);
                        ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
                        sub_00463750(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 56u));
                        ctx->SetS32(6, 8);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                        ctx->SetU64(5, ctx->GetU64(5) << 32);
                        ctx->SetU64(31, 0x446D50ul);
                        ctx->SetU64(5, ctx->GetU64(5) >> 32);
                        sub_00412C50(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 60u, ctx->GetU32(2));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 56u));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 60u));
                        ctx->SetU64(31, 0x446D68ul);
                        ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
                        sub_00463750(ctx, ram);
                        // Register 18 becomes the +48 pointer of the new object's resolved object:
                        // +20 when set, otherwise the object linked at +24.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20u));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48u));
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24u));
                            bool noOwnLink = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!noOwnLink)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48u));
                        }
                        ctx->SetS32(4, ctx->GetS32(21) + -6384);
                        ctx->SetS32(6, 8);
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        // The byte at target+28, times 4, sizes a buffer stored at target+4. The
                        // loop below fills it.
                        ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 28u));
                        ctx->SetU64(31, 0x446DA0ul);
                        ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                        sub_00412C50(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 56u));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 30u));
                        }
                        else
                        {
                            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                            bool moreRefs;
                            do
                            {
                                // For each i below new+56, the object in word i of new+60 gets the
                                // +4 / +12 handling. Its +20 word is then written to word i of the
                                // target's +4 buffer.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 60u));
                                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                                if (ctx->GetU64(4) != ctx->GetU64(0))
                                {
                                    ctx->SetU64(31, 0x446DD8ul);
                                    sub_004128D0(ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 60u));
                                }
                                else
                                {
                                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12u));
                                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 12u, (ushort)ctx->GetU32(2));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 60u));
                                }
                                ctx->SetS32(16, ctx->GetS32(16) + 1);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
                                // The bound is read again from new+56 on each pass, with an
                                // unsigned comparison.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 56u));
                                ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(2) ? 1UL : 0UL);
                                moreRefs = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(17, ctx->GetS32(17) + 4);
                            } while (moreRefs);
                            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 30u));
                        }
                        // The halfword at target+30 is a byte count. When it is zero, target+8 is
                        // set to 0 and no buffer is requested.
                        bool noBytes = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(21) + -6384);
                        if (!noBytes)
                        {
                            ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 30u));
                            ctx->SetS32(6, 8);
                            ctx->SetU64(31, 0x446E38ul);
                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                            // Requests n units (third argument 8) for target+8. The halfword is
                            // then read again, and the copy loop runs only if it is nonzero.
                            sub_00412C50(ctx, ram);
                            ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 30u));
                            bool emptyBytes = ctx->GetU64(3) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
                            if (!emptyBytes)
                            {
                                // Each pass resolves the source's effective object again (its +20,
                                // or the linked object's +20), goes to that object's +48 target,
                                // and copies its byte i from the +8 buffer.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20u));
                                while (true)
                                {
                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48u));
                                    }
                                    else
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 24u));
                                        bool noLink = ctx->GetU64(3) == ctx->GetU64(0);
                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                        if (!noLink)
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48u));
                                    }
                                    // Byte i goes from the source target's +8 buffer to the same
                                    // index in the new one, and the loop stops when the index
                                    // reaches the halfword at +30.
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(16));
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(3));
                                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 30u));
                                    ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(2) ? 1UL : 0UL);
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                        break;
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20u));
                                }
                            }
                        }
                        else
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(0));
                        }
                    }
                }
            }

            // Register 2 is set to the new object before the test, so both outcomes return it.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96u));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool noFinish = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            if (!noFinish)
            {
                ctx->SetU64(31, 0x446FACul);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                // Bit 1 of new+96 set means sub_00447EE8 is called on the new object. Register 2
                // is then set to the object again, because the call may leave another value there.
                sub_00447EE8(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            }
        }
        // Restores registers 16–21 and 31 from the offsets used in the prologue. This runs on
        // every path, including the 0 result.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // Hands control back through the restored return address in register 31 after the frame is
        // released.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
