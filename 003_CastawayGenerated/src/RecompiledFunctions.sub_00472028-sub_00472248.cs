/*
 * Two routines work on one object whose address arrives in register 4, reading and writing its
 * fields through Ps2Memory, with register 29 as the stack pointer, register 31 as the return
 * address and register 2 as the result. sub_00472248 zeroes two fields and sizes a value from two
 * others. It retries sub_00472488 until the result is neither 1 nor 3, then polls addresses built
 * on 268435456 until a wait ends or the field at offset 2168 cancels it. When the retried result
 * is 0, it calls sub_00472028 with slot index 1 or 0. sub_00472028 runs the chosen 320-byte slot's
 * two callback tables, may call one notifier, and then jumps on to sub_00473B38 or sub_00473A48.
 * Each routine restores every register it saved before leaving.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
  /// <summary>
  /// Register 4 is the object and register 5 a slot index; every slot field is found at object +
  /// index*320 + a fixed offset.
  /// </summary>
  public static void sub_00472028(CpuContext* ctx, byte* ram)
  {
    // 4661288 is this routine's own entry address; when CheckEntry returns true, the routine
    // returns before it builds a frame.
    if (RuntimeDispatcher.CheckEntry(4661288, ctx, ram)) return;
    // The 176-byte frame keeps the index at +0, two field addresses at +4 and +8, and the saved
    // registers from +16 to +160.
    ctx->SetS32(29, (ctx->GetS32(29) + -176));
    ctx->SetS32(2, 320);
    // The index is stored here and reloaded after every call, because the called code may
    // overwrite registers 2 and 5.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
    // After this save, register 5 becomes index*320 (index 2 gives 640), and LO and HI receive the
    // same product.
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(20));
    { long result = (long)ctx->GetS32(5) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)result; ctx->HI = (ulong)(int)(result >> 32); ctx->SetS32(5, (int)result); }
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU64(31));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(30));
    // Register 20 holds the object base for the whole routine; the tail reads rely on it until it
    // is restored.
    ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(23));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(22));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(21));
    ctx->SetS32(2, (ctx->GetS32(20) + ctx->GetS32(5)));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(19));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(18));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(17));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(16));
    // A zero word at slot offset 1752 skips the callback loop entirely.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1752u));
    bool listEmpty = ctx->GetU64(3) == ctx->GetU64(0);
    // This is set before the test so the non-empty branch can save object+1740 at sp+4; the empty
    // branch overwrites it.
    ctx->SetS32(2, (ctx->GetS32(20) + 1740));
    // Every path out of this test leaves sp+8 = object+1744 and register 30 = object+1736, which
    // the code after the loop reads.
    if (listEmpty)
    {
      ctx->SetS32(2, (ctx->GetS32(20) + 1744));
      ctx->SetS32(30, (ctx->GetS32(20) + 1736));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
    }
    else
    {
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
      ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5)));
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
      // The count at object+1740+index*320 is tested as signed, so a zero or negative count also
      // skips the loop.
      bool noEntries = ctx->GetS64(3) <= 0L;
      // Register 21 is the loop counter and starts at 0.
      ctx->SetU64(21, (ctx->GetU64(0) + ctx->GetU64(0)));
      if (noEntries)
      {
        ctx->SetS32(3, (ctx->GetS32(20) + 1744));
        ctx->SetS32(30, (ctx->GetS32(20) + 1736));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
      }
      else
      {
        ctx->SetS32(3, (ctx->GetS32(20) + 1744));
        // Registers 23 and 22 point to two tables of 4-byte callback addresses that lie 16 bytes
        // apart, each indexed by index*320 + counter*4.
        ctx->SetS32(23, (ctx->GetS32(20) + 1480));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
        ctx->SetS32(22, (ctx->GetS32(20) + 1496));
        ctx->SetS32(30, (ctx->GetS32(20) + 1736));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        bool more;
        // The count is re-read after the callbacks on each pass, so a callback that changes it
        // changes how many entries run.
        do
        {
          ctx->SetS32(17, 320);
          ctx->SetS32(19, 28);
          // The counter is scaled before the increment, so the first pass uses table entry 0.
          ctx->SetS32(16, ((int)ctx->GetU32(21) << 2));
          { long result = (long)ctx->GetS32(2) * (long)ctx->GetS32(17); ctx->LO = (ulong)(int)result; ctx->HI = (ulong)(int)(result >> 32); ctx->SetS32(17, (int)result); }
          // Ps2Mmi.Mult1 combines the 28 in register 19 with the counter in register 21 into
          // register 19, the per-entry step used for both callback arguments.
          Ps2Mmi.Mult1(ctx, 19, 21, 19);
          ctx->SetS32(21, (ctx->GetS32(21) + 1));
          ctx->SetS32(16, (ctx->GetS32(16) + ctx->GetS32(17)));
          ctx->SetS32(18, (ctx->GetS32(17) + 1440));
          ctx->SetS32(2, (ctx->GetS32(23) + ctx->GetS32(16)));
          // Register 18 is the slot base: object + index*320 + 1440.
          ctx->SetS32(18, (ctx->GetS32(20) + ctx->GetS32(18)));
          ctx->SetS32(4, (ctx->GetS32(19) + 72));
          ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
          {
            // Example with index 2 and counter 1: the callback address is read from object+2124,
            // and it receives object+2080+28+72 = object+2180.
            uint target = ctx->GetU32(3);
            // Register 31 holds the continuation address during the indirect call.
            ctx->SetU64(31, 0x4720D8u);
            ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
          }
          // The second table entry sits 16 bytes after the first; its callback receives the slot
          // base + step + 184 (object+2292 in the example above).
          ctx->SetS32(16, (ctx->GetS32(22) + ctx->GetS32(16)));
          ctx->SetS32(19, (ctx->GetS32(19) + 184));
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
          {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x4720ECu);
            ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(19)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
          }
          // The loop continues while the counter is below the count, compared as signed.
          ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
          ctx->SetS32(17, (ctx->GetS32(3) + ctx->GetS32(17)));
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
          ctx->SetU64(2, (ulong)(ctx->GetS64(21) < ctx->GetS64(2) ? 1 : 0));
          more = ctx->GetU64(2) != ctx->GetU64(0);
          // The index is reloaded because the callbacks may overwrite register 2.
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        } while (more);
      }
    }
    // The slot offset is recomputed from the stored index, since the earlier calls may change
    // registers 3 and 4.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(2, 320);
    { long result = (long)ctx->GetS32(3) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)result; ctx->HI = (ulong)(int)(result >> 32); ctx->SetS32(4, (int)result); }
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
    ctx->SetS32(3, (ctx->GetS32(2) + ctx->GetS32(4)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
    // The word at object+1744+index*320 decides whether the handler check runs.
    bool firstSlotEmpty = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetS32(2, (ctx->GetS32(20) + ctx->GetS32(4)));
    if (!firstSlotEmpty)
    {
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1756u));
      bool noHandler = ctx->GetU64(3) == ctx->GetU64(0);
      // Register 5 is set before the test but used only as the second argument to sub_00471020.
      ctx->SetS32(5, 5308416);
      if (!noHandler)
      {
        // sub_00471020 receives the object and the constant in register 5.
        ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x472160u);
        ctx->SetS32(5, (ctx->GetS32(5) + -29784));
        sub_00471020(ctx, ram);
      }
    }
    // The same slot word is read again because sub_00471020 may change it.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(2, 320);
    { long result = (long)ctx->GetS32(3) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)result; ctx->HI = (ulong)(int)(result >> 32); ctx->SetS32(5, (int)result); }
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
    ctx->SetS32(3, (ctx->GetS32(2) + ctx->GetS32(5)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
    bool secondSlotEmpty = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetS32(2, (ctx->GetS32(20) + ctx->GetS32(5)));
    if (!secondSlotEmpty)
    {
      // Arguments for the jump: register 4 comes from object+1736+index*320 and register 5 from
      // slot offset 1444.
      ctx->SetS32(2, (ctx->GetS32(30) + ctx->GetS32(5)));
      ctx->SetS32(3, (ctx->GetS32(20) + ctx->GetS32(5)));
      ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
      ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1444u));
      // The argument loads through register 20 must come before register 20 is restored here.
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
      ctx->SetU64(30, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
      ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
      ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
      ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
      ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
      ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
      ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
      ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
      ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
      // The frame is popped and register 31 is restored first, so sub_00473B38 returns straight to
      // this routine's caller.
      ctx->SetS32(29, (ctx->GetS32(29) + 176));
      sub_00473B38(ctx, ram);
      return;
    }
    // With the slot word zero, the handler word at slot offset 1756 chooses between the two
    // remaining tails.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1756u));
    bool noSecondHandler = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(2, (ctx->GetS32(30) + ctx->GetS32(5)));
    if (!noSecondHandler)
    {
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
      // The field at object+2096 is read while register 20 still holds the object; register 20 is
      // restored further down.
      ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 2096u));
      ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
      ctx->SetU64(30, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
      ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
      ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
      ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
      ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
      ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
      ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
      ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
      ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
      ctx->SetS32(29, (ctx->GetS32(29) + 176));
      sub_00473B38(ctx, ram);
      return;
    }
    // The last case passes three arguments, including slot offset 1444 in register 6, and jumps to
    // sub_00473A48 instead.
    ctx->SetS32(3, (ctx->GetS32(20) + ctx->GetS32(5)));
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 2096u));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1444u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
    ctx->SetU64(30, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
    ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
    ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
    ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
    ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
    ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
    ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
    ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetS32(29, (ctx->GetS32(29) + 176));
    sub_00473A48(ctx, ram);
  }
  /// <summary>
  /// Takes the object in register 4 and returns 0, 1 or 4 in register 2.
  /// </summary>
  public static void sub_00472248(CpuContext* ctx, byte* ram)
  {
    if (RuntimeDispatcher.CheckEntry(4661832, ctx, ram)) return;
    // The 128-byte frame saves registers 16 to 22 and 31, which the body reuses for constants,
    // addresses and status.
    ctx->SetS32(29, (ctx->GetS32(29) + -128));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(19));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(18));
    // Registers 19 and 18 hold the retry values 1 and 3 for the loops below.
    ctx->SetS32(19, 1);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
    ctx->SetS32(18, 3);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
    ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(31));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(22));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(21));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(20));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2080u, ctx->GetU32(0));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320u));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 316u));
    // The field at offset 388 is compared with 3 to decide whether the product is halved.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 388u));
    { long result = (long)ctx->GetS32(4) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)result; ctx->HI = (ulong)(int)(result >> 32); ctx->SetS32(16, (int)result); }
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2084u, ctx->GetU32(0));
    // Example: fields of 640 and 448 give 286720, which is halved to 143360 unless field 388
    // equals 3; the shift is arithmetic, so a negative product keeps its sign.
    ctx->SetU64(3, (ctx->GetU64(3) ^ 3ul));
    ctx->SetS32(2, (ctx->GetS32(16) >> 1));
    if (ctx->GetU64(3) != 0ul) { ctx->SetU64(16, ctx->GetU64(2)); }
    // sub_00472488 is retried with the object and this value while it returns 1 or 3; its last
    // result stays in register 21.
    do
    {
      ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
      bool retry;
      do
      {
        ctx->SetU64(31, 0x4722ACu);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00472488(ctx, ram);
        ctx->SetU64(21, (ctx->GetU64(2) + ctx->GetU64(0)));
        retry = ctx->GetU64(21) == ctx->GetU64(19);
        // Register 4 is reset because the call may overwrite it.
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
      } while (retry);
    } while (ctx->GetU64(21) == ctx->GetU64(18));
    // Register 22 = 1 is the default status copied to register 2 later; sub_00473948 is then
    // called twice with the object.
    ctx->SetU64(31, 0x4722C8u);
    ctx->SetS32(22, 1);
    sub_00473948(ctx, ram);
    ctx->SetU64(31, 0x4722D0u);
    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
    sub_00473948(ctx, ram);
    bool cancelled = false;
    // The address is formed by OR-ing the low offset into 268435456; a zero read skips all
    // waiting.
    ctx->SetS32(2, 268435456);
    ctx->SetU64(2, (ctx->GetU64(2) | 45088ul));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    bool idle = ctx->GetU64(3) == ctx->GetU64(0);
    ctx->SetS32(2, 268435456);
    if (!idle)
    {
      ctx->SetU64(2, (ctx->GetU64(2) | 8208ul));
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
      // Bit 14 (16384) set at this address also skips the wait.
      ctx->SetU64(3, (ctx->GetU64(3) & 16384ul));
      bool ready = ctx->GetU64(3) != ctx->GetU64(0);
      ctx->SetS32(2, 268435456);
      if (!ready)
      {
        // Registers 16, 18, 19 and 20 are reused for four polled addresses; the epilogue restores
        // their saved values.
        ctx->SetS32(20, 268435456);
        ctx->SetS32(19, 268435456);
        ctx->SetS32(18, 268435456);
        ctx->SetS32(16, 268435456);
        ctx->SetU64(20, (ctx->GetU64(20) | 46112ul));
        ctx->SetU64(19, (ctx->GetU64(19) | 46080ul));
        ctx->SetU64(18, (ctx->GetU64(18) | 45088ul));
        ctx->SetU64(16, (ctx->GetU64(16) | 8208ul));
        while (true)
        {
          // A nonzero word at the first address, or bit 8 (256) set at the second, skips the call
          // and goes straight to the cancel check.
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
          if (ctx->GetU64(2) != ctx->GetU64(0))
          {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 2168u));
          }
          else
          {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetU64(2, (ctx->GetU64(2) & 256ul));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
              ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 2168u));
            }
            else
            {
              // sub_0046CCF0 receives the word at object+2152.
              ctx->SetU64(31, 0x47233Cu);
              ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 2152u));
              sub_0046CCF0(ctx, ram);
              ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 2168u));
            }
          }
          // A nonzero word at object+2168 cancels the wait.
          if (ctx->GetU64(2) != ctx->GetU64(0))
          {
            cancelled = true;
            break;
          }
          // Otherwise the wait ends when the address 45088 word reads zero, or when bit 14 at the
          // address 8208 word is set.
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
          bool stopped = ctx->GetU64(2) == ctx->GetU64(0);
          ctx->SetS32(2, 268435456);
          if (stopped) break;
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
          ctx->SetU64(2, (ctx->GetU64(2) & 16384ul));
          if (ctx->GetU64(2) != ctx->GetU64(0)) break;
        }
      }
    }
    if (cancelled)
    {
      // A cancelled wait calls sub_00470EB8 and forces status 0.
      ctx->SetU64(31, 0x4723B0u);
      sub_00470EB8(ctx, ram);
      ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
    }
    else
    {
      ctx->SetS32(2, 268435456);
      ctx->SetS32(3, 268435456);
      ctx->SetU64(2, (ctx->GetU64(2) | 8224ul));
      ctx->SetU64(3, (ctx->GetU64(3) | 8240ul));
      ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
      ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3)));
      // The shift pair sign-extends the low 32 bits of the 64-bit read, which are then stored at
      // object+2120.
      ctx->SetU64(2, (ctx->GetU64(4) << 32));
      ctx->SetS64(2, (ctx->GetS64(2) >> 32));
      // The sign of the full 64-bit value (bit 63) chooses how the remainder is computed.
      bool nonNegative = ctx->GetS64(4) >= 0L;
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2120u, ctx->GetU32(2));
      if (nonNegative)
      {
        ctx->SetS32(2, 32);
      }
      else
      {
        // A negative value stores 32 minus the low five bits of the 32-bit read: low bits 5 give
        // 27, and a multiple of 32 gives 0. A non-negative value always stores 32.
        ctx->SetU64(3, (ctx->GetU64(5) & 31ul));
        bool aligned = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 32);
        if (!aligned)
        {
          ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
        }
        else
        {
          ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
      }
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2124u, ctx->GetU32(2));
      ctx->SetS32(2, 268435456);
      ctx->SetU64(2, (ctx->GetU64(2) | 8208ul));
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
      ctx->SetU64(3, (ctx->GetU64(3) & 16384ul));
      // If bit 14 is set, status register 22 is cleared and sub_00470F58 is called, so the status
      // ends as 1 or 0.
      bool notReady = ctx->GetU64(3) == ctx->GetU64(0);
      ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
      if (!notReady)
      {
        ctx->SetU64(31, 0x4723E0u);
        ctx->SetU64(22, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00470F58(ctx, ram);
      }
      ctx->SetU64(2, (ctx->GetU64(22) + ctx->GetU64(0)));
    }
    // A status of 0 checks object+2168: nonzero returns 4 at once, and zero treats the result as
    // 2.
    bool flagged = ctx->GetU64(2) != ctx->GetU64(0);
    ctx->SetS32(3, 268435456);
    bool exitEarly = false;
    if (!flagged)
    {
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 2168u));
      bool pending = ctx->GetU64(2) != ctx->GetU64(0);
      ctx->SetS32(2, 4);
      if (pending)
      {
        exitEarly = true;
      }
      else
      {
        ctx->SetS32(21, 2);
        ctx->SetS32(3, 268435456);
      }
    }
    if (!exitEarly)
    {
      // Register 18 becomes 1 only when register 21 is 0 (unsigned compare below 1); it is the
      // final result.
      ctx->SetS32(16, (ctx->GetS32(21) + -1));
      ctx->SetU64(18, (ulong)(ctx->GetU64(21) < 1ul ? 1 : 0));
      // Register 3 still holds 268435456 from both paths, so this polls one fixed address until
      // bit 8 clears.
      ctx->SetU64(3, (ctx->GetU64(3) | 54272ul));
      do
      {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // The >>> operator shifts without sign extension before bit 8 is masked.
        ctx->SetS32(2, ((int)ctx->GetU32(2) >>> 8));
        ctx->SetU64(2, (ctx->GetU64(2) & 1ul));
      } while (ctx->GetU64(2) != ctx->GetU64(0));
      bool hasMode = ctx->GetU64(21) != ctx->GetU64(0);
      // A result of 1 or 2 makes register 16 0 or 1, below 2; a result of 0 wraps register 16 to a
      // huge unsigned value, so the notify step is skipped.
      ctx->SetU64(2, (ulong)(ctx->GetU64(16) < 2ul ? 1 : 0));
      if (!hasMode)
      {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 2080u));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x472444u);
        // sub_00472028 gets slot index 1 when the field at object+2080 is zero, and 0 otherwise.
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) < 1ul ? 1 : 0));
        sub_00472028(ctx, ram);
        // The test is recomputed because the call overwrites register 2; sub_00472028 restores
        // register 16, so register 16 still holds the result minus 1.
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) < 2ul ? 1 : 0));
      }
      bool skipNotify = ctx->GetU64(2) == ctx->GetU64(0);
      ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
      if (!skipNotify)
      {
        ctx->SetS32(5, 5308416);
        ctx->SetU64(31, 0x47245Cu);
        ctx->SetS32(5, (ctx->GetS32(5) + -29760));
        // sub_00471020 receives the object and a constant 24 above the one used in sub_00472028.
        sub_00471020(ctx, ram);
      }
      // The routine returns 1 when the retried result was 0, and 0 otherwise.
      ctx->SetU64(2, (ctx->GetU64(18) + ctx->GetU64(0)));
    }
    // Every saved register is restored before the frame is released.
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
    ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
    ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
    ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
    ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
    ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, (ctx->GetS32(29) + 128));
    // Control continues at the restored register 31.
    RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
  }
}
