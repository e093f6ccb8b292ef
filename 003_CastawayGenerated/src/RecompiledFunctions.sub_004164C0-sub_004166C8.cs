/*
 * Two routines that run blocks of guest MIPS code against a CpuContext register file and emulated
 * RAM. Both return at once when CheckEntry reports true. Otherwise each reserves a 144-byte frame
 * on the guest stack, saves the callee-saved registers it uses as 128-bit values, does its work,
 * restores those registers and passes the saved return address to OnReturn. Before every nested
 * call, register 31 is loaded with the guest address the call returns to. sub_004164C0 works on
 * three object addresses: it makes calls through tables, copies flag-selected words into a record
 * linked at r5+28, or allocates and fills that record. sub_004166C8 finds an entry through the
 * record at r4+72, copies 64 bytes of it into r6 and reports 1 or 0 in register 2.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_004164C0(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x004164C0, ctx, ram)) return;
        // Register 29 is the guest stack pointer. The 144 bytes reserved here hold every save slot
        // (sp+0 to sp+143), and the epilogue reads them back before releasing the same amount.
        ctx->SetS32(29, ((int)(ctx->GetS32(29)) + -144));
        // Registers 2 and 5 are each built from two halves: an upper value first, then an OR of 16
        // low bits. Register 5 ends as -65536 | 65535, which is all 64 bits set (-1).
        ctx->SetS32(2, 954400768);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(((int)(ctx->GetS32(29)) + 80)), ctx->GetVec(19));
        ctx->SetU64(2, ctx->GetU64(2) | (ulong)(36409));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(((int)(ctx->GetS32(29)) + 64)), ctx->GetVec(20));
        // Adding register 0, which reads as zero, is a plain copy. Arguments 4, 5 and 6 move into
        // callee-saved registers 19, 20 and 18 so they survive the calls below.
        ctx->SetU64(19, ((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0))));
        ctx->SetU64(20, ((ulong)(ctx->GetU64(5)) + (ulong)(ctx->GetU64(0))));
        // r8 = r19 + 88, the address of a sub-object. It is also stored at sp+0 so it can be
        // reloaded after calls that may change r8.
        ctx->SetS32(8, ((int)(ctx->GetS32(19)) + 88));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(((int)(ctx->GetS32(29)) + 112)), ctx->GetVec(17));
        // r3 becomes r20 - 220 - r19, a byte distance between the first two arguments. The block
        // below multiplies it by the constant in r2, and an arithmetic shift right by 2 then gives
        // r21.
        ctx->SetS32(3, ((int)(ctx->GetS32(20)) + -220));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(((int)(ctx->GetS32(29)) + 96)), ctx->GetVec(18));
        ctx->SetS32(3, ((int)(ctx->GetS32(3)) - (int)(ctx->GetS32(19))));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(((int)(ctx->GetS32(29)) + 48)), ctx->GetVec(21));
        {
            // LO and HI receive the low and high 32-bit halves of the product, each sign-extended,
            // and only the low half is kept in r3. Example: r3 = -1 and a multiplier of 2 give
            // _mul = -2, LO = -2 as 64 bits, and HI = -1.
            long _mul = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(2));
            ctx->LO = (ulong)(int)_mul;
            ctx->HI = (ulong)(int)(_mul >> 32);
            ctx->SetS32(3, (int)(_mul));
        };
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(((int)(ctx->GetS32(29)) + 128)), ctx->GetVec(16));
        ctx->SetS32(5, (-1 * 65536));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(((int)(ctx->GetS32(29)) + 32)), ctx->GetU64(31));
        ctx->SetU64(18, ((ulong)(ctx->GetU64(6)) + (ulong)(ctx->GetU64(0))));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetS32(29)) + 0)), ctx->GetU32(8));
        ctx->SetU64(5, ctx->GetU64(5) | (ulong)(65535));
        // The arithmetic shift keeps the sign. r21 is held until a new record is built, and it
        // ends up at that record's offset 0.
        ctx->SetS32(21, ((int)(ctx->GetS32(3)) >> 2));
        // Indirect call setup. The word at r19+88 (the object at r8) points to a table. The signed
        // halfword at table+16 is added to r8 to form argument r4, and the word at table+20 is the
        // target. Register 5 is all ones and register 6 still holds the third argument.
        ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(19)) + 88)))) + 0));
        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(7)) + 16)))) + 0));
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(7)) + 20)))) + 0));
        // The target is captured before register 2 can change, and r31 gets the guest address the
        // call returns to.
        uint pendingReturn = ctx->GetU32(2);
        ctx->SetU64(31, 0x00416528);
        ctx->SetS32(4, ((int)(((int)(ctx->GetS32(8)) + (int)(ctx->GetS32(4))))));
        Castaway.Core.RuntimeDispatcher.CallIndirect(pendingReturn, ctx, ram);
        // r17 = word at r20+28. Zero means no record exists yet, so the flag copies are skipped.
        // The same value decides at the end whether a record is allocated.
        ctx->SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(20)) + 28)))) + 0));
        bool bcond = (ctx->GetU64(17) == ctx->GetU64(0));
        // r5 is reloaded from sp+0 (r19+88) on both paths because the call may have changed it.
        // The second indirect call after this block needs it.
        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetS32(29)))) + 0));
        if (!bcond)
        {
            // Bits 1, 2, 4 and 8 of the word at r18+0 are tested in turn, and the word is reloaded
            // before each test because r2 is reused. For each set bit, the same bit is ORed into
            // the word at r17+4 and one word is copied: r18+4 to r17+8 for bit 1, r18+8 to r17+12
            // for bit 2, r18+12 to r17+16 for bit 4, and r18+16 to r17+20 for bit 8. Example:
            // flags 5 copy only the words for bits 1 and 4.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(18)) + 0)))) + 0));
            ctx->SetU64(2, ctx->GetU64(2) & (ulong)(1));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(18)) + 0)))) + 0));
            }
            else
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(17)) + 4)))) + 0));
                ctx->SetU64(2, ctx->GetU64(2) | (ulong)(1));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(17)) + 4)))) + 0, ctx->GetU32(2));
                // The words for the first three bits pass through FPU register 0 as raw bits with
                // no float conversion. The bit-8 word goes through r3.
                ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(18)) + 4)))) + 0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(17)) + 8)))) + 0, ctx->GetFpuBits(0));
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(18)) + 0)))) + 0));
            }
            ctx->SetU64(2, ctx->GetU64(2) & (ulong)(2));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(18)) + 0)))) + 0));
            }
            else
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(17)) + 4)))) + 0));
                ctx->SetU64(2, ctx->GetU64(2) | (ulong)(2));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(17)) + 4)))) + 0, ctx->GetU32(2));
                ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(18)) + 8)))) + 0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(17)) + 12)))) + 0, ctx->GetFpuBits(0));
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(18)) + 0)))) + 0));
            }
            ctx->SetU64(2, ctx->GetU64(2) & (ulong)(4));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(18)) + 0)))) + 0));
            }
            else
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(17)) + 4)))) + 0));
                ctx->SetU64(2, ctx->GetU64(2) | (ulong)(4));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(17)) + 4)))) + 0, ctx->GetU32(2));
                ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(18)) + 12)))) + 0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(17)) + 16)))) + 0, ctx->GetFpuBits(0));
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(18)) + 0)))) + 0));
            }
            ctx->SetU64(2, ctx->GetU64(2) & (ulong)(8));
            bool bcond2 = (ctx->GetU64(2) == ctx->GetU64(0));
            // This reload of r5 from sp+0 happens whether or not bit 8 is set, so r5 is ready for
            // the call after the block.
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetS32(29)))) + 0));
            if (!bcond2)
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(17)) + 4)))) + 0));
                ctx->SetU64(2, ctx->GetU64(2) | (ulong)(8));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(17)) + 4)))) + 0, ctx->GetU32(2));
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(18)) + 16)))) + 0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(17)) + 20)))) + 0, ctx->GetU32(3));
                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetS32(29)))) + 0));
            }
        }
        // Second call through the table pointed to by the word at r19+88, this time using the
        // offset halfword at +24 and the target at +28. r4 is r19+88 plus that offset.
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(5)) + 0)))) + 0));
        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(3)) + 24)))) + 0));
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(3)) + 28)))) + 0));
        uint pendingReturn5 = ctx->GetU32(2);
        ctx->SetU64(31, 0x004165DC);
        ctx->SetS32(4, ((int)(((int)(ctx->GetS32(5)) + (int)(ctx->GetS32(4))))));
        Castaway.Core.RuntimeDispatcher.CallIndirect(pendingReturn5, ctx, ram);
        // r17 is tested again after the call, relying on the callee keeping register 17 unchanged;
        // zero leads into the allocation branch. r16 is restored first because the branch reuses
        // r16.
        bool bcond3 = !((ctx->GetU64(17) == ctx->GetU64(0)));
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(29)) + 128)))) + 0));
        if (!bcond3)
        {
            // sub_003C03B0 gets 36 in r4, and its r2 result is used as the address of the new
            // record. r16 = r19 + 1920 is set before the call so that it survives for both
            // sub_003DC718 calls.
            ctx->SetS32(4, 36);
            ctx->SetU64(31, 0x004165F0);
            ctx->SetS32(16, ((int)(ctx->GetS32(19)) + 1920));
            sub_003C03B0(ctx, ram);
            // Fields +4, +28 and +32 are cleared. Offset 0 first receives -1 and is then
            // overwritten with r21 a few steps later, so r21 is what remains.
            ctx->SetS32(3, -1);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(2)) + 4)))) + 0, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetS32(2)))) + 0, ctx->GetU32(3));
            ctx->SetU64(17, ((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0))));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(2)) + 28)))) + 0, ctx->GetU32(0));
            ctx->SetS32(6, ((int)(ctx->GetS32(19)) + 112));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(2)) + 32)))) + 0, ctx->GetU32(0));
            ctx->SetS32(5, (-1 * 65536));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetS32(17)) + 0)), ctx->GetU32(21));
            ctx->SetU64(5, ctx->GetU64(5) | (ulong)(65535));
            // Three unaligned 8-byte left/right load pairs read 24 bytes from r18+0..23 into r2,
            // r3 and r4. The matching store pairs write them to r17+4..27. These pairs work at any
            // alignment of either address, and the write replaces the earlier zero at +4.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((int)(ctx->GetS32(18)) + 7));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((int)(ctx->GetS32(18)) + 0));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((int)(ctx->GetS32(18)) + 15));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)((int)(ctx->GetS32(18)) + 8));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)((int)(ctx->GetS32(18)) + 23));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)((int)(ctx->GetS32(18)) + 16));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((int)(ctx->GetS32(17)) + 11));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((int)(ctx->GetS32(17)) + 4));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((int)(ctx->GetS32(17)) + 19));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)((int)(ctx->GetS32(17)) + 12));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)((int)(ctx->GetS32(17)) + 27));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)((int)(ctx->GetS32(17)) + 20));
            // Offset 32 is cleared again. The new record's address is then linked into r20+28, so
            // a later call with the same r20 takes the flag-copy path instead.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(17)) + 32)))) + 0, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(20)) + 28)))) + 0, ctx->GetU32(17));
            // sp+16 keeps r19+112, a second sub-object address, for the last indirect call after
            // the sub_003DC718 calls have changed the argument registers.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(29)) + 16)))) + 0, ctx->GetU32(6));
            // Third indirect call, through the table whose address is the word at r19+112: the
            // offset halfword at +16 is added to r6 and the target is at +20. r5 is all ones
            // again.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(19)) + 112)))) + 0));
            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(3)) + 16)))) + 0));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(3)) + 20)))) + 0));
            uint pendingReturn11 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00416668);
            ctx->SetS32(4, ((int)(((int)(ctx->GetS32(6)) + (int)(ctx->GetS32(4))))));
            Castaway.Core.RuntimeDispatcher.CallIndirect(pendingReturn11, ctx, ram);
            // sub_003DC718 is called twice with r4 = r16 (r19+1920) and r6 = 1: first with r5 set
            // to the new record, then with r5 = 0.
            ctx->SetU64(5, ((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
            ctx->SetU64(4, ((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0))));
            ctx->SetU64(31, 0x00416678);
            ctx->SetS32(6, 1);
            sub_003DC718(ctx, ram);
            ctx->SetU64(4, ((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0))));
            ctx->SetU64(5, ((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
            ctx->SetU64(31, 0x00416688);
            ctx->SetS32(6, 1);
            sub_003DC718(ctx, ram);
            // Fourth indirect call, mirroring the third through the same table, using the +24
            // offset halfword and the +28 target.
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(29)) + 16)))) + 0));
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetS32(5)))) + 0));
            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(3)) + 24)))) + 0));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(3)) + 28)))) + 0));
            uint pendingReturn16 = ctx->GetU32(2);
            ctx->SetU64(31, 0x004166A0);
            ctx->SetS32(4, ((int)(((int)(ctx->GetS32(5)) + (int)(ctx->GetS32(4))))));
            Castaway.Core.RuntimeDispatcher.CallIndirect(pendingReturn16, ctx, ram);
            // r16 has to be restored again because the branch overwrote it with r19+1920 after the
            // earlier restore.
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(29)) + 128)))) + 0));
        }
        // Epilogue: restores registers 17 to 21 and r31 from the slots written at entry, releases
        // the 144 bytes, and hands the restored return address to OnReturn.
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(29)) + 112)))) + 0));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(29)) + 96)))) + 0));
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(29)) + 80)))) + 0));
        ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(29)) + 64)))) + 0));
        ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(29)) + 48)))) + 0));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(((int)(ctx->GetS32(29)) + 32)) + 0));
        ctx->SetS32(29, ((int)(ctx->GetS32(29)) + 144));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in r4 (kept in r21) and a destination address in r6 (kept in r22). It leaves
    /// 1 in r2 when 64 bytes were copied to the destination, and 0 on every other path.
    /// </summary>
    public static unsafe void sub_004166C8(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x004166C8, ctx, ram)) return;
        // The frame layout differs from sub_004164C0: r31 sits at sp+0 and eight 128-bit slots
        // hold registers 16 to 23.
        ctx->SetS32(29, ((int)(ctx->GetS32(29)) + -144));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(((int)(ctx->GetS32(29)) + 48)), ctx->GetVec(21));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(((int)(ctx->GetS32(29)) + 32)), ctx->GetVec(22));
        ctx->SetU64(21, ((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0))));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(((int)(ctx->GetS32(29)) + 128)), ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(((int)(ctx->GetS32(29)) + 112)), ctx->GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(((int)(ctx->GetS32(29)) + 96)), ctx->GetVec(18));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(((int)(ctx->GetS32(29)) + 80)), ctx->GetVec(19));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(((int)(ctx->GetS32(29)) + 64)), ctx->GetVec(20));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(((int)(ctx->GetS32(29)) + 16)), ctx->GetVec(23));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(((int)(ctx->GetS32(29)) + 0)), ctx->GetU64(31));
        // r3 = word at r21+72, a record pointer. If it is zero, the method goes straight to the
        // zero result.
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(21)) + 72)))) + 0));
        bool beq0 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetU64(22, ((ulong)(ctx->GetU64(6)) + (ulong)(ctx->GetU64(0))));
        if (!beq0)
        {
            // Work continues only when the record's first word is zero and its unsigned halfword
            // at +14 is above zero. The unsigned compare 0 < value turns that halfword into 1 or
            // 0.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetS32(3)))) + 0));
            if (!((ctx->GetU64(2) == ctx->GetU64(0))))
            {
                ctx->SetU64(2, ((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
            }
            else
            {
                ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(3)) + 14)))) + 0));
                ctx->SetU64(2, ((ulong)(ctx->GetU64(0)) < (ulong)(ctx->GetU64(2)) ? 1UL : 0UL));
            }
            bool bcond1 = (ctx->GetU64(2) == ctx->GetU64(0));
            // r2 is cleared after the test result has been taken, so the path that stops here
            // already has r2 = 0.
            ctx->SetU64(2, ((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
            if (!bcond1)
            {
                // sub_00412368 receives r21 and its result is kept in r23. A result of -1 gives a
                // zero return. Any other result leaves r2 at -1, which is nonzero and lets the
                // copy run, and loads r17 with the record pointer from r21+72.
                ctx->SetU64(31, 0x00416724);
                ctx->SetU64(4, ((ulong)(ctx->GetU64(21)) + (ulong)(ctx->GetU64(0))));
                sub_00412368(ctx, ram);
                ctx->SetU64(23, ((ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0))));
                ctx->SetS32(2, -1);
                if (!((ctx->GetU64(23) == ctx->GetU64(2))))
                {
                    ctx->SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(21)) + 72)))) + 0));
                }
                else
                {
                    ctx->SetU64(2, ((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
                }
            }
            else
            {
                ctx->SetU64(2, ((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
            }
        }
        else
        {
            ctx->SetU64(2, ((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        }
        // A nonzero r2 here means every check passed.
        bool bcond4 = (ctx->GetU64(2) == ctx->GetU64(0));
        if (!bcond4)
        {
            // r17 starts at the record and skips a header: 20 bytes when the record's first word
            // is zero, 4 when it is not. r20 = 12 is the stride for the first sub_00412350 result,
            // and r19 = 4 is the alternative header size later used for r18.
            ctx->SetS32(16, 20);
            ctx->SetS32(2, 4);
            ctx->SetU64(4, ((ulong)(ctx->GetU64(21)) + (ulong)(ctx->GetU64(0))));
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetS32(17)))) + 0));
            ctx->SetS32(20, 12);
            ctx->SetS32(19, 4);
            bool bcond5 = (ctx->GetU64(3) == 0ul);
            if (bcond5)
            {
                ctx->SetU64(2, ((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0))));
            }
            ctx->SetU64(31, 0x00416760);
            ctx->SetS32(17, ((int)(((int)(ctx->GetS32(17)) + (int)(ctx->GetS32(2))))));
            // Each sub_00412350 call gets r4 = r21 and returns a value in r2 that is used as an
            // index. The record pointer is reloaded from r21+72 after the call.
            sub_00412350(ctx, ram);
            ctx->SetS32(18, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(21)) + 72)))) + 0));
            {
                // r17 advances by the first index times 12, then by r23 times the halfword at +14.
                // Example: first word 0, index 1, r23 = 2 and halfword 3 give r17 = record + 20 +
                // 12 + 6 = record + 38.
                long _mul = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(20));
                ctx->LO = (ulong)(int)_mul;
                ctx->HI = (ulong)(int)(_mul >> 32);
                ctx->SetS32(2, (int)(_mul));
            };
            // r5 = 255 << 16 | 65535, a mask for the low 24 bits.
            ctx->SetS32(5, (255 * 65536));
            ctx->SetU64(4, ((ulong)(ctx->GetU64(21)) + (ulong)(ctx->GetU64(0))));
            ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(18)) + 14)))) + 0));
            ctx->SetU64(5, ctx->GetU64(5) | (ulong)(65535));
            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetS32(18)))) + 0));
            {
                long _mul = (long)(ctx->GetS32(23)) * (long)(ctx->GetS32(3));
                ctx->LO = (ulong)(int)_mul;
                ctx->HI = (ulong)(int)(_mul >> 32);
                ctx->SetS32(3, (int)(_mul));
            };
            ctx->SetS32(17, ((int)(((int)(ctx->GetS32(17)) + (int)(ctx->GetS32(2))))));
            // r18 starts at the record plus 4 when its first word is nonzero, else plus 20. r16
            // carries that size here and is overwritten below.
            bool bcond6 = (ctx->GetU64(6) != 0ul);
            if (bcond6)
            {
                ctx->SetU64(16, ((ulong)(ctx->GetU64(19)) + (ulong)(ctx->GetU64(0))));
            }
            ctx->SetS32(18, ((int)(((int)(ctx->GetS32(18)) + (int)(ctx->GetS32(16))))));
            ctx->SetS32(17, ((int)(((int)(ctx->GetS32(17)) + (int)(ctx->GetS32(3))))));
            // The word at r17 is split. Bits 24 to 30 (unsigned shift, then mask 127) go to r16
            // and are used below as a multiple of 64. The low 24 bits stay in r19 for the
            // destination.
            ctx->SetS32(19, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(17)) + 0)))) + 0));
            ctx->SetS32(16, ((int)(ctx->GetU32(19)) >>> 24));
            ctx->SetU64(19, ((ulong)(ctx->GetU64(19)) & (ulong)(ctx->GetU64(5))));
            ctx->SetU64(31, 0x004167A4);
            ctx->SetU64(16, ((ulong)(ctx->GetU64(16)) & (ulong)(127)));
            // The second call's result times 12 is added to r18. The third call's result is
            // multiplied by the halfword at +14 of the reloaded record and also added to r18.
            sub_00412350(ctx, ram);
            {
                long _mul = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(20));
                ctx->LO = (ulong)(int)_mul;
                ctx->HI = (ulong)(int)(_mul >> 32);
                ctx->SetS32(2, (int)(_mul));
            };
            ctx->SetU64(4, ((ulong)(ctx->GetU64(21)) + (ulong)(ctx->GetU64(0))));
            ctx->SetU64(31, 0x004167B4);
            ctx->SetS32(18, ((int)(((int)(ctx->GetS32(18)) + (int)(ctx->GetS32(2))))));
            sub_00412350(ctx, ram);
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(21)) + 72)))) + 0));
            // r16 << 6 is r16 times 64, and adding r18 gives the source address. Example: a top
            // byte of 0x83 masks to 3, which adds 192 bytes.
            ctx->SetS32(16, ((int)(ctx->GetU32(16)) << 6));
            ctx->SetZ32(3, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(4)) + 14)))) + 0));
            {
                long _mul = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(3));
                ctx->LO = (ulong)(int)_mul;
                ctx->HI = (ulong)(int)(_mul >> 32);
                ctx->SetS32(5, (int)(_mul));
            };
            // The result 1 is set before the copy; none of the loads and stores below touch r2.
            ctx->SetS32(2, 1);
            ctx->SetS32(18, ((int)(((int)(ctx->GetS32(18)) + (int)(ctx->GetS32(5))))));
            ctx->SetS32(16, ((int)(((int)(ctx->GetS32(16)) + (int)(ctx->GetS32(18))))));
            // 64 bytes are copied from r16 to r22 in two batches of 32. Each batch goes through r3
            // to r6 using unaligned left/right pairs, so neither address needs 8-byte alignment.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((int)(ctx->GetS32(16)) + 7));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)((int)(ctx->GetS32(16)) + 0));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)((int)(ctx->GetS32(16)) + 15));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)((int)(ctx->GetS32(16)) + 8));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)((int)(ctx->GetS32(16)) + 23));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)((int)(ctx->GetS32(16)) + 16));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)((int)(ctx->GetS32(16)) + 31));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)((int)(ctx->GetS32(16)) + 24));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((int)(ctx->GetS32(22)) + 7));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)((int)(ctx->GetS32(22)) + 0));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)((int)(ctx->GetS32(22)) + 15));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)((int)(ctx->GetS32(22)) + 8));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)((int)(ctx->GetS32(22)) + 23));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)((int)(ctx->GetS32(22)) + 16));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)((int)(ctx->GetS32(22)) + 31));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)((int)(ctx->GetS32(22)) + 24));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((int)(ctx->GetS32(16)) + 39));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)((int)(ctx->GetS32(16)) + 32));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)((int)(ctx->GetS32(16)) + 47));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)((int)(ctx->GetS32(16)) + 40));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)((int)(ctx->GetS32(16)) + 55));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)((int)(ctx->GetS32(16)) + 48));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)((int)(ctx->GetS32(16)) + 63));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)((int)(ctx->GetS32(16)) + 56));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((int)(ctx->GetS32(22)) + 39));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)((int)(ctx->GetS32(22)) + 32));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)((int)(ctx->GetS32(22)) + 47));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)((int)(ctx->GetS32(22)) + 40));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)((int)(ctx->GetS32(22)) + 55));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)((int)(ctx->GetS32(22)) + 48));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)((int)(ctx->GetS32(22)) + 63));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)((int)(ctx->GetS32(22)) + 56));
            // After the copy, the destination word at +12 is replaced by the 24-bit value from r19
            // and the byte at +48 is cleared.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(22)) + 12)))) + 0, ctx->GetU32(19));
            Castaway.Core.Ps2Memory.Write8(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(22)) + 48)))) + 0, (byte)(uint)(ctx->GetU32(0)));
        }
        // Epilogue: restores registers 16 to 23 and r31, pops the 144-byte frame and passes the
        // return address to OnReturn. r2 keeps the 1 or 0 result.
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(29)) + 128)))) + 0));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(29)) + 112)))) + 0));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(29)) + 96)))) + 0));
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(29)) + 80)))) + 0));
        ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(29)) + 64)))) + 0));
        ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(29)) + 48)))) + 0));
        ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(29)) + 32)))) + 0));
        ctx->SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(((int)(((int)(ctx->GetS32(29)) + 16)))) + 0));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(((int)(ctx->GetS32(29)) + 0)) + 0));
        ctx->SetS32(29, ((int)(ctx->GetS32(29)) + 144));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
