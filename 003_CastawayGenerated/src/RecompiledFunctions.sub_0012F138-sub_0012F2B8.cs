/*
 * Builds a record in emulated memory and later takes it apart, working through a CpuContext whose
 * numbered registers carry arguments and results, and a ram buffer that Ps2Memory reads and
 * writes. sub_0012F138 takes the record address in register 4 and fills its fields at fixed
 * offsets. It chains calls so that each result in register 2 becomes the next call's argument, and
 * returns the record address in register 2. sub_0012F2B8 takes such a record plus a flag word in
 * register 5 and reads back fields the first function fills (offsets 8, 196, 200, 236, 248 and
 * 280). It passes each nonzero one to a matching call and clears several of them. Both functions
 * save the registers from 16 upward that they reuse, plus register 31, in a frame below register
 * 29, and restore them before handing register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Expects the record address in register 4 and a value in register 5 that is stored at offset
    /// 260. Register 6 is used only in a zero test that sets bit 0 of the word at offset 280. The
    /// record address is returned in register 2.
    /// </summary>
    public static unsafe void sub_0012F138(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so none of the stores or calls
        // below happen.
        if (RuntimeDispatcher.CheckEntry(0x0012F138, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        (*ctx).SetS32(2, 4915200);
        // The 64-byte frame holds register 31 as 64 bits at +0, and registers 18 at +16, 17 at +32
        // and 16 at +48 as 128-bit values; the restore block near the end must use the same
        // offsets.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16U, (*ctx).GetVec(18));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -13592);
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48U, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32U, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(17, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // Fields 0 and 8 are zeroed and field 4 gets 4915200 − 13592 = 4901608 before sub_003ED128
        // runs with record+12 in register 4.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(0));
        (*ctx).SetS32(4, (*ctx).GetS32(18) + 12);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 8U, (*ctx).GetU32(0));
        (*ctx).SetU64(31, 1241460UL);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 4U, (*ctx).GetU32(2));
        sub_003ED128(ctx, ram);
        // Zeroes offsets 188 through 212, then 216 and 220 through register 3 (= record+212); the
        // loads interleaved here set up registers for the stores further down.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 188U, (*ctx).GetU32(0));
        (*ctx).SetS32(3, (*ctx).GetS32(18) + 212);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 192U, (*ctx).GetU32(0));
        (*ctx).SetS32(4, (*ctx).GetS32(18) + 224);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 196U, (*ctx).GetU32(0));
        (*ctx).SetS32(2, 4915200);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 200U, (*ctx).GetU32(0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -25048);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 204U, (*ctx).GetU32(0));
        (*ctx).SetS32(5, 9);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 208U, (*ctx).GetU32(0));
        (*ctx).SetS32(6, -1);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 212U, (*ctx).GetU32(0));
        (*ctx).SetS32(1, 1065353216);
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 8U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4U, (*ctx).GetU32(0));
        // 1065353216 is the IEEE-754 bit pattern of 1.0f, so offsets 224, 228 and 232 each receive
        // 1.0; the last two are written through register 4 = record+224.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 224U, (*ctx).GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 8U, (*ctx).GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4U, (*ctx).GetFpuBits(0));
        // Offset 256 gets 9, 260 the caller's register 5, 264 the value 4915200 − 25048 = 4890152,
        // and 288 gets −1 (all bits set).
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 256U, (*ctx).GetU32(5));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 260U, (*ctx).GetU32(16));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 264U, (*ctx).GetU32(2));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 288U, (*ctx).GetU32(6));
        // The remaining fields 236–252, 268–276, 284 and 292 start at zero; 268 is filled again
        // after the calls below.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 236U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 240U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 244U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 248U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 252U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 268U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 272U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 276U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 284U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 292U, (*ctx).GetU32(0));
        // The caller's third argument is tested before offset 280 is zeroed, and 280 becomes 1
        // only when that argument is nonzero.
        bool b_0 = (*ctx).GetU64(17) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 280U, (*ctx).GetU32(0));
        if (!b_0)
        {
            (*ctx).SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 280U, (*ctx).GetU32(2));
        }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 280U));
        (*ctx).SetS32(16, (*ctx).GetS32(18) + 280);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 12UL);
        (*ctx).SetU64(31, 1241632UL);
        // The word at 280 is read back and ORed with 12, so it ends as 13 when the third argument
        // was nonzero and 12 otherwise. Register 16 now holds record+280, replacing the second
        // argument, which is already stored at 260.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 280U, (*ctx).GetU32(2));
        // The result of sub_003BD250 in register 2 becomes the first argument of sub_003BFC60,
        // which also receives 64, 16, 0 and 0 in registers 5–8.
        sub_003BD250(ctx, ram);
        (*ctx).SetS32(5, 64);
        (*ctx).SetS32(6, 16);
        (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 1241656UL);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        sub_003BFC60(ctx, ram);
        (*ctx).SetS32(4, 512);
        (*ctx).SetU64(31, 1241668UL);
        // The result of sub_003BFC60 is kept at offset 8, which sub_0012F2B8 later passes to
        // sub_003BFF60; sub_003C03B0 is then called with 512.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 8U, (*ctx).GetU32(2));
        sub_003C03B0(ctx, ram);
        (*ctx).SetU64(31, 1241676UL);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // The result of sub_003C03B0 goes to sub_00131AB8, whose result is stored at offset 196
        // and is the object for the table call below.
        sub_00131AB8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 196U, (*ctx).GetU32(2));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 508U));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 24U));
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 28U));
        // Table dispatch: the word at object+508 points to a table; its signed halfword at +24 is
        // added to the object address to form register 4, and its word at +28 is the call target.
        uint t0_0 = (*ctx).GetU32(5);
        (*ctx).SetU64(31, 1241700UL);
        (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(t0_0, ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 1241712UL);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // sub_001249A0 receives record+280 and 0; its result only decides which word is copied to
        // offset 268.
        sub_001249A0(ctx, ram);
        bool b_1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 264U));
        // On a nonzero result, offset 268 gets the word at (value of offset 264)+136; otherwise it
        // gets the word at that address +0. Offset 264 still holds 4890152 unless a call in
        // between rewrote it.
        if (!b_1)
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 136U));
        }
        else
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0U));
        }
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 268U, (*ctx).GetU32(3));
        (*ctx).SetS32(2, 5308416);
        (*ctx).SetS32(3, 4915200);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944384U));
        (*ctx).SetU64(2, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 26200U));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48U));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32U));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16U));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0U));
        // 5308416 + 4294944384U wraps in 32-bit unsigned arithmetic to 5285504, so register 4 is
        // loaded from that fixed word. The float read from 4915200 + 26200 = 4941400 is stored at
        // offset 152 of the address it holds. This store can follow the restores because it uses
        // only register 4 and FPU register 0. Register 2 was set to the record address just above
        // and is the return value.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 152U, (*ctx).GetFpuBits(0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        // The frame is released before OnReturn receives the restored register 31.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Takes a record in register 4 whose fields sub_0012F138 fills, and a flag word in register 5
    /// of which only bit 0 is tested, at the end.
    /// </summary>
    public static unsafe void sub_0012F2B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0012F2B8, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        (*ctx).SetS32(2, 4915200);
        // The 80-byte frame holds register 31 at +0, and registers 19 at +16, 18 at +32, 17 at +48
        // and 16 at +64. Register 17 keeps the record and 19 the flag word across all calls.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48U, (*ctx).GetVec(17));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -13592);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16U, (*ctx).GetVec(19));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64U, (*ctx).GetVec(16));
        (*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32U, (*ctx).GetVec(18));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 1241832UL);
        // Offset 4 is set to 4901608, the same value sub_0012F138 writes there, before
        // sub_00145060 is called with the record still in register 4.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4U, (*ctx).GetU32(2));
        sub_00145060(ctx, ram);
        // sub_00347498 is called with 5308416 + 15408 = 5323824 only when sub_00145060 returns
        // nonzero. Register 18 is loaded with 4849664 on both paths, so the read at 4849664 + 1832
        // = 4851496 does not depend on that call.
        bool b_0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(18, 4849664);
        if (!b_0)
        {
            (*ctx).SetS32(4, 5308416);
            (*ctx).SetU64(31, 1241852UL);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 15408);
            sub_00347498(ctx, ram);
            (*ctx).SetS32(18, 4849664);
        }
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 1832U));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0U));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 64U));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 68U));
        // The word at 4851496 is an object pointer. Its table (first word) gives a signed halfword
        // at +64, added to the object for register 4, and a call target at +68; register 5 still
        // holds the object itself.
        uint t0_0 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 1241880UL);
        (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(t0_0, ctx, ram);
        (*ctx).SetS32(2, 5308416);
        (*ctx).SetU64(31, 1241892UL);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944384U));
        // sub_001E0C50 gets the word at 5285504, the same wrapped address sub_0012F138 reads. Then
        // sub_003BD250 runs, and its result is passed with offset 8 of the record to sub_003BFF60.
        sub_001E0C50(ctx, ram);
        (*ctx).SetU64(31, 1241900UL);
        sub_003BD250(ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8U));
        (*ctx).SetU64(31, 1241912UL);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        sub_003BFF60(ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 248U));
        // When offset 248 is nonzero it goes in register 5 to two table calls on the global
        // object, through slots +216/+220 and then +208/+212. The first result is kept in register
        // 16, and only if it was nonzero is the +64/+68 slot called again. Offset 248 is cleared
        // at the end of this branch.
        bool b_1 = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 1832U));
        if (!b_1)
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0U));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 216U));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 220U));
            uint t0_1 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 1241944UL);
            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(t0_1, ctx, ram);
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 1832U));
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 248U));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0U));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 208U));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 212U));
            uint t0_2 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 1241976UL);
            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(t0_2, ctx, ram);
            bool b_2 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 1832U));
            if (!b_2)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 0U));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 64U));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 68U));
                uint t0_3 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 1242004UL);
                (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(t0_3, ctx, ram);
            }
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 248U, (*ctx).GetU32(0));
        }
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 200U));
        // A nonzero word at offset 200 is passed to sub_004525B8 and then cleared; register 5 is
        // loaded from offset 236 on both paths.
        if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
        {
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 236U));
        }
        else
        {
            (*ctx).SetU64(31, 1242032UL);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 200U, (*ctx).GetU32(0));
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 236U));
        }
        bool b_3 = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        (*ctx).SetS32(4, 5767168);
        // A nonzero offset 236 goes to sub_0040DE70 in register 5, with 5767168 + 21856 = 5789024
        // in register 4 and 1 in register 6, and is then cleared.
        if (!b_3)
        {
            (*ctx).SetS32(6, 1);
            (*ctx).SetU64(31, 1242060UL);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 21856);
            sub_0040DE70(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 236U, (*ctx).GetU32(0));
        }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 196U));
        // Offset 196 holds the object stored by sub_0012F138. If it is nonzero, sub_001249A0 is
        // called with record+280 and 4. Only when that returns zero is the table slot at
        // object+8/+12 called with 3 in register 5 and offset 196 cleared.
        bool b_4 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(4, (*ctx).GetS32(17) + 280);
        if (!b_4)
        {
            (*ctx).SetU64(31, 1242084UL);
            (*ctx).SetS32(5, 4);
            sub_001249A0(ctx, ram);
            bool b_5 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 12);
            if (!b_5)
            {
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 196U));
                bool b_6 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
                (*ctx).SetS32(5, 3);
                if (!b_6)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 508U));
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8U));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12U));
                    uint t0_4 = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 1242124UL);
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect(t0_4, ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 196U, (*ctx).GetU32(0));
            }
        }
        (*ctx).SetS32(4, (*ctx).GetS32(17) + 12);
        (*ctx).SetU64(31, 1242140UL);
        (*ctx).SetS32(5, 2);
        // sub_00403270 runs on record+12, the address sub_0012F138 passed to sub_003ED128, with 2
        // in register 5. Register 4 is set again here because the branch above may have
        // overwritten it.
        sub_00403270(ctx, ram);
        (*ctx).SetS32(2, 4915200);
        (*ctx).SetU64(3, (*ctx).GetU64(19) & 1UL);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -3272);
        bool b_7 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // Offset 4 is replaced with 4915200 − 3272 = 4911928. Bit 0 of the flag word in register
        // 19 decides whether sub_003C0480 is called with the record; for example, flag 3 calls it
        // and flag 2 does not.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4U, (*ctx).GetU32(2));
        if (!b_7)
        {
            (*ctx).SetU64(31, 1242168UL);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_003C0480(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64U));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48U));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32U));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16U));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0U));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // Registers 16–19 and 31 come back from the offsets they were saved to, the 80-byte frame
        // is released, and register 31 goes to OnReturn.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

}
