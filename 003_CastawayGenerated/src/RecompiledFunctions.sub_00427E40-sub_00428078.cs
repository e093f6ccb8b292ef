/*
 * Two methods work on linked lists of nodes kept in emulated RAM. Registers live in CpuContext and
 * memory is reached through Ps2Memory. sub_00427E40 drains the list whose head word is at
 * 4849664+16196, choosing a handler from the head node's type. sub_00428078 appends a node to a
 * second queue, with head at 4849664+16204 and tail at +16208, and drains that queue when it was
 * empty. Nodes that are finished go onto a free list at 5832704+28168 that both methods share; a
 * node's first word is its link in every list. sub_00428078 sets the flag word at 4849664+16220,
 * which sub_00427E40 consumes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated {
  public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// Register 4 is a record base, kept in register 19, and register 5 is a mode value, kept in
    /// register 21. The loop repeats while register 5 is zero at the test. Handlers that finish a
    /// node set it to 0, and handlers that leave the node at the head set it to 1, which stops the
    /// loop.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void sub_00427E40(CpuContext* ctx, byte* ram) {
      // When CheckEntry returns true, the method returns before the stack frame is built, so
      // nothing is saved or restored.
      if (RuntimeDispatcher.CheckEntry(0x00427E40U, ctx, ram)) return;
      // Reserves 112 bytes. The seven saves below fill offsets 0 through 111 and are read back
      // from the same slots at the end, so changing the frame size means changing every offset.
      ctx->SetS32(29, ctx->GetS32(29) + -112);
      Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(21));
      Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(19));
      // Register 0 is read as zero throughout, so adding it copies a value. Here register 5 goes
      // to 21 and, two lines down, register 4 goes to 19. These copies survive the calls made in
      // the handlers.
      ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
      Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(20));
      ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
      Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16));
      // Register 5 starts at 1. That is the value the loop test sees if the first node's type
      // falls outside the table.
      ctx->SetS32(5, 1);
      Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(17));
      ctx->SetS32(20, 4849664);
      Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(18));
      Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
      do {
        // Register 17 is the head node. Word 0 is its link and word 4 is its type; individual
        // handlers read word 8, word 12 and doubleword 24.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 16196)));
        bool _cmp00427f2c = ctx->GetU64(17) == ctx->GetU64(0);
        // Register 16 is reloaded from its slot before the break so that the exit path finds it
        // restored.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        if (_cmp00427f2c) break;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
        ctx->SetS32(4, ctx->GetS32(2) + -2);
        // Subtracting 2 and comparing unsigned below 8 accepts types 2 through 9 in one test.
        // Types 0 and 1 wrap to a large unsigned value and fail.
        ctx->SetU64(3, (ulong)(ctx->GetU64(4) < 8ul ? 1 : 0));
        bool _cmp00427f3c = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 5242880);
        // A type outside 2..9 skips the whole handler block and reaches the loop test with
        // register 5 as it stands.
        if (!_cmp00427f3c) {
          // Type 5 gives index 3, so the entry is read from 5242880+11376+12. The word read is a
          // code address, and known addresses jump to the local labels.
          ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
          ctx->SetS32(2, ctx->GetS32(2) + 11376);
          ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
          ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0)));
          uint _jt_5242960 = (uint)ctx->GetU32(4);
          if (_jt_5242960 <= 0x00427F48U) {
            switch (_jt_5242960) {
              case 0x00427EA8U: goto L0;
              case 0x00427F28U: goto L1;
              case 0x00427F48U: goto L2;
            }
          } else if (_jt_5242960 <= 0x00427FE0U) {
            switch (_jt_5242960) {
              case 0x00427F78U: goto L3;
              case 0x00427FE0U: goto L4;
            }
          } else {
            switch (_jt_5242960) {
              case 0x00428008U: goto L6;
              case 0x00428050U: goto L9;
            }
          }
          // An entry that matches no label goes to JumpIndirect, and the method returns here
          // without running the restores below.
          RuntimeDispatcher.JumpIndirect(_jt_5242960, ctx, ram);
          return;
          // The record's doubleword 144 is compared unsigned with the node's doubleword 24. If the
          // record's value is smaller, for example 100 against 150, the flag at 4849664+16224 is
          // set and the loop stops with the node still at the head.
          L0:
          ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(19) + 144)));
          ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(17) + 24)));
          ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
          bool _cmp00428014 = ctx->GetU64(2) == ctx->GetU64(0);
          ctx->SetS32(3, 4849664);
          if (!_cmp00428014) {
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 16224), ctx->GetU32(2));
            int _b28243 = 1;
            ctx->SetS32(5, 1);
            if (_b28243 != 0) goto L9;
          }
          // Otherwise the flag at +16212 is set, and four words are written to addresses formed by
          // OR-ing low bits into 268435456. The order of these writes is kept, and 325 is written
          // last.
          ctx->SetS32(4, 4849664);
          ctx->SetS32(2, 1);
          Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16212), ctx->GetU32(2));
          ctx->SetS32(3, 268435456);
          ctx->SetU64(3, ctx->GetU64(3) | 57360ul);
          ctx->SetS32(4, 2);
          ctx->SetS32(2, 268435456);
          Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0), ctx->GetU32(4));
          ctx->SetU64(2, ctx->GetU64(2) | 36896ul);
          ctx->SetS32(5, 268369920);
          Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0), ctx->GetU32(0));
          ctx->SetS32(4, 268435456);
          // 268369920 | 65535 is 0x0FFFFFFF, so the node's word 8 is written with its top four
          // bits cleared.
          ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
          ctx->SetU64(4, ctx->GetU64(4) | 36912ul);
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
          ctx->SetS32(3, 268435456);
          ctx->SetS32(6, 325);
          ctx->SetU64(3, ctx->GetU64(3) | 36864ul);
          ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
          Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0), ctx->GetU32(2));
          Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0), ctx->GetU32(6));
          int _b28290 = 1;
          ctx->SetS32(5, 1);
          if (_b28290 != 0) goto L9;
          // If the record's word 172 is below 2 (signed), the node is unlinked and freed at L7.
          // Otherwise the record's word 176 is set to 1 and the loop stops with the node left in
          // place.
          L1:
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 172)));
          ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 2L ? 1 : 0));
          if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
            goto L7;
          }
          ctx->SetS32(2, 1);
          ctx->SetS32(5, 1);
          int _b28328 = 1;
          Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 176), ctx->GetU32(2));
          if (_b28328 != 0) goto L9;
          // The node is unlinked and pushed onto the free list: its link becomes the old free
          // head. The record's word 172 is then incremented, and register 5 is set to 0 so the
          // loop takes the next node.
          L2:
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
          ctx->SetS32(3, 5832704);
          Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 16196), ctx->GetU32(2));
          bool _cmp004280bc = ctx->GetU64(17) == ctx->GetU64(0);
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28168)));
          if (!_cmp004280bc) {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 28168), ctx->GetU32(17));
          }
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 172)));
          ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
          ctx->SetS32(2, ctx->GetS32(2) + 1);
          int _b28379 = 1;
          Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 172), ctx->GetU32(2));
          if (_b28379 != 0) goto L9;
          // When register 21 is nonzero, the node's word 12 is passed in register 4 to
          // sub_003E2098, whose result is kept in register 16, and then to sub_003E20A8.
          // sub_003E2020 is called only if the first result is less than the second (signed).
          // Either way the node is freed at L7. Register 31 is set before each call to the address
          // where execution resumes.
          L3:
          if (ctx->GetU64(21) == ctx->GetU64(0)) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 80)));
          } else {
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12)));
            ctx->SetU64(31, 4358028ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003E2098(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 4358040ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003E20A8(ctx, ram);
            ctx->SetU64(16, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
            if (ctx->GetU64(16) == ctx->GetU64(0)) {
              ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
              goto L7;
            }
            ctx->SetU64(31, 4358060ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003E2020(ctx, ram);
            int _b28428 = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
            if (_b28428 != 0) goto L7;
          }
          bool _cmp00428118 = !(ctx->GetU64(2) == ctx->GetU64(0));
          ctx->SetS32(5, 1);
          if (_cmp00428118) goto L9;
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12)));
          ctx->SetS32(3, 1);
          Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 80), ctx->GetU32(3));
          ctx->SetS32(4, 5832704);
          Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 84), ctx->GetU32(2));
          ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
          Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 16196), ctx->GetU32(3));
          goto L5;
          // Copies the node's doubleword 24 to record offset 96, unlinks the node, and falls into
          // L5 with register 4 holding the free-list base.
          L4:
          ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(17) + 24)));
          ctx->SetS32(4, 5832704);
          Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(19) + 96), ctx->GetU64(3));
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
          Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 16196), ctx->GetU32(2));
          // The zero test here cannot be taken, because the head node was nonzero at the top of
          // the loop.
          L5: ;
          bool _cmp00428144 = ctx->GetU64(17) == ctx->GetU64(0);
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 28168)));
          if (_cmp00428144) goto L8;
          Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(2));
          int _b28498 = 1;
          Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 28168), ctx->GetU32(17));
          if (_b28498 != 0) goto L8;
          // Copies the node's doubleword 24 to record offset 120. If the flag at +16220 is set, it
          // is cleared before sub_00436540 is called with the record and the mode value, so there
          // is one call each time the flag is set.
          L6:
          ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(17) + 24)));
          ctx->SetS32(4, 4849664);
          Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(19) + 120), ctx->GetU64(3));
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 16220)));
          if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
          } else {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16220), ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 4358192ul);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00436540(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
          }
          // Shared tail for handlers that left the next link in register 2. That link becomes the
          // new head, and the node goes onto the free list.
          L7:
          ctx->SetS32(3, 5832704);
          Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 16196), ctx->GetU32(2));
          bool _cmp00428160 = ctx->GetU64(17) == ctx->GetU64(0);
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28168)));
          if (!_cmp00428160) {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 28168), ctx->GetU32(17));
          }
          // Register 5 is set to 0 so that the loop test repeats with the new head.
          L8:
          ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        }
        L9: ;
        bool _cond = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        if (!(_cond)) break;
      } while (true);
      // Restores every saved register from its slot, releases the 112 bytes, and passes the return
      // address to OnReturn.
      ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
      ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
      ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
      ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
      ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
      ctx->SetS32(29, ctx->GetS32(29) + 112);
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears the link of the node in register 5 and appends it to the queue. If the queue already
    /// held nodes, the method only links the node after the old tail and returns. If the queue was
    /// empty, the node becomes both head and tail and the queue is drained at once, with register 4
    /// as the record base.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void sub_00428078(CpuContext* ctx, byte* ram) {
      if (RuntimeDispatcher.CheckEntry(0x00428078U, ctx, ram)) return;
      // The 64-byte frame holds four 16-byte saves. Register 31 is not saved because no calls are
      // made.
      ctx->SetS32(29, ctx->GetS32(29) + -64);
      ctx->SetS32(2, 4849664);
      Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
      ctx->SetU64(14, ctx->GetU64(2) + ctx->GetU64(0));
      Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
      Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
      Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetVec(19));
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 16204)));
      bool _cmp0042808c = ctx->GetU64(3) == ctx->GetU64(0);
      // The link is cleared before either branch, so the appended node always ends the chain.
      Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 0), ctx->GetU32(0));
      if (!_cmp0042808c) {
        ctx->SetS32(3, 4849664);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 16208)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 16208), ctx->GetU32(5));
        int _b28508 = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        if (_b28508 != 0) goto L1;
      }
      // Empty case: constants are loaded once before the loop. Types 3 and 9 go in registers 18
      // and 17, the 0x0FFFFFFF mask in 7, register addresses built from 268435456 in 6, 8, 9 and
      // 10, the flag value 1 in 12, and the free-list base in 11.
      Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(14) + 16204), ctx->GetU32(5));
      ctx->SetS32(2, 4849664);
      ctx->SetS32(10, 268435456);
      ctx->SetS32(9, 268435456);
      ctx->SetS32(8, 268435456);
      ctx->SetS32(7, 268369920);
      ctx->SetS32(6, 268435456);
      Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 16208), ctx->GetU32(5));
      // Register 13 stops the loop. It starts at 1, and only the type-9 dequeue clears it, so the
      // loop repeats only after a node has been removed.
      ctx->SetS32(13, 1);
      ctx->SetU64(19, ctx->GetU64(14) + ctx->GetU64(0));
      ctx->SetS32(18, 3);
      ctx->SetS32(17, 9);
      ctx->SetS32(16, 4849664);
      ctx->SetS32(12, 1);
      ctx->SetU64(10, ctx->GetU64(10) | 57360ul);
      ctx->SetS32(25, 4);
      ctx->SetU64(9, ctx->GetU64(9) | 40992ul);
      ctx->SetU64(8, ctx->GetU64(8) | 41008ul);
      ctx->SetU64(7, ctx->GetU64(7) | 65535ul);
      ctx->SetS32(24, 261);
      ctx->SetU64(6, ctx->GetU64(6) | 40960ul);
      ctx->SetS32(15, 4849664);
      ctx->SetS32(11, 5832704);
      do {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 16204)));
        if (ctx->GetU64(5) == ctx->GetU64(0)) {
          ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
          goto L1;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
        // Types other than 3 and 9 go to the loop test with register 13 unchanged.
        if (!(ctx->GetU64(2) == ctx->GetU64(18))) {
          if (ctx->GetU64(2) == ctx->GetU64(17)) {
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(5) + 24)));
            goto L0;
          }
          continue;
        }
        // Type 3 sets the flag at +16216 and writes 4, 0, the masked word 8, and then 261. The
        // loop ends with the node left at the head.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16216), ctx->GetU32(12));
        ctx->SetS32(13, 1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(10)), ctx->GetU32(25));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(9)), ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(7));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8)), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6)), ctx->GetU32(24));
        continue;
        // Type 9 stores the node's doubleword 24 at record offset 128, reads it back, and tests
        // whether record offset 120 is below that value minus 1 (unsigned). For example, with 10
        // stored: if offset 120 holds 8, then 8 < 9, so the flag at +16220 is set and the loop
        // ends. If it holds 9, then 9 < 9 is false and the node is dequeued.
        L0:
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(4) + 128), ctx->GetU64(2));
        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(4) + 128)));
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(4) + 120)));
        ctx->SetS64(3, ctx->GetS64(3) + -1L);
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
          ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
        } else {
          Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(15) + 16220), ctx->GetU32(12));
          int _b28616 = 1;
          ctx->SetS32(13, 1);
          if (_b28616 != 0) continue;
        }
        // The head becomes the node's link, and the node is pushed onto the free list shared with
        // sub_00427E40.
        ctx->SetU64(13, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(11) + 28168)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(14) + 16204), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5)), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(11) + 28168), ctx->GetU32(5));
      } while (ctx->GetU64(13) == ctx->GetU64(0));
      // The normal exit restores register 16 here. Early exits reload it before jumping to L1.
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
      L1:
      ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
      ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
      ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
      ctx->SetS32(29, ctx->GetS32(29) + 64);
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

  }

}
