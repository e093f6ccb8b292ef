/*
 * Runs one guest routine against a MIPS-style register file and emulated RAM. It reads a small
 * byte record from the third argument, uses a mode byte to find two related objects, and checks
 * them through table-driven indirect calls. It then either updates or queries a halfword slot.
 * Control passes the dispatcher entry check, saves callee-saved registers on the guest stack, and
 * branches on bit 1 of the record's byte 4 into one of two lookup schemes, which join at a shared
 * validation and update stage. Failure paths store a code at offset 72 of the first argument, call
 * that object's handler and return -1; the other exits return 0 or 1, and all of them leave
 * through the shared epilogue.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive in registers 4, 5 and 6, the result leaves in register 2, and register
        /// 29 serves as the guest stack pointer throughout.
        /// </summary>
        public static unsafe void sub_00229A40(CpuContext* ctx, byte* ram)
        {
            // If the dispatcher reports that it took over this entry address, the body is skipped
            // and no registers or memory are touched here.
            if (RuntimeDispatcher.CheckEntry(0x229a40, ctx, ram)) return;

              // Reserves a 176-byte frame on the guest stack; the matching +176 at the end must
              // stay in step with this, because every save slot below is an offset into the frame.
              ctx->SetS32(29, ctx->GetS32(29) + -176);
              ctx->SetS32(2, 5308416);
              // Callee-saved registers 16–23 and 30 are stored as full 128-bit values and register
              // 31 as 64 bits, so their upper halves survive; block17 restores the same slots.
              Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
              Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
              // Adding register 0, which always reads zero, is a plain move: register 17 keeps the
              // first argument, 22 the second and 30 the third for the whole routine, while
              // registers 4–6 are reused as call arguments.
              ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
              Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
              Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
              ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
              Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
              ctx->SetU64(30, ctx->GetU64(6) + ctx->GetU64(0));
              Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
              Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
              Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
              Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
              Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
              // Register 18 gets a word from a fixed global; the large unsigned offset wraps the
              // 32-bit add, so it acts as a small subtraction from the base in register 2. Both
              // paths use the word pair at its +0 and +4 as the begin/end header for the index
              // lookups, until register 18 is reassigned.
              ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
              // Byte 1 of the record, sign-extended, is kept at sp+0; it is the threshold compared
              // against query results in the success stage and is also passed as an argument
              // later.
              ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(30) + 1u));
              Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
              ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(30) + 4u));
              ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(30)));
              ctx->SetS32(3, (int)(ctx->GetU32(3) >> 1));
              // Unsigned 0 < x is 1 for any nonzero byte 0, including negative ones whose sign
              // extension makes them large. The flag is kept at sp+4 and later decides whether the
              // found entries get marked.
              ctx->SetU64(4, (ulong)((ctx->GetU64(0) < ctx->GetU64(4)) ? 1 : 0));
              ctx->SetU64(3, ctx->GetU64(3) & 1u);
              bool bc26 = (ctx->GetU64(3) == ctx->GetU64(0));
              Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(4));
              if (!bc26)
              {
                  // Byte 3 is the mode: 0, 1, 2 or 3 chooses how the two entries in registers 23
                  // and 21 are found. Negative or larger values leave both at zero and end in the
                  // failure at block6. Register 19 holds 1 for the equality test.
                  ctx->SetS32(16, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(30) + 3u));
                  ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
                  ctx->SetS32(19, 1);
                  bool bc32 = (ctx->GetU64(16) == ctx->GetU64(19));
                  ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                  if (bc32) goto block2;
                  // Mode 0 and negative modes come through the less-than-2 test; mode 0 loads the
                  // table pointer stored at offset 80 of the first argument before jumping.
                  ctx->SetU64(2, (ulong)((ctx->GetS64(16) < 2) ? 1 : 0));
                  if (ctx->GetU64(2) == ctx->GetU64(0))
                  {
                      ctx->SetS32(2, 2);
                  }
                  else
                  {
                      if (ctx->GetU64(16) == ctx->GetU64(0))
                      {
                          ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                          goto block0;
                      }
                      goto block6;
                  }
                  bool bc56 = (ctx->GetU64(16) == ctx->GetU64(2));
                  ctx->SetS32(2, 3);
                  if (bc56) goto block3;
                  if (ctx->GetU64(16) == ctx->GetU64(2)) goto block4;
                  goto block6;
                  // block0 (mode 0): the table supplies a signed halfword that is added to the
                  // object pointer to form the call's first argument, and the function address in
                  // the next word. Every indirect call in this routine follows the same pattern.
                  block0:
                  ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                  uint ra78 = ctx->GetU32(2);
                  // Register 31 gets the return address for the call that follows.
                  ctx->SetU64(31, 2267900u);
                  ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                  RuntimeDispatcher.CallIndirect(ra78, ctx, ram);
                  ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                  bool bc87 = !(ctx->GetU64(3) == ctx->GetU64(0));
                  ctx->SetS32(2, 5308416);
                  // A zero result from the call is a failure: 1 is stored to a second global, and
                  // code 28 goes into registers 3 and 5 before block15 reports it.
                  if (!bc87)
                  {
                      ctx->SetS32(3, 28);
                      Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294945024u, ctx->GetU32(19));
                      ctx->SetS32(5, 28);
                      // The load placed between the always-true flag and its goto still runs
                      // before the jump, so block15 receives the table pointer in register 2.
                      bool bc93 = 1 != 0; // __br__
                      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                      if (bc93) goto block15;
                  }
                  // The call result is an object whose signed halfword at offset 1376 is a 1-based
                  // index into the array described by register 18.
                  ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376u));
                  bool bc97 = ctx->GetS64(3) <= 0;
                  ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
                  if (!bc97)
                  {
                      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                      ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                      // (end - begin) >> 2 gives the element count for 4-byte entries. For
                      // example, begin 4096 and end 4112 give 16>>2 = 4, so indexes 1–4 resolve
                      // and index 5 leaves register 23 at zero.
                      ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                      ctx->SetS32(2, ctx->GetS32(2) >> 2);
                      // This is an unsigned compare: if the count is less than the index, the
                      // lookup fails. An index of 0 or below never reaches here because of the <=
                      // 0 test.
                      ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1 : 0));
                      bool bc109 = !(ctx->GetU64(2) == ctx->GetU64(0));
                      ctx->SetS32(2, ctx->GetS32(3) + -1);
                      if (!bc109)
                      {
                          // Index 4 becomes byte offset (4-1)<<2 = 12, the last of four entries.
                          ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                          ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                          ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
                      }
                  }
                  // The second entry's index comes from the halfword at offset 4 of the second
                  // argument; block1 resolves it into register 21 under the same bounds rules.
                  ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(22) + 4u));
                  // block1 is the shared lookup for register 21. Every mode arrives with the index
                  // in register 3, and any out-of-range index jumps to block6 with register 21
                  // still zero.
                  block1:
                  bool bc113 = ctx->GetS64(3) <= 0;
                  ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                  if (bc113) goto block6;
                  ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                  ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                  ctx->SetS32(2, ctx->GetS32(2) >> 2);
                  ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1 : 0));
                  bool bc125 = !(ctx->GetU64(2) == ctx->GetU64(0));
                  ctx->SetS32(2, ctx->GetS32(3) + -1);
                  if (bc125) goto block6;
                  bool bc130 = 1 != 0; // __br__
                  // The offset scaling runs before the jump; block5 adds it to the begin pointer
                  // held in register 4.
                  ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                  if (bc130) goto block5;
                  // block2 (mode 1) mirrors mode 0 with the sources swapped: register 23 comes
                  // from the second argument's index, and register 21 comes from the offset-1376
                  // index of the call result.
                  block2:
                  ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                  ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                  uint ra133 = ctx->GetU32(2);
                  ctx->SetU64(31, 2268060u);
                  ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                  RuntimeDispatcher.CallIndirect(ra133, ctx, ram);
                  ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                  bool bc138 = !(ctx->GetU64(3) == ctx->GetU64(0));
                  ctx->SetS32(2, 5308416);
                  if (!bc138)
                  {
                      ctx->SetS32(3, 28);
                      // Register 16 holds the mode, which is 1 on this path, so the same value is
                      // stored as in mode 0.
                      Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294945024u, ctx->GetU32(16));
                      ctx->SetS32(5, 28);
                      bool bc144 = 1 != 0; // __br__
                      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                      if (bc144) goto block15;
                  }
                  ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(22) + 4u));
                  bool bc148 = ctx->GetS64(4) <= 0;
                  ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
                  if (!bc148)
                  {
                      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                      ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                      ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                      ctx->SetS32(2, ctx->GetS32(2) >> 2);
                      ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(4)) ? 1 : 0));
                      bool bc160 = !(ctx->GetU64(2) == ctx->GetU64(0));
                      ctx->SetS32(2, ctx->GetS32(4) + -1);
                      if (!bc160)
                      {
                          ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                          ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                          ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
                      }
                  }
                  bool bc164 = 1 != 0; // __br__
                  // Register 3 still holds the call result here, so this reads its index before
                  // block1 resolves it into register 21.
                  ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376u));
                  if (bc164) goto block1;
                  // block3 (mode 2): register 23 uses the second argument's index. Then
                  // sub_001E38C8 is called with the second argument, and the halfword at its
                  // returned address becomes the index for register 21.
                  block3:
                  ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(22) + 4u));
                  bool bc169 = ctx->GetS64(3) <= 0;
                  ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
                  if (!bc169)
                  {
                      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                      ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                      ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                      ctx->SetS32(2, ctx->GetS32(2) >> 2);
                      ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1 : 0));
                      bool bc181 = !(ctx->GetU64(2) == ctx->GetU64(0));
                      ctx->SetS32(2, ctx->GetS32(3) + -1);
                      if (!bc181)
                      {
                          ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                          ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                          ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
                      }
                  }
                  ctx->SetU64(31, 2268224u);
                  ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                  sub_001E38C8(ctx, ram);
                  bool bc187 = 1 != 0; // __br__
                  ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                  if (bc187) goto block1;
                  // block4 (mode 3) reverses mode 2: the halfword reached through sub_001E38C8
                  // selects register 23, and the second argument's offset-4 index selects register
                  // 21.
                  block4:
                  ctx->SetU64(31, 2268240u);
                  ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                  sub_001E38C8(ctx, ram);
                  ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                  bool bc197 = ctx->GetS64(3) <= 0;
                  ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
                  if (!bc197)
                  {
                      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                      ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                      ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                      ctx->SetS32(2, ctx->GetS32(2) >> 2);
                      ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1 : 0));
                      bool bc209 = !(ctx->GetU64(2) == ctx->GetU64(0));
                      ctx->SetS32(2, ctx->GetS32(3) + -1);
                      if (!bc209)
                      {
                          ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                          ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                          ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
                      }
                  }
                  ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(22) + 4u));
                  bool bc213 = ctx->GetS64(3) <= 0;
                  ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                  if (bc213) goto block6;
                  ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                  ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                  ctx->SetS32(2, ctx->GetS32(2) >> 2);
                  ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1 : 0));
                  bool bc225 = !(ctx->GetU64(2) == ctx->GetU64(0));
                  ctx->SetS32(2, ctx->GetS32(3) + -1);
                  if (bc225) goto block6;
                  ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                  block5:
                  ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                  ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                  // block6: both entries must be nonzero; otherwise failure code 21 is reported
                  // through block15.
                  block6:
                  bool bc266 = ctx->GetU64(23) == ctx->GetU64(0);
                  ctx->SetS32(4, 5308416);
                  if (!bc266 && !(ctx->GetU64(21) == ctx->GetU64(0)))
                  {
                      // Register 2 takes the sp+4 flag (byte 0 nonzero), which decides whether
                      // both entries get marked below.
                      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                  }
                  else
                  {
                      ctx->SetS32(2, 1);
                      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
                      ctx->SetS32(3, 21);
                      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                      bool bc277 = 1 != 0; // __br__
                      ctx->SetS32(5, 21);
                      if (bc277) goto block15;
                  }
                  // Register 19 becomes the object at offset 16 of the first entry, whose table
                  // drives the calls in block13 and block14. Register 20 is the second entry's
                  // offset-4 halfword and is passed as argument 5 there.
                  ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 16u));
                  ctx->SetS32(20, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 4u));
                  bool bc280 = ctx->GetU64(2) == ctx->GetU64(0);
                  // Register 18 is reused for the word at offset 180 of the first argument; the
                  // array header is not needed again on this path.
                  ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
                  if (bc280) goto block13;
                  ctx->SetS32(3, 5308416);
                  // When the flag is set, each entry gets 1 at offset 32, and sub_002517A8 is
                  // called with the global word and the entry's offset-188 halfword. A nonzero
                  // result also gets 1 at its offset 36.
                  ctx->SetS32(16, 1);
                  ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944428u));
                  ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(23) + 188u));
                  ctx->SetU64(31, 2268432u);
                  Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 32u, ctx->GetU32(16));
                  sub_002517A8(ctx, ram);
                  bool bc292 = !(ctx->GetU64(2) == ctx->GetU64(0));
                  if (bc292)
                  {
                      Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36u, ctx->GetU32(16));
                  }
                  ctx->SetS32(2, 5308416);
                  ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 188u));
                  ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
                  ctx->SetU64(31, 2268460u);
                  Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 32u, ctx->GetU32(16));
                  sub_002517A8(ctx, ram);
                  bool bc299 = !(ctx->GetU64(2) == ctx->GetU64(0));
                  if (bc299)
                  {
                      Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36u, ctx->GetU32(16));
                  }
                  bool bc301 = 1 != 0; // __br__
                  // Finally, the object at offset 180 of the first argument gets 1 at its offset
                  // 20, and control joins the success stage at block13.
                  Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetU32(16));
                  if (bc301) goto block13;
              }
              // This path runs when bit 1 of byte 4 is clear. Entries come from sub_00255750 calls
              // on the object at offset 180 of the first argument rather than from the index
              // array, and in modes 0 and 1 the first argument itself fills one side. Registers 16
              // and 21 start at zero, so unknown modes fail at block12.
              ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(30) + 3u));
              ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
              ctx->SetS32(2, 1);
              bool bc306 = (ctx->GetU64(3) == ctx->GetU64(2));
              ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
              if (!bc306)
              {
                  ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 2) ? 1 : 0));
                  if (ctx->GetU64(2) == ctx->GetU64(0))
                  {
                      ctx->SetS32(2, 2);
                  }
                  else
                  {
                      if (ctx->GetU64(3) == ctx->GetU64(0))
                      {
                          // Mode 0: register 16 becomes the first argument itself, and block11
                          // fills register 21 from the lookup keyed by the second argument's
                          // offset-4 halfword.
                          ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
                          goto block7;
                      }
                      goto block12;
                  }
                  bool bc326 = (ctx->GetU64(3) == ctx->GetU64(2));
                  ctx->SetS32(2, 3);
                  if (bc326) goto block8;
                  if (ctx->GetU64(3) == ctx->GetU64(2)) goto block10;
                  goto block12;
                  block7:
                  bool bc348 = 1 != 0; // __br__
                  ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                  if (bc348) goto block11;
              }
              ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
              bool bc352 = 1 != 0; // __br__
              ctx->SetU64(21, ctx->GetU64(17) + ctx->GetU64(0));
              if (bc352) goto block9;
              // block8 (mode 2): register 21 comes from sub_00255750 keyed by the halfword reached
              // through sub_001E38C8. block9 then keys register 16 by the second argument's
              // halfword, with register 4 reloaded after the first call.
              block8:
              ctx->SetU64(31, 2268576u);
              ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
              sub_001E38C8(ctx, ram);
              ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
              ctx->SetU64(31, 2268588u);
              ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
              sub_00255750(ctx, ram);
              ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
              ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
              block9:
              ctx->SetU64(31, 2268604u);
              ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(22) + 4u));
              sub_00255750(ctx, ram);
              bool bc374 = 1 != 0; // __br__
              ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
              if (bc374) goto block12;
              // block10 (mode 3) is mode 2 with the destinations swapped: the sub_001E38C8 key
              // fills register 16, and block11 fills register 21.
              block10:
              ctx->SetU64(31, 2268620u);
              ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
              sub_001E38C8(ctx, ram);
              ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
              ctx->SetU64(31, 2268632u);
              ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
              sub_00255750(ctx, ram);
              ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
              ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
              block11:
              ctx->SetU64(31, 2268648u);
              ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(22) + 4u));
              sub_00255750(ctx, ram);
              ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
              // block12: both looked-up objects must be nonzero, or failure code 21 is reported,
              // as on the other path.
              block12:
              bool bc380 = ctx->GetU64(16) == ctx->GetU64(0);
              ctx->SetS32(4, 5308416);
              if (!bc380 && !(ctx->GetU64(21) == ctx->GetU64(0)))
              {
                  // Register 2 becomes the object at offset 232 of register 16; its signed
                  // halfword at 18 is compared against 2 below.
                  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232u));
              }
              else
              {
                  ctx->SetS32(2, 1);
                  Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
                  ctx->SetS32(3, 21);
                  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                  bool bc395 = 1 != 0; // __br__
                  ctx->SetS32(5, 21);
                  if (bc395) goto block15;
              }
              // Register 19 (offset 188 of register 16) and register 20 (the offset-192 halfword
              // of register 21) are the values block13 uses when the offset-18 halfwords are not
              // both 2.
              ctx->SetS32(3, 2);
              ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188u));
              ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18u));
              bool bc398 = !(ctx->GetU64(4) == ctx->GetU64(3));
              ctx->SetS32(20, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 192u));
              if (!bc398)
              {
                  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 232u));
                  ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18u));
                  // When only the first offset-18 halfword is 2, this loads register 19's table
                  // and skips to block14, which is the same as what block13 would do.
                  if (!(ctx->GetU64(3) == ctx->GetU64(4)))
                  {
                      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                      goto block14;
                  }
                  // When both halfwords are 2, each object is called through its own table. The
                  // offset-1376 indexes of the results are resolved through the array in register
                  // 18 into registers 23 and 18, replacing the values in 19 and 20.
                  ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                  ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                  uint ra434 = ctx->GetU32(2);
                  ctx->SetU64(31, 2268752u);
                  ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                  RuntimeDispatcher.CallIndirect(ra434, ctx, ram);
                  ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 1376u));
                  bool bc441 = ctx->GetS64(3) <= 0;
                  ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
                  if (!bc441)
                  {
                      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                      ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                      ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                      ctx->SetS32(2, ctx->GetS32(2) >> 2);
                      ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1 : 0));
                      bool bc453 = !(ctx->GetU64(2) == ctx->GetU64(0));
                      ctx->SetS32(2, ctx->GetS32(3) + -1);
                      if (!bc453)
                      {
                          ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                          ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                          ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
                      }
                  }
                  ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 80u));
                  // Register 19 becomes the object at offset 16 of the first resolved entry; it is
                  // read before register 21 is used for the second call.
                  ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 16u));
                  ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                  uint ra457 = ctx->GetU32(2);
                  ctx->SetU64(31, 2268832u);
                  ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
                  RuntimeDispatcher.CallIndirect(ra457, ctx, ram);
                  // Register 20 keeps this second index; it is passed later as argument 5 to the
                  // calls in block14 and block16.
                  ctx->SetS32(20, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 1376u));
                  bool bc464 = !(ctx->GetS64(20) > 0);
                  if (bc464)
                  {
                      ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                      goto block22;
                  }
                  // The header words are read from register 18 before it is cleared, because the
                  // same register receives the second resolved entry.
                  ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                  ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                  ctx->SetS32(2, ctx->GetS32(2) >> 2);
                  ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(20)) ? 1 : 0));
                  bool bc480 = !(ctx->GetU64(2) == ctx->GetU64(0));
                  ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                  if (!bc480)
                  {
                      ctx->SetS32(2, ctx->GetS32(20) + -1);
                      ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                      ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                      ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                  }
                  block22:
                  ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                  bool bc485 = ctx->GetU64(3) == ctx->GetU64(0);
                  ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
                  if (!bc485)
                  {
                      ctx->SetS32(2, 5308416);
                      ctx->SetS32(16, 1);
                      ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
                      ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(23) + 188u));
                      ctx->SetU64(31, 2268928u);
                      Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 32u, ctx->GetU32(16));
                      sub_002517A8(ctx, ram);
                      bool bc497 = !(ctx->GetU64(2) == ctx->GetU64(0));
                      if (bc497)
                      {
                          Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36u, ctx->GetU32(16));
                      }
                      ctx->SetS32(3, 5308416);
                      ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 188u));
                      ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944428u));
                      ctx->SetU64(31, 2268956u);
                      Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32u, ctx->GetU32(16));
                      sub_002517A8(ctx, ram);
                      bool bc504 = !(ctx->GetU64(2) == ctx->GetU64(0));
                      if (bc504)
                      {
                          Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36u, ctx->GetU32(16));
                      }
                      Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 20u, ctx->GetU32(16));
                  }
              }
              // block13 and block14 call register 19's table entry at 32/36 with register 20 as
              // the second argument; the result is compared against the byte-1 threshold saved at
              // sp+0.
              block13:
              ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
              block14:
              ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
              ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
              ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
              uint ra509 = ctx->GetU32(2);
              ctx->SetU64(31, 2268992u);
              ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
              RuntimeDispatcher.CallIndirect(ra509, ctx, ram);
              ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
              // Signed test: if the threshold is below the result, byte 2 of the record becomes
              // the slot index in register 16. For example, threshold 3 with result 5 takes this
              // branch, while result 3 does not.
              ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(2)) ? 1 : 0));
              if (!(ctx->GetU64(2) == ctx->GetU64(0)))
              {
                  ctx->SetS32(16, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(30) + 2u));
              }
              else
              {
                  // Otherwise bit 0 of byte 4 decides. If it is set, the routine returns 0. If it
                  // is clear, the routine calls entry 40/44 with threshold+1 as the third argument
                  // and then repeats the 32/36 query.
                  ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(30) + 4u));
                  ctx->SetU64(2, ctx->GetU64(2) ^ 1u);
                  ctx->SetU64(2, ctx->GetU64(2) & 1u);
                  if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                  {
                      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                  }
                  else
                  {
                      bool bc535 = 1 != 0; // __br__
                      ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                      if (bc535) goto block17;
                  }
                  ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                  ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
                  // For example, a threshold of 3 passes 4 in register 6.
                  ctx->SetS32(6, ctx->GetS32(2) + 1);
                  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
                  uint ra543 = ctx->GetU32(2);
                  ctx->SetU64(31, 2269064u);
                  ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                  RuntimeDispatcher.CallIndirect(ra543, ctx, ram);
                  ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                  ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                  ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                  uint ra553 = ctx->GetU32(2);
                  ctx->SetU64(31, 2269088u);
                  ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                  RuntimeDispatcher.CallIndirect(ra553, ctx, ram);
                  // After that call the comparison is repeated once. If the result still does not
                  // exceed the threshold, register 2 is set to 1 and the routine returns that
                  // value.
                  ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                  ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(2)) ? 1 : 0));
                  bool bc558 = ctx->GetU64(2) == ctx->GetU64(0);
                  ctx->SetS32(2, 1);
                  if (bc558) goto block17;
                  ctx->SetS32(16, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(30) + 2u));
              }
              // A negative slot index, or a zero byte at offset 7 of the second argument, leads to
              // failure code 8.
              bool bc559 = ctx->GetS64(16) < 0;
              ctx->SetS32(4, 5308416);
              if (!bc559)
              {
                  ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(22) + 7u));
                  if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto block16;
              }
              ctx->SetS32(2, 1);
              Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
              ctx->SetS32(3, 8);
              ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
              ctx->SetS32(5, 8);
              // block15 is the shared failure report: the code is stored as a halfword at offset
              // 72 of the first argument, and the handler at the first argument's table entries
              // 56/60 is called with the code also in register 5.
              block15:
              Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 72u, (ushort)ctx->GetU32(3));
              ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u));
              ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
              uint ra569 = ctx->GetU32(3);
              ctx->SetU64(31, 2269172u);
              ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
              RuntimeDispatcher.CallIndirect(ra569, ctx, ram);
              bool bc575 = 1 != 0; // __br__
              // The -1 is set before the jump, so it becomes the return value of every failure
              // path.
              ctx->SetS32(2, -1);
              if (bc575) goto block17;
              // block16: sub_001E38C8 on the second argument returns a base for halfword slots,
              // and register 16 becomes the address of the slot at the index. For example, index 3
              // gives base + 6.
              block16:
              ctx->SetU64(31, 2269188u);
              ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
              sub_001E38C8(ctx, ram);
              ctx->SetS32(3, (int)ctx->GetU32(16) << 1);
              ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(30)));
              // Byte 0 of the record chooses the direction. If it is nonzero, entry 72/76 is
              // called with the threshold and the current slot halfword as extra arguments. If it
              // is zero, entry 64/68 is called and its low 16 bits are stored into the slot.
              bool bc582 = ctx->GetU64(4) == ctx->GetU64(0);
              ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(3));
              if (!bc582)
              {
                  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                  ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                  ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
                  ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 72u));
                  ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                  ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76u));
                  uint ra594 = ctx->GetU32(3);
                  ctx->SetU64(31, 2269236u);
                  ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                  RuntimeDispatcher.CallIndirect(ra594, ctx, ram);
                  bool bc601 = 1 != 0; // __br__
                  ctx->SetS32(2, 1);
                  if (bc601) goto block17;
              }
              ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
              ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
              ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
              ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
              ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
              uint ra610 = ctx->GetU32(2);
              ctx->SetU64(31, 2269272u);
              ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
              RuntimeDispatcher.CallIndirect(ra610, ctx, ram);
              Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), (ushort)ctx->GetU32(2));
              // Both update branches return 1.
              ctx->SetS32(2, 1);
              // block17: every exit restores the saved registers from the same slots, releases the
              // frame and hands the restored return address to the dispatcher, with register 2
              // carrying the result.
              block17:
              ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
              ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
              ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
              ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
              ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
              ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
              ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
              ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
              ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
              ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
              ctx->SetS32(29, ctx->GetS32(29) + 176);
              RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
