/*
 * Two routines run against an emulated CPU context and RAM, each taking an object pointer in
 * register 4 and doing nothing more if the word at its offset 72 is zero. Otherwise they build a
 * list of 12-byte records in their own 160-byte stack frame, one per entry counted by that header:
 * the first word comes from one table in the header and the other two from a second table indexed
 * through sub_00412350. The list's start and end, with a fixed constant, go to sub_0040EC30; then
 * each record's first word is passed to sub_004127D8 and, in the second routine only, also to
 * sub_0040DD78. Finally a non-zero list base goes to sub_003C0540. Registers 16–21 and 31 are
 * saved on entry and restored before OnReturn hands control back.
 */
namespace Castaway.Generated {
  public static partial class RecompiledFunctions {
    /// <summary>
    /// Register 29 acts as the stack pointer and register 31 as the return address; the frame keeps
    /// six 128-bit register slots at offsets 64–144, the return address at 48, a three-word list
    /// header at 0–8 and a 12-byte staging record at 32–43. When CheckEntry returns true the method
    /// exits at once, before touching the frame.
    /// </summary>
    public static unsafe void sub_0040D5F8(Castaway.Core.CpuContext* ctx, byte* ram) {
      if (Castaway.Core.RuntimeDispatcher.CheckEntry(4249080u, ctx, ram))
        return;
      ctx->SetS32(29, ctx->GetS32(29) + -160);
      Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
      Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
      // Adding register 0, which reads as zero, is a plain copy: register 19 keeps the object
      // pointer for the whole call, since register 4 is reused for arguments.
      ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
      Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
      Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
      Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
      Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
      Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
      ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 72u));
      // The test is taken before the reload below. A zero header word at offset 72 skips straight
      // to the register restore.
      bool b = ctx->GetU64(3) == ctx->GetU64(0);
      // Reloads register 16 from the slot just written, so its value is unchanged on either path.
      ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
      if (!b) {
        // The three words at sp+0, sp+4 and sp+8 act as list base, next free slot and limit;
        // starting all at zero means the first append always finds no room.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        // The entry count is the header's first word, or its second word when the first is zero;
        // e.g. words 0 and 5 give a count of 5.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        bool c = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        if (!c)
          ctx->SetS32(18, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)4249168);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // Receives the list header in register 4 and the count in register 5 before any record is
        // appended.
        sub_0040E698(ctx, ram);
        // The count is compared as signed, so zero or a negative value skips the fill loop
        // entirely.
        bool d = ctx->GetS64(18) <= 0L;
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        if (!d) {
          // Registers 21 and 20 hold the two header offsets, 4 and 20, chosen by whether the
          // header's first word is non-zero.
          ctx->SetS32(21, 4);
          ctx->SetS32(20, 20);
          // Register 5 is re-read from offset 72 here and at the bottom of each pass, because the
          // body reuses register 5 for the list's next-slot pointer.
          ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 72u));
          while (true) {
            ctx->SetS32(3, 4);
            // The first word's address is header + (4 if the header's first word is non-zero, else
            // 20) + 4*index; e.g. index 2 with a non-zero first word reads header+12.
            ctx->SetS32(4, (int)ctx->GetU32(17) << 2);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            if (ctx->GetU64(2) == 0UL)
              ctx->SetU64(3, ctx->GetU64(20));
            ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            bool e = ctx->GetU64(5) == ctx->GetU64(0);
            // The staged record's first word is written on every pass; its second and third words
            // are refreshed only when the header pointer is non-zero.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
            if (!e) {
              ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
              ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
              ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
              if (ctx->GetU64(2) != 0UL)
                ctx->SetU64(16, ctx->GetU64(21));
              ctx->SetU64(31, (ulong)4249252);
              // Register 16 becomes header + 4 or header + 20 by the same rule as above, and
              // sub_00412350 gets the object in register 4 and the header in register 5.
              ctx->SetS32(16, ctx->GetS32(5) + ctx->GetS32(16));
              sub_00412350(ctx, ram);
              // The second table entry sits at base + 4*result + 8*index; e.g. base header+4,
              // result 3 and index 2 give header+32, whose two words fill sp+36 and sp+40.
              ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
              ctx->SetS32(3, (int)ctx->GetU32(17) << 3);
              ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
              ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
              ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
              Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
              ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
              Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(3));
            }
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            // Unsigned compare of next slot against limit; with next 0x100C and limit 0x1018 there
            // is room, the record goes to 0x100C and next becomes 0x1018, so the following append
            // takes the other branch.
            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL);
            bool f = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(5) + 12);
            if (!f) {
              // The next-slot word is advanced by 12 before the copy, while register 5 still holds
              // the slot's old address.
              Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
              // The left/right pair loads bytes sp+32..39 into register 2 as one doubleword
              // without requiring 8-byte alignment; the store pair below writes them to the slot
              // the same way, and the third word follows at slot+8.
              Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
              Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
              ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
              Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
              Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
              Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(3));
            } else {
              // With no room left, sub_0040E7F8 gets the list header in register 4 and the staged
              // record's address in register 6.
              ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
              ctx->SetU64(31, (ulong)4249352);
              ctx->SetS32(6, ctx->GetS32(29) + 32);
              sub_0040E7F8(ctx, ram);
            }
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            // Signed loop test on index against count; the index in register 17 counts records
            // from zero.
            ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(18) ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
              break;
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 72u));
          }
        }
        // Register 6 is assembled from a base plus an offset, completed two statements below, and
        // passed with the list's start and end words to sub_0040EC30.
        ctx->SetS32(6, 4259840);
        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(31, (ulong)4249388);
        ctx->SetS32(6, ctx->GetS32(6) + 1312);
        sub_0040EC30(ctx, ram);
        // The count from the header is used again, so this loop visits the same number of records
        // that were appended, starting at the list base.
        bool h = ctx->GetS64(18) <= 0L;
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (!h) {
          // Register 16 counts down from the count while register 17 is a byte offset into the
          // list that grows by 12 per record.
          ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
          ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
          // The list base is re-read from sp+0 after every call, since register 2 also carries
          // call results.
          ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
          bool i;
          do {
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
            ctx->SetS32(16, ctx->GetS32(16) + -1);
            // Each call gets the object in register 4, the record's first word in register 5, and
            // zero in registers 6 and 7.
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(31, (ulong)4249440);
            ctx->SetS32(17, ctx->GetS32(17) + 12);
            sub_004127D8(ctx, ram);
            i = !(ctx->GetU64(16) == ctx->GetU64(0));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
          } while (i);
          // Register 3 takes the list base for the end-of-list comparison that follows.
          ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
        bool j = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 4 is pointed at the header so the load below fetches the list base word.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (!j) {
          ctx->SetS32(3, ctx->GetS32(3) + 12);
          while (true) {
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
              break;
            ctx->SetS32(3, ctx->GetS32(3) + 12);
          }
        }
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // A zero base means nothing was stored in the list and sub_003C0540 is not called.
        bool k = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        if (!k) {
          ctx->SetU64(31, (ulong)4249516);
          sub_003C0540(ctx, ram);
          // Register 16 is reloaded after the call so it again holds the caller's saved value.
          ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        }
      }
      // Restores the saved registers and return address, releases the 160-byte frame, and lets
      // OnReturn continue at the address in register 31.
      ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
      ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
      ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
      ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
      ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
      ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
      ctx->SetS32(29, ctx->GetS32(29) + 160);
      Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same layout and flow as sub_0040D5F8, except that the per-record loop also calls
    /// sub_0040DD78 after sub_004127D8 for each record.
    /// </summary>
    public static unsafe void sub_0040D7D0(Castaway.Core.CpuContext* ctx, byte* ram) {
      if (Castaway.Core.RuntimeDispatcher.CheckEntry(4249552u, ctx, ram))
        return;
      ctx->SetS32(29, ctx->GetS32(29) + -160);
      Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
      Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
      // Register 19 holds the object pointer for the whole call; register 4 is reused for
      // arguments below.
      ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
      Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
      Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
      Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
      Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
      Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
      // The word at offset 72 is the header pointer; when it is zero only the restore and return
      // run.
      ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 72u));
      bool b = ctx->GetU64(3) == ctx->GetU64(0);
      ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
      if (!b) {
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        // The count is the header's first word, or its second word when the first is zero.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        bool c = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        if (!c)
          ctx->SetS32(18, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)4249640);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0040E698(ctx, ram);
        // A count of zero or below skips filling, and later the per-record loop too.
        bool d = ctx->GetS64(18) <= 0L;
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        if (!d) {
          ctx->SetS32(21, 4);
          ctx->SetS32(20, 20);
          ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 72u));
          while (true) {
            ctx->SetS32(3, 4);
            // Same addressing as the fill loop of sub_0040D5F8: header plus 4 or 20, plus 4 per
            // index.
            ctx->SetS32(4, (int)ctx->GetU32(17) << 2);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            if (ctx->GetU64(2) == 0UL)
              ctx->SetU64(3, ctx->GetU64(20));
            ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            bool e = ctx->GetU64(5) == ctx->GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
            if (!e) {
              ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
              ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
              ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
              if (ctx->GetU64(2) != 0UL)
                ctx->SetU64(16, ctx->GetU64(21));
              ctx->SetU64(31, (ulong)4249724);
              ctx->SetS32(16, ctx->GetS32(5) + ctx->GetS32(16));
              // The returned value picks a row scaled by 4 within the second table; the index adds
              // a further 8 bytes per record.
              sub_00412350(ctx, ram);
              ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
              ctx->SetS32(3, (int)ctx->GetU32(17) << 3);
              ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
              ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
              ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
              Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
              ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
              Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(3));
            }
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            // When next slot is below limit the record is copied in place; otherwise sub_0040E7F8
            // receives the header and the staged record.
            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL);
            bool f = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(5) + 12);
            if (!f) {
              Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
              Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
              Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
              ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
              Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
              Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
              Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(3));
            } else {
              ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
              ctx->SetU64(31, (ulong)4249824);
              ctx->SetS32(6, ctx->GetS32(29) + 32);
              sub_0040E7F8(ctx, ram);
            }
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            // Stops once the index reaches the signed count.
            ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(18) ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
              break;
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 72u));
          }
        }
        ctx->SetS32(6, 4259840);
        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(31, (ulong)4249860);
        // Register 6 is the finished base-plus-offset constant given to sub_0040EC30 along with
        // the list's start and end.
        ctx->SetS32(6, ctx->GetS32(6) + 1312);
        sub_0040EC30(ctx, ram);
        bool h = ctx->GetS64(18) <= 0L;
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (!h) {
          // Here register 17 is the countdown and register 16 the byte offset, swapped relative to
          // sub_0040D5F8.
          ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
          ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
          ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
          bool i;
          do {
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetS32(17, ctx->GetS32(17) + -1);
            ctx->SetU64(31, (ulong)4249908);
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            sub_004127D8(ctx, ram);
            // The list base is re-read after sub_004127D8 so the same record's first word, at base
            // plus the not-yet-advanced offset, is passed to sub_0040DD78 with 1 in register 6.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(6, 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetU64(31, (ulong)4249936);
            // The offset moves to the next 12-byte record only after both calls have read the
            // current one.
            ctx->SetS32(16, ctx->GetS32(16) + 12);
            sub_0040DD78(ctx, ram);
            i = !(ctx->GetU64(17) == ctx->GetU64(0));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
          } while (i);
          ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
        bool j = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (!j) {
          ctx->SetS32(3, ctx->GetS32(3) + 12);
          while (true) {
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
              break;
            ctx->SetS32(3, ctx->GetS32(3) + 12);
          }
        }
        // Loads the list base; a non-zero base is passed to sub_003C0540 before the frame is torn
        // down.
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        bool k = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        if (!k) {
          ctx->SetU64(31, (ulong)4250012);
          sub_003C0540(ctx, ram);
          ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        }
      }
      ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
      ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
      ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
      ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
      ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
      ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
      // Releasing the 160 bytes returns register 29 to its entry value before control goes back
      // through OnReturn.
      ctx->SetS32(29, ctx->GetS32(29) + 160);
      Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
  }
}
