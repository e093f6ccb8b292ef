/*
 * These routines run against a MIPS-style register file (ctx) and the ram byte buffer. Arguments
 * arrive in registers 4 to 8, results return in register 2, register 29 is the stack pointer and
 * register 31 the return address, and registers 16 to 18 are spilled to the stack frame and
 * reloaded before each return. Several methods share one object layout reached through register 4:
 * twelve 64-byte slots at object+540, with counters at +768 and +772 of that block, a flag word at
 * object+1336, and a 12-byte-record buffer described at object+1320. sub_001DD1D0 sets the flag,
 * sub_001DD210 recomputes or clears it, and sub_001DD2B8 uses it to pick a slot that it hands to
 * sub_001DD310.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_001DCFE8 @ 0x1DCFE8
    public static unsafe void sub_001DCFE8(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the method returns at once without
        // touching registers or memory; every method here starts with this test.
        if (RuntimeDispatcher.CheckEntry(0x1DCFE8u, ctx, ram)) return;
        // Register 2 holds a fixed base address, and the word at base+20132 is loaded into
        // register 3 for the comparison below.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20132u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // The XOR is zero only when register 4 equals that stored word. Otherwise register 5 is
        // forced to zero, so the call branch runs only when register 4 matches and register 5 is
        // nonzero.
        ctx->SetU64(3, ctx->GetU64(4) ^ ctx->GetU64(3));
        if (ctx->GetU64(3) != 0) { ctx->SetU64(5, ctx->GetU64(0)); }
        bool b0 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        if (!b0)
        {
            // Register 31 is set to the address just past the call site before each call, and the
            // callee's OnReturn uses it. Register 5 reaches the callee unchanged.
            ctx->SetU64(31, 0x1DD010u);
            ctx->SetS32(4, ctx->GetS32(4) + 540);
            sub_001A6CC8(ctx, ram);
            // s0 is reloaded from the frame on every branch because it was saved at sp+16 and is
            // overwritten in the else branch.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        else
        {
            // s0 is the block at object+540. A nonzero byte at its +776 means the setup below was
            // already done, so nothing is written.
            ctx->SetS32(16, ctx->GetS32(4) + 540);
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 776u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            }
            else
            {
                ctx->SetS32(2, 5308416);
                // A second global word, at base+19460, is passed as register 4 to sub_002BBD50
                // only when it is nonzero.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19460u));
                bool b1 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(3, 1);
                if (!b1)
                {
                    ctx->SetU64(31, 0x1DD040u);
                    sub_002BBD50(ctx, ram);
                    // Register 3 is set to 1 again after the call because the callee may overwrite
                    // it.
                    ctx->SetS32(3, 1);
                }
                ctx->SetS32(2, 255);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 777u, (byte)ctx->GetU32(2));
                // 255 goes to +777 and 1 to +776. A later call on the same object therefore finds
                // +776 nonzero and skips this branch.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 776u, (byte)ctx->GetU32(3));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001DD060 @ 0x1DD060
    public static unsafe void sub_001DD060(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DD060u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(31, 0x1DD070u);
        // Forwards to sub_001A6E58 with register 4 moved to object+540. Registers 5 to 7 pass
        // through untouched.
        ctx->SetS32(4, ctx->GetS32(4) + 540);
        sub_001A6E58(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001DD080 @ 0x1DD080
    public static unsafe void sub_001DD080(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DD080u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // Adding register 0 (which always reads zero) copies a register. s0 keeps the object
        // pointer across the indirect call so it can be the first argument of the later call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
        // The object at +1520 begins with a table pointer. The signed halfword at table+64 is
        // added to that object's address to form register 4, and the word at table+68 is the call
        // target. For example, a halfword of -8 passes the address 8 bytes below it.
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
        uint u0 = ctx->GetU32(3);
        ctx->SetU64(31, 0x1DD0A8u);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(u0, ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, 29);
        ctx->SetU64(31, 0x1DD0B8u);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // After the indirect call, sub_001DD9B8 receives the object pointer, 29 and 0.
        sub_001DD9B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001DD0C8 @ 0x1DD0C8
    public static unsafe void sub_001DD0C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DD0C8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // The shift left then arithmetic shift right sign-extends the low 16 bits of register 7:
        // 0x00018001 becomes -32767.
        ctx->SetS32(7, (int)ctx->GetU32(7) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetS32(7, ctx->GetS32(7) >> 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 0x1DD0F4u);
        // s0, s1 and s2 keep register 4, register 8 and register 5 across the calls that follow.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00255D30(ctx, ram);
        // A zero result from sub_00255D30 skips everything, and the method returns 0 because
        // register 2 is cleared before the branch.
        bool b0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b0)
        {
            // A 12-byte record is built at sp+0: register-5 input at +0, the indirect call's
            // result at +4 and register-8 input at +8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(18));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
            // Same table dispatch as in sub_001DD080, but the table pointer is the word at
            // object+80, with the offset halfword at +136 and the target at +140.
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140u));
            uint u0 = ctx->GetU32(2);
            ctx->SetU64(31, 0x1DD114u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(u0, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(17));
            bool b1 = ctx->GetU64(17) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
            if (!b1)
            {
                // Only when register 8 was nonzero and the flag at object+1336 is set does
                // sub_001A6238 run with (object+540, register-5 input, 0).
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1336u));
                bool b2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(16) + 540);
                if (!b2)
                {
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x1DD138u);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001A6238(ctx, ram);
                }
            }
            ctx->SetS32(4, ctx->GetS32(16) + 1320);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
            // The words at object+1324 and object+1328 are compared unsigned. A current pointer
            // below the limit means there is room for one more 12-byte record.
            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1324u));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // Fast path: the current pointer advances by 12 and is stored back before the
                // copy, and the record is written at the old pointer.
                ctx->SetS32(2, ctx->GetS32(2) + 12);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1324u, ctx->GetU32(2));
                // The LoadDoubleLeft/LoadDoubleRight pair reads the 8 bytes at sp+0..7 without
                // needing alignment. The store pair writes them to the destination, then the word
                // at sp+8 completes the record.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(4));
            }
            else
            {
                ctx->SetU64(31, 0x1DD184u);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                // With no room, sub_001D3938 receives object+1320, the current pointer in register
                // 5 and the stack record's address in register 6.
                sub_001D3938(ctx, ram);
            }
            // s0 is reused here for register-5 input+132. Both calls take it with 62, and its
            // saved value is still reloaded at the end.
            ctx->SetS32(16, ctx->GetS32(18) + 132);
            ctx->SetS32(5, 62);
            ctx->SetU64(31, 0x1DD194u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00215868(ctx, ram);
            ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0u));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, 62);
            // The halfword returned through sub_00215868's pointer is incremented and
            // sign-extended to 16 bits before sub_00215D90 stores it, so 32767 becomes -32768.
            ctx->SetS32(6, ctx->GetS32(6) + 1);
            ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
            ctx->SetU64(31, 0x1DD1B0u);
            ctx->SetS32(6, ctx->GetS32(6) >> 16);
            sub_00215D90(ctx, ram);
            // Returns 1 whenever sub_00255D30 returned nonzero.
            ctx->SetS32(2, 1);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001DD1D0 @ 0x1DD1D0
    public static unsafe void sub_001DD1D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DD1D0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(16) + 540);
        ctx->SetU64(31, 0x1DD1F4u);
        // The flag at object+1336 is set to 1 before sub_001A6788 runs with (object+540, register
        // 5 as given, 0). sub_001B0BF0 then receives the object.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1336u, ctx->GetU32(2));
        sub_001A6788(ctx, ram);
        ctx->SetU64(31, 0x1DD1FCu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001B0BF0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001DD210 @ 0x1DD210
    public static unsafe void sub_001DD210(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DD210u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // With the flag at object+1336 clear, the method returns without calling anything.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1336u));
        bool b0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, 12);
        if (!b0)
        {
            ctx->SetS32(4, ctx->GetS32(16) + 540);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 768u));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            if (ctx->GetU64(3) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7u); }
            uint u0 = ctx->GetU32(5);
            uint u1 = ctx->GetU32(3);
            // Unsigned division by 12. The remainder left in HI selects the slot: a counter of 27
            // gives 27 mod 12 = 3, times 64 = 192, so the slot at object+540+192.
            if (u1 == 0) { ctx->LO = ulong.MaxValue; ctx->HI = unchecked((ulong)(int)u0); }
            else { ctx->LO = unchecked((ulong)(int)(u0 / u1)); ctx->HI = unchecked((ulong)(int)(u0 % u1)); }
            ctx->SetU64(2, ctx->HI);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 6);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52u));
            // The arithmetic shift and mask isolate bit 15 of the slot's word at +52, and that bit
            // becomes the new flag value.
            ctx->SetS32(3, ctx->GetS32(3) >> 15);
            ctx->SetU64(3, ctx->GetU64(3) & 1UL);
            bool b1 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!b1)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1336u, ctx->GetU32(2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1336u, ctx->GetU32(0));
            }
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1DD280u);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // sub_001A69B0 is called with relative index 0, the slot at the first counter.
            // sub_001DD310 uses the same call with a searched index.
            sub_001A69B0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 768u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 772u));
            // Once the two counters at +768 and +772 are equal after that call, the flag is
            // cleared.
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1336u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1336u, ctx->GetU32(0));
                }
            }
            ctx->SetU64(31, 0x1DD2A4u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001B0BF0(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001DD2B8 @ 0x1DD2B8
    public static unsafe void sub_001DD2B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DD2B8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(6, ctx->GetS32(4) + 540);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1336u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 768u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 772u));
        // Register 3 becomes 1 for any nonzero flag. The slot is processed only when the count,
        // +772 minus +768 compared unsigned, exceeds that 0 or 1.
        ctx->SetU64(3, ctx->GetU64(0) < ctx->GetU64(3) ? 1UL : 0UL);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(2) ? 1UL : 0UL);
        bool b0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
        if (!b0)
        {
            ctx->SetS32(2, 12);
            uint u0 = ctx->GetU32(3);
            uint u1 = ctx->GetU32(2);
            // The slot index is (first counter + flag) mod 12. For example, counters 5 and 7 with
            // the flag set give a count of 2 > 1 and slot 6 at block+384.
            if (u1 == 0) { ctx->LO = ulong.MaxValue; ctx->HI = unchecked((ulong)(int)u0); }
            else { ctx->LO = unchecked((ulong)(int)(u0 / u1)); ctx->HI = unchecked((ulong)(int)(u0 % u1)); }
            if (ctx->GetU64(2) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7u); }
            ctx->SetU64(5, ctx->HI);
            ctx->SetS32(5, (int)ctx->GetU32(5) << 6);
            ctx->SetU64(31, 0x1DD304u);
            ctx->SetS32(5, ctx->GetS32(6) + ctx->GetS32(5));
            // sub_001DD310 receives the object in register 4 unchanged and the chosen slot address
            // in register 5.
            sub_001DD310(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001DD310 @ 0x1DD310
    public static unsafe void sub_001DD310(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DD310u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // s0 holds the slot address and s2 the object. The result of sub_0024D720 on the slot is
        // kept in s1 for the final call.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(31, 0x1DD334u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0024D720(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(18) + 540);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 772u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 768u));
        // With equal counters nothing is searched. Register 7 is the relative index, starting at
        // 0.
        bool b0 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b0)
        {
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(8, 12);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 768u));
            while (true)
            {
                if (ctx->GetU64(8) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7u); }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 772u));
                // On each pass the index is first counter + i, taken mod 12 and scaled by 64. The
                // count is recomputed from both counters every pass.
                ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(7));
                uint u0 = ctx->GetU32(2);
                uint u1 = ctx->GetU32(8);
                if (u1 == 0) { ctx->LO = ulong.MaxValue; ctx->HI = unchecked((ulong)(int)u0); }
                else { ctx->LO = unchecked((ulong)(int)(u0 / u1)); ctx->HI = unchecked((ulong)(int)(u0 % u1)); }
                ctx->SetU64(3, ctx->HI);
                ctx->SetS32(3, (int)ctx->GetU32(3) << 6);
                ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(3));
                bool b1 = !(ctx->GetU64(16) == ctx->GetU64(3));
                ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(5));
                if (!b1)
                {
                    // On finding the slot at relative index i, sub_001A69B0 receives the block and
                    // i, and the search ends.
                    ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x1DD38Cu);
                    ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
                    sub_001A69B0(ctx, ram);
                    break;
                }
                ctx->SetS32(7, ctx->GetS32(7) + 1);
                // The loop stops once i reaches the count (unsigned), so no call is made if the
                // slot is not among the counted entries.
                ctx->SetU64(2, ctx->GetU64(7) < ctx->GetU64(4) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0)) { break; }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 768u));
            }
        }
        bool b2 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // When sub_0024D720 returned nonzero, sub_00253FD8 receives that value, 4, the signed
        // halfword at object+192 and 0.
        if (!b2)
        {
            ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 192u));
            ctx->SetS32(5, 4);
            ctx->SetU64(31, 0x1DD3BCu);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00253FD8(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001DD3D8 @ 0x1DD3D8
    public static unsafe void sub_001DD3D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DD3D8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // The register-5 value is stored at object+1424 and also passed unchanged to sub_001FEF80
        // along with object+316.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1424u, ctx->GetU32(5));
        ctx->SetU64(31, 0x1DD3ECu);
        ctx->SetS32(4, ctx->GetS32(4) + 316);
        sub_001FEF80(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001DD3F8 @ 0x1DD3F8
    public static unsafe void sub_001DD3F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DD3F8u, ctx, ram)) return;
        // Leaf routine with no stack frame. It compares the float at object+428 with a fixed
        // constant loaded through register 1's bit pattern.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 428u));
        ctx->SetS32(1, -1041235968);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ref ctx->F[1], ref ctx->F[0]);
        bool b0 = ctx->Cop1Condition;
        ctx->SetS32(2, 1);
        // Register 2 returns 1 when that float is less than the constant, and 0 otherwise.
        if (!b0) { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
