/*
 * Guest MIPS routines run on the CpuContext register file and on guest memory through Ps2Memory,
 * following the MIPS convention the code shows: register 0 reads as zero, r4 and up carry
 * arguments, r2 or F0 carries the result, r29 is the stack pointer and r31 the return address.
 * Every routine first passes its own address to RuntimeDispatcher.CheckEntry and returns at once
 * when that yields true, and it leaves through RuntimeDispatcher.OnReturn with r31. Every routine
 * that calls another opens a stack frame and saves r31, plus any of r16/r17 it reuses. It sets r31
 * to a resume address before each call and restores everything before returning. The routines move
 * a node within a doubly linked list ordered by a computed key, wrap other routines around small
 * stores, turn a pair of 32-bit words into one float, and set up and test words in an object at
 * offsets 520 to 584.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
   // Function: sub_00432430 at 0x00432430
   public static unsafe void sub_00432430(CpuContext* ctx, byte* ram)
   {
      // The argument is this function's own guest address (4400176 = 0x00432430). When CheckEntry
      // returns true the whole body is skipped; the other routines below use the same pattern.
      if (RuntimeDispatcher.CheckEntry(4400176U, ctx, ram))
      {
         return;
      }

      // r5 is the node being placed. Its word at +4 points to another record, whose word at +16 is
      // paired with the node's own +16 word to form the node's sort key.
      ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 4U))));
      
      // r4 is copied to r8 because r4 is overwritten next. r8 is needed at the end as the base of
      // the word at +3388, which holds the list tail.
      ctx->SetU64(8, (ctx->GetU64(4) + ctx->GetU64(0)));
      ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 16U))));
      ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 16U))));
      ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 8U))));
      // Node links are +8 for next and +12 for previous. A node with no next neighbour leaves the
      // function with nothing written.
      var  b = (ctx->GetU64(6) == ctx->GetU64(0));
      // r7 = node key = [[node+4]+16] - [node+16]. It stays fixed for the whole walk.
      ctx->SetS32(7, (ctx->GetS32(3) - ctx->GetS32(4)));
      if (!b)
      {
         ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 4U))));
         // Walks forward from the node's next neighbour in r6. Each candidate's key is computed
         // the same way as r7.
         while (true)
         {
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 16U))));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 16U))));
            ctx->SetS32(3, (ctx->GetS32(3) - ctx->GetS32(4)));
            // This is an unsigned 64-bit test on sign-extended 32-bit keys. With r7 = 5, a
            // candidate key of 9 gives 1 and the walk goes on, while a key of 3 or 5 gives 0 and
            // stops it. A key of -1 compares as a huge unsigned value, so it never stops the walk
            // while r7 is non-negative.
            ctx->SetU64(3, (ctx->GetU64(7) < ctx->GetU64(3) ? 1UL : 0UL));
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
               // The candidate's key is larger, so the walk follows the candidate's next link.
               ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 8U))));
            }
            else
            {
               ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 8U))));
               // r6 is the first candidate whose key does not exceed the node's key. If r6 is
               // still the node's own next neighbour, the node is already in place and nothing
               // changes.
               if (ctx->GetU64(6) != ctx->GetU64(3))
               {
                  // Unlinks the node. Its next node's previous link takes the node's previous
                  // link, and its previous node, when non-null, takes the node's next link.
                  ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 12U))));
                  var  c = (ctx->GetU64(2) == ctx->GetU64(0));
                  Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + 12U, ctx->GetU32(2));
                  if (!c)
                  {
                     ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 12U))));
                     ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 8U))));
                     Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + 8U, ctx->GetU32(2));
                  }

                  // Inserts the node just before r6: node.next = r6, node.prev = r6's old
                  // previous, r6.prev = node, and that old previous node's next = node. In a
                  // consistent list, r6 lies at least two links past the node, so its previous
                  // link is a walked node and is non-null.
                  Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5) + 8U, ctx->GetU32(6));
                  ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 12U))));
                  Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5) + 12U, ctx->GetU32(2));
                  Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(6) + 12U, ctx->GetU32(5));
                  ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 12U))));
                  Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2) + 8U, ctx->GetU32(5));
                  RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                  return;
               }

               RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
               return;
            }

            // A null next link ends the walk. Every node after the starting point had a larger
            // key, so the node moves to the end.
            if (ctx->GetU64(6) == ctx->GetU64(0))
            {
               break;
            }
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 4U))));
         }

         // This is the same unlink as in the insert path. The node's next link in r3 is non-null
         // because the walk started from it.
         ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 8U))));
         ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 12U))));
         var  d = (ctx->GetU64(2) == ctx->GetU64(0));
         Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + 12U, ctx->GetU32(2));
         if (!d)
         {
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 12U))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 8U))));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + 8U, ctx->GetU32(2));
         }

         // Appends at the tail: node.next = 0, node.prev = the old tail word at r8+3388, and the
         // old tail's next = node when it is non-null. Finally r8+3388 is set to the node.
         Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5) + 8U, ctx->GetU32(0));
         ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(8) + 3388U))));
         var  e = (ctx->GetU64(2) == ctx->GetU64(0));
         Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5) + 12U, ctx->GetU32(2));
         if (!e)
         {
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(8) + 3388U))));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2) + 8U, ctx->GetU32(5));
         }

         Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(8) + 3388U, ctx->GetU32(5));
      }

      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
      return;
   }

   // Function: sub_004324F0 at 0x004324F0
   public static unsafe void sub_004324F0(CpuContext* ctx, byte* ram)
   {
      if (RuntimeDispatcher.CheckEntry(4400368U, ctx, ram))
      {
         return;
      }

      // Builds 0x500000 + 0x4828 = 0x00504828 and stores it as the first word of the object at r4.
      // r4 itself stays unchanged for the optional call.
      ctx->SetS32(2, 5242880);
      // Opens a 16-byte frame and saves r31 there, because the call replaces r31 with its own
      // resume address.
      ctx->SetS32(29, (ctx->GetS32(29) + -16));
      ctx->SetS32(2, (ctx->GetS32(2) + 18472));
      Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
      // Only bit 0 of r5 matters. When it is set, sub_003C0480 is called with the same r4;
      // otherwise the function returns right after the store.
      ctx->SetU64(5, (ctx->GetU64(5) & 1UL));
      var  b = (ctx->GetU64(5) == ctx->GetU64(0));
      Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4), ctx->GetU32(2));
      if (!b)
      {
         // 4400404 = 0x00432514, the address inside this routine that the call resumes at, as a
         // MIPS jal would set.
         ctx->SetU64(31, 4400404UL);
         sub_003C0480(ctx, ram);
      }

      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
      ctx->SetS32(29, (ctx->GetS32(29) + 16));
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
      return;
   }

   // Function: sub_00432528 at 0x00432528
   public static unsafe void sub_00432528(CpuContext* ctx, byte* ram)
   {
      if (RuntimeDispatcher.CheckEntry(4400424U, ctx, ram))
      {
         return;
      }

      // Apart from the entry check, the body only returns through r31.
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
      return;
   }

   // Function: sub_00432530 at 0x00432530
   public static unsafe void sub_00432530(CpuContext* ctx, byte* ram)
   {
      if (RuntimeDispatcher.CheckEntry(4400432U, ctx, ram))
      {
         return;
      }

      ctx->SetS32(29, (ctx->GetS32(29) + -16));
      Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
      ctx->SetU64(31, 4400448UL);
      // Forwards to sub_0047BB28 with r4 fixed at 2. r5 and the later argument registers pass
      // through unchanged, and r2 is left as sub_0047BB28 set it.
      ctx->SetS32(4, 2);
      sub_0047BB28(ctx, ram);
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
      ctx->SetS32(29, (ctx->GetS32(29) + 16));
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
      return;
   }

   // Function: sub_00432550 at 0x00432550
   public static unsafe void sub_00432550(CpuContext* ctx, byte* ram)
   {
      if (RuntimeDispatcher.CheckEntry(4400464U, ctx, ram))
      {
         return;
      }

      ctx->SetS32(29, (ctx->GetS32(29) + -32));
      // r16 is saved as a full 128-bit register and restored on exit, because this routine reuses
      // it to carry r5 across the call.
      Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16U, ctx->GetVec(16));
      Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
      ctx->SetU64(31, 4400484UL);
      // r5 is the destination address. It is kept in r16 because the call may change r5.
      ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
      sub_0047C1E0(ctx, ram);
      // Stores the 64-bit r2 result of sub_0047C1E0 at the address the caller passed in r5.
      Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(16), ctx->GetU64(2));
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16U));
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
      ctx->SetS32(29, (ctx->GetS32(29) + 32));
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
      return;
   }

   // Function: sub_00432578 at 0x00432578
   public static unsafe void sub_00432578(CpuContext* ctx, byte* ram)
   {
      if (RuntimeDispatcher.CheckEntry(4400504U, ctx, ram))
      {
         return;
      }

      ctx->SetS32(29, (ctx->GetS32(29) + -48));
      Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32U, ctx->GetVec(16));
      Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 16U, ctx->GetU64(31));
      ctx->SetU64(31, 4400524UL);
      // r5 points to a stored 64-bit value. It is kept in r16 so the address survives both calls.
      ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
      sub_0047C1E0(ctx, ram);
      // Loads the stored value so r4 can become the difference between the fresh sub_0047C1E0
      // result and that value.
      ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(16)));
      // sub_0047C120 receives the difference in r4 and two addresses in the frame: r5 = sp and r6
      // = sp | 4, which is sp + 4 while sp's low bits are clear. The words at sp and sp + 4 are
      // read back after the call.
      ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
      ctx->SetU64(6, (ctx->GetU64(29) | 4UL));
      ctx->SetU64(31, 4400544UL);
      ctx->SetU64(4, (ctx->GetU64(2) - ctx->GetU64(4)));
      sub_0047C120(ctx, ram);
      // The first word is converted to single precision as an unsigned value. CvtSW treats its
      // input as signed, so a word with the top bit set takes the halving path below.
      ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)))));
      var  b = (ctx->GetS64(2) < 0L);
      // r3 takes the logical half of the word before the branch, so the negative path can use it.
      ctx->SetS32(3, unchecked((int)(ctx->GetU32(2) >> 1)));
      if (!b)
      {
         ctx->SetFpuBits(2, ctx->GetU32(2));
         ctx->F[2] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(2)));
         // This loop body runs once and always returns. Both branches compute the same result and
         // differ only in how the first word was converted.
         while (true)
         {
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4U))));
            var  c = (ctx->GetS64(2) < 0L);
            ctx->SetS32(3, unchecked((int)(ctx->GetU32(2) >> 1)));
            if (!c)
            {
               ctx->SetFpuBits(1, ctx->GetU32(2));
               ctx->F[1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
            }
            else
            {
               ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
               ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
               ctx->SetFpuBits(1, ctx->GetU32(2));
               ctx->F[1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
               ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
            }

            // Builds the bit pattern 0x35860000 | 0x37BD = 0x358637BD and moves it into F0 as a
            // single-precision constant.
            ctx->SetS32(1, 897974272);
            ctx->SetU64(1, (ctx->GetU64(1) | 14269UL));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32U));
            ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 16U));
            // The result in F0 is first word + second word * that constant, with each word read as
            // unsigned 32-bit.
            ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->SetS32(29, (ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
         }
      }

      // This is the unsigned path: halve, OR the low bit back in so rounding is kept, convert,
      // then double. For example, 0x80000001 becomes 0x40000001, converts to 1073741824.0, and
      // doubles to 2147483648.0.
      ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
      ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
      ctx->SetFpuBits(2, ctx->GetU32(2));
      ctx->F[2] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(2)));
      ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[2]);
      // The second word is converted by the same signed or unsigned rule inside the single-pass
      // loop.
      ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4U))));
      while (true)
      {
         ctx->SetS32(3, unchecked((int)(ctx->GetU32(2) >> 1)));
         if ((ctx->GetS64(2) < 0L))
         {
            ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
            ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
            ctx->SetFpuBits(1, ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
         }
         else
         {
            ctx->SetFpuBits(1, ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
         }

         ctx->SetS32(1, 897974272);
         ctx->SetU64(1, (ctx->GetU64(1) | 14269UL));
         ctx->SetFpuBits(0, ctx->GetU32(1));
         ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32U));
         ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
         ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 16U));
         ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
         ctx->SetS32(29, (ctx->GetS32(29) + 48));
         RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
         return;
      }
   }

   // Function: sub_00432638 at 0x00432638
   public static unsafe void sub_00432638(CpuContext* ctx, byte* ram)
   {
      if (RuntimeDispatcher.CheckEntry(4400696U, ctx, ram))
      {
         return;
      }

      // Performs the same steps as sub_00432578. It converts the two words sub_0047C120 writes for
      // the difference between a new sub_0047C1E0 result and the 64-bit value at r5, and returns
      // first + second * the same constant in F0. Only the resume addresses placed in r31 differ.
      ctx->SetS32(29, (ctx->GetS32(29) + -48));
      Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32U, ctx->GetVec(16));
      Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 16U, ctx->GetU64(31));
      ctx->SetU64(31, 4400716UL);
      ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
      sub_0047C1E0(ctx, ram);
      ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(16)));
      ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
      ctx->SetU64(6, (ctx->GetU64(29) | 4UL));
      ctx->SetU64(31, 4400736UL);
      ctx->SetU64(4, (ctx->GetU64(2) - ctx->GetU64(4)));
      sub_0047C120(ctx, ram);
      ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)))));
      var  b = (ctx->GetS64(2) < 0L);
      ctx->SetS32(3, unchecked((int)(ctx->GetU32(2) >> 1)));
      if (!b)
      {
         ctx->SetFpuBits(2, ctx->GetU32(2));
         ctx->F[2] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(2)));
         while (true)
         {
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4U))));
            var  c = (ctx->GetS64(2) < 0L);
            ctx->SetS32(3, unchecked((int)(ctx->GetU32(2) >> 1)));
            if (!c)
            {
               ctx->SetFpuBits(1, ctx->GetU32(2));
               ctx->F[1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
            }
            else
            {
               ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
               ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
               ctx->SetFpuBits(1, ctx->GetU32(2));
               ctx->F[1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
               ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
            }

            ctx->SetS32(1, 897974272);
            ctx->SetU64(1, (ctx->GetU64(1) | 14269UL));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32U));
            ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 16U));
            ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->SetS32(29, (ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
         }
      }

      ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
      ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
      ctx->SetFpuBits(2, ctx->GetU32(2));
      ctx->F[2] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(2)));
      ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[2]);
      ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4U))));
      while (true)
      {
         ctx->SetS32(3, unchecked((int)(ctx->GetU32(2) >> 1)));
         if ((ctx->GetS64(2) < 0L))
         {
            ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
            ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
            ctx->SetFpuBits(1, ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
         }
         else
         {
            ctx->SetFpuBits(1, ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
         }

         ctx->SetS32(1, 897974272);
         ctx->SetU64(1, (ctx->GetU64(1) | 14269UL));
         ctx->SetFpuBits(0, ctx->GetU32(1));
         ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32U));
         ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
         ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 16U));
         ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
         ctx->SetS32(29, (ctx->GetS32(29) + 48));
         RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
         return;
      }
   }

   // Function: sub_004326F8 at 0x004326F8
   public static unsafe void sub_004326F8(CpuContext* ctx, byte* ram)
   {
      if (RuntimeDispatcher.CheckEntry(4400888U, ctx, ram))
      {
         return;
      }

      ctx->SetS32(29, (ctx->GetS32(29) + -16));
      ctx->SetS32(2, 5242880);
      Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
      ctx->SetU64(3, (ctx->GetU64(4) + ctx->GetU64(0)));
      // Forms 0x500000 + 0x3498 = 0x00503498 and stores it at offset 520 of the object in r4.
      // sub_00462158 is then called with r4 unchanged.
      ctx->SetS32(2, (ctx->GetS32(2) + 13464));
      ctx->SetU64(31, 4400916UL);
      Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + 520U, ctx->GetU32(2));
      sub_00462158(ctx, ram);
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
      ctx->SetS32(29, (ctx->GetS32(29) + 16));
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
      return;
   }

   // Function: sub_00432720 at 0x00432720
   public static unsafe void sub_00432720(CpuContext* ctx, byte* ram)
   {
      if (RuntimeDispatcher.CheckEntry(4400928U, ctx, ram))
      {
         return;
      }

      ctx->SetS32(29, (ctx->GetS32(29) + -48));
      Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32U, ctx->GetVec(16));
      Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16U, ctx->GetVec(17));
      // r16 holds r5, a two-word source record, and r17 holds r4, the object being filled. Both
      // stay in place across the three calls, which is why they are saved.
      ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
      Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
      ctx->SetU64(31, 4400956UL);
      ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
      sub_003BD250(ctx, ram);
      // The r2 from sub_003BD250 becomes the first argument of sub_003BFC60. That call gets r5 =
      // 256, r6 = 64, and r7 and r8 zeroed through register 0.
      ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
      ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
      ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
      ctx->SetS32(5, 256);
      ctx->SetU64(31, 4400980UL);
      ctx->SetS32(6, 64);
      sub_003BFC60(ctx, ram);
      // The sub_003BFC60 result goes to offset 524 of the object. It is also passed as r6 to
      // sub_004796B8, along with the record's two words in r4 and r5.
      Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 524U, ctx->GetU32(2));
      ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
      ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)))));
      ctx->SetU64(31, 4401000UL);
      ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 4U))));
      sub_004796B8(ctx, ram);
      ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)))));
      // r2 ends as 1 only when sub_004796B8 returned exactly 1. XOR with 1 maps 1 to 0, and the
      // unsigned test r2 < 1 holds only for 0, so a result of 3 becomes 2 and then 0.
      ctx->SetU64(2, (ctx->GetU64(2) ^ 1UL));
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
      ctx->SetU64(2, (ctx->GetU64(2) < 1UL ? 1UL : 0UL));
      // Copies the record's two words to offsets 528 and 532 and clears offsets 580 and 584.
      // sub_004327A0 tests and sets the word at offset 580.
      Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 528U, ctx->GetU32(4));
      ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 4U))));
      Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 584U, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 532U, ctx->GetU32(3));
      Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 580U, ctx->GetU32(0));
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32U));
      ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16U));
      ctx->SetS32(29, (ctx->GetS32(29) + 48));
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
      return;
   }

   // Function: sub_004327A0 at 0x004327A0
   public static unsafe void sub_004327A0(CpuContext* ctx, byte* ram)
   {
      if (RuntimeDispatcher.CheckEntry(4401056U, ctx, ram))
      {
         return;
      }

      ctx->SetS32(29, (ctx->GetS32(29) + -32));
      Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16U, ctx->GetVec(16));
      Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
      // r16 keeps the object pointer across the call. The word at offset 580 acts as a flag: only
      // while it is zero is sub_004621D0 called with the same r4, after which it is set.
      ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
      ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 580U))));
      var  b = !(ctx->GetU64(2) == ctx->GetU64(0));
      // r2 is set to 1 before the branch and again after the call, because the call may change r2.
      // The function therefore always returns 1 and stores that 1 at offset 580.
      ctx->SetS32(2, 1);
      if (!b)
      {
         ctx->SetU64(31, 4401092UL);
         sub_004621D0(ctx, ram);
         ctx->SetS32(2, 1);
      }

      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
      Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 580U, ctx->GetU32(2));
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16U));
      ctx->SetS32(29, (ctx->GetS32(29) + 32));
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
      return;
   }
}
