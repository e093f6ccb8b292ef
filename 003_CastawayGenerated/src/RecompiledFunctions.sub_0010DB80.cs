/*
 * Searches a list of entries for the nearest one whose box is hit by a ray. It returns that entry,
 * or 0, in register 2 and writes the hit distance through the pointer passed in register 6. When
 * the flag word at 4784128 + 7828 is set, it first rebuilds the list from a pointer array, keeping
 * only entries that pass four field checks, and then clears the flag. The list uses the header at
 * 5308416 − 22256, whose end word is at +4 and capacity at +8, with its start word at 5308416 −
 * 20776. For each listed entry, a call through the entry's table yields two three-float corners.
 * The slab test runs when at least one corner lies within the squared threshold in F12 of the
 * origin, and a closer hit that passes two more entry callbacks replaces the best so far.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Expects register 7 + 640 to hold the three-float ray origin and register 5 to point at three
    /// floats used as the ray direction. Register 6 must point at a float that receives the best
    /// distance, and F12 must hold the squared-distance threshold.
    /// </summary>
    public static void sub_0010DB80(CpuContext* ctx, byte* ram)
    {
        // Function: sub_0010DB80 @ 0x0010DB80
        if (CheckEntry(0x0010DB80, ctx, ram))
            return;
        // Opens a 448-byte frame on register 29. Every stack offset used below, from 0 to 432,
        // lies inside it, and the +448 at the end must stay in step with this value.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -448));
        // Register 2 holds 5308416 only as a base for the load at +20136. Register 3 is built as
        // 131072 | 32768 = 163840, which is added to register 20 for the count lookup.
        ctx->SetS32(2, (int)5308416);
        Write128(ctx, ram, (uint)ctx->GetU32(29) + 288, ctx->GetVec(21));
        ctx->SetS32(3, (int)131072);
        Write128(ctx, ram, (uint)ctx->GetU32(29) + 272, ctx->GetVec(22));
        ctx->SetU64(3, ctx->GetU64(3) | 32768);
        // The epilogue restores registers from these stack slots. Vector registers 16 to 23 and 30
        // go to 240 to 368, register 31 to 224, and FPU registers 20 to 26 to 384 to 432.
        Write32(ctx, ram, (uint)ctx->GetU32(29) + 424, ctx->GetFpuBits(25));
        ctx->SetS32(4, (int)4784128);
        Write32(ctx, ram, (uint)ctx->GetU32(29) + 416, ctx->GetFpuBits(24));
        // Register 21 keeps 4784128, not the incoming argument, because register 4 was reloaded
        // just before. The rebuild branch later clears the flag at register 21 + 7828.
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, (uint)ctx->GetU32(29) + 368, ctx->GetVec(16));
        // Register 22 keeps the incoming register 5, the pointer to the three direction floats
        // that the slab test walks one axis at a time.
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, (uint)ctx->GetU32(29) + 352, ctx->GetVec(17));
        Write128(ctx, ram, (uint)ctx->GetU32(29) + 336, ctx->GetVec(18));
        Write128(ctx, ram, (uint)ctx->GetU32(29) + 320, ctx->GetVec(19));
        Write128(ctx, ram, (uint)ctx->GetU32(29) + 304, ctx->GetVec(20));
        Write128(ctx, ram, (uint)ctx->GetU32(29) + 256, ctx->GetVec(23));
        Write128(ctx, ram, (uint)ctx->GetU32(29) + 240, ctx->GetVec(30));
        Write64(ctx, ram, (uint)ctx->GetU32(29) + 224, ctx->GetU64(31));
        Write32(ctx, ram, (uint)ctx->GetU32(29) + 432, ctx->GetFpuBits(26));
        Write32(ctx, ram, (uint)ctx->GetU32(29) + 408, ctx->GetFpuBits(23));
        Write32(ctx, ram, (uint)ctx->GetU32(29) + 400, ctx->GetFpuBits(22));
        Write32(ctx, ram, (uint)ctx->GetU32(29) + 392, ctx->GetFpuBits(21));
        Write32(ctx, ram, (uint)ctx->GetU32(29) + 384, ctx->GetFpuBits(20));
        // Register 8 gets the pointer stored at 5308416 + 20136. Its word at +28 becomes register
        // 20, the block that holds both the entry count and the entry pointer array.
        ctx->SetS32(8, (int)Read32(ctx, ram, (uint)ctx->GetU32(2) + 20136));
        // The floats at register 7 + 640, +644 and +648 are copied to stack 0, 4 and 8. This local
        // copy is the origin for every distance and slab computation below.
        ctx->SetFpuBits(0, Read32(ctx, ram, (uint)ctx->GetU32(7) + 640));
        ctx->SetS32(2, (int)4849664);
        // The output pointer from register 6 is kept at stack 212 because register 6 is reused
        // later as an argument and as a loop bound.
        Write32(ctx, ram, (uint)ctx->GetU32(29) + 212, ctx->GetU32(6));
        ctx->SetS32(7, (int)(ctx->GetS32(7) + 640));
        Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetFpuBits(0));
        // F24 starts as the float at 4849664 + 30480 and holds the best distance so far. It is
        // written through the output pointer at once, so the caller sees this value when no entry
        // is accepted.
        ctx->SetFpuBits(24, Read32(ctx, ram, (uint)ctx->GetU32(2) + 30480));
        ctx->SetFpuBits(0, Read32(ctx, ram, (uint)ctx->GetU32(7) + 4));
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        // Stack 216 holds the best entry found. It starts at 0, so 0 is returned when nothing
        // qualifies.
        Write32(ctx, ram, (uint)ctx->GetU32(29) + 216, ctx->GetU32(0));
        Write32(ctx, ram, (uint)ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
        ctx->SetFpuBits(0, Read32(ctx, ram, (uint)ctx->GetU32(7) + 8));
        Write32(ctx, ram, (uint)ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
        ctx->SetS32(20, (int)Read32(ctx, ram, (uint)ctx->GetU32(8) + 28));
        ctx->SetS32(3, (int)(ctx->GetS32(20) + ctx->GetS32(3)));
        // The count is read from register 20 + 163840 + 22140 into register 19, and it bounds the
        // refill loop.
        ctx->SetS32(19, (int)Read32(ctx, ram, (uint)ctx->GetU32(3) + 22140));
        Write32(ctx, ram, (uint)ctx->GetU32(2), ctx->GetFpuBits(24));
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(4) + 7828));
        // A nonzero word at 4784128 + 7828 requests a rebuild of the list before the search. Zero
        // skips straight to the search.
        bool branch1 = ctx->GetU64(2) == ctx->GetU64(0);
        // F25 keeps the incoming F12 threshold and is compared against squared distances. With
        // 4.0, a corner at distance 1.5 (squared 2.25) counts as near, while one at distance 3
        // (squared 9) does not.
        ctx->SetFpuBits(25, ctx->GetFpuBits(12));
        if (!branch1)
        {
            ctx->SetS32(3, (int)5308416);
            // sub_00463750 receives the list start in register 4, the current end in register 5
            // and 0 in register 6. Register 31 is loaded before the call, as before every call
            // here.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(16, (int)(ctx->GetS32(3) + -22256));
            ctx->SetS32(18, (int)Read32(ctx, ram, (uint)ctx->GetU32(3) + unchecked((uint)-20776)));
            ctx->SetS32(17, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 4));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 1104976);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 4));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL));
            // The call's result in register 2 is compared with the reloaded end word. Both arms
            // finish by rereading the end word at header + 4 into register 2.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 4));
            }
            else
            {
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                bool branch2;
                do
                {
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL));
                    branch2 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                } while (branch2);
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 4));
            }
            // The end word is moved back by the byte span end − start taken before the call. For
            // example, start 4096 and end 4112 give a span of 16, so an unchanged end becomes 4096
            // and the list is empty.
            ctx->SetS32(3, (int)(ctx->GetS32(17) - ctx->GetS32(18)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
            // With a count of 0 or less the refill loop is skipped, which leaves the list as cut
            // back above.
            bool branch3 = ctx->GetS64(19) <= 0L;
            Write32(ctx, ram, (uint)ctx->GetU32(16) + 4, ctx->GetU32(2));
            if (!branch3)
            {
                ctx->SetS32(2, (int)131072);
                // Register 17 counts down from the entry count, and register 16 walks the pointer
                // array at register 20 + 131072 + 46716 in 4-byte steps. Each arm decrements the
                // counter exactly once, so exactly count slots are visited.
                ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) | 46716);
                ctx->SetS32(16, (int)(ctx->GetS32(20) + ctx->GetS32(2)));
                bool branch4;
                do
                {
                    // An entry is appended only when its word at +40 is nonzero, its words at +48
                    // and +1044 are zero, and its word at +896 has both the 16 and 32 bits clear.
                    // Any other entry is skipped.
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(16)));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(3) + 40));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(3) + 48));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(3) + 1044));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(3) + 896));
                                // With mask 48, a flags word of 32 fails this test and a flags
                                // word of 15 passes it.
                                ctx->SetU64(2, ctx->GetU64(2) & 48);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(5, (int)5308416);
                                    // The entry pointer is parked at stack 16 so that the growth
                                    // call can receive its address in register 6.
                                    Write32(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetU32(3));
                                    ctx->SetS32(4, (int)(ctx->GetS32(5) + -22256));
                                    ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetU32(4) + 4));
                                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(4) + 8));
                                    // When the end is below the capacity word at header + 8, the
                                    // pointer is stored at the old end and the end moves up by 4.
                                    // Otherwise sub_0011CD58 gets the header, the end and the
                                    // address of stack 16.
                                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL));
                                    bool branch5 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(2, (int)(ctx->GetS32(5) + 4));
                                    if (!branch5)
                                    {
                                        Write32(ctx, ram, (uint)ctx->GetU32(4) + 4, ctx->GetU32(2));
                                        Write32(ctx, ram, (uint)ctx->GetU32(5), ctx->GetU32(3));
                                    }
                                    else
                                    {
                                        ctx->SetU64(31, 1105172);
                                        ctx->SetS32(6, (int)(ctx->GetS32(29) + 16));
                                        sub_0011CD58(ctx, ram);
                                    }
                                    ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
                                }
                                else
                                {
                                    ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
                                }
                            }
                            else
                            {
                                ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
                            }
                        }
                        else
                        {
                            ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
                        }
                    }
                    branch4 = ctx->GetU64(17) != ctx->GetU64(0);
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + 4));
                } while (branch4);
            }
            // Clearing the flag at 4784128 + 7828 makes later calls skip the rebuild until the
            // word is nonzero again.
            Write32(ctx, ram, (uint)ctx->GetU32(21) + 7828, ctx->GetU32(0));
        }
        ctx->SetS32(6, (int)5308416);
        // The search walks the list by index, with register 16 starting at 0.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)(ctx->GetS32(6) + -22256));
        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetU32(6) + unchecked((uint)-20776)));
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(2) + 4));
        // The entry count is (end − start) >> 2. For example, start 8192 and end 8204 give 12
        // bytes and 3 entries. It is kept at stack 220 and reread each pass because register 6 is
        // overwritten.
        ctx->SetS32(3, (int)(ctx->GetS32(3) - ctx->GetS32(4)));
        ctx->SetS32(3, (int)(ctx->GetS32(3) >> 2));
        bool branch7 = ctx->GetS64(3) <= 0L;
        Write32(ctx, ram, (uint)ctx->GetU32(29) + 220, ctx->GetU32(3));
        if (!branch7)
        {
            ctx->SetS32(2, (int)4849664);
            // F26 holds the same starting float as F24. It seeds both F20 and stack 208 each time
            // the slab test begins.
            ctx->SetFpuBits(26, Read32(ctx, ram, (uint)ctx->GetU32(2) + 30480));
            ctx->SetS32(7, (int)5308416);
            bool branch8;
            do
            {
                ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                // Register 20 becomes the list element at the current index, and the start word is
                // reread on every pass.
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(7) + unchecked((uint)-20776)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(20, (int)Read32(ctx, ram, (uint)ctx->GetU32(2)));
                // The entry's word at +24 points to a table. Its signed 16-bit value at +32 is
                // added to entry + 4 to form register 4, and its word at +36 is the call target.
                // Register 2 comes back pointing at six floats.
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(20) + 24));
                ctx->SetS32(5, (int)(ctx->GetS32(20) + 4));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetU32(3) + 32));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(3) + 36));
                uint callTarget1 = ctx->GetU32(2);
                ctx->SetU64(31, 1105280);
                ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                CallIndirect(callTarget1, ctx, ram);
                // The first three floats of the result, corner A, go to stack 32 to 40, and the
                // next three, corner B, go to stack 44 to 52. Each Left/Right pair moves 8 bytes,
                // and the Read32/Write32 pair moves the third float.
                LoadDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(2) + 7);
                LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(2));
                ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetU32(2) + 8));
                StoreDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(29) + 39);
                StoreDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(29) + 32);
                Write32(ctx, ram, (uint)ctx->GetU32(29) + 40, ctx->GetU32(5));
                // Register 3 marks that both corners are far from the origin. It is cleared before
                // the checks.
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                LoadDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(2) + 19);
                LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(2) + 12);
                ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetU32(2) + 20));
                StoreDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(29) + 51);
                StoreDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(29) + 44);
                Write32(ctx, ram, (uint)ctx->GetU32(29) + 52, ctx->GetU32(5));
                ctx->SetFpuBits(5, Read32(ctx, ram, (uint)ctx->GetU32(29)));
                ctx->SetFpuBits(6, Read32(ctx, ram, (uint)ctx->GetU32(29) + 4));
                ctx->SetFpuBits(0, Read32(ctx, ram, (uint)ctx->GetU32(29) + 32));
                ctx->SetFpuBits(1, Read32(ctx, ram, (uint)ctx->GetU32(29) + 36));
                // A − origin is stored at stack 64 to 72, and its squared length goes into F3. For
                // example, A = (3,4,0) with the origin at 0 gives 25.
                ctx->F[0] = Sub(ctx->F[0], ctx->F[5]);
                ctx->SetFpuBits(7, Read32(ctx, ram, (uint)ctx->GetU32(29) + 8));
                ctx->F[1] = Sub(ctx->F[1], ctx->F[6]);
                ctx->SetFpuBits(2, Read32(ctx, ram, (uint)ctx->GetU32(29) + 40));
                ctx->F[3] = Mul(ctx->F[0], ctx->F[0]);
                Write32(ctx, ram, (uint)ctx->GetU32(29) + 64, ctx->GetFpuBits(0));
                ctx->F[2] = Sub(ctx->F[2], ctx->F[7]);
                Write32(ctx, ram, (uint)ctx->GetU32(29) + 68, ctx->GetFpuBits(1));
                ctx->F[4] = Mul(ctx->F[1], ctx->F[1]);
                ctx->F[0] = Mul(ctx->F[2], ctx->F[2]);
                ctx->F[3] = Add(ctx->F[3], ctx->F[4]);
                ctx->F[3] = Add(ctx->F[3], ctx->F[0]);
                // CompareLe(F25, F3) is true when the threshold is at most the squared distance,
                // meaning A is far. Only then is B measured the same way.
                ctx->Cop1Condition = CompareLe(ctx->F[25], ctx->F[3]);
                bool branch9 = !ctx->Cop1Condition;
                Write32(ctx, ram, (uint)ctx->GetU32(29) + 72, ctx->GetFpuBits(2));
                if (!branch9)
                {
                    ctx->SetFpuBits(0, Read32(ctx, ram, (uint)ctx->GetU32(29) + 44));
                    ctx->SetFpuBits(1, Read32(ctx, ram, (uint)ctx->GetU32(29) + 48));
                    ctx->F[0] = Sub(ctx->F[0], ctx->F[5]);
                    ctx->SetFpuBits(2, Read32(ctx, ram, (uint)ctx->GetU32(29) + 52));
                    ctx->F[1] = Sub(ctx->F[1], ctx->F[6]);
                    ctx->F[2] = Sub(ctx->F[2], ctx->F[7]);
                    ctx->F[3] = Mul(ctx->F[0], ctx->F[0]);
                    Write32(ctx, ram, (uint)ctx->GetU32(29) + 80, ctx->GetFpuBits(0));
                    ctx->F[4] = Mul(ctx->F[1], ctx->F[1]);
                    Write32(ctx, ram, (uint)ctx->GetU32(29) + 84, ctx->GetFpuBits(1));
                    ctx->F[0] = Mul(ctx->F[2], ctx->F[2]);
                    ctx->F[3] = Add(ctx->F[3], ctx->F[4]);
                    ctx->F[3] = Add(ctx->F[3], ctx->F[0]);
                    ctx->Cop1Condition = CompareLe(ctx->F[25], ctx->F[3]);
                    bool branch10 = !ctx->Cop1Condition;
                    Write32(ctx, ram, (uint)ctx->GetU32(29) + 88, ctx->GetFpuBits(2));
                    if (!branch10)
                    {
                        // When both corners are far, register 3 is set to 1 and the slab test
                        // below is skipped for this entry.
                        ctx->SetS32(3, (int)1);
                    }
                }
                bool branch11 = ctx->GetU64(3) != ctx->GetU64(0);
                // Register 30 saves index + 1 because register 16 is reused as the direction
                // pointer inside the slab test.
                ctx->SetS32(30, (int)(ctx->GetS32(16) + 1));
                if (!branch11)
                {
                    // Corner A is copied to stack 112 to 120 and then 128 to 136, corner B to 96
                    // to 104 and then 140 to 148, and the origin to 160 to 168. Registers 17, 19
                    // and 18 then step through A, B and the origin alongside register 16 through
                    // the direction.
                    ctx->SetFpuBits(2, Read32(ctx, ram, (uint)ctx->GetU32(29) + 32));
                    ctx->SetS32(2, (int)4849664);
                    ctx->SetFpuBits(1, Read32(ctx, ram, (uint)ctx->GetU32(29) + 36));
                    ctx->SetS32(23, (int)(ctx->GetS32(29) + 208));
                    ctx->SetFpuBits(0, Read32(ctx, ram, (uint)ctx->GetU32(29) + 40));
                    ctx->SetFpuBits(20, ctx->GetFpuBits(26));
                    ctx->SetFpuBits(3, Read32(ctx, ram, (uint)ctx->GetU32(29) + 44));
                    // Register 21 counts axes from 0 to 2. F20 is the running smallest exit value,
                    // seeded from F26, and F21 is the running largest entry value, seeded from the
                    // float at 4849664 + 30484.
                    ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetFpuBits(4, Read32(ctx, ram, (uint)ctx->GetU32(29) + 48));
                    ctx->SetS32(19, (int)(ctx->GetS32(29) + 140));
                    ctx->SetFpuBits(5, Read32(ctx, ram, (uint)ctx->GetU32(29) + 52));
                    ctx->SetS32(18, (int)(ctx->GetS32(29) + 160));
                    Write32(ctx, ram, (uint)ctx->GetU32(29) + 112, ctx->GetFpuBits(2));
                    ctx->SetS32(17, (int)(ctx->GetS32(29) + 128));
                    Write32(ctx, ram, (uint)ctx->GetU32(29) + 116, ctx->GetFpuBits(1));
                    ctx->SetU64(16, ctx->GetU64(22) + ctx->GetU64(0));
                    Write32(ctx, ram, (uint)ctx->GetU32(29) + 120, ctx->GetFpuBits(0));
                    Write32(ctx, ram, (uint)ctx->GetU32(29) + 96, ctx->GetFpuBits(3));
                    Write32(ctx, ram, (uint)ctx->GetU32(29) + 100, ctx->GetFpuBits(4));
                    Write32(ctx, ram, (uint)ctx->GetU32(29) + 104, ctx->GetFpuBits(5));
                    Write32(ctx, ram, (uint)ctx->GetU32(29) + 208, ctx->GetFpuBits(26));
                    LoadDoubleLeft(ctx, ram, 3, (uint)ctx->GetU32(29) + 119);
                    LoadDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(29) + 112);
                    ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetU32(29) + 120));
                    StoreDoubleLeft(ctx, ram, 3, (uint)ctx->GetU32(29) + 135);
                    StoreDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(29) + 128);
                    Write32(ctx, ram, (uint)ctx->GetU32(29) + 136, ctx->GetU32(4));
                    LoadDoubleLeft(ctx, ram, 7, (uint)ctx->GetU32(29) + 103);
                    LoadDoubleRight(ctx, ram, 7, (uint)ctx->GetU32(29) + 96);
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(29) + 104));
                    StoreDoubleLeft(ctx, ram, 7, (uint)ctx->GetU32(29) + 147);
                    StoreDoubleRight(ctx, ram, 7, (uint)ctx->GetU32(29) + 140);
                    Write32(ctx, ram, (uint)ctx->GetU32(29) + 148, ctx->GetU32(3));
                    ctx->SetFpuBits(21, Read32(ctx, ram, (uint)ctx->GetU32(2) + 30484));
                    ctx->SetFpuBits(0, Read32(ctx, ram, (uint)ctx->GetU32(29)));
                    ctx->SetFpuBits(1, Read32(ctx, ram, (uint)ctx->GetU32(29) + 4));
                    ctx->SetFpuBits(2, Read32(ctx, ram, (uint)ctx->GetU32(29) + 8));
                    Write32(ctx, ram, (uint)ctx->GetU32(29) + 160, ctx->GetFpuBits(0));
                    Write32(ctx, ram, (uint)ctx->GetU32(29) + 164, ctx->GetFpuBits(1));
                    Write32(ctx, ram, (uint)ctx->GetU32(29) + 168, ctx->GetFpuBits(2));
                    // F23 receives the bit pattern 953221120 | 46871 and is the bound compared
                    // with the result of sub_0035D6E8. F22 is 0.0, taken from register 0.
                    ctx->SetS32(1, (int)953221120);
                    ctx->SetU64(1, ctx->GetU64(1) | 46871);
                    ctx->SetFpuBits(23, ctx->GetU32(1));
                    ctx->SetFpuBits(22, ctx->GetU32(0));
                    bool branch12;
                    bool leftEarly = false;
                    do
                    {
                        ctx->SetU64(31, 1105680);
                        ctx->SetFpuBits(12, Read32(ctx, ram, (uint)ctx->GetU32(16)));
                        // sub_0035D6E8 is called with the direction component in F12, and its F0
                        // result decides which slab rule applies on this axis.
                        sub_0035D6E8(ctx, ram);
                        ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[23]);
                        if (!ctx->Cop1Condition)
                        {
                            // For a usable component d, t1 = (A − O)/d and t2 = (B − O)/d are
                            // ordered so that F1 holds the smaller. For O = 0, A = 2 and B = 6, d
                            // = 2 gives 1 and 3, while d = −2 gives −1 and −3, swapped to −3 and
                            // −1.
                            ctx->SetFpuBits(3, Read32(ctx, ram, (uint)ctx->GetU32(18)));
                            ctx->SetFpuBits(1, Read32(ctx, ram, (uint)ctx->GetU32(17)));
                            ctx->SetFpuBits(2, Read32(ctx, ram, (uint)ctx->GetU32(19)));
                            ctx->F[1] = Sub(ctx->F[1], ctx->F[3]);
                            ctx->SetFpuBits(0, Read32(ctx, ram, (uint)ctx->GetU32(16)));
                            ctx->F[2] = Sub(ctx->F[2], ctx->F[3]);
                            ctx->F[1] = Div(ctx->F[1], ctx->F[0]);
                            ctx->F[2] = Div(ctx->F[2], ctx->F[0]);
                            ctx->Cop1Condition = CompareLt(ctx->F[2], ctx->F[1]);
                            bool branch16 = !ctx->Cop1Condition;
                            ctx->SetFpuBits(0, ctx->GetFpuBits(1));
                            if (!branch16)
                            {
                                ctx->SetFpuBits(1, ctx->GetFpuBits(2));
                                ctx->SetFpuBits(2, ctx->GetFpuBits(0));
                            }
                            // F21 grows to the largest entry value and F20 shrinks to the smallest
                            // exit value across the axes tested so far.
                            ctx->Cop1Condition = CompareLt(ctx->F[21], ctx->F[1]);
                            if (ctx->Cop1Condition)
                            {
                                ctx->SetFpuBits(21, ctx->GetFpuBits(1));
                            }
                            ctx->Cop1Condition = CompareLt(ctx->F[2], ctx->F[20]);
                            if (ctx->Cop1Condition)
                            {
                                ctx->SetFpuBits(20, ctx->GetFpuBits(2));
                            }
                            // The axis rejects the box when the smallest exit is below 0 or below
                            // the largest entry. Cop1Condition carries that result to the shared
                            // check after the branches.
                            ctx->Cop1Condition = CompareLt(ctx->F[20], ctx->F[22]);
                            bool branch17 = ctx->Cop1Condition;
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!branch17)
                            {
                                ctx->Cop1Condition = CompareLt(ctx->F[20], ctx->F[21]);
                            }
                        }
                        else
                        {
                            // When the component is not usable, the box is rejected on this axis
                            // unless the origin coordinate lies within [A, B]. For example, O = 5
                            // with A = 2 and B = 6 passes, but O = 7 fails.
                            ctx->SetFpuBits(1, Read32(ctx, ram, (uint)ctx->GetU32(18)));
                            ctx->SetFpuBits(0, Read32(ctx, ram, (uint)ctx->GetU32(17)));
                            ctx->Cop1Condition = CompareLt(ctx->F[1], ctx->F[0]);
                            bool branch14 = ctx->Cop1Condition;
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!branch14)
                            {
                                ctx->SetFpuBits(0, Read32(ctx, ram, (uint)ctx->GetU32(19)));
                                ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[1]);
                            }
                        }
                        // On rejection, register 2 stays 0 and the loop exits early, so stack 208
                        // keeps its seed value.
                        bool branch18 = ctx->Cop1Condition;
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (branch18)
                        {
                            leftEarly = true;
                            break;
                        }
                        ctx->SetS32(21, (int)(ctx->GetS32(21) + 1));
                        ctx->SetS32(19, (int)(ctx->GetS32(19) + 4));
                        ctx->SetS32(18, (int)(ctx->GetS32(18) + 4));
                        ctx->SetS32(17, (int)(ctx->GetS32(17) + 4));
                        // Three passes cover the three axes. Register 2 is 0 during the loop, so
                        // only a pass on every axis sets it to 1 below.
                        ctx->SetU64(2, (ctx->GetS64(21) < 3L ? 1UL : 0UL));
                        branch12 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + 4));
                    } while (branch12);
                    if (!leftEarly)
                    {
                        // After all three axes pass, register 2 is set to 1, stack 208 gets F20,
                        // and origin + direction × F20 goes to stack 176 to 184 and is copied to
                        // stack 64 to 72. For example, origin (0,0,0), direction (1,0,0) and F20 =
                        // 4 give (4,0,0).
                        ctx->SetFpuBits(3, Read32(ctx, ram, (uint)ctx->GetU32(22)));
                        ctx->SetS32(2, (int)1);
                        ctx->SetFpuBits(4, Read32(ctx, ram, (uint)ctx->GetU32(22) + 4));
                        ctx->SetFpuBits(5, Read32(ctx, ram, (uint)ctx->GetU32(22) + 8));
                        ctx->F[3] = Mul(ctx->F[3], ctx->F[20]);
                        Write32(ctx, ram, (uint)ctx->GetU32(23), ctx->GetFpuBits(20));
                        ctx->F[4] = Mul(ctx->F[4], ctx->F[20]);
                        ctx->F[5] = Mul(ctx->F[5], ctx->F[20]);
                        ctx->SetFpuBits(0, Read32(ctx, ram, (uint)ctx->GetU32(29) + 160));
                        ctx->SetFpuBits(1, Read32(ctx, ram, (uint)ctx->GetU32(29) + 164));
                        ctx->SetFpuBits(2, Read32(ctx, ram, (uint)ctx->GetU32(29) + 168));
                        ctx->F[0] = Add(ctx->F[0], ctx->F[3]);
                        ctx->F[1] = Add(ctx->F[1], ctx->F[4]);
                        Write32(ctx, ram, (uint)ctx->GetU32(29) + 192, ctx->GetFpuBits(3));
                        ctx->F[2] = Add(ctx->F[2], ctx->F[5]);
                        Write32(ctx, ram, (uint)ctx->GetU32(29) + 196, ctx->GetFpuBits(4));
                        Write32(ctx, ram, (uint)ctx->GetU32(29) + 176, ctx->GetFpuBits(0));
                        Write32(ctx, ram, (uint)ctx->GetU32(29) + 180, ctx->GetFpuBits(1));
                        Write32(ctx, ram, (uint)ctx->GetU32(29) + 184, ctx->GetFpuBits(2));
                        Write32(ctx, ram, (uint)ctx->GetU32(29) + 200, ctx->GetFpuBits(5));
                        LoadDoubleLeft(ctx, ram, 6, (uint)ctx->GetU32(29) + 183);
                        LoadDoubleRight(ctx, ram, 6, (uint)ctx->GetU32(29) + 176);
                        ctx->SetS32(7, (int)Read32(ctx, ram, (uint)ctx->GetU32(29) + 184));
                        StoreDoubleLeft(ctx, ram, 6, (uint)ctx->GetU32(29) + 71);
                        StoreDoubleRight(ctx, ram, 6, (uint)ctx->GetU32(29) + 64);
                        Write32(ctx, ram, (uint)ctx->GetU32(29) + 72, ctx->GetU32(7));
                    }
                    // F1 is 0.0. A hit is considered only if its distance at stack 208 is below
                    // the best in F24, not equal to 0 and greater than 0.
                    ctx->SetFpuBits(1, ctx->GetU32(0));
                    bool branch19 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetFpuBits(0, Read32(ctx, ram, (uint)ctx->GetU32(29) + 208));
                    if (!branch19)
                    {
                        ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[24]);
                        bool branch20 = !ctx->Cop1Condition;
                        ctx->SetS32(6, (int)Read32(ctx, ram, (uint)ctx->GetU32(29) + 220));
                        if (!branch20)
                        {
                            ctx->Cop1Condition = CompareEq(ctx->F[0], ctx->F[1]);
                            if (!ctx->Cop1Condition)
                            {
                                ctx->Cop1Condition = CompareLt(ctx->F[1], ctx->F[0]);
                                if (ctx->Cop1Condition)
                                {
                                    // When the entry's word at +72 is nonzero, it is called with
                                    // the entry's word at +68 in register 4. A zero word counts as
                                    // a result of 0, and only a result of 0 lets the entry
                                    // continue.
                                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(20) + 72));
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    }
                                    else
                                    {
                                        uint callTarget23 = ctx->GetU32(2);
                                        ctx->SetU64(31, 1106080);
                                        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetU32(20) + 68));
                                        CallIndirect(callTarget23, ctx, ram);
                                    }
                                    bool branch24 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(6, (int)Read32(ctx, ram, (uint)ctx->GetU32(29) + 220));
                                    if (branch24)
                                    {
                                        // A second call goes through the table at the entry's word
                                        // +0, with the adjustment at +352 and the target at +356.
                                        // A nonzero result accepts the entry: F24 and the output
                                        // float take the distance, and stack 216 records the
                                        // entry.
                                        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(20)));
                                        ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetU32(3) + 352));
                                        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(3) + 356));
                                        uint callTarget25 = ctx->GetU32(2);
                                        ctx->SetU64(31, 1106108);
                                        ctx->SetS32(4, (int)(ctx->GetS32(20) + ctx->GetS32(4)));
                                        CallIndirect(callTarget25, ctx, ram);
                                        bool branch26 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetU32(29) + 212));
                                        if (!branch26)
                                        {
                                            ctx->SetFpuBits(24, Read32(ctx, ram, (uint)ctx->GetU32(29) + 208));
                                            Write32(ctx, ram, (uint)ctx->GetU32(29) + 216, ctx->GetU32(20));
                                            Write32(ctx, ram, (uint)ctx->GetU32(5), ctx->GetFpuBits(24));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Register 16 takes the saved index + 1, and the loop runs while it is below the
                // count at stack 220 by signed compare. Register 7 is reset to 5308416 because the
                // slab block overwrote it.
                ctx->SetS32(6, (int)Read32(ctx, ram, (uint)ctx->GetU32(29) + 220));
                ctx->SetU64(16, ctx->GetU64(30) + ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(6) ? 1UL : 0UL));
                branch8 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(7, (int)5308416);
            } while (branch8);
        }
        // The best entry, or 0, becomes the return value in register 2 before the saved registers
        // are reloaded from their slots.
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(29) + 216));
        ctx->SetVec(16, Read128(ctx, ram, (uint)ctx->GetU32(29) + 368));
        ctx->SetVec(17, Read128(ctx, ram, (uint)ctx->GetU32(29) + 352));
        ctx->SetVec(18, Read128(ctx, ram, (uint)ctx->GetU32(29) + 336));
        ctx->SetVec(19, Read128(ctx, ram, (uint)ctx->GetU32(29) + 320));
        ctx->SetVec(20, Read128(ctx, ram, (uint)ctx->GetU32(29) + 304));
        ctx->SetVec(21, Read128(ctx, ram, (uint)ctx->GetU32(29) + 288));
        ctx->SetVec(22, Read128(ctx, ram, (uint)ctx->GetU32(29) + 272));
        ctx->SetVec(23, Read128(ctx, ram, (uint)ctx->GetU32(29) + 256));
        ctx->SetVec(30, Read128(ctx, ram, (uint)ctx->GetU32(29) + 240));
        ctx->SetU64(31, Read64(ctx, ram, (uint)ctx->GetU32(29) + 224));
        ctx->SetFpuBits(26, Read32(ctx, ram, (uint)ctx->GetU32(29) + 432));
        ctx->SetFpuBits(25, Read32(ctx, ram, (uint)ctx->GetU32(29) + 424));
        ctx->SetFpuBits(24, Read32(ctx, ram, (uint)ctx->GetU32(29) + 416));
        ctx->SetFpuBits(23, Read32(ctx, ram, (uint)ctx->GetU32(29) + 408));
        ctx->SetFpuBits(22, Read32(ctx, ram, (uint)ctx->GetU32(29) + 400));
        ctx->SetFpuBits(21, Read32(ctx, ram, (uint)ctx->GetU32(29) + 392));
        ctx->SetFpuBits(20, Read32(ctx, ram, (uint)ctx->GetU32(29) + 384));
        // This must match the −448 at entry so that register 29 is back at its incoming value.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 448));
        // OnReturn receives the register 31 value just restored from stack 224.
        OnReturn(ctx, ctx->GetU32(31));
    }
}
