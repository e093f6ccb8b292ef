/*
 * Implements a pool allocator that works on emulated memory through a CPU context. Arguments
 * arrive in registers 4–11 and any stack slots, and results return in register 2. sub_003AD440
 * fills a 32-byte pool header: a zeroed bucket array, a first chunk to carve from, size settings
 * and packed flag bits. sub_003AD6B8 serves a request in one of three ways: from a bucket through
 * sub_003AD8C0, by carving from the chunk list, or, above the header's threshold, with a separate
 * block linked into a doubly linked list at header+20. sub_003AD5C0 releases a header's memory,
 * and sub_003AD678 and sub_003AD698 turn link words into addresses 8 bytes past a block.
 */
using Castaway.Core;
namespace Castaway.Generated {
  public static partial class RecompiledFunctions {
    /// <summary>
    /// Fills the header at r4 and returns it in r2. r5 is the first chunk size, r6 the later chunk
    /// size kept at +8, and r8 the threshold kept at +12. r7, r10 and the caller's stack word at +0
    /// and +16 are one-bit flags, and r9, r11 and the stack byte at +8 become stored bytes.
    /// </summary>
    public static unsafe void sub_003AD440(CpuContext* ctx, byte* ram) {
      // When CheckEntry reports true the function returns at once, before any frame is pushed.
      if (RuntimeDispatcher.CheckEntry(0x003AD440u, ctx, ram)) {
        return;
      }
      // The 144-byte frame holds callee-saved 128-bit registers 16–23 at +16..+128 and the return
      // address at +0, all reloaded before the frame is popped.
      ctx->SetS32(29, ctx->GetS32(29) + -144);
      ctx->SetS32(3, -268500992);
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
      ctx->SetU64(10, ctx->GetU64(10) & 1ul);
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
      // r3 becomes 0xEFFFFFFF: the upper half comes from the load above and the low 16 bits from
      // this OR. It clears bit 28 for r10's flag.
      ctx->SetU64(3, ctx->GetU64(3) | 65535ul);
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
      ctx->SetS32(10, (int)ctx->GetU32(10) << 28);
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
      // The low bytes of r9 and r11, and later the stack byte, are divided by 4 before they are
      // stored.
      ctx->SetU64(18, ctx->GetU64(9) & 255ul);
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
      // 0x530000 plus -26592 (0x529820) is the base of a function-pointer table. Entry +0
      // allocates, and entries +4 and +8 release.
      ctx->SetS32(19, 5439488);
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
      ctx->SetU64(17, ctx->GetU64(11) & 255ul);
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
      // Registers 16–23 are callee-saved, so the header, sizes and table base survive the calls
      // below.
      ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(23));
      ctx->SetS32(4, -536936448);
      Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
      ctx->SetU64(4, ctx->GetU64(4) | 65535ul);
      // sp+144 and sp+160 are the caller's stack, which sits just past this frame.
      ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
      ctx->SetU64(23, ctx->GetU64(8) + ctx->GetU64(0));
      // The old word at +16 is merged, not replaced, yet the later byte stores and the 24–27 field
      // leave only its bit 31.
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 16u));
      ctx->SetS32(20, ctx->GetS32(23) + 4);
      ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
      ctx->SetU64(12, ctx->GetU64(12) & 1ul);
      ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
      // Bits 28, 29 and 30 take r10's flag, the sp+144 flag and the sp+160 flag. For example,
      // flags 1, 0, 1 set bits 28 and 30.
      ctx->SetS32(12, (int)ctx->GetU32(12) << 29);
      ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(10));
      ctx->SetS32(3, -1073807360);
      ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
      ctx->SetU64(7, ctx->GetU64(7) & 1ul);
      ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(12));
      ctx->SetU64(3, ctx->GetU64(3) | 65535ul);
      ctx->SetS32(7, (int)ctx->GetU32(7) << 30);
      ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
      ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(7));
      // Header layout: +0 bucket array, +4 chunk list head, +8 later chunk size, +12 threshold,
      // +16 packed flags, +20 large-block list head, +24 allocation count, +28 zero.
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8u, ctx->GetU32(6));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 16u, ctx->GetU32(2));
      ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(0));
      ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 12u, ctx->GetU32(23));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 20u, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 24u, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 28u, ctx->GetU32(0));
      // The allocator pointer is read from the table just before each call. r4 already holds
      // threshold+4 as the byte count for the bucket array.
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294940704u));
      uint dataAllocTarget = ctx->GetU32(2);
      ctx->SetU64(31, 3855624ul);
      ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 152u));
      RuntimeDispatcher.CallIndirect(dataAllocTarget, ctx, ram);
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(2));
      ctx->SetS32(3, 16);
      ctx->SetS32(2, 15);
      // Unsigned compare: request sizes 0..15 become 16, so 8 becomes 16 while 4096 stays 4096.
      ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(22) ? 1 : 0));
      if (ctx->GetU64(2) == 0ul) {
        ctx->SetU64(22, ctx->GetU64(3));
      }
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294940704u));
      uint chunkAllocTarget = ctx->GetU32(2);
      ctx->SetU64(31, 3855656ul);
      ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
      // Allocates the first chunk with the clamped size. Its address lands in r2 and goes to +4.
      RuntimeDispatcher.CallIndirect(chunkAllocTarget, ctx, ram);
      ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
      ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(2));
      ctx->SetU64(31, 3855676ul);
      ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
      // sub_0047C480 receives the bucket array, 0 and threshold+4, the same size used to allocate
      // it.
      sub_0047C480(ctx, ram);
      // Unsigned shift by 2; for example 0x4C becomes 0x13. The three results go into bytes +16,
      // +17 and +18, the low bytes of the flags word.
      ctx->SetS32(18, (int)ctx->GetU32(18) >>> 2);
      ctx->SetS32(17, (int)ctx->GetU32(17) >>> 2);
      ctx->SetS32(16, (int)ctx->GetU32(16) >>> 2);
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
      Ps2Memory.Write8(ctx, ram, ctx->GetU32(21) + 16u, (byte)ctx->GetU32(18));
      Ps2Memory.Write8(ctx, ram, ctx->GetU32(21) + 17u, (byte)ctx->GetU32(17));
      bool noChunk = ctx->GetU64(3) == ctx->GetU64(0);
      Ps2Memory.Write8(ctx, ram, ctx->GetU32(21) + 18u, (byte)ctx->GetU32(16));
      // The chunk gets fields only when its allocation returned nonzero: next link 0, and capacity
      // (+4) and remaining (+8) both size minus 15. A size of 16 gives 1, and 4096 gives 4081.
      if (!noChunk) {
        ctx->SetS32(2, ctx->GetS32(22) + -15);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
      }
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 16u));
      // The mask 0xF0FFFFFF clears bits 24–27, which then take the threshold's low 4 bits. A
      // threshold of 0x1C puts 0xC there.
      ctx->SetS32(2, -251723776);
      ctx->SetU64(4, ctx->GetU64(23) & 15ul);
      ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
      ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
      ctx->SetS32(4, (int)ctx->GetU32(4) << 24);
      ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
      // Returns the header address in r2.
      ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 16u, ctx->GetU32(3));
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
      ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
      ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
      ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
      ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
      ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
      ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
      ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
      ctx->SetS32(29, ctx->GetS32(29) + 144);
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Releases the memory of the header at r4. Bit 0 of r5 decides whether sub_003AD408 is also
    /// called on the header.
    /// </summary>
    public static unsafe void sub_003AD5C0(CpuContext* ctx, byte* ram) {
      if (RuntimeDispatcher.CheckEntry(0x003AD5C0u, ctx, ram)) {
        return;
      }
      ctx->SetS32(29, ctx->GetS32(29) + -80);
      ctx->SetS32(2, 5439488);
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
      ctx->SetS32(2, ctx->GetS32(2) + -26592);
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
      ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
      ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
      Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
      ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
      // The bucket array is released through table entry +8 with threshold+4, matching its
      // allocation size.
      ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
      ctx->SetS32(5, ctx->GetS32(4) + 4);
      uint dataFreeTarget = ctx->GetU32(3);
      ctx->SetU64(31, 3855872ul);
      ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
      RuntimeDispatcher.CallIndirect(dataFreeTarget, ctx, ram);
      // Walks the chunk list. Each next link at offset 0 is read before the release call, so a
      // chunk is not read after it is passed on. The do-while runs at least once.
      ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
      ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
      bool moreChunks;
      do {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        uint chunkFreeTarget = ctx->GetU32(2);
        ctx->SetU64(31, 3855892ul);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        RuntimeDispatcher.CallIndirect(chunkFreeTarget, ctx, ram);
        moreChunks = !(ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
      } while (moreChunks);
      // The large-block list at +20 is skipped when its head is zero. Otherwise each block is
      // released through entry +4, following links at offset 0.
      ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
      bool noLargeBlocks = ctx->GetU64(16) == ctx->GetU64(0);
      // The flag is taken from r5's copy in r18 here because r18 is reused for the table base
      // below.
      ctx->SetU64(19, ctx->GetU64(18) & 1ul);
      if (!noLargeBlocks) {
        ctx->SetS32(2, 5439488);
        ctx->SetS32(18, ctx->GetS32(2) + -26592);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        bool moreLargeBlocks;
        do {
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
          uint blockFreeTarget = ctx->GetU32(2);
          ctx->SetU64(31, 3855940ul);
          ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
          RuntimeDispatcher.CallIndirect(blockFreeTarget, ctx, ram);
          moreLargeBlocks = !(ctx->GetU64(16) == ctx->GetU64(0));
          ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        } while (moreLargeBlocks);
      }
      bool keepHeader = ctx->GetU64(19) == ctx->GetU64(0);
      ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
      if (!keepHeader) {
        ctx->SetU64(31, 3855964ul);
        ctx->SetS32(5, 32);
        // Passes the header and 32, the size of the header fields written by sub_003AD440.
        sub_003AD408(ctx, ram);
      }
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
      ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
      ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
      ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
      ctx->SetS32(29, ctx->GetS32(29) + 80);
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns the head of the large-block list at r4+20 plus 8, or 0 when the list is empty; a
    /// head of 0x100000 gives 0x100008. r4 is the header.
    /// </summary>
    public static unsafe void sub_003AD678(CpuContext* ctx, byte* ram) {
      if (RuntimeDispatcher.CheckEntry(0x003AD678u, ctx, ram)) {
        return;
      }
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
      bool hasEntry = !(ctx->GetU64(2) == ctx->GetU64(0));
      // The +8 is added before the test, so the empty path must reset r2 to 0 or it would return
      // 8.
      ctx->SetS32(2, ctx->GetS32(2) + 8);
      if (!hasEntry) {
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
      }
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Reads the word 8 bytes before r5; 4294967288 wraps to -8. For an address returned by
    /// sub_003AD6B8's large path, that word is the next block link, so the result is the next block
    /// plus 8, or 0. r4 is not read.
    /// </summary>
    public static unsafe void sub_003AD698(CpuContext* ctx, byte* ram) {
      if (RuntimeDispatcher.CheckEntry(0x003AD698u, ctx, ram)) {
        return;
      }
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294967288u));
      bool hasEntry = !(ctx->GetU64(2) == ctx->GetU64(0));
      ctx->SetS32(2, ctx->GetS32(2) + 8);
      if (!hasEntry) {
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
      }
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Allocates r5 bytes from the header at r4 and returns the address in r2.
    /// </summary>
    public static unsafe void sub_003AD6B8(CpuContext* ctx, byte* ram) {
      if (RuntimeDispatcher.CheckEntry(0x003AD6B8u, ctx, ram)) {
        return;
      }
      ctx->SetS32(29, ctx->GetS32(29) + -64);
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
      ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
      Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
      ctx->SetU64(31, 3856088ul);
      ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
      // sub_003AD9D0's result, kept in r17, drives every size test and all carving below. The
      // large path instead sizes its block from the original r5.
      sub_003AD9D0(ctx, ram);
      ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
      // Unsigned: only an adjusted size above the threshold takes the large path, and an equal
      // size stays in the pool.
      ctx->SetU64(3, (ulong)(ctx->GetU64(3) < ctx->GetU64(17) ? 1 : 0));
      ctx->SetS32(2, ctx->GetS32(2) + 1);
      bool fitsPool = ctx->GetU64(3) == ctx->GetU64(0);
      // The count at +24 is incremented before the paths split, so every request counts.
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(2));
      if (!fitsPool) {
        // Allocates request+8 bytes and pushes the block at the front of the list. Its +0 takes
        // the old head and its +4 is 0. The old head, if any, gets its +4 pointed at the new
        // block. The result is block+8.
        ctx->SetS32(3, 5439488);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940704u));
        uint largeAllocTarget = ctx->GetU32(2);
        ctx->SetU64(31, 3856132ul);
        ctx->SetS32(4, ctx->GetS32(18) + 8);
        RuntimeDispatcher.CallIndirect(largeAllocTarget, ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
          Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(3));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(3));
        ctx->SetS32(2, ctx->GetS32(3) + 8);
      } else {
        // The bucket slot is the array base plus the adjusted size rounded down to a multiple of
        // 4, so 22 maps to offset 20. The size is at most the threshold and the array is
        // threshold+4 bytes, so the slot lies inside it.
        ctx->SetS32(2, (int)ctx->GetU32(17) >>> 2);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        bool bucketEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // A nonzero slot hands the header and adjusted size to sub_003AD8C0, whose r2 becomes the
        // result.
        if (!bucketEmpty) {
          ctx->SetU64(31, 3856208ul);
          ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
          sub_003AD8C0(ctx, ram);
        } else {
          // First fit over the chunk list, starting at +4. r6 holds the current chunk's remaining
          // bytes, and the walk follows offset 0 until a null link.
          ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
          ctx->SetS32(3, 5439488);
          ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
          bool chunkFound = false;
          while (true) {
            ctx->SetU64(2, (ulong)(ctx->GetU64(6) < ctx->GetU64(17) ? 1 : 0));
            // The set-less-than result is flipped, so the chunk fits when remaining is at least
            // the adjusted size.
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
              ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
              chunkFound = true;
              break;
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            if (ctx->GetU64(4) == ctx->GetU64(0)) {
              break;
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
          }
          if (chunkFound) {
            // Carving lowers remaining and returns chunk + 12 + (capacity − old remaining), the
            // first unused byte after the 12-byte chunk header. With capacity 4081, remaining 4081
            // and size 16, the result is chunk+12 and remaining becomes 4065. The next 16-byte
            // request gets chunk+28.
            ctx->SetS32(3, ctx->GetS32(6) - ctx->GetS32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(3));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
            ctx->SetS32(2, ctx->GetS32(2) + 12);
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
          } else {
            // No chunk fits, so a new one is sized from header+8, not from the first chunk's size.
            // It gets capacity and remaining of that size minus 15 and becomes the list head.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940704u));
            uint chunkAllocTarget = ctx->GetU32(2);
            ctx->SetU64(31, 3856272ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            RuntimeDispatcher.CallIndirect(chunkAllocTarget, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(3, ctx->GetS32(3) + -15);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
            // Capacity still equals remaining here, so this carve returns the new chunk plus 12.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetS32(5, ctx->GetS32(4) - ctx->GetS32(17));
            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(5));
            ctx->SetS32(3, ctx->GetS32(3) + 12);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
          }
        }
      }
      // Reloads the saved registers and return address, pops the 64-byte frame, and leaves r2 as
      // set by the path taken.
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
      ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
      ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
      ctx->SetS32(29, ctx->GetS32(29) + 64);
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
  }
}
