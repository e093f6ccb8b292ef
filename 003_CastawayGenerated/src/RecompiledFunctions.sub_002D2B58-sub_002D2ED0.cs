/*
 * Three routines work on a CpuContext register file and a flat RAM block. They pass arguments in
 * registers 4 to 7 and take results from register 2, and adding register 0 copies one register
 * into another. Each routine lowers register 29 by 48 and saves registers 16 and 17 as 128-bit
 * values and register 31 as 64 bits in that frame. It keeps its incoming arguments in 16 and 17
 * across its calls, then restores them and hands register 31 to RuntimeDispatcher.OnReturn. The
 * first routine walks fields of the structure its first argument points to and calls a handler for
 * each nonzero field. The other two test their second argument against a fixed sequence of RAM
 * addresses with sub_0047C808 and act on the first zero result.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>sub_002D2B58 — 0x002D2B58</summary>
    public static void sub_002D2B58(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the method returns at once and leaves the stack frame and
        // registers untouched by this body.
        if (RuntimeDispatcher.CheckEntry(0x002D2B58u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)0xffffffd0));
        (*ctx).SetS32(2, 5046272);
        // The frame layout is fixed for the whole method: register 31 at offset 0, register 17 at
        // 16 and register 16 at 32. The restores at the end read the same offsets, so saves and
        // restores must change together.
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32), (*ctx).GetVec(16));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 13600);
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 16), (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // Register 31 is saved before the first call overwrites it, and the value read back from
        // this slot is what OnReturn later receives.
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29)), (*ctx).GetU64(31));
        (*ctx).SetS32(3, 5308416);
        // Register 16 now holds the first argument. Word 132 of that structure receives 5046272 +
        // 13600 = 5059872 before any call and is overwritten with another value near the end.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 132), (*ctx).GetU32(2));
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 70);
        (*ctx).SetU64(31, 2960268UL);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 20256)));
        // Called with register 4 loaded from the word at 5308416 + 20256 and with register 5 set
        // to 70. Register 17 already holds the second argument, so its low bit can still be tested
        // after all calls.
        sub_00277398(ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16))));
        // All field handling below runs only when the first word of the structure is nonzero. With
        // a zero word the method goes straight to the sub_002800F0 call.
        if (!((*ctx).GetU64(3) == (*ctx).GetU64(0)))
        {
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 4)));
            (*ctx).SetU64(31, 2960292UL);
            (*ctx).SetS32(5, (*ctx).GetS32(16) + 40);
            // The three calls here pair the words at offsets 4, 8 and 12 with the structure
            // addresses at offsets 40, 56 and 72, passed in registers 4 and 5 respectively.
            sub_0027B450(ctx, ram);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 8)));
            (*ctx).SetU64(31, 2960304UL);
            (*ctx).SetS32(5, (*ctx).GetS32(16) + 56);
            sub_0027B820(ctx, ram);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 12)));
            (*ctx).SetU64(31, 2960316UL);
            (*ctx).SetS32(5, (*ctx).GetS32(16) + 72);
            sub_0027BB08(ctx, ram);
            (*ctx).SetS32(3, (*ctx).GetS32(16) + 88);
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 8)));
            {
                // Register 4 ends up 1 when either word 8 or word 0 of the sub-block at structure
                // offset 88 is nonzero, and word 0 is only read when word 8 is zero. For example,
                // word 8 = 0 and word 0 = 5 gives a nonzero second read, so register 4 becomes 1.
                bool _bc = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                if (!_bc)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 88)));
                }
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                {
                    (*ctx).SetS32(4, 1);
                }
            }
            // If register 4 is still 0, the call is skipped. Otherwise sub_002807D8 gets the word
            // at offset 16 in register 4 and the sub-block address (structure + 88) that was
            // placed in register 5 inside the test.
            bool skipCall = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetS32(3, (*ctx).GetS32(16) + 104);
            if (!skipCall)
            {
                (*ctx).SetU64(31, 2960368UL);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 16)));
                // Register 3 is set back to structure + 104 after the call because the next test
                // reads through it.
                sub_002807D8(ctx, ram);
                (*ctx).SetS32(3, (*ctx).GetS32(16) + 104);
            }
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 8)));
            {
                // This is the same two-word test, now on the sub-block at offset 104. Register 4
                // was cleared first, so two zero words leave it 0.
                bool _bc = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                if (!_bc)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 104)));
                }
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                {
                    (*ctx).SetS32(4, 1);
                }
            }
            // A set flag calls sub_0027C518 with the word at offset 20 and the sub-block at 104.
            // Either way, register 4 then holds the word at offset 24, which the next test checks.
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 24)));
            }
            else
            {
                (*ctx).SetU64(31, 2960420UL);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 20)));
                sub_0027C518(ctx, ram);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 24)));
            }
            // The next four tests follow one pattern. A nonzero word at offset 24, 28, 32 or 36
            // goes in register 4, with the word at offset 124 in register 5, to sub_00280B68,
            // sub_0027A488, sub_0027A7C8 or sub_0027B058 respectively. Each branch then loads the
            // next offset's word so the following test sees it.
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 28)));
            }
            else
            {
                (*ctx).SetU64(31, 2960440UL);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 124)));
                sub_00280B68(ctx, ram);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 28)));
            }
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 32)));
            }
            else
            {
                (*ctx).SetU64(31, 2960460UL);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 124)));
                sub_0027A488(ctx, ram);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 32)));
            }
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 36)));
            }
            else
            {
                (*ctx).SetU64(31, 2960480UL);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 124)));
                sub_0027A7C8(ctx, ram);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 36)));
            }
            // The last test has no load after its call, since register 4 is overwritten before it
            // is read again.
            if (!((*ctx).GetU64(4) == (*ctx).GetU64(0)))
            {
                (*ctx).SetU64(31, 2960500UL);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 124)));
                sub_0027B058(ctx, ram);
            }
        }
        (*ctx).SetU64(31, 2960508UL);
        // This call runs in every case. Its result in register 2 becomes the first argument of
        // sub_002803B0, whose other arguments are structure + 128 and 5046272 + 6680.
        sub_002800F0(ctx, ram);
        (*ctx).SetS32(6, 5046272);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(6, (*ctx).GetS32(6) + 6680);
        (*ctx).SetU64(31, 2960528UL);
        (*ctx).SetS32(5, (*ctx).GetS32(16) + 128);
        // Register 4 is copied from register 2 only after sub_002800F0 returns, so this copy must
        // stay after that call.
        sub_002803B0(ctx, ram);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 136);
        (*ctx).SetU64(31, 2960540UL);
        (*ctx).SetS32(5, 2);
        // Called with structure + 136 and the value 2.
        sub_0027CA60(ctx, ram);
        (*ctx).SetS32(2, 4980736);
        (*ctx).SetU64(3, (*ctx).GetU64(17) & 1UL);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -2192);
        // Only bit 0 of the second argument matters here. The store below runs in both cases and
        // replaces word 132 with 4980736 - 2192 = 4978544.
        bool bitClear = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 132), (*ctx).GetU32(2));
        if (!bitClear)
        {
            (*ctx).SetU64(31, 2960568UL);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // With that bit set, sub_003C0480 receives the structure address in register 4.
            sub_003C0480(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 16)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29))));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // The 48 bytes are added back to register 29 before OnReturn is given the restored
        // register 31.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>sub_002D2CD0 — 0x002D2CD0</summary>
    public static void sub_002D2CD0(CpuContext* ctx, byte* ram)
    {
        // Tests the second argument against ten fixed addresses in order and acts on the structure
        // given as first argument for the first address where sub_0047C808 returns zero. With no
        // zero result, none of the actions run.
        if (RuntimeDispatcher.CheckEntry(0x002D2CD0u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)0xffffffd0));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 16), (*ctx).GetVec(17));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // Register 17 keeps the first argument (the structure acted on) and register 16 keeps the
        // second (the value tested). The first sub_0047C808 call still finds the second argument
        // in register 5.
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32), (*ctx).GetVec(16));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, 5046272);
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29)), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 2960628UL);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 6304);
        // Each test passes a different address, 5046272 plus an offset, here 6304, and a zero
        // result in register 2 selects the branch. Tests run in the order 6304, 6320, 6336, 6360,
        // 6384, 6400, 6432, 6416, 6448, 6456, so reordering them changes which action runs when
        // more than one result could be zero.
        sub_0047C808(ctx, ram);
        bool differs = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(4, 5046272);
        // A match on 6304 calls sub_002E6888 with the structure in register 4 and the value 1 in
        // each of registers 5, 6 and 7.
        if (!differs)
        {
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, 1);
            (*ctx).SetS32(6, 1);
            (*ctx).SetU64(31, 2960656UL);
            (*ctx).SetS32(7, 1);
            // Register 16 is reloaded from the frame inside the branches, which is why the shared
            // tail restores only registers 17 and 31.
            sub_002E6888(ctx, ram);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32)));
        }
        else
        {
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2960676UL);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 6320);
            sub_0047C808(ctx, ram);
            // A match on 6320 stores 1 into word 160 of the structure.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(17) + 160), (*ctx).GetU32(2));
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32)));
            }
            else
            {
                (*ctx).SetS32(4, 5046272);
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 2960708UL);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + 6336);
                sub_0047C808(ctx, ram);
                // A match on 6336 clears word 172 of the structure.
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(17) + 172), (*ctx).GetU32(0));
                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32)));
                }
                else
                {
                    (*ctx).SetS32(4, 5046272);
                    (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 2960736UL);
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 6360);
                    sub_0047C808(ctx, ram);
                    // Register 5 is loaded with 5046272 before the branch because the following
                    // test builds its address in register 5, not register 4.
                    differs = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(5, 5046272);
                    if (!differs)
                    {
                        // A match on 6360 also clears word 172, then calls sub_0027CD58 with
                        // structure + 136, 5046272 + 6720 and 0.
                        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(17) + 172), (*ctx).GetU32(0));
                        (*ctx).SetS32(5, 5046272);
                        (*ctx).SetS32(4, (*ctx).GetS32(17) + 136);
                        (*ctx).SetS32(5, (*ctx).GetS32(5) + 6720);
                        (*ctx).SetU64(31, 2960768UL);
                        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        sub_0027CD58(ctx, ram);
                        (*ctx).SetS32(2, 4849664);
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 4294941804u)));
                        // The word is read from 4849664 + 4294941804, which wraps in 32 bits to
                        // 4824172. It is treated as signed, so a negative value takes the
                        // not-positive branch just as 0 does.
                        bool notPositive = (*ctx).GetS64(3) <= 0L;
                        (*ctx).SetS32(3, 4784128);
                        // A positive word sets the halfword at 4784128 + 10408 to 1, and any other
                        // value sets it to 0. The word at 4784128 + 10504 is set to 10 in both
                        // cases.
                        if (!notPositive)
                        {
                            (*ctx).SetS32(2, 1);
                            Ps2Memory.Write16(ctx, ram, ((*ctx).GetU32(3) + 10408), (ushort)((*ctx).GetU32(2)));
                        }
                        else
                        {
                            (*ctx).SetS32(2, 4784128);
                            Ps2Memory.Write16(ctx, ram, ((*ctx).GetU32(2) + 10408), (ushort)((*ctx).GetU32(0)));
                        }
                        (*ctx).SetS32(3, 10);
                        (*ctx).SetS32(2, 4784128);
                        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2) + 10504), (*ctx).GetU32(3));
                        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32)));
                    }
                    else
                    {
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 2960832UL);
                        (*ctx).SetS32(5, (*ctx).GetS32(5) + 6384);
                        // From this test on, the arguments are swapped: the second argument goes
                        // in register 4, and the fixed address goes in register 5, built on the
                        // 5046272 loaded after the previous test.
                        sub_0047C808(ctx, ram);
                        differs = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(5, 5046272);
                        // Matches on 6384, 6400, 6432, 6416 and 6448 each pass only the structure
                        // in register 4, to sub_002E6528, sub_002E6568, sub_002E65A8, sub_002E6650
                        // and sub_002D3190 respectively.
                        if (!differs)
                        {
                            (*ctx).SetU64(31, 2960848UL);
                            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                            sub_002E6528(ctx, ram);
                            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32)));
                        }
                        else
                        {
                            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 2960868UL);
                            (*ctx).SetS32(5, (*ctx).GetS32(5) + 6400);
                            sub_0047C808(ctx, ram);
                            differs = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                            (*ctx).SetS32(5, 5046272);
                            if (!differs)
                            {
                                (*ctx).SetU64(31, 2960884UL);
                                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                                sub_002E6568(ctx, ram);
                                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32)));
                            }
                            else
                            {
                                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                (*ctx).SetU64(31, 2960904UL);
                                (*ctx).SetS32(5, (*ctx).GetS32(5) + 6432);
                                sub_0047C808(ctx, ram);
                                differs = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                (*ctx).SetS32(5, 5046272);
                                if (!differs)
                                {
                                    (*ctx).SetU64(31, 2960920UL);
                                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                                    sub_002E65A8(ctx, ram);
                                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32)));
                                }
                                else
                                {
                                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                    (*ctx).SetU64(31, 2960940UL);
                                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 6416);
                                    sub_0047C808(ctx, ram);
                                    differs = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                    (*ctx).SetS32(5, 5046272);
                                    if (!differs)
                                    {
                                        (*ctx).SetU64(31, 2960956UL);
                                        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                                        sub_002E6650(ctx, ram);
                                        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32)));
                                    }
                                    else
                                    {
                                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                        (*ctx).SetU64(31, 2960976UL);
                                        (*ctx).SetS32(5, (*ctx).GetS32(5) + 6448);
                                        sub_0047C808(ctx, ram);
                                        differs = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                        (*ctx).SetS32(5, 5046272);
                                        if (!differs)
                                        {
                                            (*ctx).SetU64(31, 2960992UL);
                                            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                                            sub_002D3190(ctx, ram);
                                            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32)));
                                        }
                                        else
                                        {
                                            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                            (*ctx).SetU64(31, 2961012UL);
                                            (*ctx).SetS32(5, (*ctx).GetS32(5) + 6456);
                                            sub_0047C808(ctx, ram);
                                            differs = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32)));
                                            if (!differs)
                                            {
                                                (*ctx).SetS32(16, 4784128);
                                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 10540)));
                                                // On a match for 6456, the word at 4784128 + 10540
                                                // is filled on first use and reused after that. When
                                                // it is zero, sub_003C03B0 is called with 140, its
                                                // result goes through sub_00273678, and that result
                                                // is stored in the word. The word is then read into
                                                // register 4 on both paths.
                                                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                                                {
                                                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 10540)));
                                                }
                                                else
                                                {
                                                    (*ctx).SetU64(31, 2961044UL);
                                                    (*ctx).SetS32(4, 140);
                                                    sub_003C03B0(ctx, ram);
                                                    (*ctx).SetU64(31, 2961052UL);
                                                    (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                                                    sub_00273678(ctx, ram);
                                                    Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 10540), (*ctx).GetU32(2));
                                                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 10540)));
                                                }
                                                (*ctx).SetS32(5, 716111872);
                                                (*ctx).SetU64(31, 2961072UL);
                                                (*ctx).SetU64(5, (*ctx).GetU64(5) | 62296UL);
                                                // sub_002737C8 receives the word and a constant
                                                // formed by or-ing 62296 into 716111872, and then
                                                // sub_002E67C8 gets the structure.
                                                sub_002737C8(ctx, ram);
                                                (*ctx).SetU64(31, 2961080UL);
                                                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                                                sub_002E67C8(ctx, ram);
                                                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32)));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 16)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29))));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>sub_002D2ED0 — 0x002D2ED0</summary>
    public static void sub_002D2ED0(CpuContext* ctx, byte* ram)
    {
        // Obtains a target from sub_00344028 called with 32 and clears the byte it points to. It
        // then applies at most one setting, chosen by testing the second argument against six
        // fixed addresses, passes the target to sub_0047CA6C and returns it in register 2.
        if (RuntimeDispatcher.CheckEntry(0x002D2ED0u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)0xffffffd0));
        (*ctx).SetS32(4, 32);
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32), (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 16), (*ctx).GetVec(17));
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29)), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 2961132UL);
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // Register 16 holds the second argument for the tests. This call's result in register 2 is
        // moved into register 17 and becomes the target of every later call.
        sub_00344028(ctx, ram);
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, 5046272);
        // The byte is cleared before any setting is applied, so a second argument that matches
        // nothing still leaves the target starting with 0.
        Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(17)), (byte)((*ctx).GetU32(0)));
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 6176);
        (*ctx).SetU64(31, 2961156UL);
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // Tests run in the order 6176, 6216, 6192, 6232, 6256, 6280 from base 5046272, each
        // passing the fixed address in register 4 and the second argument in register 5. Register
        // 4 is reset to 5046272 after each test because the next test adds its offset to it.
        sub_0047C808(ctx, ram);
        bool differs = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(4, 5046272);
        // A match on 6176 calls sub_0047C954 with the target and 5046272 - 840 = 5045432.
        if (!differs)
        {
            (*ctx).SetS32(5, 5046272);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2961180UL);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -840);
            sub_0047C954(ctx, ram);
        }
        else
        {
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2961200UL);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 6216);
            sub_0047C808(ctx, ram);
            differs = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(4, 5046272);
            // Matches on 6216, 6192, 6232, 6256 and 6280 all call sub_003D6990 with the target,
            // 5046272 + 5928 = 5052200, and a third value of 2, 448, 384, 40 or 128 respectively.
            if (!differs)
            {
                (*ctx).SetS32(5, 5046272);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetS32(5, (*ctx).GetS32(5) + 5928);
                (*ctx).SetU64(31, 2961228UL);
                (*ctx).SetS32(6, 2);
                sub_003D6990(ctx, ram);
            }
            else
            {
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 2961248UL);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + 6192);
                sub_0047C808(ctx, ram);
                differs = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetS32(4, 5046272);
                if (!differs)
                {
                    (*ctx).SetS32(5, 5046272);
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 5928);
                    (*ctx).SetU64(31, 2961276UL);
                    (*ctx).SetS32(6, 448);
                    sub_003D6990(ctx, ram);
                }
                else
                {
                    (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 2961296UL);
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 6232);
                    sub_0047C808(ctx, ram);
                    differs = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(4, 5046272);
                    if (!differs)
                    {
                        (*ctx).SetS32(5, 5046272);
                        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        (*ctx).SetS32(5, (*ctx).GetS32(5) + 5928);
                        (*ctx).SetU64(31, 2961324UL);
                        (*ctx).SetS32(6, 384);
                        sub_003D6990(ctx, ram);
                    }
                    else
                    {
                        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 2961344UL);
                        (*ctx).SetS32(4, (*ctx).GetS32(4) + 6256);
                        sub_0047C808(ctx, ram);
                        differs = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(4, 5046272);
                        if (!differs)
                        {
                            (*ctx).SetS32(5, 5046272);
                            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                            (*ctx).SetS32(5, (*ctx).GetS32(5) + 5928);
                            (*ctx).SetU64(31, 2961372UL);
                            (*ctx).SetS32(6, 40);
                            sub_003D6990(ctx, ram);
                        }
                        else
                        {
                            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 2961392UL);
                            (*ctx).SetS32(4, (*ctx).GetS32(4) + 6280);
                            sub_0047C808(ctx, ram);
                            differs = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                            (*ctx).SetS32(5, 5046272);
                            if (!differs)
                            {
                                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                                (*ctx).SetS32(5, (*ctx).GetS32(5) + 5928);
                                (*ctx).SetU64(31, 2961416UL);
                                (*ctx).SetS32(6, 128);
                                sub_003D6990(ctx, ram);
                            }
                        }
                    }
                }
            }
        }
        (*ctx).SetU64(31, 2961424UL);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // This call runs whether or not any test matched, and the target is then copied into
        // register 2 as the result.
        sub_0047CA6C(ctx, ram);
        (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 16)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29))));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // Register 2 now holds the target from sub_00344028, so the caller receives the same value
        // that was cleared and configured here.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
