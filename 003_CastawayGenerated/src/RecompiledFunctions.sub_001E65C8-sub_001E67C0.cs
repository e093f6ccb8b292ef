/*
 * Two routines that work on guest memory through a shared register context. Each saves its
 * callee-preserved registers to a stack frame, does its work, restores them and returns through
 * the dispatcher to the saved return address. The first makes sure a growable array of 28-byte
 * records, whose begin and end pointers sit at offset 32 of the object in register 4, reaches the
 * index in register 5. It then copies two 12-byte values into that record and fills the record's
 * word at offset 24 from a lookup that depends on a global. The second runs only when a guard call
 * returns nonzero: it replaces the pointer at offset 8 of its object, destroys and frees the old
 * array of 48-byte elements at offset 12, and builds a new one sized from bytes of the newly
 * pointed-to data.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 to 7: object base, record index, and two source addresses
    /// that are each read as 12 bytes.
    /// </summary>
    public static unsafe void sub_001E65C8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports this entry address as handled, the body is skipped before any
        // frame is pushed or any register is changed.
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)(0x001E65C8)), ctx, ram))
            return;
        // The frame is 144 bytes. Bytes 0 to 31 are a scratch buffer passed to the lookup calls,
        // and the rest hold saved registers 16 to 20, the return address and FPU register 20.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)(0xFFFFFF70)));
        // Together with the OR two lines below, this builds 0xB6DB6DB7, whose product with 7 wraps
        // to 1 modulo 2^32. It is used to divide the array's byte length by 28 without a divide
        // instruction.
        ctx->SetS32(3, unchecked((int)(0xB6DB0000)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
        ctx->SetU64(3, (ctx->GetU64(3)) | (28087UL));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
        // Arguments move into callee-saved registers so they survive the calls below: 17 holds the
        // object, 16 the index, and 19 and 18 the two source addresses. These moves are
        // interleaved with the register saves.
        ctx->SetU64(17, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
        ctx->SetS32(4, unchecked((ctx->GetS32(17)) + (32)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));
        ctx->SetU64(16, (ctx->GetU64(5)) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(20));
        ctx->SetU64(19, (ctx->GetU64(6)) + (ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(31));
        ctx->SetU64(18, (ctx->GetU64(7)) + (ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetFpuBits(20));
        // Loads the begin and end pointers of the 28-byte record array, stored at object offsets
        // 32 and 36.
        ctx->SetS32(9, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32)))));
        ctx->SetS32(8, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)))));
        ctx->SetS32(2, unchecked((ctx->GetS32(8)) - (ctx->GetS32(9))));
        { long _r = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(3)); ctx->LO = (ulong)(int)_r; ctx->HI = (ulong)(int)(_r >> 32); ctx->SetS32(2, unchecked((int)(_r))); };
        ctx->SetS32(5, unchecked((ctx->GetS32(2)) >> (2)));
        // Unsigned compare: the block below runs only when the index is not below the current
        // count, that is, when the array must be resized to reach it.
        ctx->SetU64(3, unchecked((ctx->GetU64(16)) < (ctx->GetU64(5))) ? 1UL : 0);
        bool indexInRange = (ctx->GetU64(3)) == (ctx->GetU64(0));
        // Base for the global word read later, kept in a callee-saved register so it survives the
        // calls.
        ctx->SetS32(20, 5308416);
        long calc_temp;
        if (indexInRange)
        {
            ctx->SetS32(6, unchecked((ctx->GetS32(16)) + (1)));
            ctx->SetU64(2, unchecked((ctx->GetU64(5)) < (ctx->GetU64(6))) ? 1UL : 0);
            bool needsGrow = (ctx->GetU64(2)) != (ctx->GetU64(0));
            // Register 7 passes the frame's scratch area as the fourth argument.
            ctx->SetU64(7, (ctx->GetU64(29)) + (ctx->GetU64(0)));
            if (needsGrow)
            {
                // Grow path: register 6 becomes the number of records to add. For example, count 3
                // and index 5 gives 6 - 3 = 3. sub_0023DEF8 receives the array header at
                // object+32, its current end and that amount.
                ctx->SetS32(6, unchecked((ctx->GetS32(6)) - (ctx->GetS32(5))));
                ctx->SetU64(31, 1992256UL);
                ctx->SetU64(5, (ctx->GetU64(8)) + (ctx->GetU64(0)));
                sub_0023DEF8(ctx, ram);
            }
            else
            {
                ctx->SetS32(2, 28);
                // Otherwise the target end is begin + (index+1)*28, and the end is moved down to
                // it. For example, begin 1000 and index 1 give 1056.
                calc_temp = unchecked((long)(ctx->GetS32(6)) * (long)(ctx->GetS32(2)));
                ctx->LO = (ulong)(int)calc_temp;
                ctx->HI = (ulong)(int)(calc_temp >> 32);
                ctx->SetS32(3, unchecked((int)(calc_temp)));
                ctx->SetS32(6, unchecked((ctx->GetS32(3)) + (ctx->GetS32(9))));
                ctx->SetU64(5, (ctx->GetU64(8)) + (ctx->GetU64(0)));
                ctx->SetU64(3, (ctx->GetU64(5)) + (ctx->GetU64(0)));
                ctx->SetU64(2, unchecked((ctx->GetU64(6)) < (ctx->GetU64(5))) ? 1UL : 0);
                bool belowEnd = (ctx->GetU64(2)) != (ctx->GetU64(0));
                // Register 7 is the byte distance from the target to the old end, so subtracting
                // it from the old end below yields the target again.
                ctx->SetS32(7, unchecked((ctx->GetS32(3)) - (ctx->GetS32(6))));
                if (belowEnd)
                {
                    // Steps a cursor in 28-byte strides from the target up to the old end without
                    // touching memory.
                    ctx->SetS32(6, unchecked((ctx->GetS32(6)) + (28)));
                    while (true)
                    {
                        ctx->SetU64(2, unchecked((ctx->GetU64(6)) < (ctx->GetU64(5))) ? 1UL : 0);
                        if ((ctx->GetU64(2)) == (ctx->GetU64(0)))
                            break;
                        ctx->SetS32(6, unchecked((ctx->GetS32(6)) + (28)));
                    }
                }
                ctx->SetS32(2, unchecked((ctx->GetS32(3)) - (ctx->GetS32(7))));
                // Stores the new end pointer at object offset 36.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4), ctx->GetU32(2));
            }
        }
        ctx->SetS32(2, 28);
        // Begin is reloaded rather than reused because the grow call may have changed it. The
        // record address is begin + index*28.
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32)))));
        { long _r = (long)(ctx->GetS32(16)) * (long)(ctx->GetS32(2)); ctx->LO = (ulong)(int)_r; ctx->HI = (ulong)(int)(_r >> 32); ctx->SetS32(2, unchecked((int)(_r))); };
        ctx->SetS32(16, unchecked((ctx->GetS32(3)) + (ctx->GetS32(2))));
        // Copies 12 bytes from the first source into record bytes 0 to 11. It uses an unaligned
        // 8-byte load/store pair (left and right halves) plus one word, so neither address needs
        // 8-byte alignment.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(19) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(19)));
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8)))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(16) + 7));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(16)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(5));
        // Same 12-byte copy, from the second source into record bytes 12 to 23.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(18) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(18)));
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8)))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(16) + 19));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(16) + 12));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(5));
        // The offset wraps in 32-bit address arithmetic, so this reads the global word 22880 bytes
        // below 0x510000. A zero there makes the record's word 24 become -1.
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4294944416)))));
        bool hasOwner = (ctx->GetU64(4)) != (ctx->GetU64(0));
        ctx->SetS32(2, -1);
        if (!hasOwner)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(2));
        }
        else
        {
            // Each test below writes 0 (register 0) to word 24 and stops at the first failure. The
            // tests fail when the first float is negative, when it is not below the bound from
            // sub_001E4380, when the second float is negative, or when it is not below the bound
            // from sub_001E4378. Both bounds are integers converted to float.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
            // FPU register 20 is loaded with 0.0 from the zero register and kept across the calls,
            // which is why it was saved in the frame.
            ctx->SetFpuBits(20, ctx->GetU32(0));
            ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[20]);
            if (ctx->Cop1Condition)
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 1992448UL);
                sub_001E4380(ctx, ram);
                ctx->SetFpuBits(1, ctx->GetU32(2));
                ctx->F[1] = CvtSW((int)(ctx->GetFpuBits(1)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                ctx->Cop1Condition = CompareLe(ctx->F[1], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(0));
                }
                else
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                    ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[20]);
                    if (ctx->Cop1Condition)
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(0));
                    }
                    else
                    {
                        ctx->SetU64(31, 1992508UL);
                        // The global is reloaded as the argument because the previous call may
                        // have changed register 4.
                        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4294944416)))));
                        sub_001E4378(ctx, ram);
                        ctx->SetFpuBits(0, ctx->GetU32(2));
                        ctx->F[0] = CvtSW((int)(ctx->GetFpuBits(0)));
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                        ctx->Cop1Condition = CompareLe(ctx->F[0], ctx->F[12]);
                        if (ctx->Cop1Condition)
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(0));
                        }
                        else
                        {
                            // Both values are in range: the first goes in FPU 13 and the second in
                            // FPU 12. The scratch buffer goes to sub_00248B50 with 1, then to
                            // sub_001CA1C8 with the global, whose register-2 result becomes word
                            // 24. Finally it goes to sub_00248BE0 with 2.
                            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                            ctx->SetU64(4, (ctx->GetU64(29)) + (ctx->GetU64(0)));
                            ctx->SetU64(31, 1992560UL);
                            ctx->SetS32(5, 1);
                            sub_00248B50(ctx, ram);
                            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4294944416)))));
                            ctx->SetU64(31, 1992572UL);
                            ctx->SetU64(5, (ctx->GetU64(29)) + (ctx->GetU64(0)));
                            sub_001CA1C8(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(2));
                            ctx->SetU64(4, (ctx->GetU64(29)) + (ctx->GetU64(0)));
                            ctx->SetU64(31, 1992588UL);
                            ctx->SetS32(5, 2);
                            sub_00248BE0(ctx, ram);
                        }
                    }
                }
            }
        }
        // Restores the saved registers and pops the 144-byte frame before returning to the saved
        // address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetS32(29, unchecked((ctx->GetS32(29)) + (144)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4 and a second argument in register 5. Returns 0 in register 2
    /// if the first call returns 0, and 1 otherwise.
    /// </summary>
    public static unsafe void sub_001E67C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)(0x001E67C0)), ctx, ram))
            return;
        // The frame is 96 bytes and holds registers 16 to 20 and the return address. The object
        // and argument are kept in registers 18 and 17.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)(0xFFFFFFA0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        ctx->SetU64(18, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 1992680UL);
        ctx->SetU64(17, (ctx->GetU64(5)) + (ctx->GetU64(0)));
        // Called with the object and argument unchanged in registers 4 and 5. A zero result skips
        // all other work.
        sub_00245180(ctx, ram);
        if ((ctx->GetU64(2)) != (ctx->GetU64(0)))
        {
            // A nonzero pointer at offset 8 is handed to sub_0040DD78 along with a global base
            // (0x580000 + 18472), the word at that pointer's offset 8, and 1. The field is then
            // cleared.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8)))));
            bool hasPrevious = (ctx->GetU64(2)) != (ctx->GetU64(0));
            ctx->SetS32(16, 5767168);
            if (hasPrevious)
            {
                ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)))));
                ctx->SetS32(4, unchecked((ctx->GetS32(16)) + (18472)));
                ctx->SetU64(31, 1992720UL);
                ctx->SetS32(6, 1);
                sub_0040DD78(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 8), ctx->GetU32(0));
            }
            // sub_004127F8 receives the same global base, the second argument and two zeros. Its
            // result becomes the new pointer at offset 8, stored only after the old array pointer
            // has been read.
            ctx->SetU64(5, (ctx->GetU64(17)) + (ctx->GetU64(0)));
            ctx->SetS32(4, unchecked((ctx->GetS32(16)) + (18472)));
            ctx->SetU64(6, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            ctx->SetU64(31, 1992744UL);
            ctx->SetU64(7, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            sub_004127F8(ctx, ram);
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)))));
            bool hasSlots = (ctx->GetU64(5)) != (ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 8), ctx->GetU32(2));
            if (hasSlots)
            {
                // The element count sits in the word 16 bytes before the array (the offset wraps
                // to -16). Elements are 48 bytes each, so a count of 2 puts the end 96 bytes past
                // the start.
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4294967280)))));
                ctx->SetS32(2, 48);
                { long _r = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(2)); ctx->LO = (ulong)(int)_r; ctx->HI = (ulong)(int)(_r >> 32); ctx->SetS32(4, unchecked((int)(_r))); };
                ctx->SetS32(16, unchecked((ctx->GetS32(4)) + (ctx->GetS32(5))));
                // An empty array goes straight to freeing its block.
                if ((ctx->GetU64(5)) == (ctx->GetU64(16)))
                {
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)))));
                }
                else
                {
                    // Elements are passed to sub_00245860 with 0, from last to first. The loop
                    // stops after the call on the element whose address equals the array start.
                    ctx->SetS32(16, unchecked((ctx->GetS32(16)) + (-48)));
                    bool moreSlots;
                    do
                    {
                        ctx->SetU64(5, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                        ctx->SetU64(31, 1992796UL);
                        ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                        sub_00245860(ctx, ram);
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)))));
                        moreSlots = (ctx->GetU64(2)) != (ctx->GetU64(16));
                        ctx->SetS32(16, unchecked((ctx->GetS32(16)) + (-48)));
                    } while (moreSlots);
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)))));
                }
                ctx->SetU64(31, 1992820UL);
                // The block freed starts at the 16-byte header, not at the first element, and the
                // field is then cleared.
                ctx->SetS32(4, unchecked((ctx->GetS32(4)) + (-16)));
                sub_003C0540(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 12), ctx->GetU32(0));
            }
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8)))));
            bool hasDescriptor = (ctx->GetU64(3)) != (ctx->GetU64(0));
            // Register 2 is preset to 1, the result returned when the new pointer is zero.
            ctx->SetS32(2, 1);
            if (hasDescriptor)
            {
                // Byte 40 of the pointed-to data goes to object offset 24, and byte 41 goes to
                // offset 28 as the new element count. Both are zero-extended, so the count is 0 to
                // 255.
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3) + 40)));
                ctx->SetS32(4, 48);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 24), ctx->GetU32(2));
                ctx->SetZ32(16, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3) + 41)));
                { long _r = (long)(ctx->GetS32(16)) * (long)(ctx->GetS32(4)); ctx->LO = (ulong)(int)_r; ctx->HI = (ulong)(int)(_r >> 32); ctx->SetS32(4, unchecked((int)(_r))); };
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 28), ctx->GetU32(16));
                ctx->SetS32(19, unchecked((ctx->GetS32(16)) + (-1)));
                ctx->SetU64(31, 1992872UL);
                ctx->SetS32(4, unchecked((ctx->GetS32(4)) + (16)));
                sub_003C0418(ctx, ram);
                ctx->SetS32(20, unchecked((ctx->GetS32(2)) + (16)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(16));
                bool hasCount = (ctx->GetU64(16)) != (ctx->GetU64(0));
                ctx->SetU64(17, (ctx->GetU64(20)) + (ctx->GetU64(0)));
                if (hasCount)
                {
                    // Register 19 counts down from count-1 and the loop ends once it reaches -1,
                    // so sub_00245820 runs once per element. For example, count 3 leaves 1, 0 and
                    // -1.
                    ctx->SetS32(16, -1);
                    bool moreToConstruct;
                    do
                    {
                        ctx->SetU64(4, (ctx->GetU64(17)) + (ctx->GetU64(0)));
                        ctx->SetU64(31, 1992908UL);
                        ctx->SetS32(19, unchecked((ctx->GetS32(19)) + (-1)));
                        sub_00245820(ctx, ram);
                        moreToConstruct = (ctx->GetU64(19)) != (ctx->GetU64(16));
                        ctx->SetS32(17, unchecked((ctx->GetS32(17)) + (48)));
                    } while (moreToConstruct);
                }
                // The count is reread from the object and compared as signed. The array pointer is
                // stored at offset 12 before the second pass.
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 28)))));
                ctx->SetU64(16, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                bool noSlots = (ctx->GetS64(2)) <= 0L;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 12), ctx->GetU32(20));
                if (!noSlots)
                {
                    // The second pass calls sub_002458C8 on each element, addressed by byte
                    // offset, with the object as the second argument. The count at offset 28 is
                    // reread after every call.
                    ctx->SetU64(17, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                    bool moreToInit;
                    do
                    {
                        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)))));
                        ctx->SetU64(5, (ctx->GetU64(18)) + (ctx->GetU64(0)));
                        ctx->SetS32(16, unchecked((ctx->GetS32(16)) + (1)));
                        ctx->SetU64(31, 1992964UL);
                        ctx->SetS32(4, unchecked((ctx->GetS32(4)) + (ctx->GetS32(17))));
                        sub_002458C8(ctx, ram);
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 28)))));
                        ctx->SetU64(2, unchecked((ctx->GetS64(16)) < (ctx->GetS64(2))) ? 1UL : 0);
                        moreToInit = (ctx->GetU64(2)) != (ctx->GetU64(0));
                        ctx->SetS32(17, unchecked((ctx->GetS32(17)) + (48)));
                    } while (moreToInit);
                }
                // Success result; the byte value loaded into register 2 earlier is overwritten.
                ctx->SetS32(2, 1);
            }
        }
        else
        {
            // Returns 0 when sub_00245180 reports zero; no fields are changed.
            ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        }
        // Restores the saved registers and pops the 96-byte frame; register 2 keeps the result.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked((ctx->GetS32(29)) + (96)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
