/*
 * Two routines operate on an emulated MIPS register file (ctx) and flat RAM, following the
 * register convention visible in the code: 29 is the stack pointer, 31 the return address, 0 reads
 * as zero, 4–7 carry arguments and 2 carries results. sub_001B7D28 steps a record passed in
 * register 4. It either forwards work through table-based calls on an object held at its offset
 * 28, or advances an offset at its offset 8 through a buffer whose base is at offset 0, keeping
 * that offset even. sub_001B7F08 calls a method on the object in register 5 twice with a stack
 * block: the first call yields a value, the second fills a buffer obtained from sub_003BFB58. It
 * returns either zero or a pointer to a 12-byte record in register 2. Both save callee-saved
 * registers and the return address in a stack frame on entry, and restore them on every exit
 * before handing the return address to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the record pointer in register 4 and a second pointer in register 5, copied to 17 and
    /// 18 for the whole body; the second pointer is the first argument of most helper calls below.
    /// </summary>
    public static unsafe void sub_001B7D28(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the body is skipped, so
        // no frame is built and nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x001B7D28, ctx, ram)) return;
        // Builds an 80-byte frame, with 128-bit saves at offsets 16, 32, 48 and 64 and the return
        // address at 0; every exit restores from these same offsets before adding 80 back.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        // Adding register 0 is a plain copy; 17 and 18 are callee-saved in the MIPS convention, so
        // the record and second pointer survive the helper calls.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A nonzero word at offset 20 selects the forwarding branch; zero falls through to the
        // offset-stepping code.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20)));
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        if (!b)
        {
            // Increments the counter at offset 32 and keeps the new value in 19 as an argument for
            // the forwarded call; the store comes before the mode test, so mode 2 also counts.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32)));
            ctx->SetS32(3, 2);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)));
            ctx->SetS32(19, ctx->GetS32(2) + 1);
            bool c = ctx->GetU64(4) == ctx->GetU64(3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32, ctx->GetU32(19));
            // Mode 2 at offset 12 returns at once with no call.
            if (c)
            {
                goto L3;
            }
            ctx->SetS32(2, 1);
            // Mode 1 uses slot 160/164 of the table of the object at offset 28 and first asks
            // sub_00263310 for a value; any other mode uses slot 128/132.
            if (!(ctx->GetU64(4) == ctx->GetU64(2)))
            {
                ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28)));
            }
            else
            {
                // The signed halfword at table offset 160 is added to the object pointer before it
                // is passed as the first argument, e.g. object 0x1000 with halfword -8 gives
                // 0x0FF8; 16 is moved to the slot, so 4 past it reads the function address.
                ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28)));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 160))));
                ctx->SetS32(16, ctx->GetS32(16) + 160);
                // Each call first sets register 31 to the address after the call site, as a real
                // call would.
                ctx->SetU64(31, 0x001B7D90);
                ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                sub_00263310(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                // Arguments for the mode-1 call: adjusted object, incremented counter,
                // sub_00263310's result and -1.
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                uint d = (uint)(ctx->GetU32(3));
                ctx->SetU64(31, 0x001B7DA8);
                ctx->SetS32(7, -1);
                RuntimeDispatcher.CallIndirect(d, ctx, ram);
                // e is always 1, so control always jumps to L4; register 16 is restored here
                // because L4 skips the L3 restore.
                int e = 1;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
                if (e != 0)
                {
                    goto L4;
                }
            }
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(6, -1);
            // Same adjust-and-call pattern on the object at offset 28: the signed halfword at
            // table offset 128 adjusts it and the word at 132 is the function, with the counter
            // and -1 as arguments.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 128))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 132)));
            uint f = (uint)(ctx->GetU32(2));
            ctx->SetU64(31, 0x001B7DCC);
            ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(f, ctx, ram);
            // The forwarded call's result becomes the second argument to sub_002608F8, with the
            // register-18 pointer first.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001B7DD8);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_002608F8(ctx, ram);
            int g = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            if (g != 0)
            {
                goto L4;
            }
        }
        // Offset-stepping branch: a nonzero word at offset 24 first clears the word at offset 40.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24)));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40, ctx->GetU32(0));
        }
        // Rounds the offset at offset 8 up to even. Register 2 holds offset+1 before the branch,
        // so an odd offset of 5 becomes 6 & -2 = 6; an even offset is not rewritten.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
        ctx->SetU64(2, ctx->GetU64(3) & 1);
        bool h = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(3) + 1);
        if (!h)
        {
            ctx->SetS32(3, -2);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
        }
        // Mode at offset 12: 2 goes straight to L0, 0 inspects the halfword at the current offset,
        // 1 writes a marker and calls sub_003DFCA0, and any other mode only repeats the parity
        // fix-up at L2.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)));
        ctx->SetS32(2, 2);
        if (!(ctx->GetU64(3) == ctx->GetU64(2)))
        {
            bool i = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (!i)
            {
                // Reads the unsigned halfword at base (offset 0) plus offset and compares it with
                // 0xFFFE and then 0xFEFF.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
                ctx->SetU64(4, ctx->GetU64(0) | 0xFFFE);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
                bool j = !(ctx->GetU64(3) == ctx->GetU64(4));
                ctx->SetU64(2, ctx->GetU64(0) | 0xFEFF);
                // Either marker value is skipped: register 5 points 2 bytes past it when
                // sub_00263318 is called, then L0 advances the offset.
                if (!j)
                {
                    ctx->SetS32(5, ctx->GetS32(5) + 2);
                    ctx->SetU64(31, 0x001B7E48);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00263318(ctx, ram);
                    goto L0;
                }
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    ctx->SetS32(5, ctx->GetS32(5) + 2);
                    ctx->SetU64(31, 0x001B7E64);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00263318(ctx, ram);
                    goto L0;
                }
                // For any other halfword, sub_002608F8 and then sub_002631E0 are called. Because k
                // is always 1, the jump to L1 always happens, and the offset grows by 1 plus
                // sub_002631E0's result: offset 10 and result 4 give 15, which L2 then bumps to
                // 16.
                ctx->SetU64(31, 0x001B7E74);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_002608F8(ctx, ram);
                ctx->SetU64(31, 0x001B7E7C);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_002631E0(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
                int k = 1;
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                if (k != 0)
                {
                    goto L1;
                }
            }
            if (!(ctx->GetU64(3) == ctx->GetU64(2)))
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
                goto L2;
            }
            // Mode 1 stores 0xFFFE at base plus offset, then passes the address just past it and
            // sub_00263310's result to sub_003DFCA0 before joining L0.
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            ctx->SetU64(3, ctx->GetU64(0) | 0xFFFE);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
            ctx->SetU64(31, 0x001B7EAC);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), (ushort)(ctx->GetU32(3)));
            sub_00263310(ctx, ram);
            ctx->SetS32(16, ctx->GetS32(16) + 2);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001B7EBC);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
        }
        // L0 advances the offset by (sub_002631E0's result + 2) * 2; a result of 3 at offset 8
        // gives 8 + 10 = 18.
        L0: ;
        ctx->SetU64(31, 0x001B7EC4);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_002631E0(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
        ctx->SetS32(2, ctx->GetS32(2) + 2);
        ctx->SetS32(2, (int)((uint)(ctx->GetU32(2)) << 1));
        // L1 stores the new offset and reads it back so L2 tests the stored value.
        L1: ;
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(3));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
        // L2 makes an odd offset even by writing offset + 1; an even offset is left as is.
        L2: ;
        ctx->SetU64(2, ctx->GetU64(3) & 1);
        bool l = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(3) + 1);
        if (!l)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
        }
        // L3 is reached by the mode-2 return and by falling through, and only it restores register
        // 16, since the jumps to L4 have already done so.
        L3: ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        L4: ;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // Restores the return address and releases the frame before OnReturn resumes the caller.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object pointer in register 5 (kept in 18) and a value in register 6 (kept in 19),
    /// and returns in register 2 either zero or the record pointer from the first sub_003BFB58
    /// call.
    /// </summary>
    public static unsafe void sub_001B7F08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001B7F08, ctx, ram)) return;
        // 160-byte frame: a block at offsets 0–47 is passed to the object's method, the return
        // address sits at 48, and registers 16–21 are saved from offset 144 down to 64.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        ctx->SetS32(2, 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        // Zeroes the block's words except offset 36 and sets offset 12 to 2 before the first call;
        // register 5 already points at the block.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(2));
        // Table-based call on the object: the signed halfword at table offset 16 adjusts the
        // object pointer and the word at 20 is the function.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20)));
        uint b = (uint)(ctx->GetU32(3));
        ctx->SetU64(31, 0x001B7F78);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(b, ctx, ram);
        // If the call left 1 at block offset 12 and a nonzero pointer at offset 28, slot 264/268
        // of that pointer's table is called; the block word at offset 8 is kept in 21 for the rest
        // of the body.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12)));
        ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) ^ 1);
        bool c = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(21, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8)));
        if (!c)
        {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28)));
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28)));
                goto L0;
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 264))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 268)));
            uint d = (uint)(ctx->GetU32(2));
            ctx->SetU64(31, 0x001B7FAC);
            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(d, ctx, ram);
        }
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28)));
        L0: ;
        ctx->SetU64(31, 0x001B7FB8);
        // Register 16 becomes the offset-8 word plus 12; sub_00263F48 then receives the offset-28
        // pointer, and that block word is cleared.
        ctx->SetS32(16, ctx->GetS32(21) + 12);
        sub_00263F48(ctx, ram);
        ctx->SetU64(31, 0x001B7FC0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28, ctx->GetU32(0));
        // sub_003BD250's result, 12 and 0 are the arguments to sub_003BFB58; its result in 17
        // becomes the return value, and its first word receives register 16.
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 12);
        ctx->SetU64(31, 0x001B7FD0);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        bool e = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
        // Unless register 16 is zero, a second sub_003BD250/sub_003BFB58 pair with 16 as second
        // argument replaces 16 with its result; f is always 1, so the jump to L1 always happens.
        if (!e)
        {
            ctx->SetU64(31, 0x001B7FE4);
            ctx->SetS32(20, 1);
            sub_003BD250(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001B7FF4);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            int f = 1;
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            if (f != 0)
            {
                goto L1;
            }
        }
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(20, 1);
        L1: ;
        // The record gets the second pointer at 4 and 1 at 8; a null record returns zero in
        // register 2 at once.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(16));
        bool g = !(ctx->GetU64(17) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(20));
        if (!g)
        {
            int h = 1;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (h != 0)
            {
                goto L2;
            }
        }
        // The second buffer gets a 12-byte header: four zero bytes, the register-6 argument, and
        // the result of the object's slot 24/28 method.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)(ctx->GetU32(0)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1, (byte)(ctx->GetU32(0)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 2, (byte)(ctx->GetU32(0)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 3, (byte)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(19));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)));
        uint i = (uint)(ctx->GetU32(2));
        ctx->SetU64(31, 0x001B8040);
        ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(i, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
        // Rebuilds the block for a second call through slot 16/20: offset 0 points 12 bytes into
        // the second buffer, offset 4 holds the first call's offset-8 word, offset 12 is 1, and
        // the other words are zeroed again.
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(21));
        ctx->SetS32(2, (int)(ctx->GetS32(16) + 12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(20));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20)));
        uint j = (uint)(ctx->GetU32(3));
        ctx->SetU64(31, 0x001B8090);
        ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(j, ctx, ram);
        // Same offset-12 and offset-28 check as after the first call; sub_00263F48 then receives
        // the offset-28 pointer and the word is cleared.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12)));
        ctx->SetU64(2, ctx->GetU64(2) ^ 1);
        bool k = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
        if (!k)
        {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28)));
            if (!(ctx->GetU64(5) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 264))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 268)));
                uint l = (uint)(ctx->GetU32(2));
                ctx->SetU64(31, 0x001B80C0);
                ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(l, ctx, ram);
            }
        }
        ctx->SetU64(31, 0x001B80C8);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28)));
        sub_00263F48(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
        // Returns the record pointer from register 17.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        // L2 restores the six saved registers and the return address on both the normal and the
        // null-record path.
        L2: ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
