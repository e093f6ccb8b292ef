using Castaway.Core;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes its object in r4 and keeps it in r20. If the object's indirect call returns zero,
        /// nothing is done. Otherwise it rebuilds a 16-bit flag value in r18 and passes it on only
        /// when it differs from the current value.
        /// </summary>
        public static unsafe void sub_00214098(CpuContext* ctx, byte* ram) {
    // When the dispatcher handles this entry address itself, the body must not run at all.
    if (RuntimeDispatcher.CheckEntry(0x214098u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -0xc0);
    // The callee-saved r16–r21 are stored as full 128-bit quadwords so their upper halves survive.
    // The lq restores below must use the same offsets.
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+0x70u, ctx->GetVec(20)); // sq r20,0x70(r29)
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+0xb0u, ctx->GetVec(16)); // sq r16,0xb0(r29)
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+0xa0u, ctx->GetVec(17)); // sq r17,0xa0(r29)
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+0x90u, ctx->GetVec(18)); // sq r18,0x90(r29)
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+0x80u, ctx->GetVec(19)); // sq r19,0x80(r29)
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+0x60u, ctx->GetVec(21)); // sq r21,0x60(r29)
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+0x50u, ctx->GetU64(31)); // sd r31,0x50(r29)
    // Each callee hands r31 to the dispatcher when it returns, so r31 must hold the original
    // address that follows the call site.
    ctx->SetU64(31, 0x2140c0);
    // r0 always reads zero, so every "+ r0" here is a plain register copy.
    ctx->SetU64(20, ctx->GetU64(4)+ctx->GetU64(0)); // or r20,r4,r0
    sub_002455F8(ctx, ram);
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw r3,0x0(r2)
    ctx->SetS32(5, 6); // li r5,0x6
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+0x70u)); // lh r4,0x70(r3)
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+0x74u)); // lw r6,0x74(r3)
    uint b = ctx->GetU32(6);
    ctx->SetU64(31, 0x2140d8);
    // The halfword at +0x70 is added to the object address passed in r4, and the word at +0x74
    // read above is the call target.
    ctx->SetS32(4, ctx->GetS32(2)+ctx->GetS32(4)); // addu r4,r2,r4
    RuntimeDispatcher.CallIndirect(b, ctx, ram);
    // A zero result skips straight to the epilogue. The r4 set on the next line runs on both
    // paths.
    bool c = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetS32(4, ctx->GetS32(20)+0x84); // addiu r4,r20,0x84
    if (!c) {
      ctx->SetS32(2, 0x510000); // lui r2,0x51
      ctx->SetU64(21, ctx->GetU64(4)+ctx->GetU64(0)); // or r21,r4,r0
      ctx->SetS32(5, 5); // li r5,0x5
      ctx->SetU64(31, 0x2140f4);
      // 0x510000 + 0xffffa6a0 wraps to the 32-bit address 0x50A6A0.
      ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+0xffffa6a0u)); // lw r19,-0x5960(r2)
      sub_00215868(ctx, ram);
      ctx->SetS32(18, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))); // lh r18,0x0(r2)
      ctx->SetU64(4, ctx->GetU64(29)+ctx->GetU64(0)); // or r4,r29,r0
      ctx->SetS32(2, -0x40); // li r2,-0x40
      ctx->SetU64(5, ctx->GetU64(20)+ctx->GetU64(0)); // or r5,r20,r0
      ctx->SetU64(31, 0x21410c);
      // -0x40 clears the low six bits, for example 0x00C7 becomes 0x00C0. Those bits are rebuilt
      // below.
      ctx->SetU64(18, ctx->GetU64(18)&ctx->GetU64(2)); // and r18,r18,r2
      sub_00253ED0(ctx, ram);
      ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29))); // lb r3,0x0(r29)
      // A first byte of zero or less leaves r2 at 1, which skips the flag block.
      bool d = ctx->GetS64(3) <= 0L;
      ctx->SetS32(2, 1); // li r2,0x1
      if (!d) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)+0x10u)); // lw r2,0x10(r19)
        ctx->SetS32(2, ctx->GetS32(2)+-0x1); // addiu r2,r2,-0x1
        ctx->SetU64(2, (ctx->GetS64(3)<ctx->GetS64(2))?1UL:0UL); // slt r2,r3,r2
        bool e = ctx->GetU64(2) == ctx->GetU64(0);
        // This is read on both paths. Only the inner path uses it.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)+0x1u)); // lbu r2,0x1(r29)
        bool g = false;
        if (!e) {
          // The shift pair sign-extends the byte, so 0xFF becomes -1.
          ctx->SetS32(2, (int)ctx->GetU32(2)<<24); // sll r2,r2,0x18
          ctx->SetS32(3, ctx->GetS32(2)>>24); // sra r3,r2,0x18
          bool f = ctx->GetS64(3) <= 0L;
          ctx->SetS32(2, 1); // li r2,0x1
          if (!f) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)+0x14u)); // lw r2,0x14(r19)
            ctx->SetS32(2, ctx->GetS32(2)+-0x1); // addiu r2,r2,-0x1
            ctx->SetU64(2, (ctx->GetS64(3)<ctx->GetS64(2))?1UL:0UL); // slt r2,r3,r2
            g = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0)+ctx->GetU64(0)); // or r2,r0,r0
          }
        }
        if (!g) {
          ctx->SetS32(2, 1); // li r2,0x1
        }
      }
      // r2 is zero only when both bytes lie strictly between 0 and (limit - 1). The limits are the
      // words at r19+0x10 and r19+0x14. For a limit of 10 the accepted range is 1..8.
      bool h = !(ctx->GetU64(2) == ctx->GetU64(0));
      ctx->SetU64(4, ctx->GetU64(21)+ctx->GetU64(0)); // or r4,r21,r0
      if (!h) {
        ctx->SetU64(31, 0x214164);
        ctx->SetS32(5, 1); // li r5,0x1
        sub_00215868(ctx, ram);
        ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))); // lh r16,0x0(r2)
        ctx->SetS32(17, ctx->GetS32(29)+0x10); // addiu r17,r29,0x10
        ctx->SetU64(5, ctx->GetU64(19)+ctx->GetU64(0)); // or r5,r19,r0
        ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0)); // or r4,r17,r0
        ctx->SetS32(16, ctx->GetS32(0)-ctx->GetS32(16)); // subu r16,r0,r16
        ctx->SetU64(6, ctx->GetU64(29)+ctx->GetU64(0)); // or r6,r29,r0
        // These three steps negate and halve with rounding toward zero. For example, 5 gives -5,
        // then -2, then &3 gives 2. Also, 6 gives -6, then -3, then &3 gives 1.
        ctx->SetS32(2, (int)ctx->GetU32(16)>>>31); // srl r2,r16,0x1f
        ctx->SetS32(16, ctx->GetS32(16)+ctx->GetS32(2)); // addu r16,r16,r2
        ctx->SetS32(16, ctx->GetS32(16)>>1); // sra r16,r16,0x1
        ctx->SetU64(31, 0x214190);
        ctx->SetU64(16, ctx->GetU64(16)&3UL); // andi r16,r16,0x3
        sub_001C5470(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16)+ctx->GetU64(0)); // or r5,r16,r0
        ctx->SetU64(31, 0x21419c);
        ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0)); // or r4,r17,r0
        sub_001C1B50(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0)); // or r4,r17,r0
        ctx->SetU64(31, 0x2141a8);
        ctx->SetS32(5, 1); // li r5,0x1
        sub_001E2B78(ctx, ram);
        // The queries 1, 2, 4 and 8 set bits 1, 4, 2 and 8 respectively. Queries 2 and 4 are
        // crossed, and this order must be kept.
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
          ctx->SetU64(18, ctx->GetU64(18)|1UL); // ori r18,r18,0x1
        }
        ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0)); // or r4,r17,r0
        ctx->SetU64(31, 0x2141bc);
        ctx->SetS32(5, 2); // li r5,0x2
        sub_001E2B78(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
          ctx->SetU64(18, ctx->GetU64(18)|4UL); // ori r18,r18,0x4
        }
        ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0)); // or r4,r17,r0
        ctx->SetU64(31, 0x2141d0);
        ctx->SetS32(5, 4); // li r5,0x4
        sub_001E2B78(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
          ctx->SetU64(18, ctx->GetU64(18)|2UL); // ori r18,r18,0x2
        }
        ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0)); // or r4,r17,r0
        ctx->SetU64(31, 0x2141e4);
        ctx->SetS32(5, 8); // li r5,0x8
        sub_001E2B78(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
          ctx->SetU64(18, ctx->GetU64(18)|8UL); // ori r18,r18,0x8
        }
        ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0)); // or r4,r17,r0
        ctx->SetU64(31, 0x2141f8);
        ctx->SetS32(5, 2); // li r5,0x2
        sub_001E2B20(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(21)+ctx->GetU64(0)); // or r4,r21,r0
      }
      ctx->SetU64(31, 0x214204);
      ctx->SetS32(5, 5); // li r5,0x5
      sub_00215868(ctx, ram);
      ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))); // lh r3,0x0(r2)
      // If the flag block was skipped, r18 is the old value with its low six bits cleared. Any set
      // low bits therefore count as a change.
      bool i = ctx->GetU64(18) == ctx->GetU64(3);
      ctx->SetU64(4, ctx->GetU64(21)+ctx->GetU64(0)); // or r4,r21,r0
      if (!i) {
        ctx->SetU64(6, ctx->GetU64(18)+ctx->GetU64(0)); // or r6,r18,r0
        ctx->SetU64(31, 0x21421c);
        ctx->SetS32(5, 5); // li r5,0x5
        sub_00215D90(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(20)+ctx->GetU64(0)); // or r4,r20,r0
        ctx->SetS32(5, 6); // li r5,0x6
        ctx->SetU64(6, ctx->GetU64(0)+ctx->GetU64(0)); // or r6,r0,r0
        ctx->SetU64(31, 0x214230);
        ctx->SetU64(7, ctx->GetU64(0)+ctx->GetU64(0)); // or r7,r0,r0
        sub_00253FD8(ctx, ram);
      }
    }
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0xb0u)); // lq r16,0xb0(r29)
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0xa0u)); // lq r17,0xa0(r29)
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0x90u)); // lq r18,0x90(r29)
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0x80u)); // lq r19,0x80(r29)
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0x70u)); // lq r20,0x70(r29)
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0x60u)); // lq r21,0x60(r29)
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+0x50u)); // ld r31,0x50(r29)
    ctx->SetS32(29, ctx->GetS32(29) + 0xc0);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Returns in r2 either the halfword at +0x86 of the record at +0xe8 (defaulting to 0x10 when
/// zero), zero, or the word at 0x492814.
/// </summary>
public static unsafe void sub_00214258(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x214258u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -0x10);
    ctx->SetU64(5, ctx->GetU64(4)+ctx->GetU64(0)); // or r5,r4,r0
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd r31,0x0(r29)
    ctx->SetS32(3, 2); // li r3,0x2
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)+0xe8u)); // lw r4,0xe8(r5)
    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)+0x12u)); // lh r2,0x12(r4)
    // The call path runs only when the halfword at +0x12 equals 2.
    if (!(ctx->GetU64(2) == ctx->GetU64(3))) {
      ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)+0x86u)); // lh r3,0x86(r4)
      ctx->SetS32(2, 0x10); // li r2,0x10
      if (ctx->GetU64(3)!=0UL) {
        ctx->SetU64(2, ctx->GetU64(3)); // or r2,r3,r0
      }
    } else {
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)+0x50u)); // lw r3,0x50(r5)
      ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+0x10u)); // lh r4,0x10(r3)
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+0x14u)); // lw r2,0x14(r3)
      uint b = ctx->GetU32(2);
      ctx->SetU64(31, 0x21428c);
      ctx->SetS32(4, ctx->GetS32(5)+ctx->GetS32(4)); // addu r4,r5,r4
      RuntimeDispatcher.CallIndirect(b, ctx, ram);
      ctx->SetU64(3, ctx->GetU64(2)+ctx->GetU64(0)); // or r3,r2,r0
      bool c = false;
      if (ctx->GetU64(3) == ctx->GetU64(0)) {
        ctx->SetS32(3, 0x490000); // lui r3,0x49
      } else {
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+0x560u)); // lh r2,0x560(r3)
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
          ctx->SetU64(2, ctx->GetU64(0)+ctx->GetU64(0)); // or r2,r0,r0
        } else {
          ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+0x590u)); // lw r3,0x590(r3)
          ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+0xc0u)); // lhu r2,0xc0(r3)
          // This isolates bit 2 of the halfword at +0xc0.
          ctx->SetS32(2, (int)ctx->GetU32(2)>>>2); // srl r2,r2,0x2
          ctx->SetU64(2, ctx->GetU64(2)&1UL); // andi r2,r2,0x1
        }
        c = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Zero is the result only when that bit is set. Every other case falls through to the
        // global word.
        ctx->SetU64(2, ctx->GetU64(0)+ctx->GetU64(0)); // or r2,r0,r0
        if (!c) {
          ctx->SetS32(3, 0x490000); // lui r3,0x49
        }
      }
      if (!c) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+0x2814u)); // lw r2,0x2814(r3)
      }
    }
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld r31,0x0(r29)
    ctx->SetS32(29, ctx->GetS32(29) + 0x10);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Releases 0x90 bytes of the stack, then continues in sub_002142E8. That routine returns through
