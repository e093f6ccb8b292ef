/*
 * Each function here runs one routine of a MIPS program over the register file in CpuContext and
 * the memory in ram, following the MIPS conventions: registers 4 and 5 carry arguments, register 2
 * the result, register 29 the stack pointer and register 31 the return address. Most of them
 * manage pointer slots in an object passed in register 4. A slot at offset 180 or 184 is either
 * returned, with a shared fallback object that is set up once under a flag, or filled by a chain
 * of calls and handed to sub_0025EB10; sub_001DA130 uses both slots. The rest call through a table
 * reached from slot 0x90, release slot 196, or test halfwords reached through the word at offset
 * 56. All functions begin with CheckEntry on their own address and skip their body when it returns
 * true; all but sub_001DA1D8 and sub_001DA280 end with OnReturn on register 31.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Makes sure the word at object+0x90 is filled, passes it to sub_0019EDB0, then calls through
    /// the table whose address is the first word of the pointer returned in register 2.
    /// </summary>
    public static unsafe void sub_001D9EA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D9EA0, ctx, ram)) return;
        // Opens a 32-byte frame: register 16 goes to sp+16 as a full 128-bit value and register 31
        // to sp+0, and both come back in reverse before the frame is popped.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // Adding register 0, which always reads zero, copies register 4, so the object stays in
        // saved register 16 across every call below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x90));
        // The slot is filled only when it is zero. The function called gets the word at +0x80 and
        // the object, and its result is stored back so that later calls reuse it.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x80));
            // Register 31 is given the address just past the call site before every call, which is
            // what the callee's OnReturn gets back.
            ctx->SetU64(31, 0x1D9EC8);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00254718(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x90, ctx->GetU32(2));
        }
        ctx->SetU64(31, 0x1D9ED4);
        ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x90));
        sub_0019EDB0(ctx, ram);
        // Register 2 holds the result of sub_0019EDB0, and its first word locates a table. The
        // signed 16-bit value at +0x18 is added to register 2 to form the first argument, and the
        // word at +0x1C is the call target. For example, a result of 0x1000 with an entry of -8
        // passes 0xFF8.
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x18));
        ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1C));
        var target = ctx->GetU32(5);
        ctx->SetU64(31, 0x1D9EE8);
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same steps as sub_001D9EA0, but it uses the table entry at +0x20 for the offset and +0x24
    /// for the target.
    /// </summary>
    public static unsafe void sub_001D9EF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D9EF8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x90));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x80));
            ctx->SetU64(31, 0x1D9F20);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00254718(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x90, ctx->GetU32(2));
        }
        ctx->SetU64(31, 0x1D9F2C);
        ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x90));
        sub_0019EDB0(ctx, ram);
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x20));
        ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24));
        var target = ctx->GetU32(5);
        ctx->SetU64(31, 0x1D9F40);
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00261698 with 5308416 - 120 = 5308296 in register 4 and 2 in register 5.
    /// sub_001D9F78 returns the same value as its shared fallback.
    /// </summary>
    public static unsafe void sub_001D9F50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D9F50, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 5308416);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 0x1D9F68);
        ctx->SetS32(4, ctx->GetS32(4) + -120);
        sub_00261698(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the word at object+180. If that word is zero, it returns the shared
    /// value 5308296 instead and sets that value up on first use.
    /// </summary>
    public static unsafe void sub_001D9F78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D9F78, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 180));
        bool loaded = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        if (!loaded)
        {
            ctx->SetS32(17, 5308416);
            // The unsigned addition wraps, so 5308416 + 0xFFFFFF8C reads the flag word at 5308300,
            // four bytes above the 5308296 value.
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xFFFFFF8Cu));
            bool initialized = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(16, 5308416);
            if (!initialized)
            {
                ctx->SetU64(31, 0x1D9FAC);
                ctx->SetS32(4, ctx->GetS32(16) + -120);
                sub_00261588(ctx, ram);
                // The flag is set to 1 only after sub_00261588 returns, and the 1 replaces that
                // call's result in register 2. Once the flag is set, this block never runs again.
                ctx->SetS32(2, 1);
                ctx->SetS32(4, 1966080);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xFFFFFF8Cu, ctx->GetU32(2));
                ctx->SetU64(31, 0x1D9FC0);
                // 1966080 - 24752 gives 1941328 as the argument to sub_0047D090.
                ctx->SetS32(4, ctx->GetS32(4) + -24752);
                sub_0047D090(ctx, ram);
            }
            // Register 16 still holds 5308416 after both calls because it is a saved register, so
            // the shared value can be rebuilt here as the result.
            ctx->SetS32(2, ctx->GetS32(16) + -120);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills the word at object+180 when it is zero, then calls sub_0025EB10 with that word in
    /// register 4 and the original second argument in register 5.
    /// </summary>
    public static unsafe void sub_001D9FD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D9FD8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180));
        bool loaded = ctx->GetU64(2) != ctx->GetU64(0);
        // The second argument is parked in saved register 17 because the fill chain below
        // overwrites register 5.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!loaded)
        {
            ctx->SetU64(31, 0x1DA000);
            // sub_003BD250 receives the object and second argument unchanged. Its result is passed
            // to sub_003BFB58 along with 4 and 0, and that result goes to sub_00261588. The last
            // result is what gets stored at +180.
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1DA010);
            ctx->SetS32(5, 4);
            sub_003BFB58(ctx, ram);
            ctx->SetU64(31, 0x1DA018);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00261588(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 180, ctx->GetU32(2));
        }
        ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180));
        ctx->SetU64(31, 0x1DA028);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0025EB10(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Counterpart of sub_001D9F50 for the second shared value: it passes 5308416 - 112 = 5308304
    /// with 2 to sub_00261698.
    /// </summary>
    public static unsafe void sub_001DA040(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DA040, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 5308416);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 0x1DA058);
        ctx->SetS32(4, ctx->GetS32(4) + -112);
        sub_00261698(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_001D9F78 but for slot 184. The fallback is 5308304, its flag is 0xFFFFFF94 above
    /// the base (5308308), and sub_0047D090 gets 1966080 - 24512 = 1941568.
    /// </summary>
    public static unsafe void sub_001DA068(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DA068, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 184));
        bool loaded = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        if (!loaded)
        {
            ctx->SetS32(17, 5308416);
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xFFFFFF94u));
            bool initialized = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(16, 5308416);
            if (!initialized)
            {
                ctx->SetU64(31, 0x1DA09C);
                ctx->SetS32(4, ctx->GetS32(16) + -112);
                sub_00261588(ctx, ram);
                ctx->SetS32(2, 1);
                ctx->SetS32(4, 1966080);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xFFFFFF94u, ctx->GetU32(2));
                ctx->SetU64(31, 0x1DA0B0);
                ctx->SetS32(4, ctx->GetS32(4) + -24512);
                sub_0047D090(ctx, ram);
            }
            ctx->SetS32(2, ctx->GetS32(16) + -112);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_001D9FD8 but it fills and passes the word at object+184.
    /// </summary>
    public static unsafe void sub_001DA0C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DA0C8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184));
        bool loaded = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!loaded)
        {
            ctx->SetU64(31, 0x1DA0F0);
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1DA100);
            ctx->SetS32(5, 4);
            sub_003BFB58(ctx, ram);
            ctx->SetU64(31, 0x1DA108);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00261588(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 184, ctx->GetU32(2));
        }
        ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184));
        ctx->SetU64(31, 0x1DA118);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0025EB10(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0025EB10 with the second argument first and the slot 180 value second, using the
    /// shared 5308296 value when the slot is zero. Then, only if slot 184 is non-zero, it calls
    /// sub_002618F8 twice.
    /// </summary>
    public static unsafe void sub_001DA130(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DA130, ctx, ram)) return;
        // An 80-byte frame saves registers 16 through 19 so that the object, the second argument
        // and 5308416 all survive the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // Loading straight into register 5 means a filled slot is already in place as the second
        // argument to sub_0025EB10.
        ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180));
        bool loaded = ctx->GetU64(5) != ctx->GetU64(0);
        ctx->SetS32(19, 5308416);
        if (!loaded)
        {
            // This is the same once-only setup of 5308296 under the 5308300 flag that sub_001D9F78
            // performs.
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0xFFFFFF8Cu));
            bool initialized = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(18, 5308416);
            if (!initialized)
            {
                ctx->SetU64(31, 0x1DA170);
                ctx->SetS32(4, ctx->GetS32(18) + -120);
                sub_00261588(ctx, ram);
                ctx->SetS32(2, 1);
                ctx->SetS32(4, 1966080);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0xFFFFFF8Cu, ctx->GetU32(2));
                ctx->SetU64(31, 0x1DA184);
                ctx->SetS32(4, ctx->GetS32(4) + -24752);
                sub_0047D090(ctx, ram);
            }
            ctx->SetS32(5, ctx->GetS32(18) + -120);
        }
        ctx->SetU64(31, 0x1DA190);
        // The argument order here is the reverse of sub_001D9FD8, which passes the slot first.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0025EB10(ctx, ram);
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184));
        bool empty = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Slot 184 has no fallback here: when it is zero, nothing follows the first call.
        if (!empty)
        {
            // First sub_002618F8 gets the second argument and 4915200 + 19632 = 4934832. Then the
            // slot 184 value goes to sub_00261C50, whose result becomes the second argument of
            // another sub_002618F8 call.
            ctx->SetS32(5, 4915200);
            ctx->SetU64(31, 0x1DA1A8);
            ctx->SetS32(5, ctx->GetS32(5) + 19632);
            sub_002618F8(ctx, ram);
            ctx->SetU64(31, 0x1DA1B0);
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184));
            sub_00261C50(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1DA1BC);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_002618F8(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 32 and then runs sub_001DA1E0, which lowers it by 32, so that
    /// function's frame starts at the same address this one was entered with. On return the stack
    /// pointer is 32 above that entry value.
    /// </summary>
    public static unsafe void sub_001DA1D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DA1D8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_001DA1E0(ctx, ram);
    }

    /// <summary>
    /// Checks the pointer at object+196. If the signed halfword at its +12 is non-zero, it passes
    /// the pointer to sub_0040DFA0 and then clears the slot. A zero slot or a zero halfword leaves
    /// the slot unchanged.
    /// </summary>
    public static unsafe void sub_001DA1E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DA1E0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12));
            bool empty = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 6 is zeroed in both paths, but it reaches the callee only when the halfword
            // is non-zero.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            if (!empty)
            {
                // Register 4 is 5832704 - 6384 = 5826320 and register 5 still holds the pointer
                // from +196.
                ctx->SetS32(4, 5832704);
                ctx->SetU64(31, 0x1DA214);
                ctx->SetS32(4, ctx->GetS32(4) + -6384);
                sub_0040DFA0(ctx, ram);
                // Storing register 0 writes zero, so the slot is empty for later calls.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196, ctx->GetU32(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in register 2 when the signed halfword at +20 of the record addressed by the word
    /// at offset 56 is non-zero and the halfword at +22 is not -1; otherwise it returns 0.
    /// </summary>
    public static unsafe void sub_001DA240(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DA240, ctx, ram)) return;
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 20));
        bool empty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!empty)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 22));
            // The complement of the sign-extended halfword is zero only for 0xFFFF (-1). For 5 it
            // is non-zero, so the unsigned compare gives 1; for 0xFFFF it gives 0.
            ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
            ctx->SetU64(4, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
        }
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 when the signed halfword at +18 of the record reached through offset 56 equals 2,
    /// and 0 otherwise.
    /// </summary>
    public static unsafe void sub_001DA268(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DA268, ctx, ram)) return;
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 18));
        // The XOR with 2 yields zero only for 2, so "below 1" tests for equality. For example, 3
        // gives 1 and returns 0, and -1 sign-extends to a large unsigned value and also returns 0.
        ctx->SetU64(2, ctx->GetU64(2) ^ 2);
        ctx->SetU64(2, ctx->GetU64(2) < 1 ? 1UL : 0UL);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Loads the signed halfword at +158 of the address in register 3, not register 4, into
    /// register 2, then continues into sub_001DA288. It leaves register 31 as its caller set it and
    /// does no OnReturn of its own.
    /// </summary>
    public static unsafe void sub_001DA280(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DA280, ctx, ram)) return;
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 158));
        sub_001DA288(ctx, ram);
    }

}
