/*
 * Inserts a 64-byte record into the same 12-slot ring layout, with the structure in register 4,
 * the record in register 5 and a position offset in register 6. A full ring, twelve live entries,
 * returns 0 at once. Otherwise entries from the chosen position up to the end are handed one slot
 * upward through sub_0024D270, the new record goes into the freed slot, and the word at +772 is
 * raised by one. The slot at the given offset from the word at +768 is then checked and may go to
 * sub_0024D610. Last comes the same guarded call chain as sub_001A656C, and the method returns 1.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Result in register 2 is 0 only when the ring is full; any other exit returns 1.
    /// </summary>
    public static unsafe void sub_001A6788(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001a6788, ctx, ram)) return;
        // Opens a 128-byte frame; registers 16 to 21 and the return address are saved at fixed
        // offsets and restored from the same offsets at exit.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        // Registers 18, 19 and 20 keep the structure, the record and the offset across the calls
        // below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 772)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 768)));
        ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(3));
        // Unsigned compare of the live count with 12: a count of 12 or more means full, and so
        // does any state where the word at +772 is below +768.
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 12) ? 1 : 0));
        bool isFull = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        do
        {
            if (!isFull)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(20));
                // Shifting is needed only when head plus offset lies before the end; otherwise the
                // record is appended at the end position held in register 4.
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(4)) ? 1 : 0));
                bool noShift = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(17, 12);
                if (!noShift)
                {
                    { uint __div_n = ctx->GetU32(4), __div_d = ctx->GetU32(17); if (__div_d == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)__div_n; }
                      else { ctx->LO = (ulong)(int)(__div_n / __div_d);
                      ctx->HI = (ulong)(int)(__div_n % __div_d); } }
                    // Walks down from the end: each step pairs the slot at position p with the one
                    // at p-1, then lowers p, so a slot is handed on before it is itself replaced.
                    while (true) {
                        // Register 16 takes p-1 before the remainder of p is used, so both slot
                        // addresses come from the same step.
                        ctx->SetS32(16, ctx->GetS32(4) + -1);
                        if (ctx->GetU64(17) == ctx->GetU64(0))
                            RuntimeDispatcher.Break(ctx, ram, 7);
                        ctx->SetU64(4, ctx->HI);
                        { uint __div_n = ctx->GetU32(16), __div_d = ctx->GetU32(17); if (__div_d == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)__div_n; }
                          else { ctx->LO = (ulong)(int)(__div_n / __div_d);
                          ctx->HI = (ulong)(int)(__div_n % __div_d); } }
                        ctx->SetS32(4, (int)((uint)ctx->GetU32(4) << 6));
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                        ctx->SetU64(5, ctx->HI);
                        ctx->SetS32(5, (int)((uint)ctx->GetU32(5) << 6));
                        ctx->SetU64(31, (ulong)0x001a680cu);
                        ctx->SetS32(5, ctx->GetS32(18) + ctx->GetS32(5));
                        sub_0024D270(ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 768)));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(20));
                        ctx->SetU64(3, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                        // Stops once p equals head plus offset; for example head 0, end 3, offset
                        // 1 pairs slots 3 and 2, then 2 and 1, and leaves p at 1.
                        if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                        { uint __div_n = ctx->GetU32(4), __div_d = ctx->GetU32(17); if (__div_d == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)__div_n; }
                          else { ctx->LO = (ulong)(int)(__div_n / __div_d);
                          ctx->HI = (ulong)(int)(__div_n % __div_d); } }
                    }
                }
                // Position p is wrapped with 12 and paired with the caller's record in register 5,
                // filling the slot freed by the shift.
                ctx->SetS32(2, 12);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                { uint __div_n = ctx->GetU32(4), __div_d = ctx->GetU32(2); if (__div_d == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)__div_n; }
                  else { ctx->LO = (ulong)(int)(__div_n / __div_d);
                  ctx->HI = (ulong)(int)(__div_n % __div_d); } }
                if (ctx->GetU64(2) == ctx->GetU64(0))
                    RuntimeDispatcher.Break(ctx, ram, 7);
                ctx->SetU64(4, ctx->HI);
                ctx->SetS32(4, (int)((uint)ctx->GetU32(4) << 6));
                ctx->SetU64(31, (ulong)0x001a6848u);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                // Wrapping keeps the write inside the ring, and the fullness check above means it
                // never lands on the slot of the word at +768.
                sub_0024D270(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 772)));
                ctx->SetS32(2, 1);
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                // Raises the end word by one after the insert, and register 2 becomes 1 for the
                // test below.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 772, (uint)ctx->GetU32(3));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 768)));
            }
            else
            {
                // Full ring: returns 0 without touching the ring.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                break;
            }
            ctx->SetS32(16, 12);
            if (ctx->GetU64(16) == ctx->GetU64(0))
                RuntimeDispatcher.Break(ctx, ram, 7);
            // The slot at head plus offset is the inserted one when a shift took place; when the
            // record was appended, that slot is a different one.
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(20));
            { uint __div_n = ctx->GetU32(3), __div_d = ctx->GetU32(16); if (__div_d == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)__div_n; }
              else { ctx->LO = (ulong)(int)(__div_n / __div_d);
              ctx->HI = (ulong)(int)(__div_n % __div_d); } }
            ctx->SetU64(2, ctx->HI);
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 6));
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(2));
            // A zero word at +48 of that slot sends the slot address, already in register 4, to
            // sub_0024D610.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48)));
            bool hasData = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (!hasData)
            {
                ctx->SetS32(2, 12);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                    RuntimeDispatcher.Break(ctx, ram, 7);
                ctx->SetU64(31, (ulong)0x001a68b0u);
                sub_0024D610(ctx, ram);
                // The fixed base is loaded again here because the call returns its result in
                // register 2.
                ctx->SetS32(2, 5308416);
            }
            // Register 21 holds a fixed address whose word at +84 gates both clearing the byte at
            // +776 and the sub_002BBC60 call.
            ctx->SetS32(21, ctx->GetS32(2) + 19376);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 84)));
            if (ctx->GetU64(3) != ctx->GetU64(0))
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 776, (byte)(ctx->GetU32(0)));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 776));
            bool locked = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (!locked)
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 768)));
                ctx->SetS32(2, 12);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                    RuntimeDispatcher.Break(ctx, ram, 7);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(20));
                { uint __div_n = ctx->GetU32(3), __div_d = ctx->GetU32(16); if (__div_d == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)__div_n; }
                  else { ctx->LO = (ulong)(int)(__div_n / __div_d);
                  ctx->HI = (ulong)(int)(__div_n % __div_d); } }
                ctx->SetU64(2, ctx->HI);
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 6));
                ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(2));
                ctx->SetU64(31, (ulong)0x001a6900u);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_001DC4D8 gets the structure and the slot at head plus offset; a zero result
                // ends the method with 1.
                sub_001DC4D8(ctx, ram);
                bool rejected = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!rejected)
                {
                    ctx->SetU64(31, (ulong)0x001a6910u);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0024D730(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)0x001a691cu);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    // The stack pointer is passed as the second argument, and the word at the
                    // stack pointer is read afterwards as a second result.
                    sub_003260E8(ctx, ram);
                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                    bool found = !(ctx->GetU64(19) == ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!found)
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                        bool empty = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 1);
                        // A zero result together with a zero stack word ends the method with 1 and
                        // skips the rest of the chain.
                        if (empty) break;
                    }
                    ctx->SetU64(31, (ulong)0x001a693cu);
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    // sub_001A6418 receives the structure and the original offset; its result is
                    // kept in register 17.
                    sub_001A6418(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 84)));
                    bool inactive = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                    if (!inactive)
                    {
                        ctx->SetU64(31, (ulong)0x001a6954u);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0024D628(ctx, ram);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 84)));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, (ulong)0x001a6970u);
                        ctx->SetU64(9, ctx->GetU64(17) + ctx->GetU64(0));
                        // sub_002BBC60 takes the word at +84, the slot, the sub_0024D628 result,
                        // the sub_003260E8 result, the stack word and the sub_001A6418 result.
                        sub_002BBC60(ctx, ram);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                    }
                    bool nothingToFree = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    // The stack word, reread after the call, is passed to sub_004525B8 only when
                    // nonzero.
                    if (!nothingToFree)
                    {
                        ctx->SetU64(31, (ulong)0x001a6984u);
                        sub_004525B8(ctx, ram);
                        ctx->SetS32(2, 1);
                    }
                }
            }
        } while (false);
        // Restores registers 16 to 21 and the return address, then closes the 128-byte frame and
        // returns through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
