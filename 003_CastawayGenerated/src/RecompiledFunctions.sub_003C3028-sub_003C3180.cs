/*
 * Both routines act on an emulated register file (ctx) and guest RAM, taking in register 4 an
 * owner object whose offset 1100 heads a circular doubly linked list of regions (next pointer at
 * +36, previous at +40). sub_003C3028 rounds a requested size and gets a region from sub_003C0600,
 * retrying with smaller sizes on failure. It links the region right after the head, formats one
 * block with trailing markers inside it and returns the data start in register 2. sub_003C3180
 * walks that list, releases regions whose content is one free block through a per-region callback,
 * and returns the bytes released. Register 29 serves as the stack pointer throughout.
 */
using System.Numerics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // ===============================================================
    //  PTR_AllocateFromSplitQueue @ 0x3C3028
    //  PTR_AllocateFromSplitQueue
    // ===============================================================
    public static void sub_003C3028(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the body is skipped. Otherwise the size in register 5 is
        // rounded up to the alignment at owner+1256 as (size - 1 + align) & -align, which assumes
        // a power-of-two alignment: size 100 with alignment 16 gives 115 & -16 = 112. That rounded
        // size stays in register 18 as the smallest acceptable size. When it is below the minimum
        // at owner+1260, the first attempt uses that minimum instead, rounded the same way.
        // Registers 16 to 18 and 31 are saved in a 64-byte frame.
        if (RuntimeDispatcher.CheckEntry(0x003C3028, ctx, ram)) return;
        /* L_003c3028 */ ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFC0)));

        /* L_003c3030 */ ctx->SetS32(5, (int)(ctx->GetS32(5) + unchecked((int)0xFFFFFFFF)));

        /* L_003c3034 */ Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)48), ctx->GetVec(16));

        /* L_003c3038 */ Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)32), ctx->GetVec(17));

        /* L_003c303c */ Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)16), ctx->GetVec(18));

        /* L_003c3040 */ ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));

        /* L_003c3048 */ Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        /* L_003c304c */ ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + (uint)1256)));

        /* L_003c3050 */ ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + (uint)1260)));

        /* L_003c3058 */ ctx->SetS32(6, (int)(ctx->GetS32(0) - ctx->GetS32(3)));

        /* L_003c305c */ ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(3)));

        /* L_003c3060 */ ctx->SetU64(16, (ulong)(ctx->GetU64(5) & ctx->GetU64(6)));

        /* L_003c3064 */ ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(4)) ? 1 : 0));

        /* L_003c3068 */ var b = ctx->GetU64(2) == ctx->GetU64(0);
        /* L_003c306c */ ctx->SetU64(18, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));

        /* L_003c3070 */ if (!b)
        {
        /* L_003c3074 */ ctx->SetS32(2, (int)(ctx->GetS32(4) + unchecked((int)0xFFFFFFFF)));

        /* L_003c3078 */ ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));

        /* L_003c307c */ ctx->SetU64(16, (ulong)(ctx->GetU64(2) & ctx->GetU64(6)));

        }
        // c becomes true when sub_003C0600 returns a nonzero address in register 2, copied to
        // register 11. The loop then stops and the success branch below formats that region.
        bool c;
        // d keeps the retries going while the shrunken size is still at least the rounded request
        // in register 18. Once it falls below, register 2 has already been zeroed, so the routine
        // returns 0.
        bool d;
        // Each pass asks sub_003C0600 for register 16 bytes. After a failure the size becomes (3 *
        // size) >> 2, unsigned and without re-aligning. Starting from 1024 with a request of 100,
        // the tries are 1024, 768, 576, 432, 324, 243, 182, 136 and 102; the next value, 76, is
        // below 100 and ends the loop.
        do
        {
        /* L_003c3080 */ ctx->SetU64(31, unchecked((ulong)3944568));

        /* L_003c3084 */ ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));

        /* L_003c308c */ sub_003C0600(ctx, ram);

        /* L_003c3090 */ ctx->SetU64(11, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));

        /* L_003c3098 */ c = !(ctx->GetU64(11) == ctx->GetU64(0));
        /* L_003c309c */ ctx->SetS32(2, (int)((int)ctx->GetU32(16) << 1));

        /* L_003c30a0 */ if (c) break;
        /* L_003c30a4 */ ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(16)));

        /* L_003c30a8 */ ctx->SetS32(16, (int)ctx->GetU32(2) >>> 2);

        /* L_003c30ac */ ctx->SetU64(3, (ulong)((ctx->GetU64(16) < ctx->GetU64(18)) ? 1 : 0));

        /* L_003c30b0 */ d = ctx->GetU64(3) == ctx->GetU64(0);
        /* L_003c30b4 */ ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));

        /* L_003c30b8 */ } while (d);

        // On failure only register 16 needs restoring here. On success the region at register 11
        // gets a header: +0 holds the data start, which is register 11 + 44 rounded up to 8 via
        // (r11 + 51) & -8; +4 and +8 hold the granted size; +12, +28 and +32 are zero; +20 is one.
        // +16 and +24 are one only if owner+1140, the head's previous pointer, differed from the
        // head, meaning the list already had a node. The region is then linked right after the
        // head at owner+1100, and the old first node's previous pointer is set to it.
        if (!c)
        {
        /* L_003c30c0 */ ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)48)));
        }
        else
        {
        /* L_003c30cc */ ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + (uint)1140)));

        /* L_003c30d0 */ ctx->SetS32(7, (int)(ctx->GetS32(17) + 1100));

        /* L_003c30d8 */ ctx->SetS32(2, unchecked((int)0xFFFFFFF8));
        /* L_003c30dc */ ctx->SetS32(3, (int)(ctx->GetS32(11) + 51));

        /* L_003c30dc */ ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + (uint)36)));

        /* L_003c30e4 */ ctx->SetU64(3, (ulong)(ctx->GetU64(3) & ctx->GetU64(2)));

        /* L_003c30e8 */ ctx->SetU64(4, (ulong)(ctx->GetU64(4) ^ ctx->GetU64(7)));

        /* L_003c30ec */ ctx->SetS32(2, (int)1);
        /* L_003c30ec */ ctx->SetU64(4, (ulong)((ctx->GetU64(0) < ctx->GetU64(4)) ? 1 : 0));

        /* L_003c30f4 */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(11) + (uint)36), ctx->GetU32(5));

        /* L_003c30f8 */ Ps2Memory.Write32(ctx, ram, ctx->GetU32(11), ctx->GetU32(3));

        /* L_003c3100 */ ctx->SetS32(6, int.MinValue);
        /* L_003c3104 */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(11) + (uint)20), ctx->GetU32(2));

        /* L_003c3108 */ ctx->SetU64(8, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));

        /* L_003c3110 */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(11) + (uint)24), ctx->GetU32(4));

        /* L_003c3114 */ ctx->SetS32(5, (int)2147418112);
        /* L_003c3118 */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + (uint)36), ctx->GetU32(11));

        /* L_003c311c */ ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 65528));

        /* L_003c3120 */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(11) + (uint)16), ctx->GetU32(4));

        /* L_003c3124 */ ctx->SetU64(6, (ulong)(ctx->GetU64(6) | 7));

        /* L_003c3128 */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(11) + (uint)40), ctx->GetU32(7));

        /* L_003c312c */ ctx->SetS32(9, 8);

        /* L_003c3130 */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(11) + (uint)4), ctx->GetU32(16));

        /* L_003c3134 */ ctx->SetS32(10, 9);
        /* L_003c3138 */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(11) + (uint)8), ctx->GetU32(16));

        /* L_003c313c */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(11) + (uint)12), ctx->GetU32(0));

        /* L_003c3140 */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(11) + (uint)28), ctx->GetU32(0));

        /* L_003c3144 */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(11) + (uint)32), ctx->GetU32(0));

        /* L_003c3148 */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + (uint)40), ctx->GetU32(11));

        /* L_003c314c */ ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11)));

        /* L_003c3150 */ ctx->SetS32(3, (int)(ctx->GetS32(4) - ctx->GetS32(11)));

        /* L_003c3154 */ Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));

        /* L_003c3158 */ ctx->SetS32(3, (int)(ctx->GetS32(16) - ctx->GetS32(3)));

        /* L_003c315c */ ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));

        /* L_003c3160 */ ctx->SetU64(3, (ulong)(ctx->GetU64(3) | 1));

        /* L_003c3164 */ ctx->SetU64(5, (ulong)(ctx->GetU64(3) & ctx->GetU64(5)));

        /* L_003c3168 */ ctx->SetS64(5, (long)(ctx->GetS64(5) + -16L));
        /* L_003c316c */ ctx->SetU64(3, (ulong)(ctx->GetU64(3) & ctx->GetU64(6)));

        /* L_003c3170 */ ctx->SetU64(5, (ulong)ctx->GetU64(5) << 32);
        /* L_003c3178 */ ctx->SetS64(5, (long)ctx->GetS64(5) >> 32);
        /* L_003c317c */ ctx->SetU64(3, (ulong)(ctx->GetU64(3) | ctx->GetU64(5)));

        /* L_003c3180 */ ctx->SetS32(6, (int)(ctx->GetS32(4) + ctx->GetS32(5)));

        /* L_003c3184 */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)4), ctx->GetU32(3));

        /* L_003c3188 */ ctx->SetS32(7, (int)(ctx->GetS32(5) + 8));

        /* L_003c3190 */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + (uint)4), ctx->GetU32(9));

        /* L_003c3194 */ ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(7)));

        /* L_003c3198 */ Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(5));

        /* L_003c319c */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)4), ctx->GetU32(10));

        /* L_003c31a0 */ Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(9));

        /* L_003c31a4 */ ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)48)));
        }

        /* L_003c31ac */ ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)32)));

        /* L_003c31b0 */ ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)16)));

        /* L_003c31b4 */ ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        /* L_003c31b8 */ ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));

        // Register 2 carries the result: 0 after every try failed, otherwise the data start. The
        // success path leaves a word 0 at that start and, at +4, a block word whose size is
        // (remaining & 0x7FFFFFF8) - 16, with bits 0-2 and 31 taken from (remaining | 1). Two
        // 8-byte markers follow: (size, 8) and then (8, 9). For a 4096-byte region at 0x1000 the
        // data starts at 0x1030 and 4048 bytes remain. The block word is then 4033 (4032 | 1), and
        // the markers sit at 0x1FF0 and 0x1FF8, ending exactly at 0x2000.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ===============================================================
    //  StreamingModule_UpdateHandleRange @ 0x3C3180
    //  StreamingModule_UpdateHandleRange
    // ===============================================================
    public static void sub_003C3180(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the body is skipped. The owner from register 4 is held in
        // register 22. The word at owner+1340 is saved at the stack top; when it is nonzero,
        // sub_003D8428 is called with it now and sub_003D8510 with it after the scan. Register 30
        // accumulates the released bytes and starts at zero, and owner+52 is parked at stack+4 for
        // later. If the head's next pointer at owner+1136 points back to the head at owner+1100,
        // the list is empty, the scan is skipped and 0 is returned.
        if (RuntimeDispatcher.CheckEntry(0x003C3180, ctx, ram)) return;
        /* L_003c3180 */ ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFF50)));

        /* L_003c3184 */ Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)64), ctx->GetVec(22));

        /* L_003c3188 */ Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)160), ctx->GetVec(16));

        /* L_003c318c */ ctx->SetU64(22, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));

        /* L_003c3190 */ Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)144), ctx->GetVec(17));

        /* L_003c3194 */ Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)128), ctx->GetVec(18));

        /* L_003c3198 */ Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)112), ctx->GetVec(19));

        /* L_003c319c */ Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)96), ctx->GetVec(20));

        /* L_003c31a0 */ Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)80), ctx->GetVec(21));

        /* L_003c31a4 */ Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)48), ctx->GetVec(23));

        /* L_003c31a8 */ Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)32), ctx->GetVec(30));

        /* L_003c31ac */ Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + (uint)16), ctx->GetU64(31));

        /* L_003c31b4 */ ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(22) + (uint)1340)));

        /* L_003c31b8 */ var b = ctx->GetU64(4) == ctx->GetU64(0);
        /* L_003c31bc */ Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));

        /* L_003c31c0 */ if (!b)
        {
        /* L_003c31c0 */ ctx->SetU64(31, unchecked((ulong)3944900));

        /* L_003c31c4 */ sub_003D8428(ctx, ram);
        }
        /* L_003c31cc */ ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(22) + (uint)1136)));

        /* L_003c31d4 */ ctx->SetS32(23, (int)(ctx->GetS32(22) + 1100));

        /* L_003c31d8 */ var c = ctx->GetU64(16) == ctx->GetU64(23);
        /* L_003c31dc */ ctx->SetU64(30, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));

        /* L_003c31e0 */ if (!c)
        {
        /* L_003c31e4 */ ctx->SetS32(2, (int)(ctx->GetS32(22) + 52));

        /* L_003c31e8 */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)4), ctx->GetU32(2));

        /* L_003c31ec */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + (uint)16)));

        // Only nodes whose [+16] is nonzero are examined; sub_003C3028 writes zero there for a
        // region created while the list was empty. A region ends at node + [node+4], and the
        // marker 16 bytes before that end holds the size of the last block, with a flag at +4.
        // When that flag's bit 0 is clear, the block start is the marker minus its size. If that
        // start lies less than 16 bytes past the data start at [node], the region is one free
        // block: end 0x2000 gives marker 0x1FF0, size 4032 and start 0x1030, which passes. After a
        // release the walk resumes from the node's former previous neighbour, so no node is
        // skipped.
        while (true)
        {
        /* L_003c31f8 */ if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        /* L_003c31fc */ ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + (uint)36)));
        }
        else
        {
        /* L_003c3204 */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + (uint)4)));

        /* L_003c3208 */ ctx->SetS32(3, (int)(ctx->GetS32(16) + ctx->GetS32(2)));

        /* L_003c320c */ ctx->SetS32(4, (int)(ctx->GetS32(3) + -16));

        /* L_003c3210 */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)4)));

        /* L_003c3214 */ ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1));

        /* L_003c3218 */ if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        /* L_003c31fc */ ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + (uint)36)));
        }
        else
        {
        /* L_003c321c */ ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + (uint)4294967280)));

        /* L_003c3220 */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

        /* L_003c3224 */ ctx->SetS32(17, (int)(ctx->GetS32(4) - ctx->GetS32(3)));

        /* L_003c3228 */ ctx->SetS32(2, (int)(ctx->GetS32(2) + 16));

            /* L_003c322c */ ctx->SetU64(2, (ulong)((ctx->GetU64(17) < ctx->GetU64(2)) ? 1 : 0));

        /* L_003c3230 */ var d = ctx->GetU64(2) == ctx->GetU64(0);
            /* L_003c3234 */ ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));

            /* L_003c3238 */ if (!d)
            {
        /* L_003c323c */ ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + (uint)8)));

        /* L_003c3240 */ ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + (uint)12)));

            /* L_003c3244 */ ctx->SetU64(18, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));

            /* L_003c3248 */ ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));

            /* L_003c324c */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(21) + (uint)12), ctx->GetU32(20));

        /* L_003c3250 */ ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + (uint)12)));

        /* L_003c3254 */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + (uint)8)));

        /* L_003c3258 */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + (uint)8), ctx->GetU32(2));

        /* L_003c325c */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + (uint)40)));

        /* L_003c3260 */ ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + (uint)36)));

        /* L_003c3264 */ ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + (uint)40)));

        /* L_003c3268 */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)40), ctx->GetU32(2));

        /* L_003c326c */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + (uint)36)));

        /* L_003c3270 */ ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + (uint)40)));

        /* L_003c3274 */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + (uint)36), ctx->GetU32(2));

        /* L_003c3278 */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + (uint)16)));

        /* L_003c327c */ var e = ctx->GetU64(2) == ctx->GetU64(0);
            /* L_003c3280 */ ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + (uint)4)));

            /* L_003c3284 */ if (!e)
            {
        /* L_003c3288 */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + (uint)28)));

            /* L_003c328c */ if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
        /* L_003c3290 */ ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + (uint)32)));

        /* L_003c3294 */ ctx->SetU64(6, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));

        /* L_003c3298 */ ctx->SetU64(31, unchecked((ulong)3945092));

        /* L_003c329c */ ctx->SetU64(4, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));

        /* L_003c32a0 */ RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        /* L_003c32a4 */ ctx->SetS32(6, (int)1);
            }
            }
        /* L_003c32a8 */ if (ctx->GetU64(6) == ctx->GetU64(0))
        {
        /* L_003c32ac */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + (uint)8), ctx->GetU32(21));

        /* L_003c32e4 */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + (uint)12), ctx->GetU32(20));

        /* L_003c32e8 */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(21) + (uint)12), ctx->GetU32(17));

        /* L_003c32ec */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(20) + (uint)8), ctx->GetU32(17));

        /* L_003c32f0 */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + (uint)40), ctx->GetU32(16));

        /* L_003c32f4 */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + (uint)36)));

        /* L_003c32f8 */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + (uint)36), ctx->GetU32(2));

        /* L_003c32fc */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + (uint)36), ctx->GetU32(18));

        /* L_003c3300 */ ctx->SetU64(16, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));

        /* L_003c3304 */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + (uint)36)));

        /* L_003c3308 */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + (uint)40), ctx->GetU32(18));
        }
        else
        {
            /* L_003c32b4 */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(22) + (uint)1092)));

            /* L_003c32b8 */ var g = !(ctx->GetU64(17) == ctx->GetU64(2));
            /* L_003c32bc */ ctx->SetS32(30, (int)(ctx->GetS32(30) + ctx->GetS32(19)));

            /* L_003c32c0 */ if (!g)
            {
        /* L_003c32c4 */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)4)));

        /* L_003c32c8 */ ctx->SetU64(4, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));

        /* L_003c32cc */ ctx->SetU64(31, unchecked((ulong)3945132));

        /* L_003c32cc */ Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(22) + (uint)1092), ctx->GetU32(2));

        /* L_003c32d0 */ sub_003C1480(ctx, ram);
            }
        }
            }
                /* L_003c331c */ ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + (uint)36)));
        }
        }

        /* L_003c3324 */ if (ctx->GetU64(16) == ctx->GetU64(23)) break;
        /* L_003c31ec */ ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + (uint)16)));
        }
        }
        /* L_003c332c */ ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));

        /* L_003c3330 */ var i = ctx->GetU64(4) == ctx->GetU64(0);
        /* L_003c3334 */ ctx->SetU64(2, (ulong)(ctx->GetU64(30) + ctx->GetU64(0)));

        /* L_003c3338 */ if (!i)
    {
    /* L_003c333c */ ctx->SetU64(31, unchecked((ulong)3945212));

    /* L_003c3340 */ sub_003D8510(ctx, ram);
            /* L_003c3348 */ ctx->SetU64(2, (ulong)(ctx->GetU64(30) + ctx->GetU64(0)));

    }
        /* L_003c334c */ ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)160)));

        /* L_003c3350 */ ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)144)));

        /* L_003c3354 */ ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)128)));

        /* L_003c3358 */ ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)112)));

        /* L_003c335c */ ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)96)));

        /* L_003c3360 */ ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)80)));

        /* L_003c3364 */ ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)64)));

        /* L_003c3368 */ ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)48)));

        /* L_003c336c */ ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)32)));

        /* L_003c3370 */ ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + (uint)16)));

        /* L_003c3374 */ ctx->SetS32(29, (int)(ctx->GetS32(29) + 176));

        // Register 2 returns the total from register 30. For each qualifying node, the node and
        // its free block (linked through +8 and +12) are unlinked first. If the node has a
        // callback at [node+28], it is invoked indirectly with the owner in register 4, the node
        // in register 5, the size [node+4] in register 6 and [node+32] in register 7, and that
        // size is added to the total. Without a callback both are relinked in place. When the
        // released block is the one at owner+1092, that field becomes owner+52 and sub_003C1480
        // runs with the owner.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
