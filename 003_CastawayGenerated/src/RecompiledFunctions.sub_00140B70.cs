/*
 * Resets and refills the fields of the object whose address arrives in register 4, working on an
 * emulated register file and memory in which register 29 is the stack pointer, 31 holds return
 * addresses and register 0 reads as zero, so adding it acts as a move. After saving the
 * callee-kept registers in a 320-byte frame, it initializes the field at offset 72 and zeroes the
 * handle fields at 16, 176 and 180, passing any nonzero one to another routine first. It then
 * refills those fields from lookups and from calls through the object's own function table. A
 * nonzero field 16 triggers a long setup chain on that handle. A successful table call builds the
 * cross product of two triangle edges and places four offset points. Saved registers are restored
 * before control goes back through RuntimeDispatcher.OnReturn.
 */
#pragma warning disable CS0219, CS8600, CS8601, CS8602, CS8603, CS8604, CS9080
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// r4 carries the object pointer, which is copied into r17 so it survives the many calls below;
    /// callees return their results in r2.
    /// </summary>
    public static unsafe void sub_00140B70(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled this entry address, the method returns before
        // allocating its frame, so nothing is modified.
        if (RuntimeDispatcher.CheckEntry(0x00140B70u, ctx, ram)) return;
        ctx->SetS32(8, 4915200);
        // Allocates 320 bytes of stack; the saves at sp+192 to sp+304 must match the restores at
        // the end, where the frame is released.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -320));
        ctx->SetS32(9, 4915200);
        // Six sign-extended halfwords at offsets 26416 to 26426 from one base become r5 to r10 in
        // ascending offset order (26416 to r5, 26426 to r10) for sub_001E3158, even though r7 and
        // r8 are loaded first.
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(8) + 26420u));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 272u, ctx->GetVec(17));
        ctx->SetS32(10, 4915200);
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(9) + 26422u));
        // r17 keeps the object pointer for the whole method, and r18 is the address of its field
        // at offset 72, passed as r4 to sub_001E3158 and later to sub_001C2170.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 256u, ctx->GetVec(18));
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 288u, ctx->GetVec(16));
        ctx->SetS32(3, 4915200);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 240u, ctx->GetVec(19));
        ctx->SetS32(11, 4915200);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 224u, ctx->GetVec(20));
        ctx->SetS32(18, (int)(ctx->GetS32(17) + 72));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 208u, ctx->GetVec(21));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 192u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 304u, ctx->GetFpuBits(20));
        // Three float constants are built from integer bit patterns through r1; for the one in F2
        // the low 16 bits are ORed in separately.
        ctx->SetS32(1, 1110704128);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(1, 1036779520);
        ctx->SetU64(1, ctx->GetU64(1) | 52429ul);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(1, 1112014848);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(9, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(10) + 26424u));
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 26416u));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 26418u));
        ctx->SetS32(10, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(11) + 26426u));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 80u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 64u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 164u, ctx->GetFpuBits(2));
        // Each call is preceded by writing a return address into r31; the incoming r31 was saved
        // at sp+192 and is what OnReturn finally receives.
        ctx->SetU64(31, 1313792ul);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 168u, ctx->GetFpuBits(0));
        sub_001E3158(ctx, ram);
        // Fields 16, 176 and 180 are handled in turn: a nonzero value is passed as r4 to a routine
        // and the field is then zeroed, so after these three blocks all three fields hold zero
        // whichever branches ran.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 16u));
        if (ctx->GetU64(4) == ctx->GetU64(0)) { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 176u)); }
        else
        {
            ctx->SetU64(31, 1313812ul);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 16u, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 176u));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0)) { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 180u)); }
        else
        {
            ctx->SetU64(31, 1313840ul);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 176u, ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 180u));
        }
        // Storing zero in the zero branch leaves the field unchanged; the nonzero handle goes to
        // sub_00406470 with r5 = 3 rather than to sub_004525B8.
        if (ctx->GetU64(4) == ctx->GetU64(0)) { Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 180u, ctx->GetU32(0)); }
        else
        {
            ctx->SetU64(31, 1313864ul);
            ctx->SetS32(5, 3);
            sub_00406470(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 180u, ctx->GetU32(0));
        }
        ctx->SetS32(2, 5832704);
        // The object's first word points to a function table; the entry at 192/196 holds a signed
        // 16-bit adjustment added to the object pointer, which becomes r4, and a function address
        // called through the dispatcher.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
        // r21 keeps the base and r16 the base minus 30144; r20 starts at zero and is set only if
        // sub_00412A50 returns nonzero, which decides whether sub_004114C8 runs near the end.
        ctx->SetS32(16, (int)(ctx->GetS32(2) + -30144));
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 192u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 196u));
        uint _tmp = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 1313904ul);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_tmp, ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 1313916ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00412A50(ctx, ram);
        // r3 is reloaded from the object after each call because the callee may overwrite it.
        bool _c = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
        if (!_c)
        {
            // The same table entry is called a second time; its result and the r16 address go to
            // sub_004127D8 with two zero arguments, and that result is kept in r20.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 192u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 196u));
            uint _tmp2 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 1313940ul);
            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_tmp2, ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 1313960ul);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004127D8(ctx, ram);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
        }
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 192u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 196u));
        uint _tmp3 = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 1313984ul);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
        // On the third call of the entry, the result is looked up through sub_004127D8 against a
        // different base, and the outcome goes into field 16 before the test, so a zero result
        // leaves the field zero.
        RuntimeDispatcher.CallIndirect(_tmp3, ctx, ram);
        ctx->SetS32(4, 5308416);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + -21344));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 1314008ul);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        bool _c2 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 16u, ctx->GetU32(5));
        if (!_c2)
        {
            ctx->SetS32(2, 4849664);
            ctx->SetS32(4, 5308416);
            // The new handle is also stored at offset 32 of the structure whose address sits in a
            // global word, before sub_0034A678 runs.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 1800u));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 19760));
            ctx->SetU64(31, 1314044ul);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + 32u, ctx->GetU32(5));
            sub_0034A678(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 16u));
            ctx->SetS32(3, 131072);
            // r3 = 131072 | 32768 = 163840, so the stores land at handle+194768 (sub_0034A678's
            // result) and handle+194780 (zero); each address is rebuilt from field 16 because r2
            // and r4 are reused in between.
            ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
            ctx->SetS32(5, 1);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 30928u, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 16u));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2) + 30940u, ctx->GetU32(0));
            ctx->SetU64(31, 1314088ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 16u));
            sub_0018A4E8(ctx, ram);
            ctx->SetS32(4, 4915200);
            ctx->SetU64(31, 1314100ul);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + -19912));
            sub_0027BD20(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 72u, ctx->GetU32(2));
            // The stack words at sp+4, 16, 36, 52, 60 and 68 receive addresses of slots in this
            // frame (sp+80, 104, 92, 140, 116, 128), and sp+76 gets zero, before sub_001C2170 is
            // called.
            ctx->SetS32(5, (int)(ctx->GetS32(29) + 92));
            ctx->SetS32(3, (int)(ctx->GetS32(29) + 80));
            ctx->SetS32(6, (int)(ctx->GetS32(29) + 140));
            ctx->SetS32(7, (int)(ctx->GetS32(29) + 104));
            ctx->SetS32(8, (int)(ctx->GetS32(29) + 116));
            ctx->SetS32(9, (int)(ctx->GetS32(29) + 128));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 36u, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 4u, ctx->GetU32(3));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 52u, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 60u, ctx->GetU32(8));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 68u, ctx->GetU32(9));
            ctx->SetU64(31, 1314164ul);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 76u, ctx->GetU32(0));
            sub_001C2170(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 16u));
            // F12 takes whatever F0 holds after sub_001C2170 returns, and r5 passes the frame base
            // to sub_00196FF0.
            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            ctx->SetU64(31, 1314180ul);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00196FF0(ctx, ram);
            ctx->SetU64(31, 1314188ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 16u));
            sub_00196F58(ctx, ram);
            ctx->SetU64(31, 1314196ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 16u));
            sub_00196F38(ctx, ram);
            ctx->SetU64(31, 1314204ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 16u));
            sub_001970C0(ctx, ram);
            // sub_0018B860 runs on the handle only when sub_001970C0 returns zero; the r4 set on
            // the next line is replaced before any use.
            bool _c3 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, 5832704);
            if (!_c3)
            {
                ctx->SetU64(31, 1314220ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 16u));
                sub_0018B860(ctx, ram);
            }
        }
        ctx->SetS32(4, 5832704);
        // r5 is a 32-bit constant assembled from an upper part and a 16-bit OR; sub_004127D8's
        // result replaces field 176 unconditionally.
        ctx->SetS32(5, -1843986432);
        ctx->SetS32(4, (int)(ctx->GetS32(4) + -16576));
        ctx->SetU64(5, ctx->GetU64(5) | 30611ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 1314248ul);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004127D8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 176u, ctx->GetU32(2));
        // Each of these loops changes only r2 and r3: r2 runs 2, 1, 0, -1 and the test fails at
        // -1, so there are four passes, r2 ends at -2 and is then overwritten.
        ctx->SetS32(3, -1);
        ctx->SetS32(2, 3);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        bool _c4;
        do
        {
            _c4 = ctx->GetU64(2) != ctx->GetU64(3);
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        }
        while (_c4);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
        ctx->SetS32(2, 3);
        ctx->SetS32(3, -1);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        bool _c5;
        do
        {
            _c5 = ctx->GetU64(2) != ctx->GetU64(3);
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        }
        while (_c5);
        // The table entry at 176/180 is called with the adjusted object pointer and the frame base
        // in r5, and only a nonzero result runs the geometry block.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(6) + 176u));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 180u));
        uint _tmp4 = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 1314348ul);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_tmp4, ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // F20 is set to zero; it is passed as F13 to sub_00149FC0 and is the value the
            // edge-product length is compared with.
            ctx->SetFpuBits(20, ctx->GetU32(0));
            ctx->SetU64(31, 1314368ul);
            ctx->SetS32(4, 84);
            // sub_003C03B0(84) and then sub_003F6690 on its result produce a new handle for field
            // 180, which is configured through sub_00406510 with r5 = 4 and through sub_00406548
            // with a constant.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 1314376ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003F6690(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 180u, ctx->GetU32(2));
            ctx->SetU64(31, 1314392ul);
            ctx->SetS32(5, 4);
            sub_00406510(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 180u));
            ctx->SetS32(5, -1419837440);
            ctx->SetU64(31, 1314408ul);
            ctx->SetU64(5, ctx->GetU64(5) | 56524ul);
            sub_00406548(ctx, ram);
            ctx->SetS32(1, 1110704128);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(1, 1084227584);
            ctx->SetFpuBits(14, ctx->GetU32(1));
            ctx->SetU64(31, 1314436ul);
            ctx->SetFpuBits(13, ctx->GetFpuBits(20));
            sub_00149FC0(ctx, ram);
            // Nine floats at sp+0 to sp+32 form points P0 (0,4,8), P1 (12,16,20) and P2
            // (24,28,32); the subtractions give A = P1 - P0 in F3, F2, F0, stored at sp+96..104,
            // and B = P2 - P0 in F5, F4, F1, stored at sp+112..120.
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 8u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 20u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 24u));
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4u));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[8]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 12u));
            ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[6]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 28u));
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[6]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 32u));
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[7]);
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[7]);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 104u, ctx->GetFpuBits(0));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[8]);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 96u, ctx->GetFpuBits(3));
            // The products form A×B: x = Ay·Bz - Az·By in F6, y = Az·Bx - Ax·Bz in F8, z = Ax·By -
            // Ay·Bx in F3, stored at sp+128, 132, 136. For example, A = (1,0,0) and B = (0,1,0)
            // give (0,0,1) with length 1.
            ctx->F[8] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 100u, ctx->GetFpuBits(2));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 116u, ctx->GetFpuBits(4));
            ctx->F[7] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 120u, ctx->GetFpuBits(1));
            ctx->F[6] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 112u, ctx->GetFpuBits(5));
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
            ctx->F[8] = Ps2Float.Sub(ctx->F[8], ctx->F[7]);
            ctx->F[6] = Ps2Float.Sub(ctx->F[6], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
            ctx->F[4] = Ps2Float.Mul(ctx->F[8], ctx->F[8]);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 132u, ctx->GetFpuBits(8));
            ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 128u, ctx->GetFpuBits(6));
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[2]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 136u, ctx->GetFpuBits(3));
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            // F1 is the length of the cross product; if it equals zero, as with collinear points,
            // the division is skipped and the unscaled vector stays at sp+128.
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[20]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // The constant is divided by the length, and all three components are multiplied
                // by the quotient, replacing the stored vector.
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[8], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 136u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 128u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 132u, ctx->GetFpuBits(0));
            }
            // F20 gets a new constant used as the scale inside the loop; its saved value is
            // restored only at the end.
            ctx->SetS32(1, 1002700800);
            ctx->SetU64(1, ctx->GetU64(1) | 39846ul);
            ctx->SetFpuBits(20, ctx->GetU32(1));
            // r19 counts passes from 0, r16 walks the source points from sp+0 and r18 the
            // destinations from sp+48, both in 12-byte steps.
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(18, (int)(ctx->GetS32(29) + 48));
            ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
            bool _c6;
            do
            {
                // The vector at sp+128 scaled by F20 is stored at sp+176..184 and added to the
                // point at r16, and the sum is staged at sp+160..168.
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 128u));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 132u));
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 136u));
                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[20]);
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[20]);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 180u));
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[20]);
                ctx->SetS32(19, (int)(ctx->GetS32(19) + 1));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 176u, ctx->GetFpuBits(5));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 180u, ctx->GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 184u, ctx->GetFpuBits(3));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 4u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 8u));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 160u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 164u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 168u, ctx->GetFpuBits(2));
                // The unaligned load and store pairs move the sum's first 8 bytes and r3 the last
                // 4, so the 12 bytes land at r16+48, the address copied into r6 before r18
                // advanced. For example, pass 1 reads sp+12..20, writes sp+60..68 and calls with
                // r5 = 1 and r6 = sp+60.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(29) + 167u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29) + 160u);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 168u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(16) + 55u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(16) + 48u);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 56u, ctx->GetU32(3));
                ctx->SetU64(31, 1314800ul);
                ctx->SetS32(18, (int)(ctx->GetS32(18) + 12));
                sub_00406518(ctx, ram);
                // The test uses r19 after its increment, so the passes run with indices 0 to 3 and
                // the loop stops once r19 reaches 4.
                ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 4L ? 1 : 0));
                _c6 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(16, (int)(ctx->GetS32(16) + 12));
            }
            while (_c6);
        }
        // A nonzero r20 is passed with r21 - 30144, the address r16 held earlier, and a zero third
        // argument to sub_004114C8.
        bool _c7 = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetS32(4, (int)(ctx->GetS32(21) + -30144));
        if (!_c7)
        {
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 1314832ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004114C8(ctx, ram);
        }
        // Restores the registers from the offsets used at entry, then releases the 320-byte frame
        // before handing r31 to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 288u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 272u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 256u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 240u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 224u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 208u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 192u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 304u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 320));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
