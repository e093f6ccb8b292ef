/*
 * Three routines run on an emulated CPU context and RAM, using MIPS register conventions:
 * registers 4 and up carry arguments, register 2 the result, 29 the stack pointer and 31 the
 * return address. Each routine saves the registers from 16 up that it uses in a stack frame and
 * restores them before returning. sub_0040DBC0 looks up an entry through sub_00413300 at offset
 * 3332 of the object in register 4, adjusts 16-bit counters at offsets 12 and 14 of the entry, and
 * returns 1 or 0. sub_0040DA70 resolves its register 5 argument and calls sub_0040DBC0; on a 0
 * result it gets the value from a table method on an object whose pointer sits at a fixed address.
 * sub_0040D9C0 does its own lookup through the same offset 3332, wrapped between two table calls
 * on the object. Each routine lets RuntimeDispatcher.CheckEntry take over first and ends by
 * passing register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 R5900 functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x0040d9c0
    /// </summary>
    public static unsafe void sub_0040D9C0(CpuContext* ctx, byte* ram)
    {
        // Runtime function lookup - check if we've recompiled the target at this address
        if (RuntimeDispatcher.CheckEntry(0x0040D9C0, ctx, ram)) return;
        // Allocates a 64-byte frame: registers 16 and 17 are saved at 48 and 32 and the return
        // address at 16, slot 0 holds the object and slot 4 receives the lookup's output word.
        ctx->SetS32(29, (int)(ctx->GetS32(29) - 64));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // Register 16 keeps the incoming register 4 (the object) and 17 the incoming register 5
        // (the key) across the calls; adding register 0, which reads as zero in MIPS, is a plain
        // copy.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // A zero key skips every call and the routine returns 0.
        bool keyIsZero = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        bool keepResult = false;
        if (!keyIsZero)
        {
          // The object is also spilled to slot 0 so the closing table call can reload it after
          // register 16 is reused for the found entry.
          Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
          // Builds the all-ones argument: -1 << 16 gives 0xFFFF0000, and OR with 65535 fills the
          // low half, so the low 32 bits become 0xFFFFFFFF.
          ctx->SetS32(5, (int)(-1 << (16 & 31)));
          ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
          // Table dispatch: the object's first word points to a table; the signed halfword at
          // table offset 16 is added to the object pointer to form register 4, and the word at
          // offset 20 is the call target, which receives the all-ones value in register 5.
          ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
          ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
          uint lockTarget = ctx->GetU32(2);
          // Register 31 is set to the address just past the call site, so the callee's OnReturn
          // gets the right return point.
          ctx->SetU64(31, 0x0040D9FC);
          ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
          RuntimeDispatcher.CallIndirect(lockTarget, ctx, ram);
          // Lookup through sub_00413300: register 4 is the object plus 3332, register 5 the key,
          // and register 6 the address of frame slot 4, where the entry is left; a nonzero
          // register 2 means success.
          ctx->SetS32(4, (int)(ctx->GetS32(16) + 3332));
          ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
          ctx->SetU64(31, 0x0040DA0C);
          // OR with 4 gives the stack pointer plus 4 only while bit 2 of the stack pointer is
          // clear.
          ctx->SetU64(6, ctx->GetU64(29) | 4ul);
          sub_00413300(ctx, ram);
          bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
          // Register 16 is reloaded from slot 4 before the test, so it holds the entry from here
          // on.
          ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
          if (!notFound)
            {
              // An entry counts only if its signed halfword at offset 12 is nonzero; a found entry
              // with 0 there takes the same path as a miss.
              ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 12u));
              bool countIsZero = ctx->GetU64(2) == ctx->GetU64(0);
              ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
              if (!countIsZero)
                {
                  // A second table call on the object from slot 0 uses the adjustment at offset 24
                  // and the target at 28; every path that passes the key check makes this call
                  // once.
                  ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                  ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                  ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                  uint unlockTarget = ctx->GetU32(2);
                  ctx->SetU64(31, 0x0040DA34);
                  ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                  RuntimeDispatcher.CallIndirect(unlockTarget, ctx, ram);
                  // Returns the entry pointer in register 2.
                  ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                  keepResult = true;
                }
            }
          // A miss, or a zero at offset 12, makes the same offset-24 table call, and the result is
          // then 0.
          if (!keepResult)
            {
              ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
              ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
              ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
              ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
              uint unlockTarget = ctx->GetU32(2);
              ctx->SetU64(31, 0x0040DA54);
              ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
              RuntimeDispatcher.CallIndirect(unlockTarget, ctx, ram);
            }
        }
        if (!keepResult)
        {
          // Reached for a zero key or a miss: register 2 is set to 0.
          ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Restores registers 16, 17 and 31, releases the 64-byte frame and returns through the
        // dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }


    /// <summary>
    /// Function at 0x0040da70
    /// </summary>
    public static unsafe void sub_0040DA70(CpuContext* ctx, byte* ram)
    {
        // Runtime function lookup - check if we've recompiled the target at this address
        if (RuntimeDispatcher.CheckEntry(0x0040DA70, ctx, ram)) return;
        // 144-byte frame: registers 16–20 are saved at 128, 112, 96, 80 and 64 and the return
        // address at 48; slot 32 holds the incoming register 5, slots 0 and 16 are filled by
        // sub_004142B0 and sub_004142A0, and slot 36 receives sub_0040DBC0's output.
        ctx->SetS32(29, (int)(ctx->GetS32(29) - 144));
        ctx->SetS32(2, (int)(74 << (16 & 31)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        // Registers 16, 17, 18 and 20 keep the incoming registers 4, 6, 7 and 8 for use after the
        // calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
        // Reads a word from a fixed address: 74 << 16 plus a constant that wraps under 32-bit
        // addition. When the word is nonzero, it is passed in register 4 to sub_003E24E0; when it
        // is zero, that call is skipped.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966704u));
        ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        bool noPending = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(5));
        if (!noPending)
        {
          ctx->SetU64(31, 0x0040DAB4);
          sub_003E24E0(ctx, ram);
        }
        // Register 19 keeps the upper half of a second fixed address, so the object pointer stored
        // there can be reloaded after later calls.
        ctx->SetS32(19, (int)(91 << (16 & 31)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294936180u));
        // Table call at offsets 256/260 on that object; it runs before the slot-32 value is
        // examined.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 256u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 260u));
        uint prepareTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x0040DAD0);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(prepareTarget, ctx, ram);
        // A zero incoming register 5 returns 0 without any lookup.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
          ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
          // sub_004142B0 fills slot 0 from the object plus 3352 and the address of slot 32.
          // sub_004142A0 fills slot 16 from the object plus 3356. The two words are then compared.
          ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
          ctx->SetS32(5, (int)(ctx->GetS32(16) + 3352));
          ctx->SetU64(31, 0x0040DAF0);
          ctx->SetS32(6, (int)(ctx->GetS32(29) + 32));
          sub_004142B0(ctx, ram);
          ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
          ctx->SetU64(31, 0x0040DAFC);
          ctx->SetS32(5, (int)(ctx->GetS32(16) + 3356));
          sub_004142A0(ctx, ram);
          ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
          // When they differ, sub_00414310 is called on slot 0, and the word at offset 4 of its
          // result replaces slot 32. When they are equal, slot 32 keeps its value.
          bool atEnd = ctx->GetU64(3) == ctx->GetU64(2);
          ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
          if (!atEnd)
            {
              ctx->SetU64(31, 0x0040DB14);
              ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
              sub_00414310(ctx, ram);
              ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
              Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
              ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            }
          // Calls sub_0040DBC0 with the object, the slot-32 value and the address of slot 36. Slot
          // 36 is zeroed first, so it reads 0 if nothing is stored there.
          ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
          Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
          ctx->SetU64(31, 0x0040DB30);
          ctx->SetS32(6, (int)(ctx->GetS32(29) + 36));
          sub_0040DBC0(ctx, ram);
          bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
          // Register 11 reloads the object pointer from the second fixed address for the creation
          // path.
          ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294936180u));
          if (!notFound)
            {
              // On a nonzero result, the return value is the word in slot 36. Only when both the
              // incoming registers 7 and 6 are nonzero does register 6's object get a table call
              // at offsets 40/44, with register 7's value and 1 as arguments; for example,
              // register 7 = 0 skips it.
              bool noHandler = ctx->GetU64(18) == ctx->GetU64(0);
              ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
              if (!noHandler)
                {
                  bool noOwner = ctx->GetU64(17) == ctx->GetU64(0);
                  ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                  if (!noOwner)
                    {
                      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                      ctx->SetS32(6, 1);
                      ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
                      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
                      uint notifyTarget = ctx->GetU32(2);
                      ctx->SetU64(31, 0x0040DB60);
                      ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                      RuntimeDispatcher.CallIndirect(notifyTarget, ctx, ram);
                      // Reloaded because the indirect call leaves its own result in register 2.
                      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                    }
                }
            }
          else
            {
              // On a zero result, a table call at offsets 80/84 runs on the fixed-address object.
              // It passes the incoming register 4 in register 5, the slot-32 value in 6, the
              // incoming 6 in 7, 0 in 8, the incoming 7 in 9 and the incoming 8 in 10.
              ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
              ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
              ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
              ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11)));
              ctx->SetU64(9, ctx->GetU64(18) + ctx->GetU64(0));
              ctx->SetU64(10, ctx->GetU64(20) + ctx->GetU64(0));
              ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
              ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80u));
              ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u));
              uint createTarget = ctx->GetU32(2);
              ctx->SetU64(31, 0x0040DB94);
              ctx->SetS32(4, ctx->GetS32(11) + ctx->GetS32(4));
              RuntimeDispatcher.CallIndirect(createTarget, ctx, ram);
              // Its result is stored in slot 36 and returned through register 2.
              Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
              ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
            }
        }
        // Restores registers 16–20 and the return address, then releases the 144-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 144));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }


    /// <summary>
    /// Function at 0x0040dbc0
    /// </summary>
    public static unsafe void sub_0040DBC0(CpuContext* ctx, byte* ram)
    {
        // Runtime function lookup - check if we've recompiled the target at this address
        if (RuntimeDispatcher.CheckEntry(0x0040DBC0, ctx, ram)) return;
        // 96-byte frame: registers 16–20 are saved at 80, 64, 48, 32 and 16 and the return address
        // at 0.
        ctx->SetS32(29, (int)(ctx->GetS32(29) - 96));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // Register 18 keeps the object (incoming register 4), 16 the key (register 5) and 17 the
        // output pointer (register 6).
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetS32(5, (int)(-1 << (16 & 31)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Clears the output word before anything else; it is cleared again at the end when the
        // result is 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        // The low 32 bits of register 5 become 0xFFFFFFFF for sub_003DCA98 on the object. Every
        // path then reaches sub_003DCB78 on the same object before returning.
        ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
        ctx->SetU64(31, 0x0040DBFC);
        // Register 20 holds the result: 0 unless a branch sets it to 1.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003DCA98(ctx, ram);
        // Same lookup as sub_0040D9C0 (object plus 3332, key, output pointer); a nonzero register
        // 2 means the output word now holds an entry.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(ctx->GetS32(18) + 3332));
        ctx->SetU64(31, 0x0040DC0C);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00413300(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
          {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // A nonzero signed halfword at offset 12 of the entry takes the short path: increment
            // it and return 1.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 12u));
            bool inUse = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, (int)(91 << (16 & 31)));
            bool storeCount = false;
            if (!inUse)
              {
                // Table call at offsets 40/44 on the fixed-address object; its register 2 picks
                // one of the two branches below.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294936180u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
                uint checkTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x0040DC3C);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(checkTarget, ctx, ram);
                bool checkFailed = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                if (!checkFailed)
                  {
                    // On a nonzero result, offset 14 is tested; sub_00413BA0 is called with the
                    // object plus 84 only when that halfword is 0.
                    ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 14u)));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                      {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                      }
                    else
                      {
                        ctx->SetU64(31, 0x0040DC58);
                        ctx->SetS32(4, (int)(ctx->GetS32(18) + 84));
                        sub_00413BA0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                      }
                    // Offset 14 is incremented, sub_003DCB78 runs, the entry's table method at
                    // 112/116 is called, and sub_003DCA98 runs again with the all-ones value. Then
                    // offset 12 is incremented and offset 14 decremented. Example: counters 0 and
                    // 0 become 1 and 0.
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(20, 1);
                    ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 14u)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
                    // Stores keep 16 bits, so a count of 0xFFFF plus 1 gives 0x10000 and is
                    // written back as 0.
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 14u, (ushort)(ctx->GetU32(2)));
                    ctx->SetU64(31, 0x0040DC78);
                    sub_003DCB78(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116u));
                    uint loadTarget = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0040DC90);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(loadTarget, ctx, ram);
                    ctx->SetS32(5, (int)(-1 << (16 & 31)));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0040DCA0);
                    ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
                    sub_003DCA98(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 12u)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 12u, (ushort)(ctx->GetU32(2)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 14u)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 14u, (ushort)(ctx->GetU32(2)));
                  }
                else
                  {
                    // On a zero result, a nonzero halfword at offset 14 leaves everything
                    // unchanged and returns 0.
                    ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 14u)));
                    bool busy = ctx->GetU64(2) != ctx->GetU64(0);
                    // Register 19 keeps the object plus 84 for both sub_00413BA0 and sub_00413AD0.
                    ctx->SetS32(19, (int)(ctx->GetS32(18) + 84));
                    if (!busy)
                      {
                        ctx->SetU64(31, 0x0040DCDC);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        sub_00413BA0(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        // Register 16 now holds sub_00413BA0's result; the key is no longer
                        // needed.
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        // Calls the entry's table method at offsets 120/124.
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
                        uint retryTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0040DCF8);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(retryTarget, ctx, ram);
                        // If it returns nonzero, offset 12 is incremented and the result is 1. If
                        // it returns zero while sub_00413BA0's result was nonzero, sub_00413AD0
                        // gets the object plus 84 and the entry, and the result stays 0.
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                          {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetS32(20, 1);
                            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 12u)));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
                            storeCount = true;
                          }
                        else if (ctx->GetU64(16) != ctx->GetU64(0))
                          {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetU64(31, 0x0040DD28);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            sub_00413AD0(ctx, ram);
                          }
                      }
                  }
              }
            else
              {
                // Register 3 still holds the entry read right after the lookup.
                ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 12u)));
                ctx->SetS32(20, 1);
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
                storeCount = true;
              }
            // One store serves both increment paths: register 3 holds the entry and register 2 the
            // new count.
            if (storeCount)
              {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 12u, (ushort)(ctx->GetU32(2)));
              }
          }
        // Calls sub_003DCB78 on the object on every path, including a failed lookup.
        ctx->SetU64(31, 0x0040DD48);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DCB78(ctx, ram);
        // A 0 result clears the output word, so it never returns 0 with an entry left there.
        if (ctx->GetU64(20) == ctx->GetU64(0))
          {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
          }
        // The return value is 0 or 1; the frame is then restored and released.
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
