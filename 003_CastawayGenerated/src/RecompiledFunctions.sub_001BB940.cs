/*
 * Grows a box of four ints outward, one step at a time, until it would break a rule. The box is
 * pointed to by register 5; it has low bounds at offsets 0 and 4 and high bounds at 8 and 12. It
 * may then trim one side to a ratio, and it returns 1 in register 2 if both extents are positive,
 * else 0 (also 0 on each early exit). The object at register 4 supplies settings through the
 * pointer at its offset 0, and a list of 20-byte boxes between the pointers at offsets 12 and 16.
 * sub_001BAD48 is called once on the starting box and again after each trial step; a step is kept
 * only if that result is unchanged, no listed box overlaps, the box stays within the result's box
 * and any size limit holds.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions {
    public static unsafe void sub_001BB940(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true the method returns at once, before any frame is built, so
        // nothing below runs.
        if (RuntimeDispatcher.CheckEntry(1816896u, ctx, ram)) return;
        // Reserves a 224-byte frame on the stack pointer (register 29). It holds the starting box
        // copy at +0, the four step deltas at +16, the working box at +32, the list-start slot at
        // +48 and saved registers from +64 up; the epilogue adds the same 224 back.
        ctx->SetS32(29, (ctx->GetS32(29) + -224));
        // Registers 16-23 and 30 are saved as full 128-bit values and register 31 as 64 bits,
        // because they serve as locals across calls to sub_001BAD48; the same slots are reloaded
        // before returning.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160u), ctx->GetVec(19));
        // Register 16 keeps the box address for the whole method; adding register 0, which always
        // reads zero, is a plain move.
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(30));
        // Register 19 keeps the object address for the whole method.
        ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192u), ctx->GetVec(17));
        // Register 30 is a budget of 200 counted steps for the growth loop, which ends when it
        // reaches zero.
        ctx->SetS32(30, 200);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetU64(31));
        // Register 3 gets the settings pointer stored at the object's first word; its fields +32
        // to +44 steer the rest of the method.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
        // Copies the 16-byte box to stack +0 with paired left/right loads and stores, which work
        // at any alignment; this copy keeps the starting bounds used later to centre the ratio
        // trim.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(16) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(16)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(16) + 15u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(16) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 15u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 8u));
        // Field +40 switches a size limit on, and field +44, kept in register 20, is that limit.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 40u)));
        bool f = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 44u)));
        // With the limit off, the early size test is skipped.
        if (f) goto L1;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
        // Height is field 12 minus field 4; if the limit is below it, the method returns 0 at
        // once. For example, bounds 10 and 60 give 50, and a limit of 40 fails.
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
        ctx->SetU64(2, (ctx->GetS64(20) < ctx->GetS64(2)) ? 1UL : 0UL);
        bool g = ctx->GetU64(2) != ctx->GetU64(0);
        // The return value 0 is set before the branch, so it is in place on the early exit.
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (g) goto L13;
        // Same test on the width (field 8 minus field 0): a limit not below it goes on to L1,
        // while a width over the limit falls through and returns 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
        ctx->SetU64(2, (ctx->GetS64(20) < ctx->GetS64(2)) ? 1UL : 0UL);
        bool h = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (h) goto L1;
        const int block0 = 1;
        // Register 16 is restored here because the jump lands past the L13 reload of it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208u)));
        if (block0 != 0) goto L14;
        L0:;
        // Reached with register 3 holding the byte offset of the overlapping entry. 0xCCCC0000 |
        // 0xCCCD is 0xCCCCCCCD, whose product with 5 is 1 modulo 2^32, so the low word of offset
        // times it is offset / 5 for any multiple of 20; the shift by 2 then divides by 4.
        // Example: offset 40 gives 8, then 2, the entry's index.
        ctx->SetS32(2, -859045888);
        ctx->SetU64(2, (ctx->GetU64(2) | 52429UL));
        long r0 = ((long)ctx->GetS32(3)) * (long)((long)ctx->GetS32(2));
        ctx->LO = (ulong)(int)r0; ctx->HI = (ulong)(int)(r0 >> 32);
        ctx->SetS32(3, (int)r0);
        const int block1 = 1;
        ctx->SetS32(4, (ctx->GetS32(3) >> 2));
        if (block1 != 0) goto L2;
        L1:;
        // Calls sub_001BAD48 with the object and the box as registers 4 and 5, after register 31
        // is given a fixed value as the return address. Its result is kept in register 17 as the
        // reference that every later trial step must reproduce.
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(31, 1817088UL);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_001BAD48(ctx, ram);
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        // 0x7FFF0000 | 0xFFFF is 0x7FFFFFFF, the largest int; a non-null result whose field +16
        // equals it makes the method return 0.
        bool k = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(2, 2147418112);
        if (!k)
        {
          ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 16u)));
          ctx->SetU64(2, (ctx->GetU64(2) | 65535UL));
          bool l = ctx->GetU64(3) == ctx->GetU64(2);
          ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
          if (l) goto L13;
        }
        // The 20-byte entries run from the pointer at object +12 to the end pointer at object +16.
        // The address object+12 is stored at stack +48 so the same scan can be repeated inside the
        // loop after calls have overwritten registers.
        ctx->SetS32(2, (ctx->GetS32(19) + 12));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12u)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u)));
        ctx->SetU64(7, (ctx->GetU64(4) + ctx->GetU64(0)));
        // An empty list, with start equal to end, means no overlap and index -1.
        if (ctx->GetU64(7) == ctx->GetU64(2))
        {
          ctx->SetS32(4, -1);
        }
        else
        {
          // Finds the first entry that strictly overlaps the box on both axes: box 0 < entry 8,
          // entry 0 < box 8, box 4 < entry 12 and entry 4 < box 12. Every test is strict, so boxes
          // that only touch at an edge do not count. Box field 0 is loaded once before the loop,
          // since it does not change during the scan.
          ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
          ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8u)));
          while(true)
          {
            ctx->SetU64(2, (ctx->GetS64(6) < ctx->GetS64(2)) ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
              ctx->SetS32(4, (ctx->GetS32(4) + 20));
            }
            else
            {
              ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
              ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
              ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? 1UL : 0UL);
              if (ctx->GetU64(2) == ctx->GetU64(0))
              {
                ctx->SetS32(4, (ctx->GetS32(4) + 20));
              }
              else
              {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12u)));
                ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                  ctx->SetS32(4, (ctx->GetS32(4) + 20));
                }
                else
                {
                  ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
                  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4u)));
                  ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? 1UL : 0UL);
                  bool m = ctx->GetU64(2) != ctx->GetU64(0);
                  // Byte offset of the overlapping entry from the list start; L0 turns it into an
                  // index.
                  ctx->SetS32(3, (ctx->GetS32(4) - ctx->GetS32(7)));
                  if (m) goto L0;
                  ctx->SetS32(4, (ctx->GetS32(4) + 20));
                }
              }
            }
            // The scan stops when the pointer, advanced 20 bytes per entry, equals the end
            // pointer.
            if (ctx->GetU64(4) == ctx->GetU64(5)) break;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8u)));
          }
          // No entry overlapped, so the index is -1.
          ctx->SetS32(4, -1);
        }
        L2:;
        ctx->SetS32(2, -1);
        // Any overlapping entry ends the method with 0; only a box clear of every entry is grown.
        bool n = ctx->GetU64(4) != ctx->GetU64(2);
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!n)
        {
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
          ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 40u)));
          bool o = ctx->GetU64(3) == ctx->GetU64(0);
          // Register 4 is -1 here, so register 3 is set exactly when the limit is at least 0; a
          // negative limit has 3 added so that the shift below rounds toward zero.
          ctx->SetU64(3, (ctx->GetS64(4) < ctx->GetS64(20)) ? 1UL : 0UL);
          if (!o)
          {
            const int block2 = 1;
            // The step size is the limit divided by 4, rounded toward zero, and at least 1: limit
            // 40 gives 10, and limit 2 gives 0, which becomes 1. With the limit off, the step is
            // 32.
            ctx->SetS32(2, (ctx->GetS32(20) + 3));
            if (ctx->GetU64(3) != 0UL) ctx->SetU64(2, (ctx->GetU64(20)));
            ctx->SetS32(4, 1);
            ctx->SetS32(5, (ctx->GetS32(2) >> 2));
            ctx->SetU64(3, (ctx->GetS64(0) < ctx->GetS64(5)) ? 1UL : 0UL);
            if (ctx->GetU64(3) == 0UL) ctx->SetU64(5, (ctx->GetU64(4)));
            if (block2 != 0) goto L3;
          }
          ctx->SetS32(5, 32);
          L3:;
          // Builds four deltas at stack +16, one per box field: -step for fields 0 and 4 and +step
          // for fields 8 and 12, so each trial moves a bound outward.
          ctx->SetS32(2, (ctx->GetS32(0) - ctx->GetS32(5)));
          Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 28u), ctx->GetU32(5));
          Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU32(2));
          // Register 22 is the field index 0-3, register 23 counts consecutive visits that found a
          // zero delta, and register 21 points at the delta array.
          ctx->SetU64(22, (ctx->GetU64(0) + ctx->GetU64(0)));
          Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetU32(5));
          ctx->SetU64(23, (ctx->GetU64(0) + ctx->GetU64(0)));
          Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20u), ctx->GetU32(2));
          ctx->SetS32(21, (ctx->GetS32(29) + 16));
          ctx->SetS32(2, (int)(ctx->GetU32(22) << 2));
          bool af;
          do
          {
            // Each pass reads delta[i]; a zero delta means that side has stopped moving.
            ctx->SetS32(7, (ctx->GetS32(21) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7))));
            bool q = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
            if (!q)
            {
              // Trial move: the delta is added to box field i in memory, so sub_001BAD48 and the
              // checks below see the moved box.
              ctx->SetS32(5, (ctx->GetS32(18) + ctx->GetS32(16)));
              ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
              ctx->SetS32(6, (ctx->GetS32(2) + ctx->GetS32(4)));
              Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5)), ctx->GetU32(6));
              ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
              ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 40u)));
              bool r = ctx->GetU64(3) == ctx->GetU64(0);
              // A nonzero delta resets the run of zero-delta visits.
              ctx->SetU64(23, (ctx->GetU64(0) + ctx->GetU64(0)));
              if (r) goto L5;
              // With the limit on, a move that makes the height or the width exceed it is undone
              // at once, without calling sub_001BAD48.
              ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
              ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
              ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
              ctx->SetU64(2, (ctx->GetS64(20) < ctx->GetS64(2)) ? 1UL : 0UL);
              bool s = ctx->GetU64(2) != ctx->GetU64(0);
              // Sign bit of the delta, added before the shift so that halving rounds toward zero.
              ctx->SetS32(2, (int)(ctx->GetU32(4) >> 31));
              if (!s)
              {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
                ctx->SetU64(2, (ctx->GetS64(20) < ctx->GetS64(2)) ? 1UL : 0UL);
                bool t = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(ctx->GetU32(4) >> 31));
                if (t) goto L5;
              }
              const int block4 = 1;
              // Undo: field i is set back to its new value minus the delta, and the delta is
              // halved, so -32 becomes -16 and -1 becomes 0. The index stays the same, so that
              // side is retried with the smaller step, and the budget in register 30 is not spent.
              ctx->SetS32(3, (ctx->GetS32(6) - ctx->GetS32(4)));
              ctx->SetS32(2, (ctx->GetS32(4) + ctx->GetS32(2)));
              Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5)), ctx->GetU32(3));
              ctx->SetS32(2, (ctx->GetS32(2) >> 1));
              Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7)), ctx->GetU32(2));
              if (block4 != 0) goto L11;
              L4:;
              // Same divide-by-20 as at L0, turning the byte offset of an overlapping entry into
              // its index.
              ctx->SetS32(2, -859045888);
              ctx->SetU64(2, (ctx->GetU64(2) | 52429UL));
              long r1 = ((long)ctx->GetS32(3)) * (long)((long)ctx->GetS32(2));
              ctx->LO = (ulong)(int)r1; ctx->HI = (ulong)(int)(r1 >> 32);
              ctx->SetS32(3, (int)r1);
              const int block5 = 1;
              ctx->SetS32(3, (ctx->GetS32(3) >> 2));
              if (block5 != 0) goto L6;
              L5:;
              // Calls sub_001BAD48 again for the moved box; a result that differs from the first
              // one in register 17 rolls the move back at L8.
              ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
              ctx->SetU64(31, 1817496UL);
              ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
              sub_001BAD48(ctx, ram);
              bool w = ctx->GetU64(2) != ctx->GetU64(17);
              ctx->SetS32(6, (ctx->GetS32(21) + ctx->GetS32(18)));
              if (w) goto L8;
              bool aa = ctx->GetU64(17) == ctx->GetU64(0);
              ctx->SetS32(2, 2147418112);
              // A non-null result whose field +16 is the largest int also rolls the move back.
              if (!aa)
              {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 16u)));
                ctx->SetU64(2, (ctx->GetU64(2) | 65535UL));
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                  ctx->SetS32(5, (ctx->GetS32(18) + ctx->GetS32(16)));
                  goto L9;
                }
              }
              // Repeats the overlap scan, reloading the list start through the address saved at
              // stack +48.
              ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
              ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12u)));
              ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u)));
              bool y = ctx->GetU64(4) == ctx->GetU64(2);
              ctx->SetU64(7, (ctx->GetU64(4) + ctx->GetU64(0)));
              if (!y)
              {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8u)));
                while(true)
                {
                  ctx->SetU64(2, (ctx->GetS64(6) < ctx->GetS64(2)) ? 1UL : 0UL);
                  if (ctx->GetU64(2) == ctx->GetU64(0))
                  {
                    ctx->SetS32(4, (ctx->GetS32(4) + 20));
                  }
                  else
                  {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                    ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                      ctx->SetS32(4, (ctx->GetS32(4) + 20));
                    }
                    else
                    {
                      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12u)));
                      ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? 1UL : 0UL);
                      if (ctx->GetU64(2) == ctx->GetU64(0))
                      {
                        ctx->SetS32(4, (ctx->GetS32(4) + 20));
                      }
                      else
                      {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4u)));
                        ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? 1UL : 0UL);
                        bool z = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(3, (ctx->GetS32(4) - ctx->GetS32(7)));
                        if (z) goto L4;
                        ctx->SetS32(4, (ctx->GetS32(4) + 20));
                      }
                    }
                  }
                  if (ctx->GetU64(4) == ctx->GetU64(5)) break;
                  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8u)));
                }
              }
              // No overlap was found in the rescan, so the index is -1.
              ctx->SetS32(3, -1);
              L6:;
              ctx->SetS32(2, -1);
              // An overlap rolls the move back; without one, the box must still lie within the
              // result's box, if there is a result.
              bool ab = ctx->GetU64(3) != ctx->GetU64(2);
              if (ab)
              {
                ctx->SetS32(6, (ctx->GetS32(21) + ctx->GetS32(18)));
              }
              else
              {
                bool ac = ctx->GetU64(17) == ctx->GetU64(0);
                if (!ac)
                {
                  ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                }
                else
                {
                  // A null result gives no box to stay inside, so the move is accepted.
                  const int block6 = 1;
                  ctx->SetS32(4, 1);
                  if (block6 != 0) goto L7;
                }
                // Register 4 becomes 1 only if the moved box lies within the result's ints at +0
                // to +12: box 4 >= result 4, box 12 <= result 12, box 0 >= result 0 and box 8 <=
                // result 8.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4u)));
                ctx->SetU64(3, (ctx->GetS64(3) < ctx->GetS64(2)) ? 1UL : 0UL);
                bool ad = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!ad)
                {
                  ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
                  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12u)));
                  ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? 1UL : 0UL);
                  if (ctx->GetU64(2) == ctx->GetU64(0))
                  {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                    ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
                      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8u)));
                      ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? 1UL : 0UL);
                      ctx->SetU64(4, (ctx->GetU64(2) ^ 1UL));
                    }
                  }
                }
                L7:;
                // An accepted move keeps the new bound and goes on to the next field at L10.
                bool ae = ctx->GetU64(4) != ctx->GetU64(0);
                ctx->SetS32(2, (ctx->GetS32(22) + 1));
                if (ae) goto L10;
                ctx->SetS32(6, (ctx->GetS32(21) + ctx->GetS32(18)));
              }
              L8:;
              // Shared rollback: field i becomes its value minus delta[i], then the delta is
              // halved toward zero, so 5 becomes 2 and -5 becomes -2.
              ctx->SetS32(5, (ctx->GetS32(18) + ctx->GetS32(16)));
              L9:;
              ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
              ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
              ctx->SetS32(2, (int)(ctx->GetU32(3) >> 31));
              ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(2)));
              ctx->SetS32(4, (ctx->GetS32(4) - ctx->GetS32(3)));
              ctx->SetS32(2, (ctx->GetS32(2) >> 1));
              Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5)), ctx->GetU32(4));
              const int block7 = 1;
              Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6)), ctx->GetU32(2));
              if (block7 != 0) goto L11;
            }
            // A zero delta adds one to the run of zero-delta visits and moves on to the next
            // field.
            ctx->SetS32(23, (ctx->GetS32(23) + 1));
            ctx->SetS32(2, (ctx->GetS32(22) + 1));
            L10:;
            // Only accepted moves and zero-delta visits spend the budget of 200; once it is used
            // up the loop ends, even if some deltas are still nonzero.
            ctx->SetS32(30, (ctx->GetS32(30) + -1));
            bool ag = ctx->GetU64(30) == ctx->GetU64(0);
            // The index wraps with & 3, so the fields are visited in the order 0, 4, 8, 12 and
            // then again.
            ctx->SetU64(22, (ctx->GetU64(2) & 3UL));
            if (ag) break;
            L11:;
            // Loops until four visits in a row find zero deltas, which means every side has
            // stopped.
            ctx->SetU64(2, (ctx->GetS64(23) < 4L) ? 1UL : 0UL);
            af = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, (int)(ctx->GetU32(22) << 2));
          } while (af);
          // Settings field +32 switches on trimming to a ratio, whose integer value comes from
          // field +36.
          ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 32u)));
          if (ctx->GetU64(2) == ctx->GetU64(0))
          {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
          }
          else
          {
            // The grown box is copied to stack +32; the trim edits this copy and L12 writes it
            // back over the box.
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
            ctx->SetS32(7, (ctx->GetS32(11) - ctx->GetS32(9)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(16) + 7u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(16)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(16) + 15u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(16) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 39u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 32u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 47u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 40u));
            ctx->SetS32(6, (ctx->GetS32(10) - ctx->GetS32(8)));
            // A width smaller than the height selects the height trim; otherwise the width trim
            // below runs.
            ctx->SetU64(2, (ctx->GetS64(6) < ctx->GetS64(7)) ? 1UL : 0UL);
            bool ah = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36u)));
            if (!ah)
            {
              // Converts height, width and ratio to floats and tests ratio < height / width; the
              // integer product width * ratio becomes the allowed height. Example: width 10,
              // height 50 and ratio 2 give 5.0 > 2, so the height becomes 20.
              ctx->SetFpuBits(0, (ctx->GetU32(7)));
              ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
              ctx->SetFpuBits(1, (ctx->GetU32(6)));
              ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
              ctx->SetFpuBits(2, (ctx->GetU32(2)));
              ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
              ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
              ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
              bool ai = !ctx->Cop1Condition;
              long r2 = ((long)ctx->GetS32(6)) * (long)((long)ctx->GetS32(2));
              ctx->LO = (ulong)(int)r2; ctx->HI = (ulong)(int)(r2 >> 32);
              ctx->SetS32(7, (int)r2);
              if (ai) goto L12;
              // Centres the new height on the starting box copy at stack +0: the centre is (field
              // 4 + field 12) halved toward zero, new low = centre - height/2 and new high = new
              // low + height. Starting bounds 20 and 40 with height 20 give centre 30, so the new
              // bounds are 20 and 40.
              ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 12u)));
              ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
              ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36u)));
              ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
              ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
              ctx->SetS32(2, (int)(ctx->GetU32(3) >> 31));
              ctx->SetS32(4, (int)(ctx->GetU32(7) >> 31));
              ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
              ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4)));
              ctx->SetS32(4, (ctx->GetS32(4) >> 1));
              ctx->SetS32(2, (ctx->GetS32(0) - ctx->GetS32(5)));
              ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(4)));
              ctx->SetS32(3, (ctx->GetS32(3) >> 1));
              ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
              ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(7)));
              ctx->SetS32(3, (ctx->GetS32(4) + ctx->GetS32(2)));
              ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(2)));
              ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40u)));
              // If the new low falls below the grown low bound in register 9, both bounds shift up
              // by the gap so that the low matches it.
              ctx->SetU64(2, (ctx->GetS64(5) < ctx->GetS64(9)) ? 1UL : 0UL);
              Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36u), ctx->GetU32(5));
              bool aj = ctx->GetU64(2) == ctx->GetU64(0);
              Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 44u), ctx->GetU32(3));
              if (!aj)
              {
                ctx->SetS32(2, (ctx->GetS32(9) - ctx->GetS32(5)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36u), ctx->GetU32(9));
                ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(2)));
                const int block8 = 1;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 44u), ctx->GetU32(2));
                if (block8 != 0) goto L12;
              }
              // Otherwise, if the new high passes the grown high bound in register 11, both bounds
              // shift down so that the high matches it; a height that already fits is not shifted.
              ctx->SetU64(2, (ctx->GetS64(11) < ctx->GetS64(3)) ? 1UL : 0UL);
              bool ak = ctx->GetU64(2) == ctx->GetU64(0);
              ctx->SetS32(2, (ctx->GetS32(11) - ctx->GetS32(3)));
              if (ak) goto L12;
              Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU32(8));
              ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
              Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40u), ctx->GetU32(6));
              ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(2)));
              Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 44u), ctx->GetU32(3));
              const int block9 = 1;
              Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36u), ctx->GetU32(2));
              if (block9 != 0) goto L12;
            }
            // Width trim, mirroring the height case: when ratio < width / height, the width
            // becomes height * ratio, centred on fields 0 and 8 of the starting copy.
            ctx->SetFpuBits(0, (ctx->GetU32(6)));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, (ctx->GetU32(7)));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->SetFpuBits(2, (ctx->GetU32(2)));
            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
            bool al = !ctx->Cop1Condition;
            long r3 = ((long)ctx->GetS32(7)) * (long)((long)ctx->GetS32(2));
            ctx->LO = (ulong)(int)r3; ctx->HI = (ulong)(int)(r3 >> 32);
            ctx->SetS32(6, (int)r3);
            if (!al)
            {
              ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8u)));
              ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
              ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
              ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
              ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36u)));
              ctx->SetS32(2, (int)(ctx->GetU32(3) >> 31));
              ctx->SetS32(4, (int)(ctx->GetU32(6) >> 31));
              ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
              ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
              ctx->SetS32(4, (ctx->GetS32(4) >> 1));
              ctx->SetS32(2, (ctx->GetS32(0) - ctx->GetS32(5)));
              ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(4)));
              ctx->SetS32(3, (ctx->GetS32(3) >> 1));
              ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
              ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(6)));
              ctx->SetS32(3, (ctx->GetS32(4) + ctx->GetS32(2)));
              ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(2)));
              ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 44u)));
              // Shifts both bounds up if the new low falls below the grown low bound in register
              // 8.
              ctx->SetU64(2, (ctx->GetS64(5) < ctx->GetS64(8)) ? 1UL : 0UL);
              Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU32(5));
              bool am = ctx->GetU64(2) == ctx->GetU64(0);
              Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40u), ctx->GetU32(3));
              if (!am)
              {
                ctx->SetS32(2, (ctx->GetS32(8) - ctx->GetS32(5)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU32(8));
                ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(2)));
                const int block10 = 1;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40u), ctx->GetU32(2));
                if (block10 != 0) goto L12;
              }
              // Otherwise shifts both bounds down if the new high passes the grown high bound in
              // register 10.
              ctx->SetU64(2, (ctx->GetS64(10) < ctx->GetS64(3)) ? 1UL : 0UL);
              bool an = ctx->GetU64(2) == ctx->GetU64(0);
              ctx->SetS32(2, (ctx->GetS32(10) - ctx->GetS32(3)));
              if (!an)
              {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36u), ctx->GetU32(7));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 44u), ctx->GetU32(4));
                ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40u), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU32(2));
              }
            }
            L12:;
            // Writes the working copy at stack +32 back over the box, using loads and stores that
            // work at any alignment.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 39u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 32u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 47u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 40u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(16) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(16)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(16) + 15u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(16) + 8u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
          }
          // Returns 1 only when field 4 < field 12 and field 0 < field 8, that is, when both
          // extents are positive; otherwise it returns 0.
          ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
          ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? 1UL : 0UL);
          bool aq = ctx->GetU64(2) == ctx->GetU64(0);
          ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
          if (!aq)
          {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
            ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? 1UL : 0UL);
            bool ar = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (ar)
            {
              ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
          }
        }
        L13:;
        // Restores each saved register from the frame and pops 224 bytes, then passes the return
        // address in register 31 to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208u)));
        L14:;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 224));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
