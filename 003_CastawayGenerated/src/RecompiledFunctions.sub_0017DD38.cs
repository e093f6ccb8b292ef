/*
 * Updates the record passed in register 4 using a linked object whose pointer is at +216. First,
 * the flag at +212 chooses which of the object's word pairs become the record's function pointer
 * and argument at +52 and +64. A table-dispatched call on the object receives the frame base, and
 * the twelve floats then found there transform the point (0, ±k, 0). The resulting x and y, plus
 * either the transformed third value or a constant chosen by the object's word at +44, are stored
 * at +176 to +187. The pointer at +52 fills two halfword pairs on the stack. Truncated x and y and
 * one halfword are cached at +188 to +196, and a global word is set to 1 whenever any of them
 * changes.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0017DD38(CpuContext* ctx, byte* ram)
    {
        // Returns at once when the dispatcher reports true for this entry address, before any
        // frame or register is touched.
        if (RuntimeDispatcher.CheckEntry(0x0017DD38, ctx, ram)) return;
        // Register 29 serves as the stack pointer: a 160-byte frame is reserved here and released
        // before return, and the 128-bit register 16 and the return address in register 31 are
        // saved at +144 and +128 because both are overwritten below.
        ctx->SetS32(29, ctx->GetS32(29) + (int)-160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)144, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)128, ctx->GetU64(31));
        // Register 0 reads as zero, so this copies the first argument into register 16, which
        // holds the record pointer for the rest of the routine and across both calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)212));
        // The flag at +212 is tested before the next load overwrites register 2, so the linked
        // object is loaded from +216 on both paths, as in a branch delay slot.
        bool branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)216));
        if (branch) goto L_0017DDC4;
        // Flag set: the object's words are stored crosswise, +60 to +64, +56 to +52, +52 to +56
        // and +64 to +60, so the pointer and argument used later come from the object's +56 and
        // +60.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)60));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)56));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)64, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)52, ctx->GetU32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)52));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)64));
        goto L_0017DDD4;
        L_0017DDC4:;
        // Flag clear: the object's words at +52, +56, +60 and +64 land at the same offsets of the
        // record.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)64));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)52));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)64, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)52, ctx->GetU32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)56));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)60));
        L_0017DDD4:;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)56, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)60, ctx->GetU32(4));
        // The object's first word points to a table whose signed halfword at +256 is added to the
        // object pointer to form the first argument, and whose word at +260 is the call target;
        // register 5 passes the frame base, whose first 60 bytes are read as floats afterwards.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)216));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)256));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)260));
        uint funcAddr0181E6 = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)1564076);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(funcAddr0181E6, ctx, ram);
        // Builds the input point (0, k, 0) at frame +64 to +72, with k read from base 4784128 plus
        // 8440; a nonzero flag at +212 negates k before it is stored again at +68.
        ctx->SetS32(2, (int)4784128);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)212));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)8440));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)68, ctx->GetFpuBits(0));
        bool branch2 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)72, ctx->GetU32(0));
        if (branch2) goto L_0017DEA0;
        ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)68, ctx->GetFpuBits(0));
        L_0017DEA0:;
        // Transforms the point by three-float rows at frame +0, +16, +32 and +48: out = x*row0 +
        // y*row1 + z*row2 + row3. For example, with x = z = 0 and y = k, the first output is
        // k*[+16] + [+48].
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)64));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)68));
        ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)8));
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)20));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)24));
        ctx->F[7] = Ps2Float.Mul(ctx->F[5], ctx->F[7]);
        ctx->F[6] = Ps2Float.Mul(ctx->F[5], ctx->F[6]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)72));
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[9]);
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)40));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)36));
        ctx->F[8] = Ps2Float.Mul(ctx->F[4], ctx->F[8]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)52));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)52));
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)56));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
        // Results go to frame +80, +84 and +88; +88 may later be replaced by a per-mode constant
        // before the three are copied into the record.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)88, ctx->GetFpuBits(0));
        // Register 2 holds the function pointer from record +52; a zero pointer skips the call and
        // writes zero into both output halfwords instead.
        bool branch3 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)84, ctx->GetFpuBits(1));
        if (branch3) goto L_0017DF6C;
        // The pointer is called with the record word at +64, zero, and the addresses of the
        // halfwords at frame +96 and +98.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)64));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(29) + (int)96);
        uint funcAddr018E42 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)1564284);
        ctx->SetS32(7, ctx->GetS32(29) + (int)98);
        RuntimeDispatcher.CallIndirect(funcAddr018E42, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)216));
        goto L_0017DF8C;
        L_0017DF6C:;
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + (uint)98, (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + (uint)96, (ushort)ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)216));
        L_0017DF8C:;
        // Register 6 ends as 1 when the signed halfword at frame +98 is nonzero and as 0 otherwise
        // (the zero-test move below), giving an index into two-float tables.
        ctx->SetS32(7, (int)1);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + (uint)98));
        ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)44));
        ctx->SetS32(3, (int)2);
        // Dispatches on the object's word at +44: 1, 2 and 3 each pick two tables and a constant,
        // and any other value goes straight to the copy at the common tail. Example: 3 is not 2,
        // is not below 3, and then matches the equality test against 3.
        bool branch4 = ctx->GetU64(5) == ctx->GetU64(3);
        if (ctx->GetU64(4) == 0ul)
        {
            ctx->SetU64(6, ctx->GetU64(0));
        }
        if (branch4) goto L_0017DFB0;
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 3L ? 1 : 0));
        bool branch5 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)3);
        if (branch5) goto L_0017DFA8;
        bool branch6 = ctx->GetU64(5) == ctx->GetU64(7);
        ctx->SetS32(2, (int)4784128);
        if (branch6) goto L_0017DF9C;
        goto L_0017DFC4;
        L_0017DFA8:;
        bool branch7 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, (int)4784128);
        if (branch7) goto L_0017DFB8;
        goto L_0017DFC4;
        L_0017DF9C:;
        // Mode 1 reads the float at base+8400 + 4*index into FPU 0, puts a fixed bit pattern in
        // FPU 1, and selects the second table at base+8424.
        ctx->SetS32(4, (int)((uint)ctx->GetU32(6) << (ushort)2));
        ctx->SetS32(2, ctx->GetS32(2) + (int)8400);
        ctx->SetS32(1, (int)1073741824);
        ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(3, (int)4784128);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)0));
        ctx->SetS32(3, ctx->GetS32(3) + (int)8424);
        goto L_0017DFE0;
        // Mode 2 follows the same pattern with tables at +8408 and +8432 and its own constant.
        L_0017DFB0:;
        ctx->SetS32(2, (int)4784128);
        ctx->SetS32(4, (int)((uint)ctx->GetU32(6) << (ushort)2));
        ctx->SetS32(2, ctx->GetS32(2) + (int)8408);
        ctx->SetS32(1, (int)1075838976);
        ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(3, (int)4784128);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)0));
        ctx->SetS32(3, ctx->GetS32(3) + (int)8432);
        goto L_0017DFE0;
        // Mode 3 uses tables at +8392 and +8416 and a third constant.
        L_0017DFB8:;
        ctx->SetS32(4, (int)((uint)ctx->GetU32(6) << (ushort)2));
        ctx->SetS32(2, ctx->GetS32(2) + (int)8392);
        ctx->SetS32(1, (int)1065353216);
        ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(3, (int)4784128);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)0));
        ctx->SetS32(3, ctx->GetS32(3) + (int)8416);
        L_0017DFE0:;
        // The first table's float goes to record +204, the mode constant replaces the third result
        // at frame +88, and the second table's float at the same index goes to record +144.
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)204, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)88, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)144, ctx->GetFpuBits(0));
        L_0017DFC4:;
        // The left/right load and store pairs move the eight bytes at frame +80 (x and y) to
        // record +176 without needing 64-bit alignment, and the third word is copied separately to
        // +184.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)87);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)80);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)88));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + (uint)183);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + (uint)176);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)184, ctx->GetU32(3));
        // A second call through the pointer at +52 fills the halfwords at frame +112 and +114, or
        // they are zeroed when it is null; FPU 0 is reloaded with x on both paths.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)52));
        bool branch8 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, ctx->GetS32(29) + (int)112);
        if (branch8) goto L_0017E0AC;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)64));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        uint funcAddr018E42_2 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)1564556);
        ctx->SetS32(7, ctx->GetS32(29) + (int)114);
        RuntimeDispatcher.CallIndirect(funcAddr018E42_2, ctx, ram);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)80));
        goto L_0017E0C0;
        L_0017E0AC:;
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + (uint)114, (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + (uint)112, (ushort)ctx->GetU32(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)80));
        L_0017E0C0:;
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)84));
        // Converts x and y to integers by truncation, for comparison with the cached values at
        // +188 and +192.
        ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(5, (int)ctx->GetFpuBits(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)188));
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
        ctx->SetS32(6, (int)ctx->GetFpuBits(0));
        // The first mismatch jumps to the update, and only when x, y and the halfword from +114
        // all match is it skipped. Register 2 is reloaded with that halfword before each jump, so
        // the update stores the right value whichever test failed.
        bool branch9 = ctx->GetU64(5) != ctx->GetU64(2);
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + (uint)114));
        if (branch9) goto L_0017E0F8;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)192));
        bool branch10 = ctx->GetU64(6) != ctx->GetU64(2);
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + (uint)114));
        if (branch10) goto L_0017E0F8;
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + (uint)114));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)196));
        bool branch11 = ctx->GetU64(2) == ctx->GetU64(3);
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + (uint)114));
        if (branch11) goto L_0017E124;
        L_0017E0F8:;
        // Stores the new x, halfword and y into the cache and sets the global word at base+8384 to
        // 1.
        ctx->SetS32(4, (int)4784128);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)188, ctx->GetU32(5));
        ctx->SetS32(3, (int)1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)196, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)192, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)8384, ctx->GetU32(3));
        L_0017E124:;
        // Restores register 16 and the return address, releases the frame and returns through the
        // dispatcher using register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)144));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)128));
        ctx->SetS32(29, ctx->GetS32(29) + (int)160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
