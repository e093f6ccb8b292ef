/*
 * Carries out one guest routine: the CPU registers live in ctx and guest memory in ram, and it
 * takes two object pointers from registers 4 and 5, keeping them in registers 20 and 21 for the
 * whole body. When the word at offset 8 of the first object is zero, it only saves and restores
 * registers. Otherwise it makes two setup calls, fills float blocks on the stack and calls through
 * a table reached from the second object. It then branches on the call results, the words at
 * offsets 8 and 16, and the object at offset 672. Each branch repeatedly passes the 64 bytes at
 * sp+48 to sub_003D6A70 and then to sub_004535C8, together with a float pair derived from f21.
 * Every exit after the entry check goes through the common restore block and
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 29 acts as the stack pointer and register 31 as the return address. Register 2 is
    /// read as a call's result, and registers 4 through 11 carry arguments. Register 0 is read as
    /// zero, so a register plus register 0 is a plain copy.
    /// </summary>
    public static unsafe void sub_00125590(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped before the frame is built, so nothing
        // needs restoring on this exit.
        if (RuntimeDispatcher.CheckEntry(0x00125590, ctx, ram)) return;
        // Reserves a 352-byte frame. From sp+176 upward it holds the saved registers. Below that
        // are the words at sp+0, sp+8 and sp+16 stored before calls, the 64-byte area at sp+48,
        // and float blocks at sp+32, sp+112, sp+128, sp+144 and sp+160.
        ctx->SetS32(29, ctx->GetS32(29) + -352);
        // Registers 16 to 23 and 30 are saved as 128-bit values and register 31 as 64 bits. The
        // block after L_002c0544_0010 reloads them from the same offsets, so an offset changed
        // here must change there too.
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 256, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 240, ctx->GetVec(21));
        // Register 20 keeps the first argument for the rest of the body. Later reads at offsets 0,
        // 8, 12, 16, 20, 672, 676 and 688 all go through it.
        ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 320, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 304, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 288, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 272, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 224, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 208, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 192, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 176, ctx->GetU64(31));
        // f20 and f21 are saved because the body overwrites them with values it keeps across
        // calls. The other FPU registers it uses, f0 to f4, f12 and f13, are not saved.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 344, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 336, ctx->GetFpuBits(20));
        // A zero word at offset 8 sends control straight to the restore block at L_002c0544_0001.
        // Any other value runs the setup below, and the same word is read again at L_002c0544_0003
        // to choose between the values 1 and 2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 8));
        var cond = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 21 is written between the test and the branch. The branch uses cond, computed
        // earlier, so this copy of the second argument happens on both paths.
        ctx->SetU64(21, (ctx->GetU64(5) + ctx->GetU64(0)));
        if(cond) goto L_002c0544_0001;
        // Register 30 keeps 5308416 for the rest of the body. Each later use adds 19760 and reads
        // the word at +440 of the result, address 5328176 + 440. That word is what the calls below
        // receive in register 4.
        ctx->SetS32(16, 5308416);
        ctx->SetU64(30, (ctx->GetU64(16) + ctx->GetU64(0)));
        // Float constants are built as 32-bit patterns in register 1: the high half comes from a
        // plain load and the low 16 bits are ORed in where needed. The pattern is then moved bit
        // for bit into an FPU register. The f20 and f21 set here stay in place until the restore
        // block.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        ctx->SetS32(16, ctx->GetS32(16) + 19760);
        ctx->SetS32(1, 1054605312);
        ctx->SetU64(1, ctx->GetU64(1) | 10486);
        ctx->SetFpuBits(21, ctx->GetU32(1));
        // Before each direct or indirect call, register 31 is loaded with the guest address just
        // past the call site, as a MIPS call instruction would do.
        ctx->SetU64(31, 0x001255FC);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 440));
        sub_004537F8(ctx, ram);
        // The word at 5328176 + 440 is read again after the call rather than reused, because
        // register 4 is an argument register the callee may change.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 440));
        // Arguments for sub_00440560: register 4 from that word, f13 from f20, f12 from the
        // constant just built, and register 5 set to 1.
        ctx->SetFpuBits(13, ctx->GetFpuBits(20));
        ctx->SetS32(1, 1097859072);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetU64(31, 0x00125614);
        ctx->SetS32(5, 1);
        sub_00440560(ctx, ram);
        // Fills the four words sp+32 to sp+44 with f20, reading them back through f0 and f1. It
        // then copies them one by one to offsets 96 to 108 of the object whose address is the word
        // at 5328176 + 440.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetFpuBits(20));
        ctx->SetS32(2, ctx->GetS32(29) + 32);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2) + 4, ctx->GetFpuBits(20));
        // By the time of the indirect call, registers 5 to 11 all hold stack block addresses:
        // sp+32, sp+112, sp+128, sp+144, sp+160, sp+160 and sp+112.
        ctx->SetS32(11, ctx->GetS32(29) + 112);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2) + 8, ctx->GetFpuBits(20));
        ctx->SetS32(10, ctx->GetS32(29) + 160);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2) + 12, ctx->GetFpuBits(20));
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(1, 1062797312);
        ctx->SetU64(1, ctx->GetU64(1) | 39322);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        // Register 22 keeps sp+32 and is the position argument, in register 7, for most
        // sub_004535C8 calls.
        ctx->SetU64(22, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 440));
        // Register 23 keeps sp+112 until it is overwritten after L_002c0544_0016. It serves as the
        // position on the L_002c0544_0018 path, where sp+32 holds a returned value.
        ctx->SetU64(23, (ctx->GetU64(11) + ctx->GetU64(0)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 32));
        ctx->SetU64(9, (ctx->GetU64(10) + ctx->GetU64(0)));
        ctx->SetS32(3, (ctx->GetS32(4) + 96));
        // f12 takes register 0's bits, so sp+128, sp+132, sp+144 and sp+148 are filled with zero
        // bits below.
        ctx->SetFpuBits(12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 96, ctx->GetFpuBits(0));
        ctx->SetU64(6, (ctx->GetU64(11) + ctx->GetU64(0)));
        ctx->SetS32(1, 1036779520);
        ctx->SetU64(1, ctx->GetU64(1) | 52429);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(7, ctx->GetS32(29) + 128);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 4));
        ctx->SetS32(8, ctx->GetS32(29) + 144);
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + 4, ctx->GetFpuBits(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 8));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + 8, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 12));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + 12, ctx->GetFpuBits(1));
        // Calls through a table. The word at offset 96 of the second object points to a block: its
        // signed 16-bit value at +408 is added to the object address to form register 4, and its
        // word at +412 is the target. Later indirect calls use the same layout, a 16-bit
        // adjustment followed by a target word, at other offsets.
        ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(21) + 96));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(12) + 408));
        // Before the call, sp+32 is rewritten to f21 and sp+36 to f3. sp+112 and sp+116 get f20,
        // and sp+160 to sp+172 get f2, f2, f2 and f4. sp+40 and sp+44 still hold f20.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2) + 4, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 112, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(11) + 4, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 128, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 132, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 144, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 148, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 160, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(10) + 8, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(10) + 12, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(10) + 4, ctx->GetFpuBits(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(12) + 412));
        // The target is taken from register 2 before register 4 is adjusted and the call is made,
        // so register 2 is free to be overwritten by the callee.
        var callTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x001256DC);
        ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        // Reads the pointer at offset 0 of the first object, then the word at +16 of that pointer.
        // Register 2 is zeroed first. When the word is zero, sub_00145410 is skipped and the test
        // at L_002c0544_0002 sees zero.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 16));
        var cond2 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if(cond2) goto L_002c0544_0002;
        ctx->SetU64(31, 0x001256F4);
        sub_00145410(ctx, ram);
L_002c0544_0002:
        if(!(ctx->GetU64(2) == ctx->GetU64(0))) goto L_002c0544_0003;
        // Registers 16 and 4 hold sp+48, the start of a 64-byte area ending at sp+112 where the
        // next float block begins. Register 5 carries 64, and register 6 carries 4915200 - 28104 =
        // 4887096.
        ctx->SetS32(16, ctx->GetS32(29) + 48);
        ctx->SetS32(6, 4915200);
        ctx->SetS32(6, ctx->GetS32(6) + -28104);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x00125714);
        ctx->SetS32(5, 64);
        sub_003D6A70(ctx, ram);
        // f0 gets an offset that is added to f21 to form the first float at sp+32. f1 becomes the
        // second float, written at sp+36 through register 22.
        ctx->SetS32(1, 1008926720);
        ctx->SetU64(1, ctx->GetU64(1) | 55050);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(2, ctx->GetS32(30) + 19760);
        ctx->SetS32(1, 1062993920);
        ctx->SetU64(1, ctx->GetU64(1) | 10486);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(3, 1);
        ctx->F[0] = (Ps2Float.Add(ctx->F[21], ctx->F[0]));
        // Register 4 is again the word at 5328176 + 440, here reached through register 30 plus
        // 19760, because register 16 now holds sp+48.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 440));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(22) + 4, ctx->GetFpuBits(1));
        ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
        // Stores 1 at sp+16 and zero at sp+0 and sp+8, next to the register arguments. Every call
        // to sub_004535C8 in this body is preceded by the same three stores.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetU32(3));
        ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetFpuBits(0));
        ctx->SetU64(7, (ctx->GetU64(22) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 0, ctx->GetU32(0));
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 8, ctx->GetU32(0));
        // mergeFlag is 1, so this always jumps to L_002c0544_0004. There registers 10 and 11 are
        // zeroed, sub_004535C8 is called, and the routine exits.
        var mergeFlag = 1;
        ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
        if(mergeFlag != 0) goto L_002c0544_0004;
L_002c0544_0003:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 8));
        ctx->SetS32(2, 1);
        var cond3 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(2, 2);
        if(cond3) goto L_002c0544_0005;
        // For state 1, the word at +16 of the first object picks the branch. Nonzero goes to
        // L_002c0544_0006 with register 2 already holding 4784128. Zero runs the three
        // sub_003D6A70/sub_004535C8 pairs below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 16));
        var cond4 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 4784128);
        if(cond4) goto L_002c0544_0006;
        ctx->SetS32(16, ctx->GetS32(29) + 48);
        ctx->SetS32(6, 4915200);
        // Each pair has the same shape. sub_003D6A70 gets sp+48 in register 4, 64 in register 5,
        // an address in register 6, and any further values in registers 7 and up. sub_004535C8
        // then gets sp+48 in register 6 and the pair address in register 7.
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(6, ctx->GetS32(6) + -28072);
        ctx->SetU64(31, 0x00125798);
        ctx->SetS32(5, 64);
        sub_003D6A70(ctx, ram);
        // Register 16 is set to 4915200 before sub_004535C8 because it is a saved register and
        // survives the call. Registers 2 and 6 are rebuilt after each call.
        ctx->SetS32(16, 4915200);
        ctx->SetS32(1, 1008926720);
        ctx->SetU64(1, ctx->GetU64(1) | 55050);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Register 4 is reloaded from 5328176 + 440 for every sub_004535C8 call, since the earlier
        // calls may change it.
        ctx->SetS32(3, ctx->GetS32(30) + 19760);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 440));
        ctx->SetS32(2, 1);
        ctx->SetS32(1, 1062993920);
        ctx->SetU64(1, ctx->GetU64(1) | 10486);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->F[0] = (Ps2Float.Add(ctx->F[21], ctx->F[0]));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetU32(2));
        ctx->SetS32(6, ctx->GetS32(29) + 48);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(22) + 4, ctx->GetFpuBits(1));
        ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetFpuBits(0));
        ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 0, ctx->GetU32(0));
        ctx->SetU64(11, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 8, ctx->GetU32(0));
        ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
        ctx->SetU64(7, (ctx->GetU64(22) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x001257F8);
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_004535C8(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(16) + -28184);
        // Adding 4294939112 to a 32-bit unsigned address wraps modulo 2^32. This reads the word at
        // 4915200 - 28184 = 4887016, the same address register 2 holds. Register 8 then reads +24
        // from there.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 4294939112));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 24));
        ctx->SetS32(6, 4915200);
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        ctx->SetS32(6, ctx->GetS32(6) + -28056);
        ctx->SetU64(31, 0x00125818);
        ctx->SetS32(5, 64);
        sub_003D6A70(ctx, ram);
        ctx->SetS32(1, 1008926720);
        ctx->SetU64(1, ctx->GetU64(1) | 55050);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(3, ctx->GetS32(30) + 19760);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 440));
        ctx->SetS32(2, 1);
        ctx->F[0] = (Ps2Float.Add(ctx->F[21], ctx->F[0]));
        // The second float here is built from a different pattern (1063649280 | 26215) than on the
        // previous line, so the second coordinate differs between the two calls.
        ctx->SetS32(1, 1063649280);
        ctx->SetU64(1, ctx->GetU64(1) | 26215);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetU32(2));
        ctx->SetS32(6, ctx->GetS32(29) + 48);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(22) + 4, ctx->GetFpuBits(1));
        ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetFpuBits(0));
        ctx->SetU64(7, (ctx->GetU64(22) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 0, ctx->GetU32(0));
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 8, ctx->GetU32(0));
        ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x00125874);
        ctx->SetU64(11, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_004535C8(ctx, ram);
        // Register 16 also becomes 4887016. The word at +32 of that address is the extra value for
        // the third sub_003D6A70 call.
        ctx->SetS32(16, ctx->GetS32(16) + -28184);
        ctx->SetS32(6, 4915200);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 32));
        ctx->SetS32(6, ctx->GetS32(6) + -28032);
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        ctx->SetU64(31, 0x00125890);
        ctx->SetS32(5, 64);
        sub_003D6A70(ctx, ram);
        ctx->SetS32(1, 1008926720);
        ctx->SetU64(1, ctx->GetU64(1) | 55050);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Register 2 is set to 2 just before the sign test, so the test passes and control reaches
        // L_002c0544_0007, which converts 2 to 2.0. The shift-and-double path after the branch is
        // not taken from here.
        ctx->SetS32(2, 2);
        // f3 = f21 + offset is the first float of the final pair. It is written to sp+32 after
        // L_002c0544_000c.
        ctx->F[3] = (Ps2Float.Add(ctx->F[21], ctx->F[0]));
        var cond5 = ctx->GetS64(2) >= 0L;
        if(cond5) goto L_002c0544_0007;
        var mergeFlag2 = 1;
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >> 1));
        if(mergeFlag2 != 0) goto L_002c0544_0008;
L_002c0544_0006:
        ctx->SetS32(5, 1433600000);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 9400));
        ctx->SetU64(5, ctx->GetU64(5) | 25970);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 12));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 120));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 124));
        var callTarget2 = ctx->GetU32(2);
        ctx->SetU64(31, 0x001258D0);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget2, ctx, ram);
        // The indirect call's result is kept in saved register 17. It is passed later in register
        // 10 to sub_003D6A70.
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x001258DC);
        ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
        // sub_00143650 receives the first object. Its result only chooses which address goes to
        // register 6 for the next sub_003D6A70 call: 4915200 - 27976 for zero, 4915200 - 28008
        // otherwise.
        sub_00143650(ctx, ram);
        var cond6 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, ctx->GetS32(29) + 48);
        if(!cond6) goto L_002c0544_0009;
        ctx->SetS32(2, 4915200);
        ctx->SetS32(6, 4915200);
        // This wraps like the read above: 4915200 + 4294939136 reads address 4915200 - 28160 =
        // 4887040.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 4294939136));
        ctx->SetS32(6, ctx->GetS32(6) + -27976);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x00125920);
        ctx->SetS32(5, 64);
        sub_003D6A70(ctx, ram);
        goto L_002c0544_000a;
L_002c0544_0009:
        ctx->SetS32(6, 4915200);
        ctx->SetS32(6, ctx->GetS32(6) + -28008);
        // On this branch, f12 carries the raw word at +20 of the first object into sub_003D6A70,
        // and no value is placed in register 7.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 20));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x001258FC);
        ctx->SetS32(5, 64);
        sub_003D6A70(ctx, ram);
L_002c0544_000a:
        ctx->SetS32(1, 1008926720);
        ctx->SetU64(1, ctx->GetU64(1) | 55050);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(2, ctx->GetS32(30) + 19760);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 440));
        ctx->SetS32(3, 1);
        ctx->SetS32(1, 1062993920);
        ctx->SetU64(1, ctx->GetU64(1) | 10486);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->F[0] = (Ps2Float.Add(ctx->F[21], ctx->F[0]));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetU32(3));
        ctx->SetS32(6, ctx->GetS32(29) + 48);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(22) + 4, ctx->GetFpuBits(1));
        ctx->SetU64(11, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 0, ctx->GetU32(0));
        ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 8, ctx->GetU32(0));
        ctx->SetU64(7, (ctx->GetU64(22) + ctx->GetU64(0)));
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0012597C);
        ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_004535C8(ctx, ram);
        // Register 9 gets the word at +16. Registers 7 and 8 get the addresses of offsets 24 and
        // 56 inside the first object, not values read from it. Register 10 gets the result saved
        // in register 17.
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 16));
        ctx->SetS32(6, 4915200);
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        ctx->SetS32(6, ctx->GetS32(6) + -27952);
        ctx->SetU64(10, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetS32(5, 64);
        ctx->SetS32(7, ctx->GetS32(20) + 24);
        ctx->SetU64(31, 0x001259A0);
        ctx->SetS32(8, ctx->GetS32(20) + 56);
        sub_003D6A70(ctx, ram);
        ctx->SetS32(1, 1008926720);
        ctx->SetU64(1, ctx->GetU64(1) | 55050);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(3, ctx->GetS32(30) + 19760);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 440));
        ctx->SetS32(2, 1);
        ctx->F[0] = (Ps2Float.Add(ctx->F[21], ctx->F[0]));
        ctx->SetS32(1, 1063649280);
        ctx->SetU64(1, ctx->GetU64(1) | 26215);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetU32(2));
        ctx->SetS32(6, ctx->GetS32(29) + 48);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(22) + 4, ctx->GetFpuBits(1));
        ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetFpuBits(0));
        ctx->SetU64(7, (ctx->GetU64(22) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 0, ctx->GetU32(0));
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 8, ctx->GetU32(0));
        ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x001259FC);
        ctx->SetU64(11, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_004535C8(ctx, ram);
        // Registers 7 and 8 both carry the word at +12 of the first object.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 12));
        ctx->SetS32(6, 4915200);
        ctx->SetS32(6, ctx->GetS32(6) + -27928);
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        ctx->SetS32(5, 64);
        ctx->SetU64(31, 0x00125A18);
        ctx->SetU64(8, (ctx->GetU64(7) + ctx->GetU64(0)));
        sub_003D6A70(ctx, ram);
        ctx->SetS32(1, 1008926720);
        ctx->SetU64(1, ctx->GetU64(1) | 55050);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(2, 2);
        // As on the other state-1 branch, register 2 is 2, so cond7 is false. Control falls into
        // L_002c0544_0007, where f2 becomes 2.0.
        var cond7 = ctx->GetS64(2) < 0L;
        ctx->F[3] = (Ps2Float.Add(ctx->F[21], ctx->F[0]));
        if(cond7) goto L_002c0544_000b;
L_002c0544_0007:
        ctx->SetFpuBits(2, ctx->GetU32(2));
        ctx->F[2] = (Ps2Float.CvtSW((int)ctx->GetFpuBits(2)));
        goto L_002c0544_000c;
L_002c0544_000b:
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >> 1));
L_002c0544_0008:
        ctx->SetFpuBits(2, ctx->GetU32(2));
        ctx->F[2] = (Ps2Float.CvtSW((int)ctx->GetFpuBits(2)));
        ctx->F[2] = (Ps2Float.Add(ctx->F[2], ctx->F[2]));
L_002c0544_000c:
        ctx->SetS32(1, 1025703936);
        ctx->SetU64(1, ctx->GetU64(1) | 55050);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(2, ctx->GetS32(30) + 19760);
        ctx->SetS32(1, 1062993920);
        ctx->SetU64(1, ctx->GetU64(1) | 10486);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(3, 1);
        ctx->F[0] = (Ps2Float.Mul(ctx->F[2], ctx->F[0]));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 440));
        // sp+32 gets f3. Below, sp+36 gets the computed second float through register 22.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetFpuBits(3));
        ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetU32(3));
        ctx->SetS32(6, ctx->GetS32(29) + 48);
        ctx->F[0] = (Ps2Float.Add(ctx->F[0], ctx->F[1]));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 0, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 8, ctx->GetU32(0));
        ctx->SetU64(7, (ctx->GetU64(22) + ctx->GetU64(0)));
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(22) + 4, ctx->GetFpuBits(0));
// Shared end for the single-call path and state 1. Registers 10 and 11 are zeroed as the last
// register arguments, sub_004535C8 is called, and register 16 is restored before jumping past its
// reload in the common block.
L_002c0544_0004:
        ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x00125AB8);
        ctx->SetU64(11, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_004535C8(ctx, ram);
        mergeFlag = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 320));
        // The restore block at L_002c0544_0010 does not reload register 16. Every jump to it
        // therefore reloads register 16 from sp+320 first, as here.
        if(mergeFlag != 0) goto L_002c0544_0010;
L_002c0544_0005:
        cond3 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 320));
        if(cond3) goto L_002c0544_0010;
        ctx->SetU64(31, 0x00125AD0);
        ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
        // State 2 starts like the state-1 nonzero branch. sub_00143650 on the first object picks
        // the address for the first sub_003D6A70 call, followed by one sub_004535C8 call.
        sub_00143650(ctx, ram);
        cond6 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, ctx->GetS32(29) + 48);
        if(!cond6) goto L_002c0544_0011;
        ctx->SetS32(2, 4915200);
        ctx->SetS32(6, 4915200);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 4294939136));
        ctx->SetS32(6, ctx->GetS32(6) + -27976);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x00125B14);
        ctx->SetS32(5, 64);
        sub_003D6A70(ctx, ram);
        goto L_002c0544_0012;
L_002c0544_0011:
        ctx->SetS32(6, 4915200);
        ctx->SetS32(6, ctx->GetS32(6) + -28008);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 20));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x00125AF0);
        ctx->SetS32(5, 64);
        sub_003D6A70(ctx, ram);
L_002c0544_0012:
        ctx->SetS32(1, 1008926720);
        ctx->SetU64(1, ctx->GetU64(1) | 55050);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(2, ctx->GetS32(30) + 19760);
        ctx->SetS32(1, 1062993920);
        ctx->SetU64(1, ctx->GetU64(1) | 10486);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(3, 1);
        ctx->F[0] = (Ps2Float.Add(ctx->F[21], ctx->F[0]));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 440));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(22) + 4, ctx->GetFpuBits(1));
        ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetFpuBits(0));
        ctx->SetS32(6, ctx->GetS32(29) + 48);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 0, ctx->GetU32(0));
        ctx->SetU64(7, (ctx->GetU64(22) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 8, ctx->GetU32(0));
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x00125B70);
        ctx->SetU64(11, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_004535C8(ctx, ram);
        // The word at +672 of the first object points to another object. When it is zero the
        // routine exits after the single call above.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 672));
        var cond8 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 320));
        if(cond8) goto L_002c0544_0010;
        // A nonzero word at +688 sends control to L_002c0544_0013, which queries the +672 object
        // through its table, entry 128/132. A zero word goes straight to L_002c0544_0016.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 688));
        if(!(ctx->GetU64(2) == ctx->GetU64(0))) goto L_002c0544_0013;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 672));
        goto L_002c0544_0016;
L_002c0544_0013:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 32));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 128));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 132));
        var callTarget3 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00125B9C);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget3, ctx, ram);
        // A result of 4 also leads to L_002c0544_0016. Any other value tries the L_002c0544_0015
        // path.
        ctx->SetS32(3, 4);
        if(!(ctx->GetU64(2) == ctx->GetU64(3))) goto L_002c0544_0015;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 672));
        goto L_002c0544_0016;
L_002c0544_0015:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 16));
        var cond9 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        if(cond9) goto L_002c0544_0017;
        ctx->SetU64(31, 0x00125BC0);
        sub_00145410(ctx, ram);
        ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
L_002c0544_0017:
        if(!(ctx->GetU64(6) == ctx->GetU64(0))) goto L_002c0544_0018;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 320));
        goto L_002c0544_0010;
L_002c0544_0018:
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 672));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 816));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 32));
        ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(16) + 344));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 128));
        ctx->SetS32(16, ctx->GetS32(16) + 344);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 132));
        ctx->SetS32(17, ctx->GetS32(6) + ctx->GetS32(17));
        var callTarget4 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00125BF4);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget4, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 4));
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        var callTarget5 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00125C08);
        ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
        RuntimeDispatcher.CallIndirect(callTarget5, ctx, ram);
        // Register 16 is set to 4915200 - 27912 = 4887288 and kept as the register 6 address for
        // the sub_003D6A70 call below.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 672));
        ctx->SetS32(16, 4915200);
        ctx->SetU64(31, 0x00125C18);
        ctx->SetS32(16, ctx->GetS32(16) + -27912);
        sub_00147A18(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 672));
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        // Register 19 takes the word at sp+32, the block whose address register 4 carried into the
        // table+348 call.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 32));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 32));
        // Register 18 keeps the byte at +24 of the +672 object. Registers 17, 18 and 19 are saved
        // registers, so they survive the next two calls.
        ctx->SetZ32(18, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(5) + 24));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 128));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 132));
        var callTarget6 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00125C3C);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget6, ctx, ram);
        // sub_0012A1E8 receives the word at +676 of the first object and the indirect call's
        // result.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 676));
        ctx->SetU64(31, 0x00125C48);
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_0012A1E8(ctx, ram);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 0));
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(8, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(9, (ctx->GetU64(18) + ctx->GetU64(0)));
        // Register 10 gets the sub_0012A1E8 result minus 1. Registers 7, 8 and 9 carry the first
        // word at the sub_00147A18 result, the sp+32 word and the +24 byte.
        ctx->SetS32(10, ctx->GetS32(2) + -1);
        ctx->SetU64(31, 0x00125C68);
        ctx->SetS32(5, 64);
        sub_003D6A70(ctx, ram);
        ctx->SetS32(1, 1008926720);
        ctx->SetU64(1, ctx->GetU64(1) | 55050);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(2, ctx->GetS32(30) + 19760);
        ctx->SetS32(1, 1063649280);
        ctx->SetU64(1, ctx->GetU64(1) | 26215);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(3, 1);
        ctx->F[0] = (Ps2Float.Add(ctx->F[21], ctx->F[0]));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 440));
        ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
        // This call uses the pair at sp+112/116, through register 23, instead of sp+32, because
        // sp+32 still holds the word passed on to sub_003DE4A8 below.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 116, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetU32(3));
        ctx->SetS32(6, ctx->GetS32(29) + 48);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 112, ctx->GetFpuBits(0));
        ctx->SetU64(7, (ctx->GetU64(23) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 0, ctx->GetU32(0));
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 8, ctx->GetU32(0));
        ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x00125CC4);
        ctx->SetU64(11, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_004535C8(ctx, ram);
        // sub_003DE4A8 receives sp+32 in register 4 and the word stored there in register 5.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 32));
        ctx->SetU64(31, 0x00125CD0);
        ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
        sub_003DE4A8(ctx, ram);
        // mergeFlag2 is 1, so this always exits here after reloading register 16.
        mergeFlag2 = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 320));
        if(mergeFlag2 != 0) goto L_002c0544_0010;
L_002c0544_0016:
        ctx->SetS32(16, 4915200);
        ctx->SetU64(31, 0x00125CE4);
        ctx->SetS32(16, ctx->GetS32(16) + -27912);
        sub_00147A18(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 672));
        ctx->SetU64(31, 0x00125CF0);
        ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00147A10(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 672));
        ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 32));
        // Register 17 keeps the byte at +24 and is passed in register 9. Register 10 gets the
        // result of table entry 208/212 minus 1.
        ctx->SetZ32(17, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(4) + 24));
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 208));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 212));
        var callTarget7 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00125D10);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
        RuntimeDispatcher.CallIndirect(callTarget7, ctx, ram);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19) + 0));
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 0));
        ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(9, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetS32(10, ctx->GetS32(2) + -1);
        ctx->SetU64(31, 0x00125D30);
        ctx->SetS32(5, 64);
        sub_003D6A70(ctx, ram);
        ctx->SetS32(1, 1008926720);
        ctx->SetU64(1, ctx->GetU64(1) | 55050);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(3, ctx->GetS32(30) + 19760);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 440));
        ctx->SetS32(2, 1);
        ctx->SetS32(1, 1063649280);
        ctx->SetU64(1, ctx->GetU64(1) | 26215);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->F[0] = (Ps2Float.Add(ctx->F[21], ctx->F[0]));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetU32(2));
        ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(22) + 4, ctx->GetFpuBits(1));
        ctx->SetS32(6, ctx->GetS32(29) + 48);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetFpuBits(0));
        ctx->SetU64(7, (ctx->GetU64(22) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 0, ctx->GetU32(0));
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 8, ctx->GetU32(0));
        ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x00125D8C);
        ctx->SetU64(11, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_004535C8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 672));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 32));
        // Register 23 is reused for the byte at +26, so from here on it no longer holds sp+112. It
        // becomes register 7 for the last sub_003D6A70 call.
        ctx->SetZ32(23, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(4) + 26));
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 104));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 108));
        var callTarget8 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00125DA8);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
        RuntimeDispatcher.CallIndirect(callTarget8, ctx, ram);
        // A result of 28 selects table entry 224/228, called with register 5 = 0. Any other result
        // selects entry 240/244. Either way, register 19 becomes that call's result minus 1.
        ctx->SetS32(3, 28);
        if(ctx->GetU64(2) == ctx->GetU64(3)) goto L_002c0544_0019;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 672));
        goto L_002c0544_001a;
L_002c0544_0019:
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 672));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 32));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 224));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 228));
        var callTarget9 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00125DD0);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget9, ctx, ram);
        mergeFlag2 = 1;
        ctx->SetS32(19, ctx->GetS32(2) + -1);
        if(mergeFlag2 != 0) goto L_002c0544_001b;
L_002c0544_001a:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 32));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 240));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 244));
        var callTarget10 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00125DEC);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget10, ctx, ram);
        ctx->SetS32(19, ctx->GetS32(2) + -1);
L_002c0544_001b:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 672));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 32));
        ctx->SetZ32(18, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(4) + 28));
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 248));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 252));
        var callTarget11 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00125E0C);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
        RuntimeDispatcher.CallIndirect(callTarget11, ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 672));
        ctx->SetS32(17, ctx->GetS32(2) + -1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 32));
        ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(4) + 29));
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 256));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 260));
        var callTarget12 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00125E2C);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
        RuntimeDispatcher.CallIndirect(callTarget12, ctx, ram);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetS32(6, 4915200);
        // The third result minus 1 is stored at sp+0. Registers 7 to 11 carry the +26 byte, the
        // 224/228 or 240/244 result minus 1, the +28 byte, the 248/252 result minus 1 and the +29
        // byte.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 0, ctx->GetU32(2));
        ctx->SetS32(6, ctx->GetS32(6) + -27888);
        ctx->SetU64(7, (ctx->GetU64(23) + ctx->GetU64(0)));
        ctx->SetU64(8, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(9, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(10, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(11, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        ctx->SetU64(31, 0x00125E5C);
        ctx->SetS32(5, 64);
        sub_003D6A70(ctx, ram);
        ctx->SetS32(1, 1008926720);
        ctx->SetU64(1, ctx->GetU64(1) | 55050);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Register 2 is 2 again, so cond10 is false and f2 becomes 2.0. The branch to
        // L_002c0544_001c is not taken from here.
        ctx->SetS32(2, 2);
        var cond10 = ctx->GetS64(2) < 0L;
        ctx->F[3] = (Ps2Float.Add(ctx->F[21], ctx->F[0]));
        if(cond10) goto L_002c0544_001c;
        ctx->SetFpuBits(2, ctx->GetU32(2));
        ctx->F[2] = (Ps2Float.CvtSW((int)ctx->GetFpuBits(2)));
        goto L_002c0544_001d;
L_002c0544_001c:
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >> 1));
        ctx->SetFpuBits(2, ctx->GetU32(2));
        ctx->F[2] = (Ps2Float.CvtSW((int)ctx->GetFpuBits(2)));
        ctx->F[2] = (Ps2Float.Add(ctx->F[2], ctx->F[2]));
L_002c0544_001d:
        ctx->SetS32(1, 1025703936);
        ctx->SetU64(1, ctx->GetU64(1) | 55050);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(2, ctx->GetS32(30) + 19760);
        ctx->SetS32(1, 1062993920);
        ctx->SetU64(1, ctx->GetU64(1) | 10486);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(3, 1);
        ctx->F[0] = (Ps2Float.Mul(ctx->F[2], ctx->F[0]));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 440));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetFpuBits(3));
        ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetU32(3));
        ctx->SetS32(6, ctx->GetS32(29) + 48);
        ctx->F[0] = (Ps2Float.Add(ctx->F[0], ctx->F[1]));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 0, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 8, ctx->GetU32(0));
        ctx->SetU64(7, (ctx->GetU64(22) + ctx->GetU64(0)));
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(22) + 4, ctx->GetFpuBits(0));
        ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x00125EFC);
        ctx->SetU64(11, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_004535C8(ctx, ram);
L_002c0544_0001:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 320));
L_002c0544_0010:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 304));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 288));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 272));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 256));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 240));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 224));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 208));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 192));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 176));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 344));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 336));
        ctx->SetS32(29, ctx->GetS32(29) + 352);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
