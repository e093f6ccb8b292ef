/*
 * Runs a recompiled MIPS routine that gets two pointers through sub_00235968 and sub_00255750,
 * checks each with an indirect call taken from the pointed-to object, and then hands the results
 * to one of three handlers chosen by bits of a descriptor byte. The first argument (register 4) is
 * kept in register 16 as the owner, and the third (register 6) in register 17 as a descriptor
 * whose bytes 0 to 7 drive the lookups and branches. A failing step sets a code rather than
 * returning, and one shared block records it on the owner and returns -1 in register 2. On normal
 * completion register 2 ends as 1, or as 0 when sub_001BF5E0 returns zero. Registers 16 to 21 and
 * 31 live in a 128-byte stack frame for the whole call.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Auto-generated function
    // Address: 0x0023C960  Size: 1640 bytes
    public static unsafe void sub_0023C960(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including frame setup, so no
        // state below is touched.
        if (RuntimeDispatcher.CheckEntry(0x0023C960, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -128);
        (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // Registers 16 to 21 are spilled as full 128-bit values because the body overwrites each
        // of them; these slots must match the reads before OnReturn.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(16));
        (*ctx).SetU64(7, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(20));
        (*ctx).SetU64(17, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(21));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(18));
        (*ctx).SetU64(9, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(19));
        (*ctx).SetU64(10, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // The return address is saved because every call below overwrites register 31 with its
        // resume address.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        (*ctx).SetS32(21, 1);
        (*ctx).SetS32(20, -1);
        (*ctx).SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(17) + 5u));
        (*ctx).SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(17) + 0u));
        (*ctx).SetU64(31, 0x0023C9B0);
        // The word at sp+0 is zeroed because register 7 points at it as an output slot for
        // sub_00235968; the result pointer is read back from it after the call.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU32(0));
        // Arguments: register 4 the owner, 5 the byte at descriptor+5, 6 the signed halfword at
        // descriptor+0, 7 the stack slot, 8 to 10 zero.
        sub_00235968(ctx, ram);
        // A nonzero code marks failure: 23 for either of the first two checks, 100 for a rejected
        // first object, 28 for any failure in the second lookup.
        int failCode = 0;
        // Register 20 holds -1, so this is the not-found result of sub_00235968.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(20))
        {
            failCode = 23;
        }
        else
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0u));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 180u));
            (*ctx).SetS32(18, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 0u));
            (*ctx).SetU64(31, 0x0023C9E8);
            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // Register 4 is the word at owner+180 and register 5 the halfword read through the
            // slot pointer; register 18 keeps that halfword for the final handler call.
            sub_00255750(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, 1);
            if ((*ctx).GetU64(5) == (*ctx).GetU64(0))
            {
                failCode = 23;
            }
            else
            {
                (*ctx).SetU64(31, 0x0023CA18);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 236u));
                // Passes the word at object+236; the returned register 2 is then used as an object
                // whose word at +0 points to a table.
                sub_0019ECD0(ctx, ram);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0u));
                (*ctx).SetS32(5, 33);
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 112u));
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 116u));
                // The table gives a signed halfword at +112, added to the object pointer to form
                // register 4, and a code address at +116, called with register 5 = 33.
                uint t7 = (*ctx).GetU32(6);
                (*ctx).SetU64(31, 0x0023CA30);
                (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(t7, ctx, ram);
                (*ctx).SetU64(2, (*ctx).GetU64(2) & 65535ul);
                // Only the low 16 bits of the indirect result count; zero there fails with code
                // 100.
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                {
                    failCode = 100;
                }
                else
                {
                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(17) + 6u));
                }
            }
        }
        if (failCode == 0)
        {
            (*ctx).SetS32(2, (int)(*ctx).GetU32(2) >>> 1);
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul);
            // Bit 1 of descriptor byte 6 skips the second lookup and leaves register 19 at zero,
            // so the handlers get 0 as that halfword. Example: byte 6 = 0x02 skips, 0x01 does the
            // lookup.
            bool skipLookup = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (skipLookup)
            {
                (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(17) + 6u));
            }
            else
            {
                (*ctx).SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(17) + 4u));
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(17) + 2u));
                (*ctx).SetU64(7, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(9, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x0023CA88);
                (*ctx).SetU64(10, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // Same call shape as the first lookup, but with the byte at descriptor+4 and the
                // halfword at descriptor+2.
                sub_00235968(ctx, ram);
                bool notFound = (*ctx).GetU64(2) == (*ctx).GetU64(20);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0u));
                // Code 28 is preset so every exit from the nested checks fails unless the
                // innermost success clears it.
                failCode = 28;
                if (!notFound)
                {
                    (*ctx).SetS32(4, 5308416);
                    // A zero word in the stack slot fails even when sub_00235968 did not return
                    // -1.
                    if ((*ctx).GetU64(5) != (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(19, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 0u));
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 180u));
                        (*ctx).SetU64(31, 0x0023CAA8);
                        (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                        // Register 19 keeps the halfword read through the slot pointer; the
                        // handlers receive it masked to 16 bits.
                        sub_00255750(ctx, ram);
                        (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        if ((*ctx).GetU64(5) != (*ctx).GetU64(0))
                        {
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 80u));
                            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
                            // The object's word at +80 gives the table, with the adjustment at +16
                            // and the target at +20; here the full 64-bit result is tested, not
                            // its low 16 bits.
                            uint t0 = (*ctx).GetU32(2);
                            (*ctx).SetU64(31, 0x0023CAC8);
                            (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
                            if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                            {
                                (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(17) + 6u));
                                // Byte 6 is loaded into register 3 on every success path because
                                // the bit tests below read it there.
                                failCode = 0;
                            }
                        }
                    }
                }
            }
        }
        if (failCode != 0)
        {
            (*ctx).SetS32(4, 5308416);
            (*ctx).SetS32(2, 1);
            // 4294945024u wraps in 32-bit addition to -22272, so the value 1 is always written to
            // the same fixed word before the code is reported.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4294945024u, (*ctx).GetU32(2));
            (*ctx).SetS32(3, failCode);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 80u));
            (*ctx).SetS32(5, failCode);
            // Stores the code as a halfword at owner+72, then calls through the owner's table at
            // word +80 (adjustment at +56, target at +60) with register 5 = the code.
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 72u, (ushort)(*ctx).GetU32(3));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 56u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 60u));
            uint t3 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 0x0023CB00);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            // Register 2 is forced to -1 after the report, the result of every failure.
            RuntimeDispatcher.CallIndirect(t3, ctx, ram);
            (*ctx).SetS32(2, -1);
        }
        else
        {
            (*ctx).SetU64(2, (*ctx).GetU64(3) & 1ul);
            (*ctx).SetU64(5, (*ctx).GetU64(18) & 65535ul);
            // Bit 0 of byte 6 selects sub_001BF708; it is tested before bit 1, so byte 6 = 0x03
            // takes this path.
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
            {
                (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(17) + 7u));
                (*ctx).SetS32(3, 5308416);
                (*ctx).SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294944384u));
                (*ctx).SetS32(4, (*ctx).GetS32(2) + -1);
                (*ctx).SetU64(6, (*ctx).GetU64(19) & 65535ul);
                (*ctx).SetU64(3, (ulong)((*ctx).GetU64(4) < 6ul ? 1 : 0));
                (*ctx).SetU64(8, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // Byte 7 minus 1 is compared unsigned, so only bytes 1 to 6 index the jump table;
                // byte 0 wraps to the maximum and 7 or more fails, both leaving register 7 at 0.
                // Example: byte 7 = 3 reads the word at table base + 8.
                if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(2, 4980736);
                    (*ctx).SetS32(3, (int)(*ctx).GetU32(4) << 2);
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + -20256);
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0u));
                    uint __target0 = (*ctx).GetU32(4);
                    // The table word is a code address; the listed targets each set register 7 to
                    // a fixed value, and any other address goes to JumpIndirect and returns at
                    // once, skipping the register restore below.
                    switch (__target0)
                    {
                        case 0x0023CB54: (*ctx).SetS32(7, 5); break;
                        case 0x0023CB5C: (*ctx).SetS32(7, 6); break;
                        case 0x0023CB64: (*ctx).SetS32(7, 1); break;
                        case 0x0023CB6C: (*ctx).SetS32(7, 2); break;
                        case 0x0023CB74: (*ctx).SetS32(7, 3); break;
                        case 0x0023CB7C: (*ctx).SetS32(7, 4); break;
                        default:
                            RuntimeDispatcher.JumpIndirect(__target0, ctx, ram);
                            return;
                    }
                }
                else
                {
                    (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                }
                (*ctx).SetU64(31, 0x0023CB90);
                (*ctx).SetU64(4, (*ctx).GetU64(9) + (*ctx).GetU64(0));
                // Arguments: register 4 the word from a fixed global, 5 the first halfword, 6 the
                // second (or 0), 7 the mapped value, 8 byte 7 itself; register 2 is then set to 1
                // from register 21.
                sub_001BF708(ctx, ram);
                (*ctx).SetU64(2, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            }
            else
            {
                (*ctx).SetU64(2, (*ctx).GetU64(3) >> 1);
                (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul);
                // With bit 0 clear, a set bit 1 picks sub_001BF890 and a clear one picks
                // sub_001BF5E0.
                bool plainCase = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 5308416);
                if (!plainCase)
                {
                    (*ctx).SetU64(5, (*ctx).GetU64(18) & 65535ul);
                    (*ctx).SetU64(31, 0x0023CBB4);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944384u));
                    // Gets only the global word and the first halfword in register 5; this path
                    // also returns 1.
                    sub_001BF890(ctx, ram);
                    (*ctx).SetU64(2, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                }
                else
                {
                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(17) + 7u));
                    (*ctx).SetS32(3, 5308416);
                    (*ctx).SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294944384u));
                    (*ctx).SetU64(5, (*ctx).GetU64(18) & 65535ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(2) + -1);
                    (*ctx).SetU64(6, (*ctx).GetU64(19) & 65535ul);
                    (*ctx).SetU64(3, (ulong)((*ctx).GetU64(4) < 6ul ? 1 : 0));
                    (*ctx).SetU64(8, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    // Same range test as the bit 0 path, but against a second table 32 bytes
                    // further on, so the two paths can map byte 7 differently.
                    if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(2, 4980736);
                        (*ctx).SetS32(3, (int)(*ctx).GetU32(4) << 2);
                        (*ctx).SetS32(2, (*ctx).GetS32(2) + -20224);
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0u));
                        uint __target1 = (*ctx).GetU32(4);
                        switch (__target1)
                        {
                            case 0x0023CBFC: (*ctx).SetS32(7, 5); break;
                            case 0x0023CC04: (*ctx).SetS32(7, 6); break;
                            case 0x0023CC0C: (*ctx).SetS32(7, 1); break;
                            case 0x0023CC14: (*ctx).SetS32(7, 2); break;
                            case 0x0023CC1C: (*ctx).SetS32(7, 3); break;
                            case 0x0023CC24: (*ctx).SetS32(7, 4); break;
                            default:
                                RuntimeDispatcher.JumpIndirect(__target1, ctx, ram);
                                return;
                        }
                    }
                    else
                    {
                        (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    }
                    (*ctx).SetU64(31, 0x0023CC38);
                    (*ctx).SetU64(4, (*ctx).GetU64(9) + (*ctx).GetU64(0));
                    // Arguments are laid out as for the sub_001BF708 call.
                    sub_001BF5E0(ctx, ram);
                    // A zero result clears register 21, so this path returns 0 instead of 1.
                    if ((*ctx).GetU64(2) == 0ul){(*ctx).SetU64(21, (*ctx).GetU64(0));}
                    (*ctx).SetU64(2, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                }
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 128);
        // Registers 16 to 21 and 31 are restored and the frame released before OnReturn receives
        // the saved return address.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
