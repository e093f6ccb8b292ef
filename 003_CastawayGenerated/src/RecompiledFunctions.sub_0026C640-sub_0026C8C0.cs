/*
 * Three routines work on an emulated CPU state (ctx) and byte-addressed RAM, keeping values in
 * numbered registers and stack slots, with register 0 treated as zero throughout. sub_0026C640
 * updates a record at offset 36 of the object in register 4: it lowers a stored float, moves flag
 * bits when that float reaches zero, and writes a derived float to another object; on some paths
 * it calls sub_0026EDC8 with code 6 instead. sub_0026C7D8 and sub_0026C8C0 make calls through
 * address tables read from memory, and sub_0026C8C0 clamps a returned float before passing it on,
 * possibly ending in sub_0026EDC8 with code 7. Each saves register 31, and any of registers 16 to
 * 19 it uses, on the stack at entry and restores them before handing control to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0026C640(CpuContext* ctx, byte* ram) {
      // The entry value 2541120 is 0x26C640, the address in the method's name; if the dispatcher's
      // check returns true, the method returns before touching any register.
      if (RuntimeDispatcher.CheckEntry(2541120u, ctx, ram)) return;
      ctx->SetS32(2, (int)0x00510000u);
      // Register 29 acts as the stack pointer: 16 bytes are reserved here and released at
      // after_11, and register 31 is stored at the new top so it can be reloaded after any nested
      // call.
      ctx->SetS32(29, (int)((*ctx).GetS32(29) + -16));
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20876u));
      // A nonzero word at 0x510000 + 20876 skips the whole record update and goes straight to the
      // sub_0026EDC8 call.
      bool b = (*ctx).GetU64(3) != (*ctx).GetU64(0);
      Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
      if (!b) {
        // Register 5 points at the record 36 bytes into the object; its offsets 4 and 8 hold
        // floats and offset 12 holds a flags word, which is loaded into register 3.
        ctx->SetS32(3, (int)((*ctx).GetS32(4) + 36));
        ctx->SetU64(5, (*ctx).GetU64(3) + (*ctx).GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
        ctx->SetU64(2, (*ctx).GetU64(3) & 16ul);
        // With flag bit 4 (value 16) set and the offset-8 float nonzero, F12 is subtracted from
        // that float; otherwise the flags lose bits 1 to 3 and are stored back.
        if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) 
        {
          ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
          ctx->SetFpuBits(1, (*ctx).GetU32(0));
          ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
          if (!(*ctx).Cop1Condition) {
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[12]);
            goto after_1;
          }
        }
        // 0xFFFF0000 | 65521 gives low bits 0xFFFFFFF1, so the AND clears bits 1, 2 and 3; for
        // example, flags 0x1F become 0x11.
        ctx->SetS32(2, unchecked((int)0xFFFF0000u));
        ctx->SetU64(2, (*ctx).GetU64(2) | 65521ul);
        // c is always 1, so the jump to after_2 is always taken, after the AND has run.
        int c = 1;
        ctx->SetU64(2, (*ctx).GetU64(3) & (*ctx).GetU64(2));
        if (c != 0) goto after_2;
        after_1:;
        // The lowered float is stored back either way; while it stays above zero, the flags are
        // reloaded unchanged and the result stage follows.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
        bool d = !(*ctx).Cop1Condition;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 8u, (*ctx).GetFpuBits(0));
        if (d) goto after_3;
        ctx->SetU64(2, (*ctx).GetU64(3) & 1ul);
        bool e = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // Once the float is at or below zero, F1 (zero) is stored over it and the flags advance:
        // bit 0 is replaced by bit 2, or else bit 1 is replaced by bit 3. For example, flags 0x3
        // become (0x3 & 0xFFFFFFFE) | 4 = 0x6.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 8u, (*ctx).GetFpuBits(1));
        if (!e) 
        {
          ctx->SetS32(2, unchecked((int)0xFFFF0000u));
          ctx->SetU64(2, (*ctx).GetU64(2) | 65534ul);
          ctx->SetU64(2, (*ctx).GetU64(3) & (*ctx).GetU64(2));
          int f = 1;
          ctx->SetU64(2, (*ctx).GetU64(2) | 4ul);
          if (f != 0) goto after_2;
        }
        ctx->SetU64(2, (*ctx).GetU64(3) & 2ul);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) 
        {
          // With neither bit 0 nor bit 1 set, the flags stay as they are, so they are reloaded
          // without a store.
          ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 12u));
          goto after_4;
        }
        ctx->SetS32(2, unchecked((int)0xFFFF0000u));
        ctx->SetU64(2, (*ctx).GetU64(2) | 65533ul);
        ctx->SetU64(2, (*ctx).GetU64(3) & (*ctx).GetU64(2));
        ctx->SetU64(2, (*ctx).GetU64(2) | 8ul);
        after_2:;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 12u, (*ctx).GetU32(2));
        after_3:;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 12u));
        after_4:;
        // Register 6 keeps flag bit 0; the float written to offset 48 depends on which of bits 0,
        // 1 and 3 is set, tested in that order.
        ctx->SetU64(6, (*ctx).GetU64(3) & 1ul);
        if ((*ctx).GetU64(6) != (*ctx).GetU64(0)) 
        {
          // Bit 0 set: the result is (record word 0 minus the offset-8 float) times the offset-4
          // float.
          ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 36u));
        }
        else
        {
          // Register 2 first isolates bit 1 for the test, then is reloaded with the flags shifted
          // right by 3 so that after_7 can test bit 3.
          ctx->SetS32(2, (int)((*ctx).GetS32(3) >> 1));
          ctx->SetU64(2, (*ctx).GetU64(2) & 1ul);
          bool g = (*ctx).GetU64(2) == (*ctx).GetU64(0);
          ctx->SetS32(2, (int)((*ctx).GetS32(3) >> 3));
          if (g) goto after_7;
          bool h = (*ctx).GetU64(6) == (*ctx).GetU64(0);
          ctx->SetU64(2, (*ctx).GetU64(3) & 2ul);
          if (h) goto after_5;
          ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 36u));
        }
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4u));
        // Example: word 0 = 10, offset-8 float = 4 and offset-4 float = 0.5 give (10 - 4) * 0.5 =
        // 3.
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        int i = 1;
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        if (i != 0) goto after_6;
        after_5:;
        // With bit 1 set, the result is the offset-8 float times the offset-4 float.
        bool j = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        ctx->SetU64(2, (*ctx).GetU64(3) & 4ul);
        if (!j) 
        {
          ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4u));
          ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
          int k = 1;
          ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
          if (k != 0) goto after_6;
        }
        // F0 becomes zero; if bit 2 is set, it is replaced by the bit pattern 0x3f800000 before
        // the store.
        ctx->SetFpuBits(0, (*ctx).GetU32(0));
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) 
        {
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 32u));
          goto after_8;
        }
        ctx->SetS32(1, (int)0x3f800000u);
        ctx->SetFpuBits(0, (*ctx).GetU32(1));
        after_6:;
        // The result goes to offset 48 of the object whose address is at offset 32 of the
        // register-4 object.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 32u));
        after_8:;
        int l = 1;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 48u, (*ctx).GetFpuBits(0));
        if (l != 0) goto after_10;
        after_7:;
        // With bits 0 and 1 clear, a set bit 3 leaves the block for the sub_0026EDC8 call, and a
        // clear bit 3 leads to after_9, which checks the float at offset 80 of the object at
        // offset 8.
        ctx->SetU64(2, (*ctx).GetU64(2) & 1ul);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) 
        {
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u));
          goto after_9;
        }
      }
      // The arguments for sub_0026EDC8 are the pointer at offset 8, zero in F12 and 6 in register
      // 5. Register 31 is overwritten for the call, so it is reloaded from the stack slot
      // afterwards.
      ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u));
      ctx->SetFpuBits(12, (*ctx).GetU32(0));
      ctx->SetU64(31, 2541436ul);
      ctx->SetS32(5, (int)0x00000006u);
      sub_0026EDC8(ctx, ram);
      int m = 1;
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
      if (m != 0) goto after_11;
      after_9:;
      // If the float at offset 80 is below the bit pattern 0x40c00000 held in F1, nothing changes
      // and the method returns.
      ctx->SetS32(1, (int)0x40c00000u);
      ctx->SetFpuBits(1, (*ctx).GetU32(1));
      ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 80u));
      ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
      bool n = !(*ctx).Cop1Condition;
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
      if (n) goto after_11;
      ctx->SetS32(1, (int)0x3f800000u);
      ctx->SetFpuBits(0, (*ctx).GetU32(1));
      // The reset writes the 0x3f800000 bits to record offsets 0, 4 and 8, and sets the flags to
      // (flags & 0xFFFFFFF2) | 2, which clears bits 0, 2 and 3 and sets bit 1; for example, flags
      // 0xD become 0x2.
      ctx->SetS32(3, unchecked((int)0xFFFF0000u));
      ctx->SetU64(3, (*ctx).GetU64(3) | 65522ul);
      Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 8u, (*ctx).GetFpuBits(0));
      Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 36u, (*ctx).GetFpuBits(0));
      Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 4u, (*ctx).GetFpuBits(0));
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 12u));
      ctx->SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
      ctx->SetU64(2, (*ctx).GetU64(2) | 2ul);
      Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 12u, (*ctx).GetU32(2));
      after_10:;
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
      after_11:;
      ctx->SetS32(29, (int)((*ctx).GetS32(29) + 16));
      Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    
    /// <summary>
    /// Makes two table-dispatched calls and then calls sub_0019A6A0. Registers 17 and 16 keep the
    /// first and second arguments across those calls, so their previous 128-bit contents are saved
    /// at sp+96 and sp+112.
    /// </summary>
    public static void sub_0026C7D8(CpuContext* ctx, byte* ram) {
      if (RuntimeDispatcher.CheckEntry(2541528u, ctx, ram)) return;
      ctx->SetS32(29, (int)((*ctx).GetS32(29) + -128));
      ctx->SetS32(2, (int)0x00510000u);
      Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(16));
      Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(17));
      Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetU64(31));
      ctx->SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
      // The object for the first call comes from the word at 0x510000 + 20192: its offset 20 if
      // that is nonzero, otherwise offset 20 of the object named at its offset 24, or 0 when that
      // word is also zero.
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20192u));
      ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20u));
      bool b = (*ctx).GetU64(4) == (*ctx).GetU64(0);
      ctx->SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
      if (!b) 
      {
        {
          int c = 1;
          ctx->SetU64(7, (*ctx).GetU64(4) + (*ctx).GetU64(0));
          if (c != 0) goto after_1;
        }
      }
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 24u));
      bool d = (*ctx).GetU64(2) == (*ctx).GetU64(0);
      ctx->SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
      if (!d) 
      {
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20u));
      }
      after_1:;
      // The word at offset 76 of that object points to a table entry: a signed 16-bit value at +16
      // is added to the object address to form register 4, and the word at +20 is the call target;
      // registers 5 and 6 carry the second argument and 0.
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 76u));
      ctx->SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
      ctx->SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
      ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
      uint e = (*ctx).GetU32(2);
      ctx->SetU64(31, 2541620ul);
      ctx->SetS32(4, (int)((*ctx).GetS32(7) + (*ctx).GetS32(4)));
      Castaway.Core.RuntimeDispatcher.CallIndirect(e, ctx, ram);
      // For the second call, the table at offset 96 of the second argument supplies the adjustment
      // at +408 and the target at +412. Registers 5 to 9 point at five stack records: sp gets
      // F12,F12; sp+16 gets F0,F0; sp+32 gets F12,F0; sp+48 gets F0,F12; and sp+64 gets
      // F12,F12,F12,F0, with F12 zero and F0 holding 0x3f800000.
      ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 96u));
      ctx->SetS32(6, (int)((*ctx).GetS32(29) + 16));
      ctx->SetFpuBits(12, (*ctx).GetU32(0));
      ctx->SetS32(2, (int)((*ctx).GetS32(29) + 32));
      ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(10) + 408u));
      ctx->SetS32(3, (int)((*ctx).GetS32(29) + 64));
      ctx->SetS32(1, (int)0x3f800000u);
      ctx->SetFpuBits(0, (*ctx).GetU32(1));
      ctx->SetU64(7, (*ctx).GetU64(2) + (*ctx).GetU64(0));
      // All of these stores have to happen before the indirect call, which receives the record
      // addresses in registers 5 to 9.
      Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetFpuBits(12));
      ctx->SetS32(4, (int)((*ctx).GetS32(16) + (*ctx).GetS32(4)));
      Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetFpuBits(12));
      ctx->SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
      Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 4u, (*ctx).GetFpuBits(0));
      ctx->SetS32(8, (int)((*ctx).GetS32(29) + 48));
      Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetFpuBits(0));
      Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetFpuBits(12));
      Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4u, (*ctx).GetFpuBits(0));
      Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetFpuBits(0));
      Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 52u, (*ctx).GetFpuBits(12));
      Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetFpuBits(12));
      Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 68u, (*ctx).GetFpuBits(12));
      Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 72u, (*ctx).GetFpuBits(12));
      Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 12u, (*ctx).GetFpuBits(0));
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(10) + 412u));
      uint f = (*ctx).GetU32(2);
      ctx->SetU64(31, 2541728ul);
      ctx->SetU64(9, (*ctx).GetU64(3) + (*ctx).GetU64(0));
      Castaway.Core.RuntimeDispatcher.CallIndirect(f, ctx, ram);
      // sub_0019A6A0 receives the word at offset 28 of the first argument and the second argument.
      ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 28u));
      ctx->SetU64(31, 2541740ul);
      ctx->SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
      sub_0019A6A0(ctx, ram);
      // Registers 16, 17 and 31 are restored from the slots written at entry before the 128-byte
      // frame is released.
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
      ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 80u));
      ctx->SetS32(29, (int)((*ctx).GetS32(29) + 128));
      Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Runs a chain of calls on the value returned by sub_00411190 and keeps a flag at offset 32 of
    /// its argument. While that flag is set, it clamps a float derived from a table call and passes
    /// it to a second table call, then runs checks that may end in sub_0026EDC8 with code 7.
    /// </summary>
    public static void sub_0026C8C0(CpuContext* ctx, byte* ram) {
      if (RuntimeDispatcher.CheckEntry(2541760u, ctx, ram)) return;
      ctx->SetS32(29, (int)((*ctx).GetS32(29) + -96));
      ctx->SetS32(2, (int)0x004a0000u);
      // Registers 16 to 19 are saved as 128-bit values, and F20 as 32 bits at sp+80, because this
      // method reuses them across its calls.
      Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
      ctx->SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
      ctx->SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
      Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
      // sub_00411190 receives the word at 0x4a0000 + 1664 and 0; its result, kept in register 16,
      // is the first argument of the next three calls.
      ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1664u));
      Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
      Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(19));
      Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
      ctx->SetU64(31, 2541808ul);
      Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetFpuBits(20));
      sub_00411190(ctx, ram);
      ctx->SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
      ctx->SetS32(5, unchecked((int)0xFFFF0000u));
      ctx->SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
      ctx->SetU64(31, 2541828ul);
      // 0xFFFF0000 | 65535 leaves register 5 with low 32 bits 0xFFFFFFFF, for both sub_00463330
      // and sub_004631D0.
      ctx->SetU64(5, (*ctx).GetU64(5) | 65535ul);
      sub_00463330(ctx, ram);
      ctx->SetS32(5, unchecked((int)0xFFFF0000u));
      ctx->SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
      ctx->SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
      ctx->SetU64(31, 2541848ul);
      ctx->SetU64(5, (*ctx).GetU64(5) | 65535ul);
      sub_004631D0(ctx, ram);
      // sub_00462BB8 receives the register-16 value, 43, the results of the two previous calls,
      // and 0.
      ctx->SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
      ctx->SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
      ctx->SetU64(7, (*ctx).GetU64(2) + (*ctx).GetU64(0));
      ctx->SetS32(5, (int)0x0000002bu);
      ctx->SetU64(31, 2541872ul);
      ctx->SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
      sub_00462BB8(ctx, ram);
      // A nonzero result stores 1 (loaded on the next line, ahead of the test) at offset 32; a
      // zero result leaves any earlier value there untouched.
      bool b = (*ctx).GetU64(2) == (*ctx).GetU64(0);
      ctx->SetS32(2, (int)0x00000001u);
      if (!b) 
      {
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 32u, (*ctx).GetU32(2));
      }
      // The clamp block runs whenever offset 32 is nonzero, whether it was set just now or
      // earlier.
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 32u));
      bool c = (*ctx).GetU64(2) == (*ctx).GetU64(0);
      ctx->SetS32(19, (int)0x00510000u);
      if (!c) 
      {
        ctx->SetS32(2, (int)0x004a0000u);
        // F20 gets the bit pattern 0x3d4ccccd, assembled from the upper half 0x3d4c and the low
        // half 52429 (0xCCCD).
        ctx->SetS32(1, (int)0x3d4c0000u);
        ctx->SetU64(1, (*ctx).GetU64(1) | 52429ul);
        ctx->SetFpuBits(20, (*ctx).GetU32(1));
        // The object at 0x4a0000 + 1648 is called through its table (adjustment at +120, target at
        // +124), and F20 is added to the float it returns in F0.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1648u));
        ctx->SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 120u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 124u));
        uint d = (*ctx).GetU32(3);
        ctx->SetU64(31, 2541940ul);
        ctx->SetS32(4, (int)((*ctx).GetS32(16) + (*ctx).GetS32(4)));
        Castaway.Core.RuntimeDispatcher.CallIndirect(d, ctx, ram);
        ctx->F[12] = Ps2Float.Add(ctx->F[0], ctx->F[20]);
        ctx->SetS32(1, (int)0x3f800000u);
        ctx->SetFpuBits(1, (*ctx).GetU32(1));
        // F12 is clamped between zero and the 0x3f800000 value in F1, and register 17 becomes 1
        // only when a clamp happens; a sum above F1 becomes F1 and sets register 17, while a sum
        // within the bounds leaves register 17 at 0.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[12]);
        if ((*ctx).Cop1Condition) 
        {
          { int e = 1;
            ctx->SetFpuBits(12, (*ctx).GetFpuBits(1));
            if (e != 0) goto after_2;
          }
        }
        ctx->SetFpuBits(0, (*ctx).GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
        if (!(*ctx).Cop1Condition) 
        {
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
          goto after_3;
        }
        ctx->SetFpuBits(12, (*ctx).GetFpuBits(0));
        after_2:;
        ctx->SetS32(17, (int)0x00000001u);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        after_3:;
        ctx->SetS32(19, (int)0x00510000u);
        // The clamped F12 is then passed through the same object's table entry at +112 and +116.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 112u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 116u));
        uint f = (*ctx).GetU32(3);
        ctx->SetU64(31, 2542036ul);
        ctx->SetS32(4, (int)((*ctx).GetS32(16) + (*ctx).GetS32(4)));
        Castaway.Core.RuntimeDispatcher.CallIndirect(f, ctx, ram);
        // If a clamp happened, sub_003E40B0 is first called on the address 0x510000 + 6360; on
        // every path, register 16 ends up holding that address for sub_003E40B8.
        bool g = (*ctx).GetU64(17) == (*ctx).GetU64(0);
        ctx->SetS32(16, (int)((*ctx).GetS32(19) + 6360));
        if (g) goto after_4;
        ctx->SetU64(31, 2542052ul);
        ctx->SetS32(4, (int)((*ctx).GetS32(19) + 6360));
        sub_003E40B0(ctx, ram);
      }
      ctx->SetS32(16, (int)((*ctx).GetS32(19) + 6360));
      after_4:;
      ctx->SetU64(31, 2542064ul);
      ctx->SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
      sub_003E40B8(ctx, ram);
      // A nonzero result from sub_003E40B8 ends the method. Otherwise sub_003E40C8 is called, and
      // only if it also returns zero is sub_0026EDC8 called with the word at offset 8 of the
      // argument, zero in F12, and 7.
      if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) 
      {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
      }
      else
      {
        ctx->SetU64(31, 2542080ul);
        ctx->SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003E40C8(ctx, ram);
        bool h = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        if (!h) 
        {
          ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
          ctx->SetFpuBits(12, (*ctx).GetU32(0));
          ctx->SetU64(31, 2542104ul);
          ctx->SetS32(5, (int)0x00000007u);
          sub_0026EDC8(ctx, ram);
          ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        }
      }
      // The remaining saved registers and F20 are restored from their entry slots before the
      // 96-byte frame is released.
      ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
      ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
      ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
      ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 80u));
      ctx->SetS32(29, (int)((*ctx).GetS32(29) + 96));
      Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
