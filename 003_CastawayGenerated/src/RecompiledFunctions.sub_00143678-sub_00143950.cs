/*
 * Routines that work on an emulated CPU context and RAM, following the MIPS register convention:
 * r4–r7 carry arguments, r2 carries the result, r0 reads as zero, r29 is the stack pointer and r31
 * the return address. Each routine first asks RuntimeDispatcher.CheckEntry about its own address
 * and ends with OnReturn on r31. Before every direct or indirect call, r31 is set to the address
 * just past that call. Several routines act on one object whose first word points to a table. Each
 * entry in that table holds a signed 16-bit adjustment and a target; the adjustment is added to
 * the object pointer to form r4 for CallIndirect. sub_00143808 builds the value kept at +68 and
 * sub_00143738 releases it, along with the fields at +16 and +172.
 */
#nullable enable
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// Takes an object in r4. It may replace the value kept at +676, calls the object held at +672
    /// through its table, and then refills +672 from sub_001371F8.
    /// </summary>
    public static void sub_00143678(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true for this address, the whole body is skipped, including the
        // frame setup.
        if(RuntimeDispatcher.CheckEntry(0x143678U, ctx, ram)) return;
        // Reserves a 32-byte frame through r29, saving r16 as 128 bits at +16 and r31 at +0; both
        // are reloaded in reverse and r29 is raised by 32 before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // r16 keeps the object across the calls below, because r4 is reused for every argument.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // r4 gets the word at +16 of the block the object's first word points to. The zero test is
        // taken before r2 is zeroed, so if the call is skipped, the next test sees zero.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
        bool b1 = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if(!b1){
            ctx->SetU64(31, 0x1436A0U);
            sub_00145410(ctx, ram);
        }
        // r2 now holds sub_00145410's result, or zero when it was not called. Only a non-zero
        // value leads to sub_001249A0 with r4 = value + 136 and r5 = 0, and that call's result is
        // stored at +676.
        bool b2 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(2) + 136);
        if(!b2){
            ctx->SetU64(31, 0x1436B0U);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001249A0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 676, ctx->GetU32(2));
        }
        // When the word at +672 is non-zero, it is used as an object. The word at its +32 points
        // to an entry whose signed 16-bit value at +8 is added to the object to form r4, and whose
        // word at +12 is the CallIndirect target, called with r5 = 3.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 672));
        bool b3 = (ctx->GetU64(6) == ctx->GetU64(0));
        ctx->SetS32(5, 3);
        if(!b3){
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint t0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x1436D4U);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        }
        // +672 is cleared before sub_001371F8 runs on the words at +680 and +676, and it receives
        // that call's r2 result only afterwards.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 680));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 676));
        ctx->SetU64(31, 0x1436E4U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 672, ctx->GetU32(0));
        sub_001371F8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 672, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in r2 the word at offset 236 of the object in r4.
    /// </summary>
    public static void sub_001436F8(CpuContext* ctx, byte* ram) {
        if(RuntimeDispatcher.CheckEntry(0x1436F8U, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 236));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00143700(CpuContext* ctx, byte* ram) {
        if(RuntimeDispatcher.CheckEntry(0x143700U, ctx, ram)) return;
        // Returns an address in r2: 4915200 - 27392 = 4887808.
        ctx->SetS32(2, 4915200);
        ctx->SetS32(2, ctx->GetS32(2) + -27392);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00143710(CpuContext* ctx, byte* ram) {
        if(RuntimeDispatcher.CheckEntry(0x143710U, ctx, ram)) return;
        // The unsigned addition wraps: 4915200 + 4294946680 mod 2^32 = 4894584, and the word read
        // there is returned in r2.
        ctx->SetS32(3, 4915200);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294946680));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00143720(CpuContext* ctx, byte* ram) {
        if(RuntimeDispatcher.CheckEntry(0x143720U, ctx, ram)) return;
        // Returns zero in r2, because r0 reads as zero.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00143728(CpuContext* ctx, byte* ram) {
        if(RuntimeDispatcher.CheckEntry(0x143728U, ctx, ram)) return;
        // Returns 4915200 - 27384 = 4887816, eight bytes past the address from sub_00143700.
        ctx->SetS32(2, 4915200);
        ctx->SetS32(2, ctx->GetS32(2) + -27384);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases what the object in r4 holds at +16, +172 and +68, and rewrites its words at +0 and
    /// +8 around those steps. It calls sub_003C0480 on the object only when bit 0 of r5 is set.
    /// </summary>
    public static void sub_00143738(CpuContext* ctx, byte* ram) {
        if(RuntimeDispatcher.CheckEntry(0x143738U, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(3, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Word +8 gets 4915200 - 13912 = 4901288. Word +0, the table pointer the indirect calls
        // here read, gets 4915200 - 13808 = 4901392.
        ctx->SetS32(2, ctx->GetS32(2) + -13912);
        ctx->SetS32(3, ctx->GetS32(3) + -13808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        // A non-zero word at +16 is passed to sub_004525B8 and the field is then zeroed. r17 keeps
        // the second argument for the bit test at the end.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        bool b1 = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if(!b1){
            ctx->SetU64(31, 0x143778U);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
        }
        // Same table-call pattern as in sub_00143678, but the table pointer sits at +156 of the
        // object held at +172. +172 is zeroed afterwards whether or not it was set.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172));
        bool b2 = (ctx->GetU64(6) == ctx->GetU64(0));
        ctx->SetS32(5, 3);
        if(!b2){
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 156));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint t0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x1437A0U);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
        bool b3 = (ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172, ctx->GetU32(0));
        if(!b3){
            ctx->SetU64(31, 0x1437B4U);
            sub_00244E60(ctx, ram);
            // sub_00244E60 may change +68, so it is read again. sub_00244D00 with r5 = 3 runs only
            // if it is still non-zero, and the field is zeroed either way.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
            if(ctx->GetU64(4) != ctx->GetU64(0)){
                ctx->SetU64(31, 0x1437C8U);
                ctx->SetS32(5, 3);
                sub_00244D00(ctx, ram);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(0));
        }
        // r4 gets the word at 5308416 + 4294944420, which wraps to 5285540, and is passed to
        // sub_00353140.
        ctx->SetS32(2, 5308416);
        ctx->SetU64(31, 0x1437D8U);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944420));
        sub_00353140(ctx, ram);
        // +8 is rewritten with 4915200 - 3272 = 4911928 after the release steps.
        ctx->SetS32(2, 4915200);
        // Bit 0 of the saved second argument decides the last call: r5 = 3 calls sub_003C0480 with
        // the object, while r5 = 2 skips it.
        ctx->SetU64(3, ctx->GetU64(17) & 1);
        ctx->SetS32(2, ctx->GetS32(2) + -3272);
        bool b4 = (ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
        if(!b4){
            ctx->SetU64(31, 0x1437F4U);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes three float fields back, calls the object's table entry at +56, builds a new value
    /// kept at +68, and drives that value through several calls before zeroing +84.
    /// </summary>
    public static void sub_00143808(CpuContext* ctx, byte* ram) {
        if(RuntimeDispatcher.CheckEntry(0x143808U, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The three words go into f12, f13 and f14. sub_00143950 then stores them at offsets 64,
        // 164 and 168 of r4, the same offsets they were read from.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64));
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164));
        ctx->SetU64(31, 0x143828U);
        ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 168));
        sub_00143950(ctx, ram);
        // Calls the table entry at +56/+60 of the table at [r16], with r4 = object + that entry's
        // adjustment.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60));
        uint t0 = ctx->GetU32(3);
        ctx->SetU64(31, 0x14383CU);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        // sub_00143960 receives the object and zero.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x143848U);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00143960(ctx, ram);
        ctx->SetU64(31, 0x143850U);
        // sub_003C03B0 gets 56, and its result goes straight to sub_00244C98. That second result
        // is stored at +68 and also passed with r5 = 1 to sub_00244D90.
        ctx->SetS32(4, 56);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 0x143858U);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00244C98(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 0x143868U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(2));
        sub_00244D90(ctx, ram);
        // Calls the table entry at +168/+172. Its r2 result becomes r5 for sub_001E67C0, alongside
        // the +68 value as r4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172));
        uint t1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x14387CU);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
        ctx->SetU64(31, 0x143888U);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001E67C0(ctx, ram);
        // +68 is read again before each later call because r4 is overwritten by every call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
        ctx->SetU64(31, 0x143894U);
        ctx->SetS32(5, 1);
        sub_00244D90(ctx, ram);
        ctx->SetU64(31, 0x14389CU);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
        sub_00244E30(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the second argument as the word at +4 of the first.
    /// </summary>
    public static void sub_001438B0(CpuContext* ctx, byte* ram) {
        if(RuntimeDispatcher.CheckEntry(0x1438B0U, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00129A40, picks an object from a global block, and calls into it with the second
    /// argument. It then fills a stack buffer and passes it to the first argument's own table.
    /// </summary>
    public static void sub_001438B8(CpuContext* ctx, byte* ram) {
        if(RuntimeDispatcher.CheckEntry(0x1438B8U, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        // r16 takes the second argument and r17 the first. Both survive the calls because their
        // previous values are saved at +96 and +80 of the 112-byte frame.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        ctx->SetU64(31, 0x1438D4U);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00129A40(ctx, ram);
        // The word at 5308416 + 20192 = 5328608 points to a block. Its word at +20 is used if
        // non-zero; otherwise r7 becomes the word at +20 of the block at +24, or zero when +24 is
        // zero.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20192));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
        bool b1 = !(ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        if(!b1){
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
            bool b2 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            if(!b2){
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            }
        }
        // The chosen r7 is called through its table at +76, using the entry at +16/+20, with r5 =
        // the second argument and r6 = 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        uint t0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x143914U);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        ctx->SetU64(31, 0x14391CU);
        // The bottom 64 bytes of the frame, below the saved return address at +64, are passed to
        // sub_003DB680 as a buffer. The same buffer then goes as r6 to the first argument's table
        // entry at +152/+156, with r5 = the second argument.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DB680(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156));
        uint t1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x143938U);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores f12, f13 and f14 as raw bits at offsets 64, 164 and 168 of r4. It makes no call and
    /// leaves r2 unchanged.
    /// </summary>
    public static void sub_00143950(CpuContext* ctx, byte* ram) {
        if(RuntimeDispatcher.CheckEntry(0x143950U, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 168, ctx->GetFpuBits(14));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 64, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 164, ctx->GetFpuBits(13));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
