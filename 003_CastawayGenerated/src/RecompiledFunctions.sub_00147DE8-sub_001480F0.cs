/*
 * Each method runs one routine against an emulated MIPS register file (ctx) and a flat RAM buffer.
 * Arguments arrive in registers 4 to 6 and results are left in register 2. Register 29 is the
 * stack pointer and register 31 the return address, and registers 16 to 18 are stored to the stack
 * before use and reloaded before returning. Several methods call through a table whose address
 * sits at offset 32 of the object; each entry pairs a signed 16-bit adjustment, added to the
 * object pointer, with a code address run by RuntimeDispatcher.CallIndirect. Every method opens
 * with RuntimeDispatcher.CheckEntry and leaves through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Checks two byte indexes of the object in register 4 against array bounds, returning the word
    /// the second selects or 0. The first index, the byte at offset 24, is tested against the array
    /// reached through the word at offset 8. The second, the byte at offset 26, is tested against
    /// the array whose pointer is at offset 4 of the structure at offset 16. Each bound is the word
    /// 4 bytes before the array start (adding 4294967292u wraps to pointer minus 4), or 0 when the
    /// pointer is null.
    /// </summary>
    public static unsafe void sub_00147DE8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns at once without touching registers or
        // memory; every method below opens with the same guard.
        if (RuntimeDispatcher.CheckEntry(0x00147DE8u, ctx, ram)) return;
    /* 00147DE8h */ (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(4) + 8u));
    /* 00147DECh */ (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(2)));
    /* 00147DF0h */ bool isZero = (*ctx).GetU64(2) == (*ctx).GetU64(0);
    /* 00147DF4h */ (*ctx).SetZ32(3, (uint)Read8(ctx, ram, (*ctx).GetU32(4) + 24u));
    /* 00147DF8h */ if (!isZero)
        {
    /* 00147DFCh */ (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(2) + 4294967292u));
        }
        else
        {
    /* 00147E08h */ (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
    /* 00147E0Ch */ (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < (*ctx).GetS64(2) ? 1 : 0));
    /* 00147E10h */ if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
        {
    /* 00147E14h */ (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(4) + 16u));
        }
        else
        {
    /* 00147E1Ch */ (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    /* 00147E20h */ RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            // Reached when the byte at offset 24 is not below the first bound, which includes a
            // bound of 0 from a null array pointer; register 2 is cleared so the caller gets 0.
            return;
        }
    /* 00147E24h */ (*ctx).SetZ32(4, (uint)Read8(ctx, ram, (*ctx).GetU32(4) + 26u));
    /* 00147E28h */ (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
    /* 00147E2Ch */ (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
    /* 00147E30h */ bool isZero2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
    /* 00147E34h */ (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
    /* 00147E38h */ if (!isZero2)
        {
    /* 00147E3Ch */ (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(2) + 4294967292u));
        }
        else
        {
    /* 00147E48h */ (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
    /* 00147E4Ch */ (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < (*ctx).GetS64(2) ? 1 : 0));
    /* 00147E50h */ bool isZero3 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
    /* 00147E54h */ (*ctx).SetS32(2, (int)(*ctx).GetU32(5) << 2);
    /* 00147E58h */ if (!isZero3)
        {
    /* 00147E5Ch */ (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
    /* 00147E60h */ (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
    /* 00147E64h */ (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(3)));
    /* 00147E68h */ RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            // The index was shifted left by 2 into a byte offset over 32-bit words, so index 3
            // reads the word at array start + 12. The range flag was saved in isZero3 before the
            // shift reused register 2. Both compares are signed while the index is zero-extended
            // (0 to 255), so a bound with its top bit set fails every index.
            return;
        }
    /* 00147E6Ch */ (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    /* 00147E70h */ RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Calls the table entry at offset 336 (adjustment at 336, code address at 340) on the object
    /// in register 4. When that returns 0, the method returns 0. Otherwise it calls the entry at
    /// 312/316 with three arguments: the address of the stack word at register 29 + 0, the adjusted
    /// object, and the caller's register 5 kept in register 17. The word then found in that slot
    /// goes with 1 to sub_00412B08. Its result is held in register 16 while sub_003DE4A8 gets the
    /// slot address and the same word, and is then returned.
    /// </summary>
    public static unsafe void sub_00147E60(CpuContext* ctx, byte* ram)
    {
        // The body builds a 64-byte frame. Registers 16 and 17 are stored as full 128-bit values
        // at offsets 48 and 32 and register 31 at offset 16. Offset 0 is left as the scratch word
        // whose address is passed to the second indirect call.
        if (RuntimeDispatcher.CheckEntry(0x00147E60u, ctx, ram)) return;
    /* 00147E60h */ (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
    /* 00147E64h */ Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
    /* 00147E68h */ Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
    /* 00147E6Ch */ (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
    /* 00147E70h */ Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
    /* 00147E74h */ (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
    /* 00147E78h */ (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
    /* 00147E7Ch */ (*ctx).SetS32(4, (int)(short)Read16(ctx, ram, (*ctx).GetU32(3) + 336u));
    /* 00147E80h */ (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(3) + 340u));
    /* 00147E84h */ uint target = (*ctx).GetU32(2);
    /* 00147E88h */ (*ctx).SetU64(31, 1343116ul);
    /* 00147E8Ch */ (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
    /* 00147E90 */ RuntimeDispatcher.CallIndirect(target, ctx, ram);
    /* 00147E94h */ bool isZero = (*ctx).GetU64(2) == (*ctx).GetU64(0);
    /* 00147E98h */ (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
    /* 00147E9Ch */ if (!isZero)
        {
    /* 00147EA0h */ (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
    /* 00147EA4h */ (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
    /* 00147EA8h */ (*ctx).SetS32(5, (int)(short)Read16(ctx, ram, (*ctx).GetU32(3) + 312u));
    /* 00147EACh */ (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(3) + 316u));
    /* 00147EB0h */ uint target2 = (*ctx).GetU32(2);
    /* 00147EB4h */ (*ctx).SetU64(31, 1343148ul);
    /* 00147EB8h */ (*ctx).SetS32(5, (*ctx).GetS32(16) + (*ctx).GetS32(5));
    /* 00147EBC */ RuntimeDispatcher.CallIndirect(target2, ctx, ram);
    /* 00147EC0h */ (*ctx).SetS32(4, (int)Read32(ctx, ram, (*ctx).GetU32(29)));
    /* 00147EC4h */ (*ctx).SetU64(31, 1343160ul);
    /* 00147EC8h */ (*ctx).SetS32(5, 1);
    /* 00147ECCh */ sub_00412B08(ctx, ram);
    /* 00147ED0h */ (*ctx).SetS32(5, (int)Read32(ctx, ram, (*ctx).GetU32(29)));
    /* 00147ED4h */ (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
    /* 00147ED8h */ (*ctx).SetU64(31, 1343176ul);
    /* 00147EDCh */ (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
    /* 00147EE0h */ sub_003DE4A8(ctx, ram);
    /* 00147EE4h */ (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        }
        else
        {
    /* 00147EE8h */ (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
    /* 00147EECh */ (*ctx).SetVec(16, Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
    /* 00147EF0h */ (*ctx).SetVec(17, Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
    /* 00147EF4h */ (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
    /* 00147EF8h */ (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
    /* 00147EFCh */ RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Same sequence as sub_00147E60 except that the second table entry is read at offsets 320 and
    /// 324 instead of 312 and 316. The gating entry at 336/340, the scratch-slot handling, the
    /// follow-up calls to sub_00412B08 and sub_003DE4A8, and the 0 result after a zero first call
    /// are unchanged.
    /// </summary>
    public static unsafe void sub_00147EE8(CpuContext* ctx, byte* ram)
    {
        // Registers 16 and 17 carry the object and the caller's register 5 across the first
        // indirect call. That is why they are saved before being overwritten and restored only
        // after the last call.
        if (RuntimeDispatcher.CheckEntry(0x00147EE8u, ctx, ram)) return;
    /* 00147EE8h */ (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
    /* 00147EECh */ Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
    /* 00147EF0h */ Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
    /* 00147EF4h */ (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
    /* 00147EF8h */ Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
    /* 00147EFCh */ (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
    /* 00147F00h */ (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
    /* 00147F04h */ (*ctx).SetS32(4, (int)(short)Read16(ctx, ram, (*ctx).GetU32(3) + 336u));
    /* 00147F08h */ (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(3) + 340u));
    /* 00147F0Ch */ uint target = (*ctx).GetU32(2);
    /* 00147F10h */ (*ctx).SetU64(31, 1343252ul);
    /* 00147F14h */ (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
    /* 00147F18 */ RuntimeDispatcher.CallIndirect(target, ctx, ram);
    /* 00147F1Ch */ bool isZero = (*ctx).GetU64(2) == (*ctx).GetU64(0);
    /* 00147F20h */ (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
    /* 00147F24h */ if (!isZero)
        {
    /* 00147F28h */ (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
    /* 00147F2Ch */ (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
    /* 00147F30h */ (*ctx).SetS32(5, (int)(short)Read16(ctx, ram, (*ctx).GetU32(3) + 320u));
    /* 00147F34h */ (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(3) + 324u));
    /* 00147F38h */ uint target2 = (*ctx).GetU32(2);
    /* 00147F3Ch */ (*ctx).SetU64(31, 1343284ul);
    /* 00147F40h */ (*ctx).SetS32(5, (*ctx).GetS32(16) + (*ctx).GetS32(5));
    /* 00147F44 */ RuntimeDispatcher.CallIndirect(target2, ctx, ram);
    /* 00147F48h */ (*ctx).SetS32(4, (int)Read32(ctx, ram, (*ctx).GetU32(29)));
    /* 00147F4Ch */ (*ctx).SetU64(31, 1343296ul);
    /* 00147F50h */ (*ctx).SetS32(5, 1);
    /* 00147F54h */ sub_00412B08(ctx, ram);
    /* 00147F58h */ (*ctx).SetS32(5, (int)Read32(ctx, ram, (*ctx).GetU32(29)));
    /* 00147F5Ch */ (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
    /* 00147F60h */ (*ctx).SetU64(31, 1343312ul);
    /* 00147F64h */ (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
    /* 00147F68h */ sub_003DE4A8(ctx, ram);
    /* 00147F6Ch */ (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        }
        else
        {
    /* 00147F70h */ (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
    /* 00147F74h */ (*ctx).SetVec(16, Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
    /* 00147F78h */ (*ctx).SetVec(17, Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
    /* 00147F7Ch */ (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
    /* 00147F80h */ (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
    /* 00147F84h */ RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Unconditionally calls the table entry at 328/332 of the object in register 4, with the
    /// address of the stack word at register 29 + 0 as first argument and the adjusted object as
    /// second. It then passes the word left in that slot, with 1, to sub_00412B08. Register 16
    /// keeps that result while sub_003DE4A8 is called with the slot address and the same word, and
    /// it is returned. Unlike sub_00147E60 there is no gating call and no third argument.
    /// </summary>
    public static unsafe void sub_00147F70(CpuContext* ctx, byte* ram)
    {
        // The frame is 48 bytes: register 16 at offset 32, register 31 at offset 16, and offset 0
        // as the scratch word.
        if (RuntimeDispatcher.CheckEntry(0x00147F70u, ctx, ram)) return;
    /* 00147F70h */ (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
    /* 00147F74h */ (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
    /* 00147F78h */ Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
    /* 00147F7Ch */ (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
    /* 00147F80h */ Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
    /* 00147F84h */ (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(5) + 32u));
    /* 00147F88h */ (*ctx).SetS32(3, (int)(short)Read16(ctx, ram, (*ctx).GetU32(2) + 328u));
    /* 00147F8Ch */ (*ctx).SetS32(6, (int)Read32(ctx, ram, (*ctx).GetU32(2) + 332u));
    /* 00147F90h */ uint target = (*ctx).GetU32(6);
    /* 00147F94h */ (*ctx).SetU64(31, 1343384ul);
    /* 00147F98h */ (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(3));
    /* 00147F9C */ RuntimeDispatcher.CallIndirect(target, ctx, ram);
    /* 00147FA0h */ (*ctx).SetS32(4, (int)Read32(ctx, ram, (*ctx).GetU32(29)));
    /* 00147FA4h */ (*ctx).SetU64(31, 1343396ul);
    /* 00147FA8h */ (*ctx).SetS32(5, 1);
    /* 00147FACh */ sub_00412B08(ctx, ram);
    /* 00147FB0h */ (*ctx).SetS32(5, (int)Read32(ctx, ram, (*ctx).GetU32(29)));
    /* 00147FB4h */ (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
    /* 00147FB8h */ (*ctx).SetU64(31, 1343412ul);
    /* 00147FBCh */ (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
    /* 00147FC0h */ sub_003DE4A8(ctx, ram);
    /* 00147FC4h */ (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
    /* 00147FC8h */ (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
    /* 00147FCCh */ (*ctx).SetVec(16, Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
    /* 00147FD0h */ (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
    /* 00147FD4h */ RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Makes three indirect calls through the table of the object in register 4. First, the entry
    /// at 368/372 is called on the object adjusted by its halfword. Its register-2 result becomes
    /// the second argument to the entry at 96/100, whose first argument is the object adjusted by
    /// the halfword at 96. Last, the entry at 440/444 is called, with the table pointer reread from
    /// offset 32 rather than reused. Nothing is placed in register 2 after that call.
    /// </summary>
    public static unsafe void sub_00147FC8(CpuContext* ctx, byte* ram)
    {
        // The 64-byte frame holds register 31 at offset 0 and registers 18, 17 and 16 at offsets
        // 16, 32 and 48. Across the calls they carry the entry address at table + 96, the object,
        // and the object adjusted for that entry.
        if (RuntimeDispatcher.CheckEntry(0x00147FC8u, ctx, ram)) return;
    /* 00147FC8h */ (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
    /* 00147FCCh */ Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
    /* 00147FD0h */ Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));
    /* 00147FD4h */ (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
    /* 00147FD8h */ Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
    /* 00147FDCh */ Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
    /* 00147FE0h */ (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(17) + 32u));
    /* 00147FE4h */ (*ctx).SetS32(16, (int)(short)Read16(ctx, ram, (*ctx).GetU32(3) + 96u));
    /* 00147FE8h */ (*ctx).SetS32(18, (int)((*ctx).GetS32(3) + 96u));
    /* 00147FECh */ (*ctx).SetS32(4, (int)(short)Read16(ctx, ram, (*ctx).GetU32(3) + 368u));
    /* 00147FF0h */ (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(3) + 372u));
    /* 00147FF4h */ (*ctx).SetS32(16, (*ctx).GetS32(17) + (*ctx).GetS32(16));
    /* 00147FF8h */ uint target = (*ctx).GetU32(2);
    /* 00147FFCh */ (*ctx).SetU64(31, 1343488ul);
    /* 00148000h */ (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
    /* 00148004 */ RuntimeDispatcher.CallIndirect(target, ctx, ram);
    /* 00148008h */ (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
    /* 0014800Ch */ (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
    /* 00148010h */ uint target2 = (*ctx).GetU32(3);
    /* 00148014h */ (*ctx).SetU64(31, 1343504ul);
    /* 00148018h */ (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
    /* 0014801Ch */ RuntimeDispatcher.CallIndirect(target2, ctx, ram);
    /* 00148020h */ (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(17) + 32u));
    /* 00148024h */ (*ctx).SetS32(4, (int)(short)Read16(ctx, ram, (*ctx).GetU32(2) + 440u));
    /* 00148028h */ (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(2) + 444u));
    /* 0014802Ch */ uint target3 = (*ctx).GetU32(3);
    /* 00148030h */ (*ctx).SetU64(31, 1343524ul);
    /* 00148034h */ (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
    /* 00148038 */ RuntimeDispatcher.CallIndirect(target3, ctx, ram);
    /* 0014803Ch */ (*ctx).SetVec(16, Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
    /* 00148040h */ (*ctx).SetVec(17, Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
    /* 00148044h */ (*ctx).SetVec(18, Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
    /* 00148048h */ (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
    /* 0014804Ch */ (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
    /* 00148050h */ RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 one byte of the array at offset 20 of the structure that offset 12 of
    /// the object in register 4 points to. The unsigned test of register 5 against 1 turns it into
    /// a 0/1 index. Register 5 = 0 reads byte 1; register 5 = 7, or any other nonzero value, reads
    /// byte 0.
    /// </summary>
    public static unsafe void sub_00148040(CpuContext* ctx, byte* ram)
    {
        // No frame is built and no call is made, so register 31 still holds the caller's return
        // address when OnReturn reads it.
        if (RuntimeDispatcher.CheckEntry(0x00148040u, ctx, ram)) return;
    /* 00148040h */ (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(4) + 12u));
    /* 00148044h */ (*ctx).SetU64(5, (ulong)((*ctx).GetU64(5) < 1ul ? 1 : 0));
    /* 00148048h */ (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(2) + 20u));
    /* 0014804Ch */ (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(5));
    /* 00148050h */ (*ctx).SetZ32(2, (uint)Read8(ctx, ram, (*ctx).GetU32(3)));
    /* 00148054h */ RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Same three-call sequence as sub_00147FC8, except that the first table entry is read at
    /// offsets 384 and 388 instead of 368 and 372. The entry at 96/100 still receives the first
    /// call's register-2 result as its second argument.
    /// </summary>
    public static unsafe void sub_00148058(CpuContext* ctx, byte* ram)
    {
        // Register 18 is set to the table address plus 96 before the first call. The second call
        // therefore takes its code address from offset 100 of the table read at entry, not from a
        // reread of the object's offset 32.
        if (RuntimeDispatcher.CheckEntry(0x00148058u, ctx, ram)) return;
    /* 00148058h */ (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
    /* 0014805Ch */ Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
    /* 00148060h */ Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));
    /* 00148064h */ (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
    /* 00148068h */ Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
    /* 0014806Ch */ Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
    /* 00148070h */ (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(17) + 32u));
    /* 00148074h */ (*ctx).SetS32(16, (int)(short)Read16(ctx, ram, (*ctx).GetU32(3) + 96u));
    /* 00148078h */ (*ctx).SetS32(18, (int)((*ctx).GetS32(3) + 96u));
    /* 0014807Ch */ (*ctx).SetS32(4, (int)(short)Read16(ctx, ram, (*ctx).GetU32(3) + 384u));
    /* 00148080h */ (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(3) + 388u));
    /* 00148084h */ (*ctx).SetS32(16, (*ctx).GetS32(17) + (*ctx).GetS32(16));
    /* 00148088h */ uint target = (*ctx).GetU32(2);
    /* 0014808Ch */ (*ctx).SetU64(31, 1343632ul);
    /* 00148090h */ (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
    /* 00148094 */ RuntimeDispatcher.CallIndirect(target, ctx, ram);
    /* 00148098h */ (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
    /* 0014809Ch */ (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
    /* 001480A0h */ uint target2 = (*ctx).GetU32(3);
    /* 001480A4h */ (*ctx).SetU64(31, 1343648ul);
    /* 001480A8h */ (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
    /* 001480ACh */ RuntimeDispatcher.CallIndirect(target2, ctx, ram);
    /* 001480B0h */ (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(17) + 32u));
    /* 001480B4h */ (*ctx).SetS32(4, (int)(short)Read16(ctx, ram, (*ctx).GetU32(2) + 440u));
    /* 001480B8h */ (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(2) + 444u));
    /* 001480BCh */ uint target3 = (*ctx).GetU32(3);
    /* 001480C0h */ (*ctx).SetU64(31, 1343668ul);
    /* 001480C4h */ (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
    /* 001480C8 */ RuntimeDispatcher.CallIndirect(target3, ctx, ram);
    /* 001480CCh */ (*ctx).SetVec(16, Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
    /* 001480D0h */ (*ctx).SetVec(17, Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
    /* 001480D4h */ (*ctx).SetVec(18, Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
    /* 001480D8h */ (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
    /* 001480DCh */ (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
    /* 001480E0h */ RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Clears register 2 by adding register 0, which reads as zero under the MIPS convention, to
    /// itself, then returns; no memory is read or written.
    /// </summary>
    public static unsafe void sub_001480D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001480D0u, ctx, ram)) return;
    /* 001480D0h */ (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    /* 001480D4h */ RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Behaves exactly like sub_001480D0: register 2 becomes 0 and control returns.
    /// </summary>
    public static unsafe void sub_001480D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001480D8u, ctx, ram)) return;
    /* 001480D8h */ (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    /* 001480DCh */ RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Behaves exactly like sub_001480D0: register 2 becomes 0 and control returns.
    /// </summary>
    public static unsafe void sub_001480E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001480E0u, ctx, ram)) return;
    /* 001480E0h */ (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    /* 001480E4h */ RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Behaves exactly like sub_001480D0: register 2 becomes 0 and control returns.
    /// </summary>
    public static unsafe void sub_001480E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001480E8u, ctx, ram)) return;
    /* 001480E8h */ (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    /* 001480ECh */ RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Calls the table entry at 40/44 on the object in register 4, with register 5 set to 0 and
    /// register 6 to 1. The result then depends on that call's register 2 and the caller's register
    /// 5, kept in register 17. A zero call result returns 255. Otherwise an index not below 3
    /// (signed) returns 0, and a smaller index reads a byte from the array at offset 20 of the
    /// structure the object's offset 16 points to. Call result 1 with index 2 returns the byte at
    /// array start + 2.
    /// </summary>
    public static unsafe void sub_001480F0(CpuContext* ctx, byte* ram)
    {
        // The 48-byte frame saves registers 16 and 17 at offsets 32 and 16 and register 31 at
        // offset 0. They keep the object and the index through the indirect call, since argument
        // registers are not preserved across calls under the MIPS convention.
        if (RuntimeDispatcher.CheckEntry(0x001480F0u, ctx, ram)) return;
    /* 001480F0h */ (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
    /* 001480F4h */ (*ctx).SetS32(6, 1);
    /* 001480F8h */ Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
    /* 001480FCh */ Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
    /* 00148100h */ (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
    /* 00148104h */ Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
    /* 00148108h */ (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
    /* 0014810Ch */ (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    /* 00148110h */ (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
    /* 00148114h */ (*ctx).SetS32(4, (int)(short)Read16(ctx, ram, (*ctx).GetU32(3) + 40u));
    /* 00148118h */ (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(3) + 44u));
    /* 0014811Ch */ uint target = (*ctx).GetU32(2);
    /* 00148120h */ (*ctx).SetU64(31, 1343780ul);
    /* 00148124h */ (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
    /* 00148128 */ RuntimeDispatcher.CallIndirect(target, ctx, ram);
    /* 0014812Ch */ bool isNonZero = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
    /* 00148130h */ (*ctx).SetU64(2, (ulong)((*ctx).GetS64(17) < 3L ? 1 : 0));
    /* 00148134h */ if (!isNonZero)
        {
    /* 00148138h */ (*ctx).SetS32(2, 255);
        }
        else if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
    /* 00148148h */ (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        else
        {
    /* 00148140h */ (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 16u));
            (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(2) + 20u));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(17));
            (*ctx).SetZ32(2, (uint)Read8(ctx, ram, (*ctx).GetU32(3)));
        }
    /* 0014814Ch */ (*ctx).SetVec(16, Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
    /* 00148150h */ (*ctx).SetVec(17, Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
    /* 00148154h */ (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
    /* 00148158h */ (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
    /* 0014815Ch */ RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
