/*
 * Two routines that work on a saved register context and emulated RAM, and both follow the same
 * frame. Each first lets RuntimeDispatcher claim the entry address. It then reserves stack space
 * in emulated memory and saves registers 16 and up plus the return address held in register 31.
 * Both take an object address in register 4 and read the pointer stored at its offset 400. Both
 * can clear and fill the same 24-byte record at 5286928 (5308416 - 21488), writing a code number
 * into its first word. They then write a state value to object offset 96 and 1 to offset 448:
 * sub_0015C0C8 does this on every path, sub_0015C240 only on its full path.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object address in register 4 and a selector in register 5. Selectors 1, 2 and 3
    /// fill the record with codes 101, 103 and 106. Other selectors, or a zero pointer at object
    /// offset 400, skip the fill. Either way it ends with sub_002E8DA0, sub_0015D7D0 and the state
    /// writes.
    /// </summary>
    public static unsafe void sub_0015C0C8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it handled entry at 1425608, the body must not run, so the
        // stack is never touched.
        if (RuntimeDispatcher.CheckEntry(1425608u, ctx, ram)) return;
        // Reserves 80 bytes: the return address at 0 and saved registers at 16, 32, 48 and 64, all
        // read back before the frame is released.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(6, 24);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        // Adding register 0, which reads as zero, is a plain copy. Register 18 keeps the object
        // address and register 16 the selector across calls that reuse registers 4 and 5.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetS32(4, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // Register 17 holds the pointer at object offset 400. It decides whether the record is
        // filled and is passed to sub_002E8DA0 at the end even when zero.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 400u));
        // The arguments for sub_0047C480 are 5286928, 0 and 24. Register 19 keeps the 5308416 base
        // for the later stores.
        ctx->SetS32(4, ctx->GetS32(4) + -21488);
        // Before each call, register 31 gets the address of the code after it, which OnReturn
        // later uses to continue.
        ctx->SetU64(31, 1425668ul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0047C480(ctx, ram);
        if (!(ctx->GetU64(17) == ctx->GetU64(0)))
        {
            // The word at inner offset 236 is optional: when zero, register 3 stays 0, otherwise
            // it takes the result of sub_001D9E90. Register 3 later becomes record offset 4.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
            bool b0 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b0)
            {
                ctx->SetU64(31, 1425696ul);
                sub_001D9E90(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            }
            ctx->SetS32(2, 1);
            bool b1 = ctx->GetU64(16) == ctx->GetU64(2);
            // Register 2 gets 1 only for a signed selector below 2, so any selector other than 1
            // that is 1 or less leaves through L2 without filling the record.
            ctx->SetU64(2, ctx->GetS64(16) < 2L ? 1UL : 0UL);
            if (!b1)
            {
                // Each comparison reads register 2 before it is reloaded. Selector 2 matches 2 and
                // jumps to L0, which writes 103. Selector 3 matches 3 and jumps to L1 still
                // carrying 106, which L1 stores as the code. Larger selectors go to L2.
                bool cond0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 2);
                if (cond0) goto L2;
                bool cond1 = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetS32(2, 3);
                if (cond1) goto L0;
                bool cond2 = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetS32(2, 106);
                if (cond2) goto L1;
                goto L2;
            }
            // Selector 1 path, code 101.
            ctx->SetS32(2, 101);
            ctx->SetS32(16, ctx->GetS32(19) + -21488);
            // 4294945808u wraps to -21488 in 32-bit addition, so the code lands in the record's
            // first word, the address also held in register 16.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294945808u, ctx->GetU32(2));
            ctx->SetS32(4, ctx->GetS32(17) + 132);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
            ctx->SetU64(31, 1425772ul);
            ctx->SetS32(5, 1);
            // sub_00215868 gets the inner pointer plus 132, and 1. Its result is used as an
            // address, and the halfword there becomes record offset 10.
            sub_00215868(ctx, ram);
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 10u, (ushort)ctx->GetU32(3));
            // The left/right load pair at 415 and 408 moves the 8 bytes at object offset 408
            // without needing alignment, and the store pair writes them to record offsets 12 to
            // 19.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 415u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 408u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 19u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 12u);
            goto L2;
        L0:
            ctx->SetS32(2, 103);
            ctx->SetS32(16, ctx->GetS32(19) + -21488);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294945808u, ctx->GetU32(2));
            ctx->SetS32(5, 1);
            ctx->SetS32(4, ctx->GetS32(17) + 132);
            ctx->SetU64(31, 1425832ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
            sub_00215868(ctx, ram);
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 10u, (ushort)ctx->GetU32(3));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 415u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 408u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 19u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 12u);
            ctx->SetU64(31, 1425864ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // Only the selector-2 path passes the inner pointer to sub_002E8C28, storing the
            // result at record offset 20.
            sub_002E8C28(ctx, ram);
            // The flag is always 1, so the store below runs and control always jumps to L2,
            // skipping L1.
            int _br0 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
            if (_br0 != 0) goto L2;
        // Selector-3 path, storing the 106 left in register 2 by the dispatch and filling the same
        // fields as the selector-1 path.
        L1:
            ctx->SetS32(16, ctx->GetS32(19) + -21488);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294945808u, ctx->GetU32(2));
            ctx->SetS32(4, ctx->GetS32(17) + 132);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
            ctx->SetU64(31, 1425896ul);
            ctx->SetS32(5, 1);
            sub_00215868(ctx, ram);
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 10u, (ushort)ctx->GetU32(3));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 415u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 408u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 19u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 12u);
        }
    L2:
        ctx->SetU64(31, 1425928ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Reached on every path, including when the inner pointer is zero.
        sub_002E8DA0(ctx, ram);
        ctx->SetU64(31, 1425936ul);
        // sub_0015D7D0 receives the address of the offset-400 field itself, not the pointer stored
        // there.
        ctx->SetS32(4, ctx->GetS32(18) + 400);
        sub_0015D7D0(ctx, ram);
        ctx->SetS32(3, 1);
        ctx->SetS32(2, 3);
        // Final state: 3 at offset 96, 1 at offset 448, offset 524 cleared.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 96u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 448u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 524u, ctx->GetU32(0));
        // Restores registers from the prologue layout, then frees the frame before returning to
        // the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object address in register 4 and does nothing further when the pointer at offset
    /// 400 is zero. Otherwise sub_0015D720 picks one of two paths. The full path fills the record,
    /// makes an indirect call and resets state fields; the other hands stack data to sub_0015D5E8.
    /// </summary>
    public static unsafe void sub_0015C240(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1425984u, ctx, ram)) return;
        // The 160-byte frame holds: 8 bytes at 0 and a 12-byte block at 16 used as call arguments,
        // a 24-byte block at 32 for the indirect call, the return address at 64, and registers 16
        // to 20 from 80 to 144.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        // Register 19 is the address of the offset-400 field; register 16 is the pointer read from
        // it.
        ctx->SetS32(19, ctx->GetS32(17) + 400);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 400u));
        // Copies 8 unaligned bytes from inner offset 196 to stack offset 0 ahead of the zero
        // check. The following stores zero the 12 bytes at stack offset 16.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 203u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 196u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 18u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
        bool b0 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
        if (!b0)
        {
            // sub_0015D720 gets the field address and the zeroed block at stack 16. A zero result
            // sends both stack blocks to sub_0015D5E8 instead.
            ctx->SetS32(18, ctx->GetS32(29) + 16);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 1426076ul);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0015D720(ctx, ram);
            bool b1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(20, 5308416);
            if (!b1)
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(18, ctx->GetS32(20) + -21488);
                ctx->SetS32(6, 24);
                ctx->SetU64(31, 1426104ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // Same arguments as in sub_0015C0C8: 5286928, 0 and 24.
                sub_0047C480(ctx, ram);
                // A nonzero word at object offset 524 selects code 104 with data from the inner
                // object. Zero selects code 100 with data from the outer object.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 524u));
                bool b2 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, 104);
                if (!b2)
                {
                    ctx->SetS32(4, ctx->GetS32(16) + 132);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4294945808u, ctx->GetU32(2));
                    ctx->SetS32(5, 1);
                    // This path also fills record offset 8 with the halfword at inner offset 192.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 192u));
                    ctx->SetU64(31, 1426140ul);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 8u, (ushort)ctx->GetU32(2));
                    sub_00215868(ctx, ram);
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 10u, (ushort)ctx->GetU32(3));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 203u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 196u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 19u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 12u);
                    ctx->SetU64(31, 1426172ul);
                    // sub_002E8AE0 receives the word at inner offset 236, and its result goes to
                    // record offset 20. The flag is always 1, so control continues at L0.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236u));
                    sub_002E8AE0(ctx, ram);
                    int _br0 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetU32(2));
                    if (_br0 != 0) goto L0;
                }
                ctx->SetS32(2, 100);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4294945808u, ctx->GetU32(2));
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 192u));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 8u, (ushort)ctx->GetU32(3));
                // Register 19 plus 16 is object offset 416, so record offset 10 takes the outer
                // object's halfword there.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 16u));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 10u, (ushort)ctx->GetU32(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 415u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 408u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 19u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 12u);
            L0:
                ctx->SetS32(2, 4915200);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 524u));
                ctx->SetS32(2, ctx->GetS32(2) + 4440);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(2));
                ctx->SetS32(5, ctx->GetS32(17) + 496);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(3));
                ctx->SetS32(2, 4915200);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
                // Register 16 is reused for 4921072 (4915200 + 5872), which survives the indirect
                // call because it is a saved register.
                ctx->SetS32(16, ctx->GetS32(2) + 5872);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                // The call target is the word at offset 12 of the structure at object offset 496.
                // The callee receives the stack block in register 4 and that structure's address
                // in register 5.
                uint _indTarget = ctx->GetU32(3);
                ctx->SetU64(31, 1426284ul);
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                RuntimeDispatcher.CallIndirect(_indTarget, ctx, ram);
                // After the call, words 452, 456 and 460 are cleared, 2 is written to offset 96
                // and 1 to offset 448.
                ctx->SetS32(2, ctx->GetS32(17) + 452);
                ctx->SetS32(3, 2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
                ctx->SetS32(4, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 96u, ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 516u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 448u, ctx->GetU32(4));
                // sub_002E9780 runs only when the word at object offset 516 is nonzero, and it
                // receives that word.
                bool b3 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 452u, ctx->GetU32(0));
                if (!b3)
                {
                    ctx->SetU64(31, 1426332ul);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_002E9780(ctx, ram);
                }
                // Offset 524 is cleared only after being copied into the block, and block offset
                // 40 then gets 4921072. The always-set flag skips sub_0015D5E8.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 524u, ctx->GetU32(0));
                int _br1 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(16));
                if (_br1 != 0) goto L1;
            }
            // Reached only when sub_0015D720 returned zero. The arguments are the field address,
            // the 8 bytes at stack 0 and the block at stack 16.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 1426360ul);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0015D5E8(ctx, ram);
        }
    L1:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