/// the current r31, so nothing returns here.
/// </summary>
public static unsafe void sub_002142E0(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x2142e0u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + 0x90);
    sub_002142E8(ctx, ram);
}

/// <summary>
/// Returns in r2 either the object from r4 or a node found in the chain starting from its indirect
/// call result.
/// </summary>
public static unsafe void sub_002142E8(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x2142e8u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -0x30);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+0x10u, ctx->GetVec(17)); // sq r17,0x10(r29)
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+0x20u, ctx->GetVec(16)); // sq r16,0x20(r29)
    ctx->SetU64(17, ctx->GetU64(4)+ctx->GetU64(0)); // or r17,r4,r0
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd r31,0x0(r29)
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+0xe8u)); // lw r3,0xe8(r17)
    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+0x14u)); // lh r2,0x14(r3)
    bool b = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetS32(4, 1); // li r4,0x1
    if (!b) {
      ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+0x10u)); // lh r2,0x10(r3)
      // The search runs only when the halfword at +0x14 is nonzero and the one at +0x10 is at
      // least 1.
      ctx->SetU64(2, (ctx->GetS64(2)<1L)?1UL:0UL); // slti r2,r2,0x1
      if (ctx->GetU64(2) == 0UL) {
        ctx->SetU64(4, ctx->GetU64(0)+ctx->GetU64(0)); // or r4,r0,r0
      }
    }
    bool c = !(ctx->GetU64(4) == ctx->GetU64(0));
    ctx->SetU64(2, ctx->GetU64(17)+ctx->GetU64(0)); // or r2,r17,r0
    if (!c) {
      ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+0x10u)); // lh r16,0x10(r3)
      ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+0x50u)); // lw r5,0x50(r17)
      ctx->SetS32(3, ctx->GetS32(0)-ctx->GetS32(16)); // subu r3,r0,r16
      ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)+0x18u)); // lh r4,0x18(r5)
      ctx->SetS32(3, (int)ctx->GetU32(3)<<16); // sll r3,r3,0x10
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)+0x1Cu)); // lw r2,0x1c(r5)
      // The value is kept as a sign-extended 16-bit number, so 5 at +0x10 becomes -5, to match the
      // signed halfwords it is compared with.
      ctx->SetS32(16, ctx->GetS32(3)>>16); // sra r16,r3,0x10
      uint d = ctx->GetU32(2);
      ctx->SetU64(31, 0x214344);
      ctx->SetS32(4, ctx->GetS32(17)+ctx->GetS32(4)); // addu r4,r17,r4
      RuntimeDispatcher.CallIndirect(d, ctx, ram);
      ctx->SetU64(3, ctx->GetU64(2)+ctx->GetU64(0)); // or r3,r2,r0
      bool e = ctx->GetU64(3) == ctx->GetU64(0);
      ctx->SetU64(2, ctx->GetU64(17)+ctx->GetU64(0)); // or r2,r17,r0
      if (!e) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+0x140u)); // lw r2,0x140(r3)
        ctx->SetU64(4, ctx->GetU64(3)+ctx->GetU64(0)); // or r4,r3,r0
        // A nonzero word at +0x140 replaces the call result as the start of the chain.
        if (ctx->GetU64(2) != 0UL) {
          ctx->SetU64(4, ctx->GetU64(2)); // or r4,r2,r0
        }
        bool f = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(17)+ctx->GetU64(0)); // or r2,r17,r0
        if (!f) {
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+0xe8u)); // lw r2,0xe8(r4)
          bool g = false;
          // Each node's +0xe8 record is checked for a halfword +0x10 equal to r16. The walk then
          // follows +0x13c until it reaches zero.
          while (true) {
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)+0x10u)); // lh r3,0x10(r2)
            if (!(ctx->GetU64(3) == ctx->GetU64(16))) {
              ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+0x13Cu)); // lw r4,0x13c(r4)
            } else {
              g = true;
              ctx->SetU64(2, ctx->GetU64(4)+ctx->GetU64(0)); // or r2,r4,r0
              break;
            }
            if (ctx->GetU64(4) == ctx->GetU64(0)) {
              break;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+0xe8u)); // lw r2,0xe8(r4)
          }
          // If no node matches, the result is the original object.
          if (!g) {
            ctx->SetU64(2, ctx->GetU64(17)+ctx->GetU64(0)); // or r2,r17,r0
          }
        }
      }
    }
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0x20u)); // lq r16,0x20(r29)
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+0x10u)); // lq r17,0x10(r29)
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld r31,0x0(r29)
    ctx->SetS32(29, ctx->GetS32(29) + 0x30);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
    }
}
