/*
 * Emulates a group of MIPS routines on a CPU context (`ctx`) and an emulated RAM block (`ram`).
 * Every method first calls `CheckEntry`, takes its arguments in registers 4–8 or f12–f14, returns
 * a value in register 2, and resumes at the address in register 31 through `OnReturn`.
 * sub_001E1360 reads a signed kind byte from a record and sends the work to one of four handlers,
 * then reduces the handler's result to -1 or 1. sub_001E1498, sub_001E1520 and sub_001E15A8 all
 * read a pointer stored at the same fixed address and use the block it points to as shared state.
 * The routines from sub_001E15F0 onward set defaults in, copy, or update fields of a record
 * addressed by register 4.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
  public static unsafe partial class RecompiledFunctions
  {
    // sub_001E1360
    public static void sub_001E1360(CpuContext* ctx, byte* ram)
    {
      // `CheckEntry` is given this function's own address (1971040 is the name's hexadecimal value
      // written in decimal). When it returns true, the method returns before building a frame or
      // touching any register.
      if (RuntimeDispatcher.CheckEntry(1971040u, ctx, ram)) return;

      // Reserves 96 bytes on the stack (register 29). Registers 16–20 are saved as 128-bit values
      // at offsets 80, 64, 48, 32 and 16, and the return address is saved at 0. All of them are
      // reloaded from the same slots before the frame is released.
      ctx->SetS32(29, ctx->GetS32(29) + -96);
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
      // Arguments move into saved registers so they survive the calls below: register 8 goes to
      // 20, 6 to 17, 7 to 18 and 4 to 19. Register 5 becomes the new register 4, which is the
      // first argument sub_001E38C8 sees.
      ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
      ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
      ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
      ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
      Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
      ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
      // Zeroes the words addressed by registers 20 and 18 before any handler runs. On the paths
      // that make no call, both outputs therefore stay zero.
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
      // Extracts bit 2 of the byte at offset 5 of the record in register 17. A byte of 4 gives (4
      // >>> 2) & 1 = 1, and a byte of 3 gives 0.
      ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 5u));
      ctx->SetS32(2, (int)ctx->GetU32(2) >>> 2);
      ctx->SetU64(2, ctx->GetU64(2) & 1);
      var cond = ctx->GetU64(2) == ctx->GetU64(0);
      // Register 16 gets the signed halfword at offset 0 of the record. It is loaded before the
      // branch, so both paths start from this value.
      ctx->SetS32(16, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
      if (!cond)
      {
            // Register 31 is set to the address execution resumes at after the call, as a MIPS
            // jump-and-link would do.
            ctx->SetU64(31, 1971124u);
            sub_001E38C8(ctx, ram);
            // When the bit is set, the halfword is an index into a halfword table whose base
            // sub_001E38C8 returns in register 2. An index of 3 reads base + 6, and the value read
            // replaces register 16.
            ctx->SetS32(3, (int)ctx->GetU32(16) << 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(16, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
      }
      // The signed byte at offset 4 picks the handler: 0 calls sub_001C0A20, 1 calls sub_001E1520,
      // 2 calls sub_001E1498 and 3 calls sub_001C0490. Any other value, including negatives, makes
      // no call and returns 1. Each handler receives register 16 as its second argument and
      // register 18 as its third.
      ctx->SetS32(6, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 4u));
      ctx->SetS32(2, 1);
      var cond2 = ctx->GetU64(6) == ctx->GetU64(2);
      // A signed test against 2 splits the remaining kinds into those below 2 (0 and negatives)
      // and those of 2 or more.
      ctx->SetU64(2, ctx->GetS64(6) < 2 ? 1u : 0u);
      var compareResult = false;
      if (!cond2)
      {
            var cond3 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 2 doubles as the comparison value for the tests below and as the result on
            // the paths that make no call. Here it is set to 2 and then to 1.
            ctx->SetS32(2, 2);
            if (!cond3)
            {
                var cond4 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (cond4)
                {
                    // Kind 0 is the only handler that receives the caller's first argument (saved
                    // in register 19) rather than zero.
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 1971216u);
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_001C0A20(ctx, ram);
                    ctx->SetS32(3, -1);
                    compareResult = true;
                }
            }
            else
            {
                // Register 2 was set to 2 above, so this tests for kind 2. It is then set to 3 for
                // the kind 3 test.
                var cond5 = ctx->GetU64(6) == ctx->GetU64(2);
                ctx->SetS32(2, 3);
                if (cond5)
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 1971240u);
                    // Kinds 1 and 2 pass zero as the first argument. In sub_001E1498 and
                    // sub_001E1520 a zero first argument skips their second call, and they return
                    // 1.
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001E1498(ctx, ram);
                    ctx->SetS32(3, -1);
                    compareResult = true;
                }
                else
                {
                    var cond6 = ctx->GetU64(6) == ctx->GetU64(2);
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    if (cond6)
                    {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 1971300u);
                        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                        sub_001C0490(ctx, ram);
                        // Kind 3 reduces its result inline rather than through `compareResult`: -1
                        // stays -1 and any other value becomes 1.
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(3, -1);
                        var cond8 = ctx->GetU64(4) == ctx->GetU64(3);
                        ctx->SetS32(2, -1);
                        if (!cond8)
                        {
                            ctx->SetS32(2, 1);
                        }
                    }
                    else
                    {
                        // Kinds above 3 end here with result 1 and no handler call.
                        ctx->SetS32(2, 1);
                    }
                }
            }
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 1971264u);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001E1520(ctx, ram);
            ctx->SetS32(3, -1);
            compareResult = true;
        }
        // Reduces the handler's result: -1 is passed through, and any other value, such as 0 or 5,
        // becomes 1.
        if (compareResult)
        {
            var cond7 = !(ctx->GetU64(2) == ctx->GetU64(3));
            ctx->SetS32(2, 1);
            if (!cond7)
            {
                ctx->SetS32(2, -1);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Releases the 96-byte frame. `OnReturn` then continues at the return address reloaded
        // just above.
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));

    }

    // sub_001E1498
    public static void sub_001E1498(CpuContext* ctx, byte* ram)
    {
      if (RuntimeDispatcher.CheckEntry(1971352u, ctx, ram)) return;

      // Builds a 48-byte frame with register 17 at offset 16, register 16 at 32 and the return
      // address at 0. Register 17 keeps the first argument and register 16 keeps the third, which
      // is an output pointer.
      ctx->SetS32(29, ctx->GetS32(29) + -48);
      ctx->SetS32(2, 4784128);
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
      ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
      Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
      ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
      // Loads a pointer from a fixed address. sub_001E1520 and sub_001E15A8 read the same word and
      // index the same block.
      ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9232u));
      // Takes the object pointer at offset 20 of that block (sub_001E1520 uses offset 24), then
      // reads that object's first word as a table pointer.
      ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
      // Table offset 32 holds a signed halfword that is added to the object pointer to form the
      // call's first argument. Offset 36 holds the target address. Register 5 passes through
      // unchanged from the caller.
      ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
      {
          var srcId = ctx->GetU32(2);
          ctx->SetU64(31, 1971408u);
          ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
      // The target is only known at run time, so the dispatcher resolves and runs it by address.
      RuntimeDispatcher.CallIndirect(srcId, ctx, ram);
      }
      var cond = ctx->GetU64(17) == ctx->GetU64(0);
      // The callee's result is stored through the third argument before it is tested, so that
      // output is written on every path.
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
      if (!cond)
      {
            // Returns 1 when the first argument was zero or the call returned nonzero. Only a zero
            // result with a nonzero first argument takes the second call and returns -1.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, 1);
            }
            else
            {
                ctx->SetS32(2, 66);
                // On that path, the halfword at offset 72 of the first-argument object is set to
                // 66. The same offset-plus-target pattern is then applied to the table read from
                // offset 80, using entries 56 and 60, with 66 also passed in register 5.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 72u, (ushort)ctx->GetU32(2));
                ctx->SetS32(5, 66);
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
                {
                    var srcId2 = ctx->GetU32(2);
                    ctx->SetU64(31, 1971456u);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(srcId2, ctx, ram);
                }
                ctx->SetS32(2, -1);
            }
        }
        else
        {
            ctx->SetS32(2, 1);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // sub_001E1520
    public static void sub_001E1520(CpuContext* ctx, byte* ram)
    {
        // Follows the same steps as sub_001E1498, including the stored result, the 66 written at
        // offset 72 and the -1/1 outcome. The only difference is the block offset used to find the
        // object.
        if (RuntimeDispatcher.CheckEntry(1971488, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9232));
        // Offset 24 of the shared block is the one place where this routine differs from
        // sub_001E1498, which uses 20.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
        ctx->SetU64(31, 1971544);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        var t0 = ctx->GetU64(17);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        // With the zero first argument supplied by sub_001E1360, this test fails and the result is
        // 1. The first indirect call and its stored result still happen.
        if (!(t0 == ctx->GetU64(0)))
        {
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 66);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 72, (ushort)ctx->GetU32(2));
                ctx->SetS32(5, 66);
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
                ctx->SetU64(31, 1971592);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetS32(2, -1);
            }
            else
            {
                ctx->SetS32(2, 1);
            }
        }
        else
        {
            ctx->SetS32(2, 1);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001E15A8
    public static void sub_001E15A8(CpuContext* ctx, byte* ram)
    {
        // A leaf routine: it builds no frame and returns straight to register 31.
        if (RuntimeDispatcher.CheckEntry(1971624, ctx, ram)) return;

        // The comparison is unsigned, so a negative index counts as a large value and falls
        // through to the default.
        ctx->SetU64(2, ctx->GetU64(4) < 6 ? 1UL : 0UL);
        var t0 = ctx->GetU64(2);
        ctx->SetS32(2, 4784128);
        if (!(t0 == ctx->GetU64(0)))
        {
            // For an index below 6, returns the word at offset 28 + 4 × index of the shared block.
            // For example, index 2 reads offset 36.
            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9232));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // An index of 6 or more, including negatives read as unsigned, returns entry 0 at offset
        // 28.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9232));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001E15E8
    public static void sub_001E15E8(CpuContext* ctx, byte* ram)
    {
      // Nothing happens beyond the entry check: registers and memory are left as they were.
      if (RuntimeDispatcher.CheckEntry(1971688u, ctx, ram)) return;

        // Return immediately
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // sub_001E15F0
    public static void sub_001E15F0(CpuContext* ctx, byte* ram)
    {
      if (RuntimeDispatcher.CheckEntry(1971696u, ctx, ram)) return;

      // Fills the record at register 4 (offsets 0 to 56) with default values and returns the same
      // pointer in register 2.
      ctx->SetS32(2, 4915200);                                 // li v0, 4915200
      ctx->SetS32(1, 1044381696);                              // li at, 1044381696
      ctx->SetFpuBits(0, ctx->GetU32(1));                      // mtc1 at, $f0
      // The sum computed here is stored unchanged as word 0.
      ctx->SetS32(2, ctx->GetS32(2) + 32704);                  // addiu v0, v0, 32704
      ctx->SetS32(5, 16);                                      // li a1, 16
      ctx->SetS32(3, -1);                                      // li v1, -1
      ctx->SetS32(6, -2);                                      // li a2, -2
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2)); // sw v0, 0(a0)
      // Offset 32 starts at -1 and offset 52 at -2. Read as unsigned, -2 lies outside the 0–7
      // range that sub_001E1700 accepts for offset 52.
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, ctx->GetU32(3)); // sw v1, 32(a0)
      ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));         // move v0, a0
      // Floating-point register f0 only carries the bit pattern loaded into it; the word is stored
      // raw at offset 48.
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48, ctx->GetFpuBits(0)); // swc1 $f0, 48(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52, ctx->GetU32(6)); // sw a2, 52(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56, ctx->GetU32(5)); // sw a1, 56(a0)
      // Offsets 4 through 28 are zeroed, which also clears the bit flags at 28 that sub_001E16D8
      // sets. Offsets 4, 8 and 12 are copied as float bits by sub_001E1658, and a zero word reads
      // as 0.0.
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0)); // sw zero, 4(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0)); // sw zero, 8(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0)); // sw zero, 12(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, ctx->GetU32(0)); // sw zero, 28(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(0)); // sw zero, 16(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(0)); // sw zero, 20(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(0)); // sw zero, 24(a0)
      // Offsets 36, 40 and 44 start at 16. sub_001E1718 and sub_001E1728 overwrite these three
      // together.
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetU32(5)); // sw a1, 36(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40, ctx->GetU32(5)); // sw a1, 40(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44, ctx->GetU32(5)); // sw a1, 44(a0)
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001E1658
    public static void sub_001E1658(CpuContext* ctx, byte* ram)
    {
      if (RuntimeDispatcher.CheckEntry(1971800u, ctx, ram)) return;

      // Tags the destination record at register 5 with halfword 3 at offset 0 before copying
      // fields into it from the record at register 4.
      ctx->SetS32(2, 3);                                       // li v0, 3
      Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2)); // sh v0, 0(a1)
      // Source offsets 16 through 56 land 12 bytes higher, so 28 goes to 40 and 56 to 68. Offsets
      // 4, 8 and 12 keep their positions. Source word 0 is not copied, and destination offsets 16
      // to 27 are not written.
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28)); // lw v0, 28(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 40, ctx->GetU32(2)); // sw v0, 40(a1)
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16)); // lw v1, 16(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 28, ctx->GetU32(3)); // sw v1, 28(a1)
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20)); // lw v0, 20(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 32, ctx->GetU32(2)); // sw v0, 32(a1)
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24)); // lw v1, 24(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 36, ctx->GetU32(3)); // sw v1, 36(a1)
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32)); // lw v0, 32(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 44, ctx->GetU32(2)); // sw v0, 44(a1)
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36)); // lw v1, 36(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 48, ctx->GetU32(3)); // sw v1, 48(a1)
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40)); // lw v0, 40(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 52, ctx->GetU32(2)); // sw v0, 52(a1)
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44)); // lw v1, 44(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 56, ctx->GetU32(3)); // sw v1, 56(a1)
      // Floating-point registers only carry bits here: values move through `Read32`/`Write32` and
      // are never converted.
      ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48)); // lwc1 $f0, 48(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 60, ctx->GetFpuBits(0)); // swc1 $f0, 60(a1)
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52)); // lw v0, 52(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 64, ctx->GetU32(2)); // sw v0, 64(a1)
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56)); // lw v1, 56(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 68, ctx->GetU32(3)); // sw v1, 68(a1)
      ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)); // lwc1 $f0, 4(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetFpuBits(0)); // swc1 $f0, 4(a1)
      ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8)); // lwc1 $f1, 8(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetFpuBits(1)); // swc1 $f1, 8(a1)
      ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12)); // lwc1 $f0, 12(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetFpuBits(0)); // swc1 $f0, 12(a1)
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001E16D8
    public static void sub_001E16D8(CpuContext* ctx, byte* ram)
    {
      if (RuntimeDispatcher.CheckEntry(1971928u, ctx, ram)) return;

      // Sets bit number register 5 in the flag word at offset 28, only for numbers 0 to 7. For
      // example, 3 ORs in 1 << 3 = 8. Larger numbers, and negatives read as unsigned, leave memory
      // unchanged.
      ctx->SetU64(2, ctx->GetU64(5) < 8 ? 1UL : 0UL);          // sltiu v0, a1, 8
      var t0 = ctx->GetU64(2);
      // Register 2 is set to 1 before the test so the shift below starts from 1. It ends as the
      // mask when a bit is set, and as 1 otherwise.
      ctx->SetS32(2, 1);                                       // li v0, 1
      if (!(t0 == ctx->GetU64(0)))
      {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28)); // lw v1, 28(a0)
        // The & 31 reproduces the hardware's shift-amount masking; the range check above already
        // limits the amount to 0–7.
        ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(5) & 31)); // sll v0, v0, a1
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));       // or v1, v1, v0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, ctx->GetU32(3)); // sw v1, 28(a0)
      }
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001E1700
    public static void sub_001E1700(CpuContext* ctx, byte* ram)
    {
      if (RuntimeDispatcher.CheckEntry(1971968u, ctx, ram)) return;

      // Stores register 5 at offset 52 only when it is 0 to 7 as unsigned. Any other value, such
      // as -2, is rejected and the old value is kept.
      ctx->SetU64(2, ctx->GetU64(5) < 8 ? 1UL : 0UL);          // sltiu v0, a1, 8
      if (!(ctx->GetU64(2) == ctx->GetU64(0)))
      {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52, ctx->GetU32(5)); // sw a1, 52(a0)
      }
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001E1718
    public static void sub_001E1718(CpuContext* ctx, byte* ram)
    {
      if (RuntimeDispatcher.CheckEntry(1971992u, ctx, ram)) return;

      // Writes the integer arguments in registers 5, 6 and 7 to offsets 36, 40 and 44. The fields
      // do not overlap, so the order of the stores has no effect.
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44, ctx->GetU32(7)); // sw a3, 44(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetU32(5)); // sw a1, 36(a0)
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40, ctx->GetU32(6)); // sw a2, 40(a0)
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001E1728
    public static void sub_001E1728(CpuContext* ctx, byte* ram)
    {
      if (RuntimeDispatcher.CheckEntry(1972008u, ctx, ram)) return;

      // Works like sub_001E1718 but takes floats: f12, f13 and f14 are each multiplied by the
      // constant moved into f0, converted to 32-bit integers and stored at 36, 40 and 44.
      ctx->SetS32(1, 1098907648);                              // li at, 1098907648
      ctx->SetFpuBits(0, ctx->GetU32(1));                      // mtc1 at, $f0
      // Scaling happens in place, so f12–f14 hold the scaled values afterwards. f0 is overwritten
      // by each conversion below.
      ctx->F[14] = Ps2Float.Mul(ctx->F[14], ctx->F[0]);        // mul.s $f14, $f14, $f0
      ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);        // mul.s $f12, $f12, $f0
      ctx->F[13] = Ps2Float.Mul(ctx->F[13], ctx->F[0]);        // mul.s $f13, $f13, $f0
      // `CvtWS` yields integer bits, which are stored raw in the record just like the values from
      // the integer setter.
      ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[14]));   // cvt.w.s $f0, $f14
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44, ctx->GetFpuBits(0)); // swc1 $f0, 44(a0)
      ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[12]));   // cvt.w.s $f0, $f12
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetFpuBits(0)); // swc1 $f0, 36(a0)
      ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[13]));   // cvt.w.s $f0, $f13
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40, ctx->GetFpuBits(0)); // swc1 $f0, 40(a0)
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
  }
}
