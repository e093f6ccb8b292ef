/*
 * Emulates the PS2 routine at guest address 0x001553E0, with guest registers kept in a CpuContext
 * and guest memory in ram. Register 29 is the stack pointer and register 31 the return address,
 * and register 0 reads as zero, so adding it is a plain copy. The routine converts two floats,
 * read through its third argument, to integers and brackets its work between sub_00248B20 and
 * sub_00248BE0, both given the frame base. In between it obtains a start/end pair through
 * sub_001E4540, sub_001B9498 and sub_001DFEA0, makes two indirect calls through a table reached
 * from its second argument, and then steps a value by 3 until it equals the end value. Each step
 * builds four consecutive 80-byte records on the stack and passes them to a third indirect call.
 * Registers 16-23, 30 and 31 and FPU registers 20-24 carry that state across the calls, so they
 * are saved in a 640-byte frame and restored before RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>PS2 0x001553e0</summary>
    public static unsafe void sub_001553E0(CpuContext* ctx, byte* ram)
    {
        // RuntimeDispatcher.CheckEntry gets the first say; when it returns true the whole body is
        // skipped before the stack pointer or any register is changed, so nothing has to be undone
        // on that path.
        if (RuntimeDispatcher.CheckEntry(0x001553E0, ctx, ram)) return;
        // Reserves a 640-byte frame by lowering register 29; the epilogue adds exactly 640 back,
        // so the two constants must change together. Offsets 432-631 hold saved registers, and
        // everything below 432 is scratch for the stack buffer, the records and the pointer slots
        // used later.
        ctx->SetS32(29, ctx->GetS32(29) + -640);
        // Register 7, the fourth argument, is set to 1 for the sub_00248B20 call below; nothing in
        // between writes it.
        ctx->SetS32(7, 1);
        // Full 128-bit registers 16-23 and 30 are saved because this routine keeps its loop state
        // in them across calls; the epilogue reads them back from the same offsets, so the offsets
        // in both places must stay paired.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)576, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)560, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)544, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)528, ctx->GetVec(19));
        // The second argument is copied into register 18 before register 5 is overwritten with a
        // converted integer. Register 18 is later the base whose word at offset 96 points to the
        // call table, and it is added to each table adjustment.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)512, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)496, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)480, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)464, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)448, ctx->GetVec(30));
        // Only 64 bits of the return-address register are saved, and the epilogue restores them
        // with a matching 64-bit read.
        Ps2Memory.Write64(ctx,ram, ctx->GetU32(29) + (uint)432, ctx->GetU64(31));
        // FPU registers 20-24 are stored 8 bytes apart at 592-624 because they hold loop constants
        // and per-iteration coordinates that must survive every call inside the loop.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)624, ctx->GetFpuBits(24));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)616, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)608, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)600, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)592, ctx->GetFpuBits(20));
        // Register 6, the third argument, is used as a pointer to two 32-bit floats: offset 0 goes
        // to F1 and offset 4 goes to F0. Both reads must happen before register 6 is reused for a
        // converted value.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)4));
        // Ps2Float.CvtWS turns each float into a 32-bit integer whose bits are moved into integer
        // registers. The float at offset 0 ends up in argument register 6 and the one at offset 4
        // in register 5.
        ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[1]));
        ctx->SetS32(6, (int)ctx->GetFpuBits(2));
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(5, (int)ctx->GetFpuBits(1));
        // Register 31 gets an address inside this routine (entry plus 104) as the link value a
        // MIPS call leaves behind; every direct and indirect call below is preceded by such a
        // store.
        ctx->SetU64(31, (ulong)1397832);
        // The first argument is the frame base, so sub_00248B20 receives the stack buffer, the two
        // converted integers and the 1 in register 7.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00248B20(ctx, ram);
        // 5308416 is the upper part of an address, and the unsigned offset 4294944416 wraps
        // around. The read is therefore from 5308416 - 22880 = 5285536, and its word becomes the
        // first argument of sub_001E4540, with the frame base as the second.
        ctx->SetS32(3, (int)5308416);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)1397848);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)4294944416));
        sub_001E4540(ctx, ram);
        ctx->SetS32(3, (int)5308416);
        // The result of sub_001E4540 in register 2 moves to register 16, which keeps it across the
        // later calls; ORing register 0 on the next line just loads 65531.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(0) | 65531);
        // The comparison is evaluated before the load on the next line, in MIPS delay-slot order.
        // Register 17 gets the word at 5308416 - 22888 = 5285528 whichever way the test goes.
        bool branchTaken_1397888 = !(ctx->GetU64(16) == ctx->GetU64(2));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)4294944408));
        // Only a result equal to 65531 is replaced. sub_001B9498 gets register 17, the frame base
        // and pointers to the four stack slots 352, 356, 360 and 364, and the new value is read
        // through the pointer found in slot 352 after the call.
        if (!branchTaken_1397888)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(29) + 352);
            ctx->SetS32(7, ctx->GetS32(29) + 356);
            ctx->SetS32(8, ctx->GetS32(29) + 360);
            ctx->SetU64(31, (ulong)1397896);
            ctx->SetS32(9, ctx->GetS32(29) + 364);
            sub_001B9498(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)352));
            // SetZ32 zero-extends the 16-bit read at offset 8, so register 16 lands in 0..65535.
            ctx->SetZ32(16, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)8));
        }
        // When register 17 is zero, sub_001DFEA0 is skipped and register 2 is forced to 0, so the
        // next test goes straight to the closing call. Otherwise sub_001DFEA0 gets register 17 and
        // register 16, and its register 2 is used. Register 4 is set to register 17 on both paths,
        // as a delay-slot instruction would be.
        bool branchTaken_1397900 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (!branchTaken_1397900)
        {
            ctx->SetU64(31, (ulong)1397920);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001DFEA0(ctx, ram);
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // A zero register 2 skips all remaining work. Register 4 is set to the frame base here
        // because that is the value sub_00248BE0 receives on every exit that branches from this
        // point onward.
        bool branchTaken_1397924 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (!branchTaken_1397924)
        {
            // Register 3 becomes the address 12 bytes into the record returned in register 2. The
            // test uses register 16, the value from the lookup, before it is overwritten with the
            // start value.
            bool branchTaken_1397932 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(2) + 12);
            if (!branchTaken_1397932)
            {
                // The address of record+12 is kept in slot 368 so it can be reloaded after calls
                // that may change registers 2 and 3. The word at record+12 is the start value and
                // the word at record+16 the end value; equal values mean an empty range, and
                // everything below is skipped.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)368, ctx->GetU32(3));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)12));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)4));
                bool branchTaken_1397960 = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!branchTaken_1397960)
                {
                    // The word at register 18 + 96 points to a table of entries. Each call through
                    // it reads a signed 16-bit adjustment and a 32-bit target from a pair of
                    // offsets (456/460 here), adds the adjustment to register 18 to form the first
                    // argument, and jumps through RuntimeDispatcher.CallIndirect.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)96));
                    // A 32-bit float bit pattern is built from an upper half ORed with 52429 as
                    // the lower half and moved into F12. F12 is set only before this first
                    // indirect call.
                    ctx->SetS32(1, (int)1045168128);
                    ctx->SetU64(1, ctx->GetU64(1) | 52429);
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)456));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)460));
                    uint callTarget = ctx->GetU32(3);
                    ctx->SetU64(31, (ulong)1398000);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                    // Register 2 is reloaded from register 18 + 96 because the previous indirect
                    // call may have changed it. This second call uses table offsets 248/252.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)96));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)248));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)252));
                    uint callTarget2 = ctx->GetU32(3);
                    ctx->SetU64(31, (ulong)1398020);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callTarget2, ctx, ram);
                    // After both calls, the end value is read again through the address in slot
                    // 368 rather than taken from the earlier copy.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)368));
                    ctx->SetS32(4, (int)5308416);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4));
                    // The word at 5308416 + 20136 = 5328552 is a pointer; adding 52 gives an
                    // address that is kept in slot 372. Every iteration reads two floats there, at
                    // offsets 0 and 4, and adds them to the corner coordinates.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)20136));
                    ctx->SetS32(2, ctx->GetS32(2) + 52);
                    // A start value that already equals the re-read end value skips the loop
                    // entirely.
                    bool branchTaken_1397992 = ctx->GetU64(16) == ctx->GetU64(3);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)372, ctx->GetU32(2));
                    if (!branchTaken_1397992)
                    {
                        // Slots 376-420 receive the stack addresses of the 16-byte blocks of the
                        // records at sp+96, sp+176 and sp+256, and slot 404 receives sp+336, the
                        // address of a two-float scratch pair. The loop reads these addresses back
                        // from the slots instead of recomputing them.
                        ctx->SetS32(3, ctx->GetS32(29) + 112);
                        ctx->SetS32(2, ctx->GetS32(29) + 144);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)380, ctx->GetU32(3));
                        // Registers 22, 21, 20 and 19 point to the blocks at sp+16, 32, 64 and 80
                        // of the template record at sp+16. Registers 30 and 23 point to the
                        // records at sp+176 and sp+256.
                        ctx->SetS32(22, ctx->GetS32(29) + 16);
                        ctx->SetS32(3, ctx->GetS32(29) + 160);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)388, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)396, ctx->GetU32(3));
                        ctx->SetS32(2, ctx->GetS32(29) + 96);
                        ctx->SetS32(3, ctx->GetS32(29) + 192);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)420, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)408, ctx->GetU32(3));
                        ctx->SetS32(2, ctx->GetS32(29) + 224);
                        ctx->SetS32(3, ctx->GetS32(29) + 240);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)412, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)416, ctx->GetU32(3));
                        ctx->SetS32(2, ctx->GetS32(29) + 336);
                        ctx->SetS32(3, ctx->GetS32(29) + 272);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)404, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)376, ctx->GetU32(3));
                        ctx->SetS32(2, ctx->GetS32(29) + 304);
                        ctx->SetS32(3, ctx->GetS32(29) + 320);
                        // Three float bit patterns go through register 1 into F23, F21 and F22,
                        // and F24 takes register 0's bits. All four stay fixed for the whole loop:
                        // F23 is added to and subtracted from each coordinate, F22 and F21 fill
                        // the third and fourth position words, and F21 and F24 make up the pairs
                        // at record offset 32.
                        ctx->SetS32(1, (int)1056964608);
                        ctx->SetFpuBits(23, ctx->GetU32(1));
                        ctx->SetS32(1, (int)1065353216);
                        ctx->SetFpuBits(21, ctx->GetU32(1));
                        ctx->SetS32(21, ctx->GetS32(29) + 32);
                        ctx->SetS32(1, (int)1028390912);
                        ctx->SetU64(1, ctx->GetU64(1) | 52429);
                        ctx->SetFpuBits(22, ctx->GetU32(1));
                        ctx->SetS32(20, ctx->GetS32(29) + 64);
                        ctx->SetFpuBits(24, ctx->GetU32(0));
                        ctx->SetS32(19, ctx->GetS32(29) + 80);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)384, ctx->GetU32(2));
                        ctx->SetS32(30, ctx->GetS32(29) + 176);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)392, ctx->GetU32(3));
                        ctx->SetS32(23, ctx->GetS32(29) + 256);
                        // Register 17 holds 128, which every iteration writes to the four words at
                        // sp+64 and to sp+44.
                        ctx->SetS32(17, 128);
                        // Register 2 starts at register 16 + 3. Each iteration saves it in slot
                        // 400 and later restores register 16 from there, so the loop steps the
                        // start value by 3 until it equals the end value.
                        ctx->SetS32(2, ctx->GetS32(16) + 3);
                        bool branchTaken_1398168;
                        do
                        {
                            // sub_00248DC0 and then sub_00248DB8 are each called with the current
                            // value in register 4. Their integer results are moved into F20 and F0
                            // and converted in place with Ps2Float.CvtSW; F20 survives the second
                            // call because it is a saved register.
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, (ulong)1398212);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)400, ctx->GetU32(2));
                            sub_00248DC0(ctx, ram);
                            ctx->SetFpuBits(20, ctx->GetU32(2));
                            ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
                            ctx->SetU64(31, (ulong)1398232);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00248DB8(ctx, ram);
                            ctx->SetFpuBits(0, ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            // The four corner values are F5 = a + F23 + ox, F20 = a - F23 + ox, F6
                            // = b + F23 + oy and F4 = b - F23 + oy. Here a and b are the two
                            // converted results and ox, oy are the floats at the slot-372 pointer.
                            // Example: with F23 = 2, a = 10, b = 20 and ox = oy = 0, x spans 8..12
                            // and y spans 18..22.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)372));
                            ctx->F[5] = Ps2Float.Add(ctx->F[20], ctx->F[23]);
                            ctx->SetS32(2, (int)3);
                            ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[23]);
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->F[6] = Ps2Float.Add(ctx->F[0], ctx->F[23]);
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)4));
                            ctx->F[4] = Ps2Float.Sub(ctx->F[0], ctx->F[23]);
                            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[1]);
                            ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[1]);
                            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[2]);
                            ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[2]);
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            ctx->SetS32(3, (int)-1);
                            bool branchTaken_1398228;
                            do
                            {
                                branchTaken_1398228 = !(ctx->GetU64(2) == ctx->GetU64(3));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                            }
                            while (branchTaken_1398228);
                            // The template record at sp+16 is filled in: position (F5, F4, F22,
                            // F21), block at 32 = (0, 0, 127, 128), block at 48 starting with
                            // (F21, F24), and block at 64 = four times 128. Words 56 and 60 and
                            // the block at 80 get no store from this routine.
                            ctx->SetS32(2, (int)127);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetFpuBits(5));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)20, ctx->GetFpuBits(4));
                            ctx->SetS32(5, (int)3);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)40, ctx->GetU32(2));
                            ctx->SetU64(3, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)380));
                            ctx->SetS32(6, (int)-1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetU32(17));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)68, ctx->GetU32(17));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)72, ctx->GetU32(17));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)76, ctx->GetU32(17));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)36, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)44, ctx->GetU32(17));
                            // The pair at 336/340 is set here and rewritten before each record
                            // that copies it, so its value at any copy is whatever the latest
                            // writes left.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)336, ctx->GetFpuBits(21));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)340, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetFpuBits(21));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)52, ctx->GetFpuBits(24));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + (uint)8, ctx->GetFpuBits(22));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + (uint)12, ctx->GetFpuBits(21));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)20));
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)24));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)28));
                            // The template's position block is copied into the record at sp+96
                            // before that record's own fields are patched.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)100, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)104, ctx->GetFpuBits(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)108, ctx->GetFpuBits(3));
                            bool branchTaken_1398584;
                            // Word copy loop used for every block: register 5 counts 3, 2, 1, 0
                            // and stops once it reaches -1 (register 6). Exactly four words move
                            // from register 3 to register 4, with both addresses advancing by 4.
                            do
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetS32(5, ctx->GetS32(5) + -1);
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                                branchTaken_1398584 = !(ctx->GetU64(5) == ctx->GetU64(6));
                                ctx->SetS32(4, ctx->GetS32(4) + 4);
                            }
                            while (branchTaken_1398584);
                            // The block at 48..60 is copied into the record with explicit loads
                            // and stores, while the blocks at 64 and 80 go through the word loop
                            // into the addresses kept in the slots.
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)48));
                            ctx->SetS32(5, (int)3);
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)52));
                            ctx->SetU64(3, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)56));
                            ctx->SetS32(6, (int)-1);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)60));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)388));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)128, ctx->GetFpuBits(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)132, ctx->GetFpuBits(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)136, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)140, ctx->GetFpuBits(0));
                            bool branchTaken_1398624;
                            do
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetS32(5, ctx->GetS32(5) + -1);
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                                branchTaken_1398624 = !(ctx->GetU64(5) == ctx->GetU64(6));
                                ctx->SetS32(4, ctx->GetS32(4) + 4);
                            }
                            while (branchTaken_1398624);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)396));
                            ctx->SetS32(5, (int)3);
                            ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetS32(6, (int)-1);
                            bool branchTaken_1398664;
                            do
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetS32(5, ctx->GetS32(5) + -1);
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                                branchTaken_1398664 = !(ctx->GetU64(5) == ctx->GetU64(6));
                                ctx->SetS32(4, ctx->GetS32(4) + 4);
                            }
                            while (branchTaken_1398664);
                            // The record at sp+96 is patched. Its position becomes (F20, F4), its
                            // pair at offset 32 becomes (F24, F24), and its third and fourth
                            // position words are rewritten with F22 and F21.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)420));
                            ctx->SetS32(5, (int)3);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)100, ctx->GetFpuBits(4));
                            ctx->SetU64(3, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)408));
                            ctx->SetS32(6, (int)-1);
                            // The pair at 336/340 is zeroed here, and the copy for the next record
                            // then starts again from the template's position block.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)336, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)340, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)128, ctx->GetFpuBits(24));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)132, ctx->GetFpuBits(24));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetFpuBits(20));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)8, ctx->GetFpuBits(22));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)12, ctx->GetFpuBits(21));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)20));
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)24));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)28));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)176, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)180, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)184, ctx->GetFpuBits(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)188, ctx->GetFpuBits(3));
                            bool branchTaken_1399080;
                            do
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetS32(5, ctx->GetS32(5) + -1);
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                                branchTaken_1399080 = !(ctx->GetU64(5) == ctx->GetU64(6));
                                ctx->SetS32(4, ctx->GetS32(4) + 4);
                            }
                            while (branchTaken_1399080);
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)48));
                            ctx->SetS32(5, (int)3);
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)52));
                            ctx->SetU64(3, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)56));
                            ctx->SetS32(6, (int)-1);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)60));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)412));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)208, ctx->GetFpuBits(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)212, ctx->GetFpuBits(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)216, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)220, ctx->GetFpuBits(0));
                            bool branchTaken_1398744;
                            do
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetS32(5, ctx->GetS32(5) + -1);
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                                branchTaken_1398744 = !(ctx->GetU64(5) == ctx->GetU64(6));
                                ctx->SetS32(4, ctx->GetS32(4) + 4);
                            }
                            while (branchTaken_1398744);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)416));
                            ctx->SetS32(5, (int)3);
                            ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetS32(6, (int)-1);
                            bool branchTaken_1398784;
                            do
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetS32(5, ctx->GetS32(5) + -1);
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                                branchTaken_1398784 = !(ctx->GetU64(5) == ctx->GetU64(6));
                                ctx->SetS32(4, ctx->GetS32(4) + 4);
                            }
                            while (branchTaken_1398784);
                            // Through the pointer in slot 404 the pair at 336 becomes (F21, F21)
                            // and is copied to sp+208. The record at sp+176 gets position (F5,
                            // F6).
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)404));
                            ctx->SetS32(5, (int)3);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)336, ctx->GetFpuBits(21));
                            ctx->SetS32(6, (int)-1);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)376));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)4, ctx->GetFpuBits(21));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)176, ctx->GetFpuBits(5));
                            ctx->SetU64(3, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)336));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)340));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)208, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)212, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)180, ctx->GetFpuBits(6));
                            // Register 30 points to sp+176, so these stores put F22 and F21 into
                            // that record's third and fourth position words.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + (uint)8, ctx->GetFpuBits(22));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + (uint)12, ctx->GetFpuBits(21));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)20));
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)24));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)28));
                            // The fourth record, at sp+256, again starts as a copy of the
                            // template's position and blocks.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)256, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)260, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)264, ctx->GetFpuBits(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)268, ctx->GetFpuBits(3));
                            bool branchTaken_1398936;
                            do
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetS32(5, ctx->GetS32(5) + -1);
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                                branchTaken_1398936 = !(ctx->GetU64(5) == ctx->GetU64(6));
                                ctx->SetS32(4, ctx->GetS32(4) + 4);
                            }
                            while (branchTaken_1398936);
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)48));
                            ctx->SetS32(5, (int)3);
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)52));
                            ctx->SetU64(3, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)56));
                            ctx->SetS32(6, (int)-1);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)60));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)384));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)288, ctx->GetFpuBits(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)292, ctx->GetFpuBits(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)296, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)300, ctx->GetFpuBits(0));
                            bool branchTaken_1399120;
                            do
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetS32(5, ctx->GetS32(5) + -1);
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                                branchTaken_1399120 = !(ctx->GetU64(5) == ctx->GetU64(6));
                                ctx->SetS32(4, ctx->GetS32(4) + 4);
                            }
                            while (branchTaken_1399120);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)392));
                            ctx->SetS32(5, (int)3);
                            ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetS32(6, (int)-1);
                            bool branchTaken_1399160;
                            do
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetS32(5, ctx->GetS32(5) + -1);
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                                branchTaken_1399160 = !(ctx->GetU64(5) == ctx->GetU64(6));
                                ctx->SetS32(4, ctx->GetS32(4) + 4);
                            }
                            while (branchTaken_1399160);
                            // The record at sp+256 gets position (F20, F6) and the pair (0, F21)
                            // through slot 404. Register 5 = sp+16 and register 6 = 4 hand the
                            // indirect call the first of four records, which sit 80 bytes apart at
                            // 16, 96, 176 and 256.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)404));
                            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)336, ctx->GetU32(0));
                            ctx->SetS32(6, (int)4);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)4, ctx->GetFpuBits(21));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)256, ctx->GetFpuBits(20));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)336));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)340));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)288, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)292, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)260, ctx->GetFpuBits(6));
                            // Register 16 is restored from slot 400, the previous value + 3,
                            // before the call, so the loop test below sees the advanced value.
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)400));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + (uint)8, ctx->GetFpuBits(22));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + (uint)12, ctx->GetFpuBits(21));
                            // The third indirect call goes through the table at register 18 + 96
                            // using offsets 24/28, and it runs once per iteration.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)96));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)24));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)28));
                            uint callTarget3 = ctx->GetU32(3);
                            ctx->SetU64(31, (ulong)1399116);
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(callTarget3, ctx, ram);
                            // The end value is read again through slot 368 on every pass, and the
                            // loop continues until the advanced value equals it exactly. For
                            // example, start 6 and end 15 give passes for 6, 9 and 12.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)368));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)4));
                            branchTaken_1398168 = !(ctx->GetU64(16) == ctx->GetU64(2));
                            ctx->SetS32(2, ctx->GetS32(16) + 3);
                        }
                        while (branchTaken_1398168);
                    }
                    // Register 4 is reset to the frame base because the calls above changed it, so
                    // sub_00248BE0 gets the same first argument here as on the early exits.
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                }
            }
        }
        // The closing call, sub_00248BE0, gets the frame base and 2, matching the opening
        // sub_00248B20 call, which got the frame base and 1 in register 7.
        ctx->SetU64(31, (ulong)1399144);
        ctx->SetS32(5, (int)2);
        sub_00248BE0(ctx, ram);
        // The saved registers are restored from the same offsets the prologue used. Register 31
        // must be back before OnReturn reads it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)576));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)560));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)544));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)528));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)512));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)496));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)480));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)464));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)448));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)432));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)624));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)616));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)608));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)600));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)592));
        // Releases the 640-byte frame, then hands control back to the address in register 31
        // through RuntimeDispatcher.OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + 640);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
