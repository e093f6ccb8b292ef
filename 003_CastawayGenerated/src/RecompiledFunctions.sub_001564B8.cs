/*
 * Starts from a point given by argument registers 6 and 7 and an index returned by sub_001ED7E0,
 * then steps that point by plus or minus 1.0 in a direction picked by the index. For each pass in
 * which sub_001E2BA0 returns nonzero, it fills a 320-byte block of four 80-byte records and hands
 * it to three indirect calls on a global object. All state lives in a 432-byte stack frame:
 * objects at offsets 0, 16, 64, 144 and 160, the working points at 32 and 128, and saved flags at
 * 240, 244 and 248. An index of 8 returns 0 at once. Otherwise the loop runs while two signed
 * bytes of the object at 144 stay inside limits read through register 30. Each frame object is
 * then passed to its release call with 2, in a fixed order, and the number of blocks built is
 * returned in register 2.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Argument registers 4, 6 and 7 hold addresses; 4 is kept in 21, 6 in 18 and 7 in 17. Float 12
    /// is copied into float 20. Register 29 serves as the stack pointer and register 31 as the
    /// return address, and the result comes back in register 2.
    /// </summary>
    public static void sub_001564B8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address (1402040 is 0x1564B8, the address in the
        // method name), the whole body is skipped, so nothing is saved or changed.
        if (RuntimeDispatcher.CheckEntry(1402040u, ctx, ram)) return;
        // Opens a 432-byte frame, and every offset below is counted from this new register 29. The
        // +432 near the end must match this value, or the caller's stack pointer comes back wrong.
        ctx->SetS32(29, ctx->GetS32(29) + -432);
        // Saves 128-bit registers 16-23 and 30, the 64-bit return address and float 20 at offsets
        // 256-416 because the body overwrites all of them. The restore block at L26 reads back the
        // same offsets, so the two lists must change together. Argument copies are interleaved
        // with these saves.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(17));
        // Register 0 always reads as zero, so adding it is a plain copy. The first argument is
        // kept in 21 until sub_00178AE0 needs it.
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(18));
        // Registers 17 and 18 hold the addresses from arguments 7 and 6; each address points at
        // two floats read further down.
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetFpuBits(20));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(16));
        // The frame object at offset 0 is prepared first and the one at offset 16 next. Both go to
        // sub_00154078 and sub_001ED7E0, and both are passed to sub_00248BE0 with 2 on every exit
        // that follows.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetU64(31));
        // Register 31 is loaded with the address just after the call site so the callee returns
        // here; every later constant stored into 31 before a call follows this same pattern.
        ctx->SetU64(31, 1402112ul);
        // Float argument 12 is kept in saved float 20; it later becomes the third float of records
        // 0 and 1.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        sub_00248AC0(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(29) + 16);
        ctx->SetU64(31, 1402124ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00248AC0(ctx, ram);
        // Builds two 3-float vectors whose third component is zero. Offset 32 gets the two floats
        // at register 18's address plus 0, and offset 48 gets the two floats at register 17's
        // address plus 0. Both vectors go to sub_00154078 together with the frame objects at 0 and
        // 16.
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(29) + 48);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));
        ctx->SetU64(31, 1402184ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(0));
        sub_00154078(ctx, ram);
        // sub_001ED7E0 reads both frame objects. Its result stays in register 20 for the rest of
        // the call and serves as the index for the offset tables, for the 3-byte table at
        // 0x510000+1952 and for the test against 8.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 1402196ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001ED7E0(ctx, ram);
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        // Two results come from one index. d is true unless the index equals 8, and register 2
        // becomes 1 when the index is below 8 (unsigned compare). That 1/0 flag is stored at
        // offset 248 and decides later whether the offset tables are used.
        ctx->SetS32(2, 8);
        bool d = !(ctx->GetU64(20) == ctx->GetU64(2));
        ctx->SetU64(2, (ulong)(ctx->GetU64(20) < 8ul ? 1 : 0));
        // An index of exactly 8 passes both frame objects to sub_00248BE0 with 2 and returns 0
        // through L26, without building any record.
        if (!d)
        {
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 1402224ul);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 1402236ul);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            // e is always 1, so this is an unconditional jump. The same one-valued locals (g, h,
            // ... n, ad ...) mark every unconditional branch below.
            int e = 1;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (e != 0) goto L26;
        }
        // For any index other than 8, sub_001E2948 turns the index into a value kept at offset
        // 240; that value is later the second argument of sub_001E2BA0.
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 1402256ul);
        // Stores the "index below 8" flag here because register 2 is reused by the calls that
        // follow; both table branches read the flag back from offset 248.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 248u, ctx->GetU32(2));
        sub_001E2948(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetU32(2));
        ctx->SetS32(4, ctx->GetS32(29) + 64);
        // Adding 4294944416 wraps to subtracting 22880, so register 30 gets the word at
        // 0x510000-22880. It stays in 30, which this function saved, across every call. It is
        // passed to sub_001C5470 and supplies the limits at +16 and +20 used in the loop test.
        ctx->SetS32(2, 5308416);
        ctx->SetU64(31, 1402276ul);
        ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u));
        // Prepares the frame object at offset 64. Each pass reuses it in sub_001E2B48 and
        // sub_001E2BA0, and at the end it goes to sub_001E2B20 with 2.
        sub_001E2AC0(ctx, ram);
        // Offsets 128..136 get a working copy (x, y, 0) of the floats at register 18's address,
        // and offsets 32/36 are reset to the same x and y. The point at 128/132 is the one the
        // tables step; the point at 32/36 is the current point.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 248u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(1));
        bool f = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(2));
        // For an index of 0-7, the word at 0x4B0000+96+index*4 is the code address of one of eight
        // cases; for example, index 5 reads 0x4B0074. Each case adds or subtracts 1.0 (bit pattern
        // 1065353216) from x at 128 and/or y at 132. L0 subtracts from x, L1 adds to x, L2
        // subtracts from y, L3 adds to y, L4 lowers both, L5 raises both, L6 lowers x and raises
        // y, and L7 raises x and lowers y.
        if (!f)
        {
            ctx->SetS32(2, 4915200);
            ctx->SetS32(3, (int)ctx->GetU32(20) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + 96);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint b = ctx->GetU32(4);
            // The address read from the table is compared with the eight known case addresses in
            // three ranges. Any other value goes to JumpIndirect, and this method returns at once,
            // before the loop, the release calls and the register restore.
            if (b <= 1402432u) switch (b)
            {
                case 1402348: goto L0;
                case 1402376: goto L1;
                case 1402404: goto L2;
                case 1402432: goto L3;
            }
            else if (b <= 1402484u) switch (b)
            {
                case 1402460: goto L4;
                case 1402484: goto L5;
            }
            else switch (b)
            {
                case 1402512: goto L6;
                case 1402540: goto L7;
            }
            RuntimeDispatcher.JumpIndirect(b, ctx, ram); return;
L0:;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            int g = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(0));
            if (g != 0) goto L10;
L1:;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            int h = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(0));
            if (h != 0) goto L10;
L2:;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            int i = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(0));
            if (i != 0) goto L10;
L3:;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            int j = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(0));
            if (j != 0) goto L10;
// L4 to L7 change both coordinates. L4 and L7 share the y-1 step at L8. L5 and L6 have already
// raised y, so they jump past L8 straight to the stores at L9.
L4:;
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
            int k = 1;
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            if (k != 0) goto L8;
L5:;
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            int l = 1;
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            if (l != 0) goto L9;
L6:;
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            int m = 1;
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            if (m != 0) goto L9;
L7:;
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            // Reached either by falling through from L7 or by the jump from L4.
            L8:;
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
            L9:;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(2));
            L10:;
        }
        // The third float of the stepped point is cleared, then sub_00248AD0 builds the object at
        // 144 with the object at offset 0 as its second argument.
        ctx->SetS32(17, ctx->GetS32(29) + 144);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(0));
        ctx->SetU64(31, 1402592ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00248AD0(ctx, ram);
        // Register 18 becomes 2*index and register 2 becomes 3*index, so the third argument
        // addresses a 3-byte entry in the table at 0x510000+1952; for example, index 2 gives
        // 0x5107A6. 2*index is saved at offset 244 so the same address can be rebuilt after the
        // loop body, because register 18 is reused there.
        ctx->SetS32(18, (int)ctx->GetU32(20) << 1);
        ctx->SetS32(19, 5308416);
        ctx->SetS32(16, ctx->GetS32(29) + 160);
        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(20));
        ctx->SetS32(6, ctx->GetS32(19) + 1952);
        ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(6));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 1402632ul);
        // Register 23 counts the passes that build a 320-byte block, and it becomes the return
        // value.
        ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00248D10(ctx, ram);
        // The saved first argument goes to sub_00178AE0. After this call register 21 is free, and
        // the loop reuses it to hold 0x490000.
        ctx->SetU64(31, 1402640ul);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_00178AE0(ctx, ram);
        // Register 22 keeps the address of the object at 144 for the whole loop. The jump to L23
        // runs the bounds test before the first body, so the body may run zero times.
        ctx->SetU64(22, ctx->GetU64(17) + ctx->GetU64(0));
        int n = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 244u, ctx->GetU32(18));
        if (n != 0) goto L23;
// Loop body. sub_00248C50 receives the object at 144 (register 4 is set at L24) and the object at
// 16. A zero result leaves the loop for the release calls at L25.
L11:;
        ctx->SetU64(31, 1402664ul);
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        sub_00248C50(ctx, ram);
        bool o = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(17, ctx->GetS32(29) + 176);
        if (o) goto L25;
        // sub_001C5470 fills the object at 176 from the global at register 30 and the object at
        // 144. That object is then fed to the object at 64 through sub_001E2B48 and passed to
        // sub_001E2B20 with 2 in the same pass.
        ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 1402688ul);
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        sub_001C5470(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 64);
        ctx->SetU64(31, 1402700ul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001E2B48(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 1402712ul);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        // sub_001E2BA0 tests the object at 64 against the value sub_001E2948 produced. Only a
        // nonzero result builds a block and makes the three indirect calls.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetU64(31, 1402724ul);
        ctx->SetS32(4, ctx->GetS32(29) + 64);
        sub_001E2BA0(ctx, ram);
        bool p = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4784128);
        if (!p)
        {
            // sub_004094E8 receives the global word at 0x490000+8168, 320 and 16. Its result in
            // register 16 is the base of the 320 bytes written below: four 80-byte records at
            // offsets 0, 80, 160 and 240. The counter in 23 is raised before the call.
            ctx->SetS32(5, 320);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8168u));
            ctx->SetS32(6, 16);
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 1402756ul);
            ctx->SetS32(23, ctx->GetS32(23) + 1);
            sub_004094E8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // Record 0 words: +16 and +24 get 0, +20 gets 127, and +28 and +48..+60 get 128. Words
            // +40, +44 and +64..+76 are not written here, and whatever they hold is copied into
            // the other records.
            ctx->SetS32(3, 128);
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetS32(2, 127);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
            ctx->SetS32(5, ctx->GetS32(16) + 80);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(3));
            ctx->SetS32(8, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(3));
            ctx->SetS32(6, ctx->GetS32(16) + 96);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(3));
            ctx->SetS32(7, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(3));
            ctx->SetS32(4, ctx->GetS32(16) + 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
            // Offsets 176/180 serve as a scratch pair of floats, here both set to 1.0, which gives
            // record 0 the pair (1.0, 1.0) at +32/+36. Its position +0..+12 becomes (current x,
            // current y, float 20, 1.0).
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(2));
            // Record 1 at +80 starts as a copy of record 0. The first four words are copied here,
            // and four loops of four words then copy the blocks at +16, +32, +48 and +64.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetFpuBits(1));
            // Copies four words. The counter in 7 runs 3, 2, 1, 0 and stops once it reaches the -1
            // held in 8. Every other copy loop uses the same count, with the -1 held in 7, 8 or 6.
            bool q;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(7, ctx->GetS32(7) + -1);
                ctx->SetS32(4, ctx->GetS32(4) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                q = !(ctx->GetU64(7) == ctx->GetU64(8));
                ctx->SetS32(6, ctx->GetS32(6) + 4);
            } while (q);
            // Registers 13, 24, 17 and 15 keep the addresses of record 0's blocks at +32, +16, +48
            // and +64, so records 2 and 3 can be copied from them as well.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetS32(2, ctx->GetS32(16) + 32);
            ctx->SetS32(3, ctx->GetS32(5) + 32);
            ctx->SetS32(4, ctx->GetS32(16) + 48);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 32u, ctx->GetFpuBits(0));
            ctx->SetS32(12, ctx->GetS32(5) + 64);
            ctx->SetU64(13, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetS32(5, ctx->GetS32(5) + 48);
            ctx->SetS32(7, 3);
            ctx->SetS32(9, ctx->GetS32(16) + 80);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
            ctx->SetS32(24, ctx->GetS32(16) + 16);
            ctx->SetS32(15, ctx->GetS32(16) + 64);
            ctx->SetS32(14, ctx->GetS32(16) + 112);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(6, ctx->GetS32(16) + 160);
            ctx->SetS32(11, ctx->GetS32(16) + 176);
            ctx->SetS32(18, ctx->GetS32(16) + 192);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(0));
            ctx->SetS32(10, ctx->GetS32(16) + 240);
            ctx->SetS32(25, ctx->GetS32(16) + 256);
            ctx->SetS32(19, ctx->GetS32(16) + 272);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            ctx->SetS32(8, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(0));
            bool r;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(7, ctx->GetS32(7) + -1);
                ctx->SetS32(4, ctx->GetS32(4) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                r = !(ctx->GetU64(7) == ctx->GetU64(8));
                ctx->SetS32(5, ctx->GetS32(5) + 4);
            } while (r);
            ctx->SetU64(4, ctx->GetU64(12) + ctx->GetU64(0));
            ctx->SetS32(5, 3);
            ctx->SetU64(3, ctx->GetU64(15) + ctx->GetU64(0));
            ctx->SetS32(7, -1);
            bool s;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                s = !(ctx->GetU64(5) == ctx->GetU64(7));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (s);
            // Record 1 then takes the stepped point. Its position becomes (x at 128, y at 132,
            // float 20, 1.0) and its pair at +112/+116 becomes (1.0, 0).
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetU64(4, ctx->GetU64(11) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 180u, ctx->GetU32(0));
            ctx->SetS32(5, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetFpuBits(2));
            ctx->SetU64(3, ctx->GetU64(24) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetFpuBits(2));
            ctx->SetS32(7, -1);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(14) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 12u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 4u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 8u, ctx->GetFpuBits(20));
            // Record 2 at +160 is copied from record 0 in the same way.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12u, ctx->GetFpuBits(1));
            bool t;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                t = !(ctx->GetU64(5) == ctx->GetU64(7));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (t);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetS32(2, ctx->GetS32(6) + 32);
            ctx->SetS32(4, ctx->GetS32(6) + 48);
            ctx->SetS32(5, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 32u, ctx->GetFpuBits(0));
            ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(7, ctx->GetS32(6) + 64);
            ctx->SetS32(8, -1);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
            bool u;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                u = !(ctx->GetU64(5) == ctx->GetU64(8));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (u);
            ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetS32(5, 3);
            ctx->SetU64(3, ctx->GetU64(15) + ctx->GetU64(0));
            ctx->SetS32(7, -1);
            bool v;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                v = !(ctx->GetU64(5) == ctx->GetU64(7));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (v);
            // Record 2 keeps the current point, but its third float becomes the constant formed by
            // ORing 52429 into 1028390912 rather than float 20, and its pair at +192/+196 is (0,
            // 1.0).
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(25) + ctx->GetU64(0));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->SetU64(3, ctx->GetU64(24) + ctx->GetU64(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetS32(5, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 180u, ctx->GetFpuBits(3));
            ctx->SetS32(7, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 192u, ctx->GetFpuBits(0));
            ctx->SetS32(1, 1028390912);
            ctx->SetU64(1, ctx->GetU64(1) | 52429ul);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetFpuBits(2));
            // Record 3 at +240 is copied from record 0 in the same way. In the loop that ends at
            // x, registers 3 and 4 swap roles, so 4 is the source and 3 the destination.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 240u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 4u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 12u, ctx->GetFpuBits(1));
            bool w;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                w = !(ctx->GetU64(5) == ctx->GetU64(7));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (w);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetS32(2, ctx->GetS32(10) + 32);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(10) + 48);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 32u, ctx->GetFpuBits(0));
            ctx->SetS32(5, 3);
            ctx->SetS32(6, ctx->GetS32(10) + 64);
            ctx->SetS32(7, -1);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
            bool x;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(4, ctx->GetS32(4) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                x = !(ctx->GetU64(5) == ctx->GetU64(7));
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (x);
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(5, 3);
            ctx->SetU64(3, ctx->GetU64(15) + ctx->GetU64(0));
            ctx->SetS32(6, -1);
            bool y;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                y = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (y);
            // Record 3 takes the stepped point, with the same constant as its third float and the
            // pair (0, 0) at +272/+276. Registers 5-8 are set to 1, 2, 0 and 0 for the first
            // indirect call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU32(0));
            ctx->SetS32(5, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 180u, ctx->GetU32(0));
            ctx->SetS32(6, 2);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8168u));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 272u, ctx->GetFpuBits(0));
            ctx->SetS32(1, 1028390912);
            ctx->SetU64(1, ctx->GetU64(1) | 52429ul);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180u));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 240u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 12u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 4u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 8u, ctx->GetFpuBits(3));
            // Calls through the global object at 0x490000+8168. The word at object+96 points to a
            // table whose entry holds a signed 16-bit offset (+472), added to the object address
            // to form register 4, and a code address (+476), which CallIndirect runs.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 96u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 472u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 476u));
            uint z = ctx->GetU32(3);
            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
            ctx->SetU64(31, 1403724ul);
            RuntimeDispatcher.CallIndirect(z, ctx, ram);
            // The second call reloads the object and uses the table entry at +248/+252; the object
            // address is left in register 5 as the second argument.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8168u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 96u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 248u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 252u));
            uint aa = ctx->GetU32(3);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            ctx->SetU64(31, 1403748ul);
            RuntimeDispatcher.CallIndirect(aa, ctx, ram);
            // The third call uses the entry at +24/+28 and passes the 320-byte block in register 5
            // and 4 in register 6.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8168u));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(6, 4);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
            uint ab = ctx->GetU32(3);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            ctx->SetU64(31, 1403780ul);
            RuntimeDispatcher.CallIndirect(ab, ctx, ram);
        }
        // sub_00248C08 receives the object at 144 and the one at 160. sub_00248CC0 then gets the
        // object at 160 and the same 3-byte table entry as before, rebuilt from the 2*index saved
        // at offset 244.
        ctx->SetS32(5, ctx->GetS32(29) + 160);
        ctx->SetU64(31, 1403792ul);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        sub_00248C08(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 244u));
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, ctx->GetS32(2) + 1952);
        ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(20));
        ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(5));
        ctx->SetU64(31, 1403820ul);
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        sub_00248CC0(ctx, ram);
        // Sets the byte at offset 162, inside the object at 160, to 1 after those two calls.
        ctx->SetS32(3, 1);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 162u, (byte)ctx->GetU32(3));
        // The left/right doubleword load and store pair copies the 8 bytes at 128 (the stepped x
        // and y) to offset 32 without needing aligned addresses. The word at 136 then follows to
        // offset 40, so the stepped point becomes the current point for the next pass.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 135u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 128u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 248u));
        // When the saved flag says the index is below 8, the point at 128 is stepped once more
        // with the same eight cases, chosen through a second table at 0x4B0000+128. An unknown
        // address again leaves through JumpIndirect.
        bool ac = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 4915200);
        if (!ac)
        {
            ctx->SetS32(3, (int)ctx->GetU32(20) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + 128);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint c = ctx->GetU32(4);
            if (c <= 1403972u) switch (c)
            {
                case 1403888: goto L12;
                case 1403916: goto L13;
                case 1403944: goto L14;
                case 1403972: goto L15;
            }
            else if (c <= 1404024u) switch (c)
            {
                case 1404000: goto L16;
                case 1404024: goto L17;
            }
            else switch (c)
            {
                case 1404052: goto L18;
                case 1404080: goto L19;
            }
            RuntimeDispatcher.JumpIndirect(c, ctx, ram); return;
L12:;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            int ad = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(0));
            if (ad != 0) goto L22;
L13:;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            int ae = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(0));
            if (ae != 0) goto L22;
L14:;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            int af = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(0));
            if (af != 0) goto L22;
L15:;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            int ag = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(0));
            if (ag != 0) goto L22;
L16:;
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
            int ah = 1;
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            if (ah != 0) goto L20;
L17:;
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            int ai = 1;
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            if (ai != 0) goto L21;
L18:;
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            int aj = 1;
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            if (aj != 0) goto L21;
L19:;
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            L20:;
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
            L21:;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(2));
            L22:;
        }
        // Clears the third float of the point at 128 on both paths, whether or not the point was
        // stepped.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(0));
        L23:;
        // Loop test on the signed bytes at 144 and 145. The loop goes on only when 0 < byte144 <
        // (word at register 30 + 16) - 1 and 0 < byte145 < (word at register 30 + 20) - 1; for
        // example, with a limit word of 10 only values 1 to 8 continue. Register 2 ends at 0 to
        // continue and at 1 to stop.
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 144u));
        bool ak = ctx->GetS64(3) <= 0L;
        ctx->SetS32(2, 1);
        if (!ak)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 16u));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
            bool al = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 145u));
            if (!al)
            {
                bool am = ctx->GetS64(3) <= 0L;
                ctx->SetS32(2, 1);
                if (am) goto L24;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 20u));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                bool an = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (an) goto L24;
            }
            ctx->SetS32(2, 1);
        }
        L24:;
        // Register 4 is set to the object at 144 here because L11 passes it straight to
        // sub_00248C50 without reloading it.
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        bool ao = ctx->GetU64(2) == ctx->GetU64(0);
        if (ao) goto L11;
L25:;
        // Release order: the objects at 160 and 144, then the object at 64 through sub_001E2B20,
        // then the objects at 16 and 0, each with 2. The block count in register 23 then becomes
        // the return value.
        ctx->SetU64(31, 1404200ul);
        ctx->SetS32(4, ctx->GetS32(29) + 160);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 1404212ul);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 64);
        ctx->SetU64(31, 1404224ul);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(31, 1404236ul);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 1404248ul);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(23) + ctx->GetU64(0));
        L26:;
        // Common exit. Every saved register is reloaded from the offsets used at entry, the
        // 432-byte frame is popped, and control returns through the dispatcher to the address in
        // register 31. The index-8 path joins here with 0 in register 2.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 416u));
        ctx->SetS32(29, ctx->GetS32(29) + 432);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
