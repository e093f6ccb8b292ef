/*
 * Two routines that read and write the CpuContext register file and the ram buffer through
 * Ps2Memory. They follow a convention in which register 29 is the stack pointer, register 31 the
 * return address, registers 4 to 7 the arguments and register 2 the result. Each routine first
 * asks RuntimeDispatcher.CheckEntry whether to run. If it runs, it saves the registers it uses
 * into a stack frame, does its work, restores them from the same slots and leaves through
 * RuntimeDispatcher.OnReturn. The first fills and checks status fields of a record, partly through
 * calls read from a table; the second passes a record's nonzero pointer fields to other routines
 * and then hands the record on.
 */
using Castaway.Core;

namespace Castaway.Generated {
  public static partial class RecompiledFunctions {
    public static unsafe void sub_00207900(CpuContext* ctx, byte* ram) {
      // If CheckEntry returns true the body is skipped, so no frame is built and no register
      // changes here.
      if (RuntimeDispatcher.CheckEntry(2128128u, ctx, ram)) return;
      // Reserves a 160-byte frame. Every save below has a matching restore from the same offset at
      // the end, and the frame is released by adding 160 back.
      ctx->SetS32(29, ctx->GetS32(29) + -160);
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
      // Arguments are copied into saved registers so they survive the calls below. Adding register
      // 0, treated as zero, makes a plain copy. Register 17 gets the record from register 4, 18
      // gets register 7, 23 gets register 6 and 30 gets register 5.
      ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
      ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
      ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
      Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
      // A nonzero word at offset 24 of the record skips all setup. Control goes straight to the
      // final call, with register 5 loaded from the record's first word.
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24u)));
      bool pcrel8500 = ctx->GetU64(2) != ctx->GetU64(0);
      ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
      bool callPending = true;
      if (!pcrel8500) {
        // When offset 24 is zero the record's first word is checked. If it is also zero, the
        // result of sub_003BF780 is passed with 8192, 64 and two zeros to sub_003BFC60, and that
        // result becomes the new first word.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
        bool pcrel54E0 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(19, 4849664);
        if (!pcrel54E0) {
          ctx->SetU64(31, 2128216ul);
          sub_003BF780(ctx, ram);
          ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
          ctx->SetS32(5, 8192);
          ctx->SetS32(6, 64);
          ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
          ctx->SetU64(31, 2128240ul);
          ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
          sub_003BFC60(ctx, ram);
          bool pcrel8580 = ctx->GetU64(2) != ctx->GetU64(0);
          Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
          // A zero result from sub_003BFC60 ends the routine with status 2 at offset 16, register
          // 2 cleared and no final call.
          if (!pcrel8580) {
            ctx->SetS32(3, 2);
            callPending = false;
          } else {
            ctx->SetS32(19, 4849664);
          }
        }
        if (callPending) {
          // Register 22 holds 1, the result the first indirect call must give for the second call
          // to be made. Register 21 starts at 0 and becomes 1 only when that second call runs.
          ctx->SetS32(20, 4784128);
          ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 16160u)));
          ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
          ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 9816u)));
          ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
          // The call target comes from a table. A pointer is loaded, the word at that pointer is
          // the table, the table word at +36 is the address to call, and the signed halfword at
          // +32 is added to the pointer to form argument 4.
          ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7))));
          ctx->SetS32(22, 1);
          ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
          uint jalrTarget8684 = ctx->GetU32(2);
          ctx->SetU64(31, 2128304ul);
          ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
          RuntimeDispatcher.CallIndirect(jalrTarget8684, ctx, ram);
          ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
          // Register 16 keeps the latest kept indirect result, and later decides which field is
          // written.
          bool pcrel8728 = ctx->GetU64(16) != ctx->GetU64(22);
          ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 16160u)));
          // Only a result of exactly 1 leads to the second call. That call uses table slots +64
          // and +68, passes the record's first word and 8192, and its result replaces register 16.
          if (!pcrel8728) {
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 9816u)));
            ctx->SetS32(7, 8192);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9))));
            ctx->SetS32(21, 1);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
            uint jalrTarget8792 = ctx->GetU32(2);
            ctx->SetU64(31, 2128356ul);
            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jalrTarget8792, ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
          }
          // The third call, through slots +40 and +44, runs only when the second one did. Its
          // result is not kept in register 16.
          bool pcrel8776 = ctx->GetU64(21) == ctx->GetU64(0);
          ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 16160u)));
          if (!pcrel8776) {
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 9816u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7))));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
            uint jalrTarget8880 = ctx->GetU32(2);
            ctx->SetU64(31, 2128396ul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jalrTarget8880, ctx, ram);
          }
          // If register 16 is 1, that value is stored at offset 24; otherwise status 3 goes to
          // offset 16. For example, a result of 0 writes 3 to offset 16, then falls into the zero
          // case below, which overwrites offset 16 with 1. A result of 5 writes 3 and still
          // reaches the final call.
          bool pcrel8832 = ctx->GetU64(16) == ctx->GetU64(22);
          ctx->SetS32(2, 3);
          if (!pcrel8832) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(2));
          } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(16));
          }
          if (ctx->GetU64(16) != ctx->GetU64(0)) {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
          } else {
            ctx->SetS32(3, 1);
            callPending = false;
          }
        }
        // Every path that ends here returns 0 in register 2 and stores the status held in register
        // 3 at offset 16.
        if (!callPending) {
          ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
          Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(3));
        }
      } else {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
      }
      // The final call gets argument 4 from register 30, argument 5 from the record's first word
      // and argument 6 from register 23. The routine then returns 1.
      if (callPending) {
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 2128456ul);
        ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
        sub_00463750(ctx, ram);
        ctx->SetS32(2, 1);
      }
      // Restores the saved registers and the return address from the offsets used on entry before
      // the frame is released.
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
      ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
      ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
      ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
      ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
      ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
      ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
      ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
      ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
      ctx->SetS32(29, ctx->GetS32(29) + 160);
      RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
    }

    public static unsafe void sub_00207A80(CpuContext* ctx, byte* ram) {
      if (RuntimeDispatcher.CheckEntry(2128512u, ctx, ram)) return;
      ctx->SetS32(29, ctx->GetS32(29) + -96);
      // Register 2 is built from a base plus a negative offset and written at offset 12 of the
      // record before sub_002083E8 runs.
      ctx->SetS32(2, 4980736);
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
      ctx->SetS32(2, ctx->GetS32(2) + -16016);
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
      ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
      ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
      Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
      ctx->SetU64(31, 2128564ul);
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(2));
      sub_002083E8(ctx, ram);
      // The pointer fields at offsets 308 and 316 are each passed to sub_003C0540 only when
      // nonzero.
      ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 308u)));
      if (ctx->GetU64(4) == ctx->GetU64(0)) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 316u)));
      } else {
        ctx->SetU64(31, 2128584ul);
        sub_003C0540(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 316u)));
      }
      bool pcrel9156 = ctx->GetU64(4) == ctx->GetU64(0);
      ctx->SetS32(2, 4784128);
      if (!pcrel9156) {
        ctx->SetU64(31, 2128604ul);
        sub_003C0540(ctx, ram);
        ctx->SetS32(2, 4784128);
      }
      // Walks the word array found at offset 312, with register 16 as the index. The count is
      // re-read each pass from the word 10172 past the base held in register 18, and each nonzero
      // element goes to sub_003C0540. A zero count skips the loop. The comparison is unsigned, so
      // a count of 3 visits elements 0, 1 and 2.
      ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10172u));
      ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
      bool pcrel9232 = ctx->GetU64(3) == ctx->GetU64(0);
      ctx->SetS32(19, ctx->GetS32(17) + 288);
      if (!pcrel9232) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 312u)));
        do {
          ctx->SetS32(2, (int)((ctx->GetU32(16) << 2)));
          ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
          ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
          bool pcrel9336 = ctx->GetU64(4) == ctx->GetU64(0);
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 10172u)));
          if (!pcrel9336) {
            ctx->SetU64(31, 2128660ul);
            sub_003C0540(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 10172u)));
          }
          ctx->SetS32(16, ctx->GetS32(16) + 1);
          ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(2) ? 1ul : 0UL));
          if (ctx->GetU64(2) == ctx->GetU64(0)) break;
          ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 312u)));
        } while (true);
      }
      // The array pointer itself and then the field at offset 328 are passed to sub_003C0540 when
      // nonzero.
      ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 312u)));
      if (ctx->GetU64(4) == ctx->GetU64(0)) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 328u)));
      } else {
        ctx->SetU64(31, 2128700ul);
        sub_003C0540(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 328u)));
      }
      if (ctx->GetU64(4) == ctx->GetU64(0)) {
        // A nonzero field at offset 324 goes to sub_002523A8 and then to sub_003C0480. In both
        // cases the field is then set to zero.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 324u)));
      } else {
        ctx->SetU64(31, 2128720ul);
        sub_003C0540(ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 324u)));
      }
      if (ctx->GetU64(16) == ctx->GetU64(0)) {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 324u, ctx->GetU32(0));
      } else {
        ctx->SetU64(31, 2128740ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002523A8(ctx, ram);
        ctx->SetU64(31, 2128748ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 324u, ctx->GetU32(0));
      }
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 288u)));
      ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4u)));
      ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0UL));
      if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0u)));
      } else {
        ctx->SetS32(3, ctx->GetS32(3) + 16);
        bool pcrel10344;
        do {
          ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0UL));
          pcrel10344 = ctx->GetU64(2) != ctx->GetU64(0);
          ctx->SetS32(3, ctx->GetS32(3) + 16);
        } while (pcrel10344);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0u)));
      }
      // Register 19 is the record plus 288, so this checks the word at offset 288 and passes it to
      // sub_003C0540 when nonzero.
      if (ctx->GetU64(4) == ctx->GetU64(0)) {
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
      } else {
        ctx->SetU64(31, 2128820ul);
        sub_003C0540(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
      }
      // Finally the record, with the second argument kept in register 20, is passed to
      // sub_001DF988. Its register 2 is left as this routine's result.
      ctx->SetU64(31, 2128832ul);
      ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
      sub_001DF988(ctx, ram);
      // Restores the five saved registers and the return address from the entry offsets, then
      // releases the 96-byte frame.
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
      ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
      ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
      ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
      ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
      ctx->SetS32(29, ctx->GetS32(29) + 96);
      RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
    }
  }
}
