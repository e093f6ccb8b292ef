/*
 * Runs one translated routine against the CPU register context and guest RAM. After the dispatcher
 * entry check, it builds a 176-byte stack frame and calls sub_001DDD08, keeping the result in
 * register 18. It then walks a chain by calling sub_001B3600 over and over, passing the previous
 * result in register 6 each time, until a call returns zero. If the first call already returns
 * zero, it fills a cached global object if needed, calls sub_002737C8 on it, and returns 0.
 * Otherwise it sorts each item by the signed halfword at offset 2, increments a global counter,
 * and writes state codes to fixed globals, returning 0 or 1 in register 2.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002A0898(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check for this routine's address returns true, the body is
        // skipped, so no frame is built and no register changes here.
        if(RuntimeDispatcher.CheckEntry(2754712, ctx, ram))
        {
            return;
        }
        // Register 29 serves as the stack pointer; 176 bytes are reserved here and given back just
        // before returning.
        ctx->SetS32(29, (ctx->GetS32(29)) + -176);
        ctx->SetS32(2, (((int)((sbyte)74))) << (16));
        // Registers 16–23 and 30 are saved as full 128-bit values, so their upper halves survive
        // the calls below; the reads at the end use the same offsets.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetVec(19));
        // Adding register 0, which these steps treat as zero, makes this a plain copy: register 19
        // keeps the incoming register 5 across the calls.
        ctx->SetU64(19, (ctx->GetU64(5)) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(23));
        /*sw $4,0x0($sp)*/ Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU32(4));
        // Register 23 becomes the return value; it stays 0 unless one of the final branches sets
        // it to 1.
        ctx->SetU64(23, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetVec(20));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(21));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(22));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(30));
        /*sd $31,0x10($sp)*/ Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetU64(31));
        // Register 31 is set before each call to the address of the following step, the same
        // register this routine hands to RuntimeDispatcher.OnReturn on exit.
        ctx->SetU64(31, 2754780);
        // Register 2 holds 74 shifted left 16 (0x4A0000) and acts as the base of a fixed global
        // slot that receives the copied argument.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4294944484, (*ctx).GetU32(19));
        sub_001DDD08(ctx, ram);
        ctx->SetU64(18, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(18)) + (ctx->GetU64(0)));
        ctx->SetU64(6, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        ctx->SetU64(31, 2754804);
        ctx->SetU64(7, (ctx->GetU64(19)) + (ctx->GetU64(0)));
        // The first lookup passes register 18 in register 4, zeros in 5 and 6, and the saved
        // argument in 7; a zero result sends control to the fallback branch.
        sub_001B3600(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        bool b_002a091c = (ctx->GetU64(16)) != ((ctx->GetU64(0)));
        ctx->SetU64(22, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        if(!(b_002a091c))
        {
            ctx->SetS32(16, (((int)((sbyte)73))) << (16));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 10540)));
            bool b_002a0964 = (ctx->GetU64(2)) != ((ctx->GetU64(0)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 10540)));
            // The word at 0x490000 + 10540 is filled lazily: when it reads zero, sub_003C03B0 is
            // called with 140, its result goes through sub_00273678, and the outcome is stored so
            // later calls reuse it.
            if(!(b_002a0964))
            {
                ctx->SetU64(31, 2754840);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2754848);
                ctx->SetU64(4, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 10540, (ctx->GetU32(2)));
                // Register 4 is reloaded from the slot, so sub_002737C8 receives whatever is
                // stored there.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 10540)));
            }
            // Register 5 is built in two steps: 14340 shifted left 16, then 8607 ORed into the low
            // half.
            ctx->SetS32(5, (((int)((short)14340))) << (16));
            ctx->SetU64(31, 2754868);
            ctx->SetU64(5, (ctx->GetU64(5)) | (8607));
            sub_002737C8(ctx, ram);
            // This fallback branch always returns 0.
            ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        }
        else
        {
            // Loop state: register 17 keeps the first halfword from an item for which sub_002FA3D0
            // returned zero, register 20 becomes 1 once a different halfword follows, and register
            // 22 takes the halfword of the latest item for which it returned non-zero.
            ctx->SetU64(17, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            ctx->SetU64(20, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            ctx->SetS32(21, (((int)((sbyte)74))) << (16));
            ctx->SetS32(30, 1);
            bool b_002a0A80;
            do
            {
                ctx->SetU64(31, 2754904);
                /*lh $4,0x2($16)*/ ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16)) + 2))));
                sub_002FA3D0(ctx, ram);
                // For halfwords 5, 5, 7 that all get zero results, register 17 becomes 5, the
                // second 5 XORs to zero and changes nothing, and 7 XOR 5 is non-zero, so register
                // 20 is set to 1; a first halfword of 0 leaves register 17 at zero, so the next
                // item counts as the first.
                if((ctx->GetU64(2)) != ((ctx->GetU64(0))))
                {
                    ctx->SetS32(22, ((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16)) + 2))));
                }
                else if((ctx->GetU64(17)) == ((ctx->GetU64(0))))
                {
                    ctx->SetS32(17, ((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16)) + 2))));
                }
                else
                {
                    ctx->SetS32(2, ((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16)) + 2))));
                    ctx->SetU64(2, (ctx->GetU64(2)) ^ (ctx->GetU64(17)));
                    bool b_002a0A24 = (ctx->GetU64(2)) != ((ctx->GetU64(0)));
                    if(b_002a0A24)
                    {
                        ctx->SetU64(20, (ctx->GetU64(30)));
                    }
                }
                ctx->SetU64(6, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                ctx->SetU64(4, (ctx->GetU64(18)) + (ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                ctx->SetU64(31, 2754964);
                ctx->SetU64(7, (ctx->GetU64(19)) + (ctx->GetU64(0)));
                // The next lookup passes the current item in register 6, so each call carries on
                // from the previous result until it returns zero.
                sub_001B3600(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                b_002a0A80 = (ctx->GetU64(16)) != ((ctx->GetU64(0)));
                // This counter load sits inside the loop, but only the value read on the last pass
                // is used afterwards.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21)) + 4294940652)));
            } while(b_002a0A80);
            // When the counter read zero, the pointer stored at a fixed offset from 0x510000 is
            // checked, and if it is non-zero, bit 0 of its halfword at 90 is set and its word at
            // 152 is cleared.
            bool b_002a0A80_1 = (ctx->GetU64(2)) != ((ctx->GetU64(0)));
            ctx->SetS32(2, (ctx->GetS32(2)) + 1);
            if(!(b_002a0A80_1))
            {
                ctx->SetS32(2, (((int)((sbyte)81))) << (16));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 4294944384)));
                bool b_002a0AC8 = (ctx->GetU64(3)) == ((ctx->GetU64(0)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21)) + 4294940652)));
                if(!(b_002a0AC8))
                {
                    /*lhu $2,0x5a($3)*/ ctx->SetZ32(2, ((ushort)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3)) + 90))));
                    /*sw $0,0x98($3)*/ Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)) + 152, (ctx->GetU32(0)));
                    ctx->SetU64(2, (ctx->GetU64(2)) | (1));
                    /*sh $2,0x5a($3)*/ Ps2Memory.Write16(ctx, ram, (ctx->GetU32(3)) + 90, ((ushort)((ctx->GetU32(2)))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21)) + 4294940652)));
                }
                // On both paths the counter is re-read first, so the value stored back is that
                // re-read value plus one.
                ctx->SetS32(2, (ctx->GetS32(2)) + 1);
            }
            bool b_002a0AFC = (ctx->GetU64(20)) != ((ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21)) + 4294940652, (ctx->GetU32(2)));
            bool b_002a0B10 = (ctx->GetU64(22)) == ((ctx->GetU64(0)));
            // This branch runs only when register 20 and register 22 are both zero, and it acts
            // only if register 17 holds a halfword: it writes 3 to the state word at 0x510000 +
            // 19564, calls sub_003C03B0 with 956, and passes that result and the saved argument to
            // sub_002EFAC0.
            if(!(b_002a0AFC) && b_002a0B10)
            {
                bool b_002a0AFC_1 = (ctx->GetU64(17)) != ((ctx->GetU64(0)));
                ctx->SetS32(3, (((int)((sbyte)81))) << (16));
                if(b_002a0AFC_1)
                {
                    ctx->SetS32(2, 3);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)) + 19564, (ctx->GetU32(2)));
                    ctx->SetU64(31, 2755116);
                    ctx->SetS32(4, 956);
                    sub_003C03B0(ctx, ram);
                    ctx->SetS32(23, 1);
                    // The original register 4 is read back from frame offset 0 because the calls
                    // overwrote it; sub_002EFAC0's result is stored at offset 180 of that address.
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)) + 0)));
                    ctx->SetU64(4, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                    ctx->SetU64(31, 2755136);
                    ctx->SetU64(5, (ctx->GetU64(19)) + (ctx->GetU64(0)));
                    sub_002EFAC0(ctx, ram);
                    /*lw $3,0x0($sp)*/ ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)) + 0)));
                    /*sw $2,0xB4($3)*/ Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)) + 180, (ctx->GetU32(2)));
                }
            }
            else
            {
                ctx->SetS32(4, (((int)((sbyte)81))) << (16));
                bool b_002a0B0C = (ctx->GetU64(17)) == ((ctx->GetU64(0)));
                // Code 2 with 45 is chosen when only register 22 was set; any case with register
                // 20 set, or with register 17 set alongside register 22, gives code 1 with 44.
                if(!(b_002a0AFC) && b_002a0B0C)
                {
                    ctx->SetS32(2, 2);
                    ctx->SetS32(5, 45);
                }
                else
                {
                    ctx->SetS32(2, 1);
                    ctx->SetS32(5, 44);
                }
                ctx->SetS32(3, (((int)((sbyte)73))) << (16));
                // The code goes to 0x510000 + 19564 and the paired value to 0x490000 + 10504, and
                // setting register 23 to 1 makes the routine return 1.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)) + 19564, (ctx->GetU32(2)));
                ctx->SetS32(23, 1);
                /*sw $5,0x2908($3)*/ Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)) + 10504, (ctx->GetU32(5)));
            }
            ctx->SetU64(2, (ctx->GetU64(23)) + (ctx->GetU64(0)));
        }
        // Registers are restored from the same frame offsets they were saved to, then the frame is
        // released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 160));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 80));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 64));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 48));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 32));
        /*ld $31,0x10($sp)*/ ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)) + 16));
        ctx->SetS32(29, (ctx->GetS32(29)) + 176);
        // Control leaves through the dispatcher with the return address restored from frame offset
        // 16.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
