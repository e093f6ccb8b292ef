/*
 * Two routines that work on a guest CPU context and guest RAM. Each saves the registers it uses in
 * a stack frame addressed through register 29, restores them at the end, and hands the return
 * address in register 31 to RuntimeDispatcher.OnReturn. Both take a structure in register 4 and
 * use the same offsets in it: offset 0 holds a count, offset 8 points to an array of object
 * pointers, and offset 84 holds one object pointer. sub_0037ACE0 advances a cursor through aligned
 * blocks and passes up to three data areas to sub_0036A028, choosing the steps by the bits of a
 * flag byte. At the end it calls the objects added to the array during its run and then lowers the
 * count. sub_0037B030 calls the last array entry, stores it at offset 84 and decrements the count.
 * Each object call reads a table reached from offset 8 of the object, adds that table's signed
 * 16-bit adjustment to the object address, and passes the table's target address to
 * RuntimeDispatcher.CallIndirect.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 carries the structure and register 5 a cursor structure. The flag byte at offset
    /// 12 of the current block selects which of the later steps run.
    /// </summary>
    public static unsafe void sub_0037ACE0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped and nothing is saved or changed.
        if (RuntimeDispatcher.CheckEntry(0x0037ACE0, ctx, ram)) return;
        // Reserves 128 bytes. Registers 16 to 21 are saved as 128-bit values at offsets 112 down
        // to 32, and the return address is saved at 16; the epilogue reads them back from the same
        // offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        ctx->SetS32(3, -65536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        // ORing 0xFFFC into the sign-extended 0xFFFF0000 gives a mask with only the low two bits
        // clear, used below to align the cursor.
        ctx->SetU64(3, ctx->GetU64(3) | 65532UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        // Register 0 serves as zero here, so adding it copies the two arguments into registers 18
        // and 19, which the code keeps using after its calls.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // Register 21 keeps the count at offset 0 of the structure as it was on entry, for the
        // comparison at the end.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(2, ctx->GetS32(2) + 3);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
        // Rounds the cursor up to a multiple of 4 to get the block start in register 16. For
        // example, 13 becomes 16 after adding 3 and masking, while 16 stays 16.
        ctx->SetU64(16, ctx->GetU64(2) & ctx->GetU64(3));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24));
        // The cursor moves past a 20-byte header and then, one store at a time, past the three
        // sizes in the block's first three words. A block at 16 with sizes 8, 4 and 0 leaves the
        // cursor at 16 + 20 + 8 + 4 + 0 = 48.
        ctx->SetS32(2, ctx->GetS32(16) + 20);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
        // First sub_0036A028 call. Register 4 is still the structure and register 5 is block + 20.
        // Registers 6 and 8 hold the cursor structure's words at offsets 4 and 24, and register 7
        // holds the first size. The later calls use the same pattern for the other data areas.
        ctx->SetU64(31, 0x0037AD60UL);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        sub_0036A028(ctx, ram);
        // Register 17 takes the object at offset 84 after the call. When it is zero, no object
        // calls run in this branch and only the flag byte is loaded for the bit 1 test.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84));
        if (ctx->GetU64(17) == ctx->GetU64(0))
        {
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 12));
        }
        else
        {
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 12));
            ctx->SetU64(2, ctx->GetU64(3) & 1UL);
            var __branchNE_tmp = ctx->GetU64(2) == ctx->GetU64(0);
            // The shift runs before the bit 0 test takes effect, so the mask below sees bit 2.
            // When bit 0 is clear, the whole block is skipped and only the flag byte is reloaded.
            ctx->SetS32(2, (int)ctx->GetU32(3) >>> 2);
            if (!__branchNE_tmp)
            {
                // Bit 2 chooses the path. When it is clear, the word at block offset 16 goes to
                // sub_003B5168. When it is set, the byte at block offset 15 and the object go to
                // sub_003AFFF0 instead.
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                }
                else
                {
                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 15));
                    ctx->SetU64(31, 0x0037AD94UL);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003AFFF0(ctx, ram);
                    // Branch likely - only execute delay slot if taken
                    int __branchLikelyTaken73 = 1;
                    // The flag is fixed at 1, so after sub_003AFFF0 control always jumps to the
                    // object call below, with register 8 reloaded from offset 84. This skips the
                    // sub_003B5168 steps and the counter decrement.
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84));
                    if (__branchLikelyTaken73 != 0) goto __afterBranchNE4;
                }
                // sub_003B5168 receives the frame base in register 4. Both branches that follow
                // end by reading the word at the frame base into register 5 as a record address.
                ctx->SetU64(31, 0x0037ADA4UL);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003B5168(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 48));
                // A nonzero word at structure offset 48 selects sub_003A26B0 with a global pointer
                // plus 12. A zero word selects sub_00365690 with the structure, the cursor
                // structure's word at offset 4, the object, and the constants 1, 1 and 0.
                var __branchEQ_tmp = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(20, 0x004A0000);
                if (!__branchEQ_tmp)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xFFFFF5F0u));
                    // The global word is loaded lazily: if it reads zero, sub_003B0458 runs first
                    // and the word is read again.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xFFFFF5F0u));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x0037ADC4UL);
                        sub_003B0458(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xFFFFF5F0u));
                    }
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0037ADD8UL);
                    ctx->SetS32(4, ctx->GetS32(4) + 12);
                    sub_003A26B0(ctx, ram);
                    // Branch likely - only execute delay slot if taken
                    int __branchLikelyTaken76 = 1;
                    // The flag is fixed at 1 again, so this load always runs and the sub_00365690
                    // path is skipped.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    if (__branchLikelyTaken76 != 0) goto __afterBranchEQ5;
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(9, 1);
                ctx->SetS32(10, 1);
                ctx->SetU64(31, 0x0037AE04UL);
                ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00365690(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                __afterBranchEQ5:;
                // Decrements the 16-bit count at the start of the record and writes it back
                // truncated to 16 bits. Only a result of zero calls sub_003AD7F8, passing a global
                // pointer, the record, and the record's 16-bit value at offset 4 plus 9. A count
                // of 0 wraps to 0xFFFF and triggers no call.
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(3, ctx->GetU64(2) & 0xFFFFUL);
                var __branchNE_tmp2 = (ctx->GetU64(3) != ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                if (!__branchNE_tmp2)
                {
                    ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(2, 0x00530000);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u));
                    ctx->SetU64(31, 0x0037AE30UL);
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84));
                __afterBranchNE4:;
                // Calls the object in register 8. The table pointer is at object offset 8; the
                // signed 16-bit adjustment at table offset 16 is added to the object address for
                // register 4, and the target comes from table offset 20. Registers 5, 6 and 7
                // carry fixed constants.
                ctx->SetS32(5, 0x004E0000);
                ctx->SetS32(6, 0x004E0000);
                ctx->SetS32(5, ctx->GetS32(5) + -7224);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
                ctx->SetS32(6, ctx->GetS32(6) + -7312);
                ctx->SetS32(7, 663);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                var __callAddr78 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0037AE5CUL);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__callAddr78, ctx, ram);
                // Offset 84 is cleared after the call, so the later read of offset 84 finds zero
                // unless the next sub_0036A028 call stores a pointer there.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 84, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // Second data area: block + 20 + first size, with the second size passed in
                // register 7.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                ctx->SetS32(5, ctx->GetS32(5) + 20);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24));
                ctx->SetU64(31, 0x0037AE80UL);
                ctx->SetS32(5, ctx->GetS32(16) + ctx->GetS32(5));
                sub_0036A028(ctx, ram);
            }
            // Every path out of this branch reloads the flag byte, so the bit 1 test does not
            // depend on which path ran.
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 12));
        }
        // Bit 1 decides whether the third data area is processed. When it is clear, register 3
        // just takes the current count for the final comparison.
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 1);
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        }
        else
        {
            // If offset 84 holds an object, it is called through table offsets 8 and 12. Then the
            // object now at offset 84 is called through table offsets 16 and 20, and the field is
            // cleared.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84));
            var __branchEQ_tmp2 = (ctx->GetU64(17) == ctx->GetU64(0));
            ctx->SetS32(6, 0x004E0000);
            if (!__branchEQ_tmp2)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                ctx->SetS32(5, 0x004E0000);
                ctx->SetS32(5, ctx->GetS32(5) + -2656);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
                ctx->SetS32(6, ctx->GetS32(6) + -6008);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                ctx->SetS32(7, 9701);
                var __callAddr80 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0037AEC4UL);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__callAddr80, ctx, ram);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84));
                ctx->SetS32(5, 0x004E0000);
                ctx->SetS32(6, 0x004E0000);
                ctx->SetS32(5, ctx->GetS32(5) + -7224);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
                ctx->SetS32(6, ctx->GetS32(6) + -7312);
                ctx->SetS32(7, 663);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                var __callAddr81 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0037AEF0UL);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__callAddr81, ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 84, ctx->GetU32(0));
            }
            // Third data area: block + 20 + first size + second size, with the third size in
            // register 7.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(5, ctx->GetS32(5) + 20);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetS32(5, ctx->GetS32(16) + ctx->GetS32(5));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
            ctx->SetU64(31, 0x0037AF1CUL);
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
            sub_0036A028(ctx, ram);
            // This test uses the object read into register 17 before the calls, while the check
            // below reads offset 84 fresh.
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                }
                else
                {
                    // The object was present but offset 84 is now zero. The object is called
                    // through table offsets 8 and 12, stored back at offset 84, and then called
                    // through offsets 16 and 20.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                    ctx->SetS32(5, 0x004E0000);
                    ctx->SetS32(6, 0x004E0000);
                    ctx->SetS32(5, ctx->GetS32(5) + -7368);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
                    ctx->SetS32(6, ctx->GetS32(6) + -7312);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                    ctx->SetS32(7, 657);
                    var __callAddr82 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0037AF58UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(__callAddr82, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 84, ctx->GetU32(17));
                    ctx->SetS32(5, 0x004E0000);
                    ctx->SetS32(6, 0x004E0000);
                    ctx->SetS32(5, ctx->GetS32(5) + -2656);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                    ctx->SetS32(6, ctx->GetS32(6) + -6008);
                    ctx->SetS32(7, 9711);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                    var __callAddr83 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0037AF84UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(__callAddr83, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                }
            }
        }
        // Register 17 gets the number of entries added since entry: the current count minus the
        // entry count. Unwinding runs only when the count grew (unsigned compare) and the current
        // count is not less than that difference (signed compare).
        ctx->SetU64(2, (ctx->GetU64(21) < ctx->GetU64(3)) ? 1UL : 0);
        var __branchEQ_tmp3 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(17, ctx->GetS32(3) - ctx->GetS32(21));
        if (!__branchEQ_tmp3)
        {
            ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(17)) ? 1UL : 0);
            var __branchNE_tmp4 = (ctx->GetU64(2) != ctx->GetU64(0));
            // This reload of register 16 runs on both outcomes. Register 16 is then reused as the
            // loop index starting at 1 and is restored again in the epilogue.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            if (!__branchNE_tmp4)
            {
                // With a positive difference, the loop calls each added entry through table
                // offsets 16 and 20, newest first. It visits index count - i for i from 1 up to
                // the difference. With 2 entries at entry and 5 now, the difference is 3 and
                // indices 4, 3 and 2 are visited.
                var __branchGTZ_tmp5 = ctx->GetS64(17) <= 0;
                ctx->SetS32(16, 1);
                if (!__branchGTZ_tmp5)
                {
                    ctx->SetS32(20, 0x004E0000);
                    ctx->SetS32(19, 0x004E0000);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    while (true)
                    {
                        ctx->SetS32(5, ctx->GetS32(20) + -6224);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                        ctx->SetS32(6, ctx->GetS32(19) + -6424);
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                        ctx->SetS32(7, 180);
                        // Index × 4 plus the array base from offset 8 gives the entry's address.
                        // The count is reread on each pass, so a callee that changes it changes
                        // which entries are visited.
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                        var __callAddr86 = ctx->GetU32(8);
                        ctx->SetU64(31, 0x0037AFF0UL);
                        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(__callAddr86, ctx, ram);
                        ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(16)) ? 1UL : 0);
                        if (ctx->GetU64(2) != ctx->GetU64(0)) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    }
                }
                // Lowers the count by the difference, bringing it back to the entry value when no
                // callee changed it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
            }
        }
        // Restores the six saved registers and the return address, releases the 128 bytes, and
        // returns through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works on the last entry of the word array at offset 8, read at address array + count × 4 -
    /// 4. With a count of 3 it picks index 2 and, if the count is still positive after the first
    /// call, leaves the count at 2.
    /// </summary>
    public static unsafe void sub_0037B030(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037B030, ctx, ram)) return;
        // Reserves 48 bytes: the return address at 0, register 17 at 16 and register 16 at 32.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(5, 0x004E0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetS32(6, 0x004E0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, ctx->GetS32(5) + -7368);
        ctx->SetS32(6, ctx->GetS32(6) + -7312);
        ctx->SetS32(7, 657);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        // Register 16 keeps the last entry across the indirect call, which goes through table
        // offsets 8 and 12 with the constants in registers 5 to 7.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFFCu));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
        var __callAddr87 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0037B080UL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__callAddr87, ctx, ram);
        // The count is reread after the call. The entry is stored at offset 84 before the count
        // test, so offset 84 is set even when the count is no longer positive.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        var __branchGTZ_tmp6 = ctx->GetS64(2) <= 0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 84, ctx->GetU32(16));
        if (!__branchGTZ_tmp6)
        {
            // For a positive count, the entry that is last in the array at this point is reread
            // and called through table offsets 16 and 20, and the count is then decremented by
            // one.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(5, 0x004E0000);
            ctx->SetS32(6, 0x004E0000);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(5, ctx->GetS32(5) + -6264);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFFCu));
            ctx->SetS32(6, ctx->GetS32(6) + -6424);
            ctx->SetS32(7, 160);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            var __callAddr89 = ctx->GetU32(3);
            ctx->SetU64(31, 0x0037B0C4UL);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__callAddr89, ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        }
        // Restores registers 16 and 17 and the return address, releases the frame, and returns
        // through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
