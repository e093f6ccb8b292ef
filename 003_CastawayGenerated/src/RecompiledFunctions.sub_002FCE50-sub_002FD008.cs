/*
 * Both methods run the same guarded call chain on the emulated CPU context and memory, with
 * register 4 as the first argument and register 5 as the second. Each reserves a stack frame and
 * saves registers 16–20 and 31, then stops early whenever the second argument or a call's result
 * in register 2 is zero. On the full path, the object returned by sub_003E9E98 or sub_003E9EA8 is
 * filled with words from the record returned by sub_00455140, or from a frame copy that
 * sub_002FC660 or sub_002FCA08 processes first when the count is 2 or more. That object then goes
 * to sub_003E9798 with 1, and sub_003504A0 receives the frame area set up by sub_00350548. Every
 * path ends in one shared epilogue that restores the saved registers and the stack pointer before
 * handing the return address to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_002FCE50 at 0x2FCE50
    public static unsafe void sub_002FCE50(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports the entry as handled, the method returns before the stack
        // frame exists, so there is nothing to restore.
        if (RuntimeDispatcher.CheckEntry(0x2FCE50, ctx, ram))
            return;
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + -160));
        // The 160-byte frame holds the 16-byte saves of registers 16–20 at offsets 144 down to 80
        // and the return address at 64, leaving offsets 0–63 for locals. Register 29 acts as the
        // stack pointer for the whole method.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // The argument copies into registers 16 and 17 are interleaved with the saves. This works
        // because those two registers are already stored at 144 and 128 before they are
        // overwritten.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(20));
        // Register 16 now holds the second argument. If it is zero, the method goes straight to
        // the epilogue.
        bool noArgument = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        // The incoming return address must be kept, because each call below loads register 31 with
        // its own return point inside this method.
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 64u), (*ctx).GetU64(31));
        // The address arithmetic runs in 32 bits, so adding 4294944412u subtracts 22884. That
        // gives 0x510000 - 0x5964 = 0x50A69C; the pointer read there is offset by 1736 to fetch
        // register 20. Register 5 becomes 0x4D0000 + 0x6768 = 0x4D6768.
        if (!noArgument)
        {
            (*ctx).SetS32(2, (int)(5308416));
            (*ctx).SetS32(5, (int)(5046272));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 4294944412u)));
            (*ctx).SetS32(5, (int)((*ctx).GetS32(5) + 26472));
            (*ctx).SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 1736u)));
            (*ctx).SetU64(31, 3133076ul);
            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            // Before each call, register 31 is set to the address just past the call site. Here
            // that is 3133076 = 0x2FCE94, which is 0x44 bytes past the entry. The result comes
            // back in register 2 and is kept in register 19.
            sub_00455030(ctx, ram);
            (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // A zero result from sub_00455140 skips the rest and leads to the epilogue.
            if ((*ctx).GetU64(19) != (*ctx).GetU64(0))
            {
                (*ctx).SetU64(31, 3133096ul);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // Called with the second argument. Its result is kept in register 18 and later
                // serves as the object that all following writes target.
                sub_003E9E98(ctx, ram);
                (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                bool noPacket = (*ctx).GetU64(18) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, (int)(4849664));
                // Register 2 was loaded with 0x4A0000 before this test. It is the base of the word
                // read just below, at 0x4A0000 - 22808.
                if (!noPacket)
                {
                    (*ctx).SetS32(16, (int)((*ctx).GetS32(17) + 8));
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 4294944488u)));
                    (*ctx).SetU64(31, 3133124ul);
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    // Register 16 is reused to hold the first argument plus 8, and this value is
                    // passed again to sub_003D1CB8. The register 4 copy of the object made right
                    // after the call is the argument for the rejection path only.
                    sub_003DE7D8(ctx, ram);
                    bool accepted = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    // On a zero result the object goes to sub_003E9798 with register 5 zeroed. The
                    // frame setup and sub_003504A0 are then skipped entirely.
                    if (!accepted)
                    {
                        (*ctx).SetU64(31, 3133140ul);
                        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        sub_003E9798(ctx, ram);
                    }
                    else
                    {
                        (*ctx).SetU64(31, 3133156ul);
                        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        // The frame base at offset 0 is passed as a pointer. The same pointer
                        // reaches sub_003D1CB8 as its third argument and sub_003504A0 at the end
                        // of this branch.
                        sub_00350548(ctx, ram);
                        (*ctx).SetS32(3, (int)(4849664));
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 4294944492u)));
                        (*ctx).SetU64(31, 3133176ul);
                        (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        // Arguments are the first argument plus 8, a word read near 0x4A0000, and
                        // the frame base. The signed result is kept in register 17 as a count.
                        sub_003D1CB8(ctx, ram);
                        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        // The comparison is signed, so a negative result skips the block just as
                        // zero does. The word at frame offset 0 is read before the test and is
                        // used as the address of register 6's value for the next call.
                        bool noneSent = (*ctx).GetS64(17) <= 0L;
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(29))));
                        if (!noneSent)
                        {
                            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                            (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 3133204ul);
                            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2))));
                            // Arguments are register 20's pointer, the result of sub_00455140, and
                            // the word at that address. A nonzero result replaces register 16 and
                            // is treated as a record.
                            sub_00455140(ctx, ram);
                            bool noResult = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                            if (!noResult)
                            {
                                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(17) < 2L ? 1 : 0));
                                // A count of 1 reads the word at record offset 12 directly. With a
                                // count of 3, for example, the else branch copies the record,
                                // calls sub_002FC660 with register 6 = 2, and then reads offset 12
                                // from the copy.
                                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                                {
                                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16) + 12u)));
                                }
                                else
                                {
                                    // Each left/right pair loads the eight bytes from base to
                                    // base+7 into one register without needing 8-byte alignment.
                                    // The two pairs plus the word at offset 16 copy 20 bytes.
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(16) + 7u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(16));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (*ctx).GetU32(16) + 15u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(16) + 8u);
                                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16u));
                                    // The 20 bytes land at frame offsets 16–35 through the
                                    // matching unaligned store pairs.
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 23u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 16u);
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (*ctx).GetU32(29) + 31u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(29) + 24u);
                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(4));
                                    (*ctx).SetS32(6, (*ctx).GetS32(17) + -1);
                                    (*ctx).SetS32(16, (*ctx).GetS32(29) + 16);
                                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                    (*ctx).SetU64(31, 3133288ul);
                                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 4);
                                    // Register 16 now points at the frame copy, so every later
                                    // read through register 16 uses the copy after sub_002FC660
                                    // has handled it. Register 5 is the frame-offset-0 word plus
                                    // 4.
                                    sub_002FC660(ctx, ram);
                                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
                                }
                                (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                                (*ctx).SetS32(1, 1039466496);
                                (*ctx).SetU64(1, (*ctx).GetU64(1) | 49807ul);
                                (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
                                // Register 1 is scratch: each constant bit pattern is built by
                                // setting the upper bits and then ORing in the low 16. The float
                                // read above becomes object word 0.
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetFpuBits(0));
                                (*ctx).SetS32(1, 1060306944);
                                (*ctx).SetU64(1, (*ctx).GetU64(1) | 13107ul);
                                (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
                                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16u));
                                // Object word 4 receives the record word at offset 16.
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 4u, (*ctx).GetFpuBits(0));
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetFpuBits(2));
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 52u, (*ctx).GetFpuBits(1));
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 56u, (*ctx).GetU32(0));
                                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                                // After these overwrites, frame offsets 48, 52 and 56 hold record
                                // words 0, 4 and 8.
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetFpuBits(0));
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 56u, (*ctx).GetU32(2));
                                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 52u, (*ctx).GetFpuBits(0));
                                // Those 12 bytes are moved to object offsets 20–31: eight bytes
                                // through register 6 with unaligned loads and stores, and the last
                                // word through register 7.
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(29) + 55u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(29) + 48u);
                                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 56u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(18) + 27u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(18) + 20u);
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 28u, (*ctx).GetU32(7));
                                (*ctx).SetU64(31, 3133400ul);
                                (*ctx).SetS32(5, 1);
                                // The filled object is passed with register 5 = 1.
                                sub_003E9798(ctx, ram);
                            }
                        }
                        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 3133412ul);
                        (*ctx).SetS32(5, 2);
                        // Every path that passed sub_003DE7D8 reaches this call, whatever the
                        // count or record result, with the frame base and 2.
                        sub_003504A0(ctx, ram);
                    }
                }
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 160));
        // By now registers 16–20, 31 and the stack pointer are restored. The dispatcher therefore
        // receives the caller's return address taken from frame offset 64.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    // Function: sub_002FD008 at 0x2FD008
    public static unsafe void sub_002FD008(CpuContext* ctx, byte* ram)
    {
        // Same flow as the method above, with a larger frame, 0x4D6790 as the constant for
        // sub_00455030, and sub_003E9EA8, sub_002FCA08 and a wider record layout.
        if (RuntimeDispatcher.CheckEntry(0x2FD008, ctx, ram))
            return;
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + -192));
        // The 192-byte frame stores saves at 176 down to 112 and the return address at 96, leaving
        // offsets 0–95 for locals.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(20));
        bool noArgument = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 96u), (*ctx).GetU64(31));
        if (!noArgument)
        {
            (*ctx).SetS32(2, (int)(5308416));
            (*ctx).SetS32(5, (int)(5046272));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 4294944412u)));
            (*ctx).SetS32(5, (int)((*ctx).GetS32(5) + 26512));
            (*ctx).SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 1736u)));
            (*ctx).SetU64(31, 3133516ul);
            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            // The return point is 3133516 = 0x2FD04C, which is 0x44 past this entry, matching the
            // layout of the method above.
            sub_00455030(ctx, ram);
            (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            if ((*ctx).GetU64(19) != (*ctx).GetU64(0))
            {
                (*ctx).SetU64(31, 3133536ul);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // The object returned here in register 2 is kept in register 18 and receives all
                // later writes.
                sub_003E9EA8(ctx, ram);
                (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                bool noPacket = (*ctx).GetU64(18) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, (int)(4849664));
                if (!noPacket)
                {
                    (*ctx).SetS32(16, (int)((*ctx).GetS32(17) + 8));
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 4294944488u)));
                    (*ctx).SetU64(31, 3133564ul);
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    sub_003DE7D8(ctx, ram);
                    bool accepted = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    if (!accepted)
                    {
                        (*ctx).SetU64(31, 3133580ul);
                        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        sub_003E9798(ctx, ram);
                    }
                    else
                    {
                        (*ctx).SetU64(31, 3133596ul);
                        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        sub_00350548(ctx, ram);
                        (*ctx).SetS32(3, (int)(4849664));
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 4294944492u)));
                        (*ctx).SetU64(31, 3133616ul);
                        (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        sub_003D1CB8(ctx, ram);
                        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        bool noneSent = (*ctx).GetS64(17) <= 0L;
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(29))));
                        if (!noneSent)
                        {
                            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                            (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 3133644ul);
                            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2))));
                            sub_00455140(ctx, ram);
                            bool noResult = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                            if (!noResult)
                            {
                                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(17) < 2L ? 1 : 0));
                                // A count of 1 reads record offset 20 directly. Otherwise a
                                // 28-byte copy is processed by sub_002FCA08 and offset 20 is read
                                // from it.
                                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                                {
                                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16) + 20u)));
                                }
                                else
                                {
                                    // Three unaligned pairs cover record bytes 0–23 and the word
                                    // at 24 completes the copy. It is stored at frame offsets
                                    // 16–43.
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(16) + 7u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(16));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (*ctx).GetU32(16) + 15u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(16) + 8u);
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(16) + 23u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(16) + 16u);
                                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 24u));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 23u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 16u);
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (*ctx).GetU32(29) + 31u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(29) + 24u);
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + 39u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(29) + 32u);
                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 40u, (*ctx).GetU32(5));
                                    (*ctx).SetS32(6, (*ctx).GetS32(17) + -1);
                                    (*ctx).SetS32(16, (*ctx).GetS32(29) + 16);
                                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                    (*ctx).SetU64(31, 3133744ul);
                                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 4);
                                    // Register 16 now points at the frame copy at offset 16, so
                                    // later reads use the processed values.
                                    sub_002FCA08(ctx, ram);
                                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20u));
                                }
                                (*ctx).SetS32(2, (*ctx).GetS32(29) + 52);
                                (*ctx).SetS32(1, 1060306944);
                                (*ctx).SetU64(1, (*ctx).GetU64(1) | 13107ul);
                                (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
                                (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                                // Register 2 was set to frame+52 just before, so its +4 and +8
                                // stores below reach frame offsets 56 and 60.
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetFpuBits(0));
                                (*ctx).SetS32(1, 1065353216);
                                (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
                                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 24u));
                                // Object word 4 receives the word at offset 24 of the record or
                                // copy.
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 4u, (*ctx).GetFpuBits(0));
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU32(0));
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 52u, (*ctx).GetFpuBits(1));
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 8u, (*ctx).GetFpuBits(1));
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4u, (*ctx).GetFpuBits(1));
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetFpuBits(2));
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                                // Frame offset 48 is overwritten with record word 0.
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU32(2));
                                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
                                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                                (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
                                // Record words 4, 8 and 12 are staged at frame 80–91. The
                                // unaligned load and store pairs then move those 12 bytes to frame
                                // 52–63.
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetFpuBits(0));
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 84u, (*ctx).GetFpuBits(1));
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 88u, (*ctx).GetFpuBits(2));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(29) + 87u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(29) + 80u);
                                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 88u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(29) + 59u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(29) + 52u);
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 60u, (*ctx).GetU32(7));
                                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16u));
                                // Frame offsets 48–67 now hold record words 0, 4, 8, 12 and 16 in
                                // order.
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetFpuBits(0));
                                // These 20 bytes go to object offsets 20–39: two unaligned
                                // register pairs for the first 16 bytes and register 2 for the
                                // last word.
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(29) + 55u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(29) + 48u);
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (*ctx).GetU32(29) + 63u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 7, (*ctx).GetU32(29) + 56u);
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(18) + 27u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(18) + 20u);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (*ctx).GetU32(18) + 35u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 7, (*ctx).GetU32(18) + 28u);
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 36u, (*ctx).GetU32(2));
                                (*ctx).SetU64(31, 3133920ul);
                                (*ctx).SetS32(5, 1);
                                // The filled object is passed with register 5 = 1, as in the
                                // method above.
                                sub_003E9798(ctx, ram);
                            }
                        }
                        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 3133932ul);
                        (*ctx).SetS32(5, 2);
                        // Reached by every path that passed sub_003DE7D8, with the frame base and
                        // 2.
                        sub_003504A0(ctx, ram);
                    }
                }
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + 192));
        // The restored return address comes from frame offset 96 and is handed to the dispatcher
        // after the frame is released.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
