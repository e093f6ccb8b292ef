/*
 * Builds a table of up to four pairs of 3-float vectors in its own stack frame, then hands the
 * frame to two called routines and to a function fetched through the second argument. A pointer is
 * read from offset 0x20 of the word at 0x004A0708; when that pointer is zero the method goes
 * straight to the register restore. Otherwise the method fills the table in stages: records copied
 * from that object, direction entries built from the 32-byte records at sp+0x70 once sub_0018BB20
 * has run, and, when the fourth argument is nonzero, one entry whose direction goes through the
 * matrix left by sub_003DB8E8 and then a 3x3 matrix reached from the first argument. The table's
 * entry count is kept in memory at sp+0xF0 and the record count at sp+0xF4, so the called routines
 * and the loops share them through the frame.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00128C50(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the method returns before the frame is
        // built, so register 29 and the saved registers are left as they were.
        if (RuntimeDispatcher.CheckEntry(0x00128C50, ctx, ram)) return;
        // Register 29 serves as the stack pointer (sp below); the 480-byte frame is released by
        // adding 0x1E0 back at the end. The frame holds slot 0 at sp+0x00, 24-byte entries from
        // sp+0x10, 32-byte records from sp+0x70, the two counts at sp+0xF0/0xF4, scratch from
        // sp+0x100, and the saved registers from sp+0x190.
        ctx->SetS32(29, (int)((ctx->GetS32(29) + -480)));
        ctx->SetS32(2, (int)(0x004A0000));
        // Registers 16 to 19 are saved as full 128-bit values and register 31 as 64 bits. Each
        // save comes before the line that first overwrites that register, so the values restored
        // at the end are the caller's.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000001D0, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000001C0, ctx->GetVec(17));
        // The four argument registers 4 to 7 are copied into registers 19, 18, 16 and 17, because
        // registers 4 to 7 are reused as scratch and as arguments to the calls below.
        ctx->SetU64(16, (ulong)((ctx->GetU64(6) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000001B0, ctx->GetVec(18));
        ctx->SetU64(17, (ulong)((ctx->GetU64(7) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000001A0, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000190, ctx->GetU64(31));
        ctx->SetU64(19, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
        // Two-step pointer chain: first the word at 0x004A0708, then the word at offset 0x20 of
        // the object it points to. That second pointer, left in register 4, is the object the
        // whole body works on, and it is still in register 4 when sub_0018BB20 is called.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000708)));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000020)));
        // The zero test is taken before register 18 is written, and that write runs on both paths.
        var _cond_0 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(18, (ulong)((ctx->GetU64(5) + ctx->GetU64(0))));
        if (!_cond_0)
        {
            // Register 5 keeps sp as the base for the clearing loop and the count resets. Register
            // 8 points 0x6034 bytes into the object, and the source fields below are read relative
            // to it.
            ctx->SetU64(5, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
            ctx->SetS32(2, (int)(0x00000003));
            ctx->SetS32(8, (int)((ctx->GetS32(4) + 0x00006034)));
            ctx->SetS32(3, unchecked((int)0xFFFFFFFF));
            ctx->SetS32(2, (int)((ctx->GetS32(2) + -1)));
            while (true)
            {
                if (ctx->GetU64(2) == ctx->GetU64(3)) break;
                ctx->SetS32(2, (int)((ctx->GetS32(2) + -1)));
            }
            // Clears the words at +0xC and +0x1C of each 32-byte record, moving 0x20 bytes per
            // pass while register 3 counts down from 3 and stops at -1. That makes four passes.
            // The first pass clears sp+0x7C and sp+0x8C, and the last pass, at sp+0xD0, clears
            // sp+0xDC and sp+0xEC.
            ctx->SetS32(2, (int)((ctx->GetS32(5) + 0x00000070)));
            ctx->SetS32(3, (int)(0x00000003));
            ctx->SetS32(6, unchecked((int)0xFFFFFFFF));
            while (true)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x0000000C, ctx->GetU32(0));
                ctx->SetS32(3, (int)((ctx->GetS32(3) + -1)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x0000001C, ctx->GetU32(0));
                var _cond_1 = ctx->GetU64(3) == ctx->GetU64(6);
                ctx->SetS32(2, (int)((ctx->GetS32(2) + 0x00000020)));
                if (_cond_1) break;
            }
            // Both counts start at zero. The entry count at sp+0xF0 is then advanced by the copy
            // loop below, and the record count at sp+0xF4 is read back after sub_0018BB20.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x000000F4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x000000F0, ctx->GetU32(0));
            // The word at offset 0x1C of the block chooses what goes into slot 0 (sp+0x00..0x0B).
            // A zero word gives a zero vector. A nonzero word gives the 12 bytes at offset 0x10 of
            // the block, which is object+0x6044.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x0000001C)));
            var _cond_2 = ctx->GetU64(2) == ctx->GetU64(0);
            if (_cond_2)
            {
                // The zero vector is built in the scratch area at sp+0x100 and then copied out,
                // the same way every 12-byte copy in this method is done.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000108, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000104, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000100, ctx->GetU32(0));
                // A LoadDoubleLeft/LoadDoubleRight pair reads eight bytes into one register
                // without needing the address to be 8-aligned. Together with the following 32-bit
                // read, it moves a 12-byte vector.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 0x00000107);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 0x00000100);
                ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000108)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 0x00000007);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000008, ctx->GetU32(9));
                // The entry count is written again here (it is also written in the other branch)
                // before the copy loop reads and increments it.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000F0, ctx->GetU32(0));
            }
            else
            {
                // Bytes object+0x6044..0x604B are read into register 2 and the word at
                // object+0x604C into register 3, then both are stored at sp+0x00..0x0B.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 0x0000604B);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 0x00006044);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0000604C)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x00000007);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000008, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000F0, ctx->GetU32(0));
            }
            // The copy count is the signed word at offset 0xA0 of the block. A value of zero or
            // less skips the loop, and register 7 is zeroed on both paths as the loop index.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x000000A0)));
            var _cond_3 = ctx->GetS64(2) <= 0;
            ctx->SetU64(7, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            if (!_cond_3)
            {
                // Each 32-byte source record from block+0x20 becomes one 24-byte entry from
                // sp+0x10, with its two halves swapped: source +0x10..+0x1B goes to entry +0x00
                // and source +0..+0xB goes to entry +0x0C.
                ctx->SetS32(6, (int)((ctx->GetS32(29) + 0x00000010)));
                ctx->SetS32(5, (int)((ctx->GetS32(8) + 0x00000020)));
                while (true)
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 0x00000017);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(5) + 0x00000010);
                    ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000018)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 0x00000007);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x00000008, ctx->GetU32(9));
                    ctx->SetS32(7, (int)((ctx->GetS32(7) + 0x00000001)));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 0x00000007);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(5));
                    ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000008)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 0x00000013);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(6) + 0x0000000C);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x00000014, ctx->GetU32(9));
                    ctx->SetS32(6, (int)((ctx->GetS32(6) + 0x00000018)));
                    // The entry count at sp+0xF0 is incremented in memory on each pass, so it ends
                    // equal to the number of entries copied.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000F0)));
                    ctx->SetS32(2, (int)((ctx->GetS32(2) + 0x00000001)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000F0, ctx->GetU32(2));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x000000A0)));
                    // The limit at block+0xA0 is read again on each pass, and the loop runs while
                    // index < limit as a signed comparison.
                    ctx->SetU64(3, (ulong)((ctx->GetS64(7) < ctx->GetS64(3) ? 1 : 0)));
                    var _cond_4 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)((ctx->GetS32(5) + 0x00000020)));
                    if (_cond_4) break;
                }
            }
            // Arguments for sub_0018BB20: register 4 still holds the object pointer, register 5
            // the caller's third argument, register 6 zero and register 7 the frame base. Register
            // 31 is set to the return address first.
            ctx->SetU64(5, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(6, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetU64(31, (ulong)(0x00128DB4));
            ctx->SetU64(7, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
            sub_0018BB20(ctx, ram);
            // Both counts are read back from the frame after the call rather than kept in
            // registers across it.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000F4)));
            ctx->SetU64(6, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            var _cond_5 = ctx->GetS64(2) <= 0;
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000F0)));
            if (!_cond_5)
            {
                // Direction entries are added only while the entry count is below 4. Entries 0 to
                // 3 fill sp+0x10..0x6F, which ends right where the records at sp+0x70 begin.
                ctx->SetU64(2, (ulong)((ctx->GetS64(5) < 0x00000004 ? 1 : 0)));
                var _cond_6 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(0x00000018));
                if (!_cond_6)
                {
                    // Register F8 gets a threshold for the length test and F7 gets the value used
                    // for normalising and clamping; both stay the same for the whole loop.
                    ctx->SetS32(1, (int)(0x35860000));
                    ctx->SetU64(1, (ulong)((ctx->GetU64(1) | 0x000037BDu)));
                    ctx->SetFpuBits(8, ctx->GetU32(1));
                    // The signed multiply also updates LO and HI. Register 4 becomes sp +
                    // count*24. For example, with count 2, register 4 is sp+48, and this entry's
                    // second vector is written at register 4 + 0x1C = sp+0x4C, which is entry 2
                    // +0x0C.
                    var _r1 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)_r1; ctx->HI = (ulong)(int)(_r1 >> 32);
                    ctx->SetS32(3, (int)(_r1));
                    ctx->SetS32(1, (int)(0x3F800000));
                    ctx->SetFpuBits(7, ctx->GetU32(1));
                    ctx->SetS32(4, (int)((ctx->GetS32(3) + ctx->GetS32(29))));
                    // Register 3 points 0x10 bytes into the current record, so record fields are
                    // read at -0x10..-0x4 and +0..+8. The first record's x is loaded before the
                    // loop; later passes load it at the bottom.
                    ctx->SetS32(3, (int)((ctx->GetS32(29) + 0x00000080)));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFF0u));
                    while (true)
                    {
                        // Subtracts the record's first vector (record +0..+8) from the point
                        // stored at the caller's third argument. This gives dx in F6, dy in F4 and
                        // dz in F3. The difference is also written to sp+0x100.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004u));
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFF4u));
                        ctx->F[6] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFF8u));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000008u));
                        ctx->F[4] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000100, ctx->GetFpuBits(6));
                        ctx->F[3] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000104, ctx->GetFpuBits(4));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                        ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000108, ctx->GetFpuBits(3));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                        // F0 becomes the Euclidean length of the difference, sqrt(dx*dx + dy*dy +
                        // dz*dz).
                        ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[8], ctx->F[0]);
                        // F5 is reloaded with a fixed bit pattern on every pass because the
                        // long-difference branch replaces it with a quotient.
                        ctx->SetS32(1, (int)(0x49740000));
                        ctx->SetU64(1, (ulong)((ctx->GetU64(1) | 0x00002400u)));
                        ctx->SetFpuBits(5, ctx->GetU32(1));
                        // When the length is not above the F8 threshold, the difference is scaled
                        // by the fixed F5. Otherwise F5 becomes F7 divided by the length, so the
                        // scaled difference has length F7. The divide only runs in this branch, so
                        // it never divides by a length at or below the threshold.
                        if (!ctx->Cop1Condition)
                        {
                            ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[5]);
                        }
                        else
                        {
                            ctx->F[5] = Ps2Float.Div(ctx->F[7], ctx->F[0]);
                            ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[5]);
                        }
                        ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000100, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000108, ctx->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000104, ctx->GetFpuBits(1));
                        // The record's scalar at +0xC is multiplied by the same factor F5, and the
                        // result is clamped so it is never above F7; the clamp loads the same bit
                        // pattern that F7 holds.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFCu));
                        ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[7], ctx->F[3]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetS32(1, (int)(0x3F800000));
                            ctx->SetFpuBits(3, ctx->GetU32(1));
                        }
                        // The scaled difference, staged at sp+0x100, becomes the entry's second
                        // vector at register 4 + 0x1C.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 0x00000107);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 0x00000100);
                        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000108)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 0x00000023);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 0x0000001C);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000024, ctx->GetU32(8));
                        // The clamped factor is squared and then used to scale the record's second
                        // vector (record +0x10..+0x18).
                        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                        // Register 6 counts records used and register 5 holds the entry count.
                        // Register 4 moves on to the next entry before the first-vector store, so
                        // that store uses negative offsets.
                        ctx->SetS32(4, (int)((ctx->GetS32(4) + 0x00000018)));
                        ctx->SetS32(6, (int)((ctx->GetS32(6) + 0x00000001)));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000000u));
                        ctx->SetS32(5, (int)((ctx->GetS32(5) + 0x00000001)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000004u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000008u));
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000110, ctx->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000114, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000118, ctx->GetFpuBits(1));
                        // The scaled vector is staged at sp+0x110 and stored at register 4 - 8,
                        // which is the current entry +0x00, because register 4 has already moved
                        // on by 24 bytes.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x00000117);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x00000110);
                        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000118)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 0xFFFFFFFF);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 0xFFFFFFF8);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000000, ctx->GetU32(7));
                        // The loop ends when every record counted at sp+0xF4 has been used or when
                        // the table holds four entries. For example, with count 1 and five
                        // records, entries 1 to 3 are added and the loop stops on the count.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000F4)));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(6) < ctx->GetS64(2) ? 1 : 0)));
                        var _cond_7 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, (int)((ctx->GetS32(3) + 0x00000020)));
                        if (_cond_7) break;
                        ctx->SetU64(2, (ulong)((ctx->GetS64(5) < 0x00000004 ? 1 : 0)));
                        var _cond_8 = ctx->GetU64(2) == ctx->GetU64(0);
                        if (_cond_8) break;
                        // Preloads the next record's x into F3, because the top of the loop reads
                        // F3 as that value.
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFF0u));
                    }
                }
            }
            // Stores the entry count kept in register 5. When the direction loop was skipped, this
            // is the value read back from sp+0xF0 after the call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000F0, ctx->GetU32(5));
            var _cond_9 = ctx->GetU64(17) == ctx->GetU64(0);
            // The record count is set to zero here, before the record-scaling loop further down
            // reads it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000F4, ctx->GetU32(0));
            // The extra entry is built only when the caller's fourth argument, kept in register
            // 17, is nonzero.
            if (!_cond_9)
            {
                // Register 16 is reused to hold a data address from here on (the caller's third
                // argument is no longer needed). 0x00510000 - 0x4510 = 0x0050BAF0, and the words
                // at offsets 0, 4, 8 and 0xC from that address are read as factors below.
                ctx->SetS32(2, (int)(0x00510000));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFBAF0u));
                ctx->SetU64(16, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000004u));
                ctx->SetS32(2, (int)((ctx->GetS32(2) + 0xFFFFBAF0)));
                // Slot 0's vector is scaled by the word at the base; the scaled x, y and z are
                // kept in F6, F5 and F3.
                ctx->F[6] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000008u));
                ctx->F[5] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                // Three fixed bit patterns act as weights: F1 = x*w0 + y*w1 + z*w2 is a weighted
                // sum of the scaled components.
                ctx->SetS32(1, (int)(0x3E990000));
                ctx->SetU64(1, (ulong)((ctx->GetU64(1) | 0x0000999Au)));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(1, (int)(0x3F170000));
                ctx->SetU64(1, (ulong)((ctx->GetU64(1) | 0x00000A3Du)));
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[1]);
                ctx->SetS32(1, (int)(0x3DE10000));
                ctx->SetU64(1, (ulong)((ctx->GetU64(1) | 0x000047AEu)));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[2]);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0000000Cu));
                ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000100, ctx->GetFpuBits(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000104, ctx->GetFpuBits(5));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                // If the weighted sum is at least the word at base+0xC, the scaled vector is used
                // unchanged.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000108, ctx->GetFpuBits(3));
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(1, (int)(0x35860000));
                    ctx->SetU64(1, (ulong)((ctx->GetU64(1) | 0x000037BDu)));
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    // A sum below the small threshold (the same bit pattern as F8 above) replaces
                    // the vector with three copies of the base+0xC word, so the divide in the
                    // other branch is never reached with a sum that small.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    if (ctx->Cop1Condition)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000120, ctx->GetFpuBits(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000128, ctx->GetFpuBits(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000124, ctx->GetFpuBits(4));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 0x00000127);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 0x00000120);
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000128)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 0x00000107);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 0x00000100);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000108, ctx->GetU32(2));
                    }
                    else
                    {
                        // Otherwise the vector is scaled by word/sum so its weighted sum equals
                        // the word. For example, a sum of 0.5 and a word of 1.0 doubles each
                        // component.
                        ctx->F[0] = Ps2Float.Div(ctx->F[4], ctx->F[1]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                        ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000108, ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000100, ctx->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000104, ctx->GetFpuBits(0));
                    }
                }
                // The adjusted vector, staged at sp+0x100, replaces slot 0 at sp+0x00..0x0B.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 0x00000107);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 0x00000100);
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000108)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 0x00000007);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000008, ctx->GetU32(6));
                // The same base address is formed again, and F3 takes its word at offset 4 as a
                // common scale.
                ctx->SetS32(2, (int)((ctx->GetS32(16) + -17680)));
                ctx->SetU64(5, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                ctx->SetS32(6, (int)((ctx->GetS32(29) + 0x00000120)));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000004u));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000F0)));
                var _cond_10 = ctx->GetS64(2) <= 0;
                ctx->SetS32(4, (int)((ctx->GetS32(29) + 0x00000130)));
                // Scales the first vector (+0..+8) of each 24-byte entry from sp+0x10 by F3. The
                // count at sp+0xF0 is re-read on each pass, and a count of zero or less skips the
                // loop.
                if (!_cond_10)
                {
                    ctx->SetS32(3, (int)((ctx->GetS32(29) + 0x00000010)));
                    while (true)
                    {
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000000u));
                        ctx->SetS32(5, (int)((ctx->GetS32(5) + 0x00000001)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000004u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000008u));
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000000u, ctx->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000004u, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000008u, ctx->GetFpuBits(1));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000F0)));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0)));
                        var _cond_11 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, (int)((ctx->GetS32(3) + 0x00000018)));
                        if (_cond_11) break;
                    }
                }
                // Same scaling for the second vector of each 32-byte record (sp+0x80 is record
                // +0x10), limited by the count at sp+0xF4.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000F4)));
                var _cond_12 = ctx->GetS64(2) <= 0;
                ctx->SetU64(5, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
                if (!_cond_12)
                {
                    ctx->SetS32(3, (int)((ctx->GetS32(29) + 0x00000080)));
                    while (true)
                    {
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000000u));
                        ctx->SetS32(5, (int)((ctx->GetS32(5) + 0x00000001)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000004u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000008u));
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000000u, ctx->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000004u, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000008u, ctx->GetFpuBits(1));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000F4)));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0)));
                        var _cond_13 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, (int)((ctx->GetS32(3) + 0x00000020)));
                        if (_cond_13) break;
                    }
                }
                // Builds the vector (0, 0, F0) at sp+0x120, which register 6 points to. Register 4
                // already points at sp+0x130, and F12 gets another fixed bit pattern before
                // sub_003DB8E8 is called with return address in register 31.
                ctx->SetS32(1, unchecked((int)0xBF800000));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000120, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000124, ctx->GetU32(0));
                ctx->SetS32(1, unchecked((int)0xBFC90000));
                ctx->SetU64(1, (ulong)((ctx->GetU64(1) | 0x00000FDBu)));
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->SetU64(31, (ulong)(0x001290F4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x00000008, ctx->GetFpuBits(0));
                sub_003DB8E8(ctx, ram);
                // Treats sp+0x130..0x16F as four rows of four floats and transforms the three
                // floats at sp+0x120 as read after the call: each output = x*row0 + y*row1 +
                // z*row2 + row3, using the first three columns.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000120));
                ctx->SetS32(4, (int)(0x00000004));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000130));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000134));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000124));
                ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000138));
                ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000140));
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000144));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000148));
                ctx->F[7] = Ps2Float.Mul(ctx->F[5], ctx->F[7]);
                ctx->F[6] = Ps2Float.Mul(ctx->F[5], ctx->F[6]);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000128));
                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[9]);
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000150));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000158));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
                ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000154));
                ctx->F[8] = Ps2Float.Mul(ctx->F[4], ctx->F[8]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000160));
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);
                // The first argument, kept in register 19, supplies a pointer at offset 0xAC;
                // register 2 becomes that pointer + 0xE0, where a 3x3 matrix with 16-byte rows is
                // read.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x000000AC)));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000164));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000168));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                ctx->SetS32(2, (int)((ctx->GetS32(3) + 0x000000E0)));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
                // The transformed point is written to sp+0x170 and copied over sp+0x120 so the
                // second transform reads it as input.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000170, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000174, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000178, ctx->GetFpuBits(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 0x00000177);
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 0x00000170);
                ctx->SetS32(10, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000178)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 0x00000127);
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 0x00000120);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000128, ctx->GetU32(10));
                // Applies the 3x3 matrix with no translation: x' = x*m00 + y*m10 + z*m20, and
                // likewise for y' and z' with columns 1 and 2.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000120));
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000124));
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000010u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x000000E0u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000004u));
                ctx->F[7] = Ps2Float.Mul(ctx->F[6], ctx->F[7]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000008u));
                ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000014u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000018u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000128));
                ctx->F[8] = Ps2Float.Mul(ctx->F[6], ctx->F[8]);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000020u));
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[7]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000028u));
                ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[9]);
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000024u));
                ctx->F[5] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[2]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[8]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[7]);
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[5]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                // The result goes to sp+0x170..0x178 for the entry copy. The copies at
                // 0x180..0x188 are overwritten below.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000180, ctx->GetFpuBits(3));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000F0)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000170, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000174, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000178, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000184, ctx->GetFpuBits(1));
                // Register 4 holds 4 here. A full table makes the new entry overwrite entry 3
                // instead of growing past sp+0x6F.
                var _cond_14 = ctx->GetU64(2) == ctx->GetU64(4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000188, ctx->GetFpuBits(0));
                if (_cond_14)
                {
                    ctx->SetS32(2, (int)(0x00000003));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000F0, ctx->GetU32(2));
                }
                // The entry address is sp + count*24 (the multiply updates LO and HI). For
                // example, a count of 3 gives 72, so the transformed vector lands at
                // sp+0x64..0x6F, which is entry 3 +0x0C.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000F0)));
                ctx->SetS32(4, (int)(0x00000018));
                ctx->SetS32(3, (int)((ctx->GetS32(16) + -17680)));
                var _r2 = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)_r2; ctx->HI = (ulong)(int)(_r2 >> 32);
                ctx->SetS32(5, (int)(_r2));
                // Reads the word at offset 8 of the data address and repeats it three times at
                // sp+0x180..0x188; that vector becomes the entry's first vector.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000008u));
                ctx->SetS32(2, (int)((ctx->GetS32(5) + ctx->GetS32(29))));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 0x00000177);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0x00000170);
                ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000178)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 0x00000023);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 0x0000001C);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000024, ctx->GetU32(7));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000180, ctx->GetFpuBits(0));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000F0)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000188, ctx->GetFpuBits(0));
                var _r3 = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)_r3; ctx->HI = (ulong)(int)(_r3 >> 32);
                ctx->SetS32(2, (int)(_r3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000184, ctx->GetFpuBits(0));
                // The count is read from memory again and the index recomputed, giving the same
                // address as before, with entry +0 at register 3 + 0x10.
                ctx->SetS32(3, (int)((ctx->GetS32(2) + ctx->GetS32(29))));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 0x00000187);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 0x00000180);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000188)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 0x00000017);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 0x00000010);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000018, ctx->GetU32(5));
                // The count is incremented, so a table of four stays at four and a smaller table
                // grows by one.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x000000F0)));
                ctx->SetS32(2, (int)((ctx->GetS32(2) + 0x00000001)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x000000F0, ctx->GetU32(2));
            }
            // From the object at offset 0x60 of the second argument, a signed 16-bit value at
            // +0x170 is added to that argument to form register 4. The word at +0x174 is the call
            // target, and register 5 passes the frame base. The halfword is sign-extended, so the
            // offset may be negative.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000060)));
            ctx->SetU64(5, (ulong)((ctx->GetU64(29) + ctx->GetU64(0))));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x00000170u)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000174)));
            var _target_15 = ctx->GetU32(3);
            ctx->SetU64(31, (ulong)(0x001292C0));
            ctx->SetS32(4, (int)((ctx->GetS32(18) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(_target_15, ctx, ram); // jalr $v1
        }
        // Restores registers 16 to 19 and 31 from the save area, so the caller gets its values
        // back on both the zero-pointer path and the full path.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000001D0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000001C0));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000001B0));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000001A0));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000190)));
        // Adding 0x1E0 (480) releases exactly the frame taken on entry.
        ctx->SetS32(29, (int)((ctx->GetS32(29) + 0x000001E0)));
        // Control goes back through RuntimeDispatcher.OnReturn with the restored register 31 as
        // the return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
