/*
 * Resets and recomputes an object passed in register 4, using a MIPS-style register context in
 * which register 29 is the stack pointer. It copies three 12-byte records from a linked object,
 * found through the pointer at offset 596, onto its stack and calls sub_00308258. It then blends
 * two floats by the f0 that call leaves. It copies object floats into linked data, calls
 * sub_0030B628 with field 1860 cleared, and twice calls a routine through a table. It clears state
 * fields, passes the saved records back to sub_0030CD68, and copies 64 bytes of the object within
 * itself.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00310088(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports it handled this entry address, the function returns at once,
        // before any stack frame is built.
        if (RuntimeDispatcher.CheckEntry(0x00310088u, ctx, ram)) return;
        // Reserves a 256-byte frame; registers 16 to 20, 31 and f20 are saved into it below and
        // read back from the same slots before the stack pointer is restored at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -256);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
        // Adding register 0 acts as a move: register 16 keeps the object pointer from argument
        // register 4, since register 4 is reused as the argument of each later call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
        // Register 19 points 128 bytes into the object; it is the argument to sub_003DB680 and the
        // destination of the 64-byte copy at the end.
        ctx->SetS32(19, ctx->GetS32(16) + 128);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(31));
        ctx->SetS32(20, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetFpuBits(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        // Register 17 holds the linked pointer at offset 596, and the record reads that follow are
        // relative to it.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
        // Each left/right load pair reads 8 bytes without needing alignment, and with the next
        // word it copies a 12-byte record: offsets 1632, 1788 and 1644 go to sp+0, sp+16 and
        // sp+32. These copies are passed back to sub_0030CD68 near the end.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 1639u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 1632u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1640u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + 1795u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(17) + 1788u);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1796u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(8));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 1651u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 1644u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1652u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(3));
        // Before each call, register 31 gets the guest address that follows the call site; here
        // register 4 carries the linked pointer.
        ctx->SetU64(31, 0x00310108ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00308258(ctx, ram);
        // 1065353216 is 0x3F800000, the IEEE-754 bit pattern of 1.0f, so f1 becomes 1 - f0, with
        // f0 as sub_00308258 left it.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(18, ctx->GetS32(29) + 48);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(6, ctx->GetS32(29) + 64);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
        // Builds a second float constant in f3 from an upper half and a lower half joined by OR;
        // it scales the blend below.
        ctx->SetS32(1, 1015939072);
        ctx->SetU64(1, ctx->GetU64(1) | 0x0000fa36);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        // Reads the floats at offsets 92 and 96 of the record pointed to by the linked object's
        // first word.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 92u));
        ctx->SetS32(7, ctx->GetS32(29) + 80);
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 96u));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The next steps give f20 = (v96*f0 + v92*(1 - f0)) * f3. For example, f0 = 0.25, v92 = 10
        // and v96 = 20 give 20*0.25 + 10*0.75 = 12.5 before scaling. The zero stores to offsets
        // 688 and 696 in between do not affect this value.
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 688u, ctx->GetU32(0));
        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 696u, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[2]);
        // sub_003C7E70 receives the object, sp+48, sp+64 and sp+80. sp+48 is then passed again to
        // sub_0030CD68, together with object+560 and object+572.
        ctx->SetU64(31, 0x0031015cul);
        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[3]);
        sub_003C7E70(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(16) + 560);
        ctx->SetU64(31, 0x00310170ul);
        ctx->SetS32(7, ctx->GetS32(16) + 572);
        sub_0030CD68(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
        // Register 4 is a fixed address, and f12 is loaded from 28996 bytes past it, so it is set
        // when sub_0030B628 runs.
        ctx->SetS32(4, 5046272);
        // Copies the object's floats at 616, 612, 620 and 624 into the linked record at 96, 92,
        // 108 and 104, re-reading the pointer chain from offset 596 before each store.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 616u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28996u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 96u, ctx->GetFpuBits(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 612u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 92u, ctx->GetFpuBits(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 620u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 108u, ctx->GetFpuBits(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 624u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 104u, ctx->GetFpuBits(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
        // Field 1860 of the linked object holds 0 while sub_0030B628 runs and receives register
        // 20, loaded with 1 at entry, right after it returns.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1860u, ctx->GetU32(0));
        ctx->SetU64(31, 0x003101c8ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
        sub_0030B628(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
        // Arguments for sub_0030CBB8 are the linked object, sp+0 (the first record saved at
        // entry), and fresh copies of the 1788 and 1644 records at sp+112 and sp+128. The fresh
        // 1632 copy at sp+96 is not passed.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(29) + 112);
        ctx->SetS32(7, ctx->GetS32(29) + 128);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1860u, ctx->GetU32(20));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 1639u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 1632u);
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1640u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 103u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 96u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(9));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 1795u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 1788u);
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1796u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 119u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 112u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(9));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 1651u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 1644u);
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1652u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 135u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 128u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(9));
        ctx->SetU64(31, 0x00310230ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0030CBB8(ctx, ram);
        // The word at offset 1924 points to a table entry: its signed 16-bit value at +16 is added
        // to the linked pointer to form argument register 4, and its word at +20 is the address
        // called indirectly.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1924u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
        uint ptr_1 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00310248ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ptr_1, ctx, ram);
        ctx->SetU64(31, 0x00310250ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0030EBB0(ctx, ram);
        ctx->SetU64(31, 0x00310258ul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003DB680(ctx, ram);
        // Offset 688 gets 7 and offset 712 gets register 20, while offsets 648, 588, 592, 660,
        // 600, 652 and 656 are set to zero.
        ctx->SetS32(2, 7);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 712u, ctx->GetU32(20));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 648u, ctx->GetU32(0));
        ctx->SetS32(6, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 588u, ctx->GetU32(0));
        ctx->SetS32(7, ctx->GetS32(29) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 592u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 660u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 600u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 652u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 656u, ctx->GetU32(0));
        ctx->SetU64(31, 0x00310294ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 688u, ctx->GetU32(2));
        // The three records saved at entry (sp+0, sp+16, sp+32) go back to sub_0030CD68 along with
        // the linked object.
        sub_0030CD68(ctx, ram);
        // f12 carries the scaled blend from f20 into sub_00310820.
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetU64(31, 0x003102a0ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00310820(ctx, ram);
        // This repeats the table call, re-reading the pointer at 596, the table and the entry,
        // since the calls in between may have changed them.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1924u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
        uint ptr_2 = ctx->GetU32(3);
        ctx->SetU64(31, 0x003102b8ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ptr_2, ctx, ram);
        // Copies offsets 0 to 63 of the object to offsets 128 to 191, interleaved with restoring
        // saved registers from the frame.
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16)));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 16u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetVec(2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(19) + 16u, ctx->GetVec(3));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(19) + 32u, ctx->GetVec(2));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(19) + 48u, ctx->GetVec(3));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        // Offset 648, cleared above, finally receives the float at offset 608.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 608u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 648u, ctx->GetFpuBits(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        // Releases the frame and returns to the guest address in register 31, as restored from the
        // frame.
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
