/*
 * Each routine runs one step of PS2-style code against a CpuContext register file and the `ram`
 * buffer. Each begins with CheckEntry, which can end it early, and returns through OnReturn with
 * the address held in register 31. Callers pass arguments in registers 4 to 7, and results come
 * back in register 2 or FPU register 0. Registers 16, 17 and 31 are saved on a frame below
 * register 29 whenever a routine makes calls of its own. sub_001972E0 drives sub_001973C0 and
 * sub_00197400 for one object, while sub_00197190 and sub_001970D8 adjust state and then run
 * straight into the routine that follows them.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.RuntimeDispatcher;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00197010(CpuContext* ctx, byte* ram)
    {
        // Walks a table of entries that starts 0x28000 bytes above the base in register 4, and
        // makes one indirect call for each entry that is present.
        if (CheckEntry(0x0019_7010, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        ctx->SetS32(2, 131072);
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetU64(2, ctx->GetU64(2) | 32768);
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        // 131072 | 32768 is 0x28000. Both table fields, the array pointer at +13900 and the count
        // at +13944, are read relative to this shifted base.
        ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(2)));
        Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(4) + 13900)));
        bool b = (ctx->GetU64(3) == ctx->GetU64(0));
        // Register 16 is reloaded right away, so the path that skips the walk (a null array
        // pointer) still returns with the caller's register 16 intact.
        ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        if (!b)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(4) + 13944)));
            bool c = ctx->GetS64(2) <= 0;
            // Register 16 starts at zero and serves as the entry index.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!c)
            {
                ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
                // The shifted base is kept in register 17 because register 4 is reused as the
                // argument of each indirect call.
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 13900)));
                while (true)
                {
                    // The slot address is index * 4 + array. For example, index 2 with the array
                    // at 0x1000 reads the word at 0x1008.
                    ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                    ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
                    // Null slots are skipped, but the count is still re-read so that the loop test
                    // below works the same way on both paths.
                    if (ctx->GetU64(5) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 13944)));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
                        // The call target comes from the word at +108 of the record that the
                        // entry's first word points to. A signed 16-bit adjustment at +104 is
                        // added to the entry pointer to form register 4, the argument for that
                        // call.
                        ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)(ctx->GetU32(2) + 104)));
                        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(2) + 108)));
                        uint t = (ctx->GetU32(3));
                        ctx->SetU64(31, 0x00197078);
                        ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                        CallIndirect(t, ctx, ram);
                        // The count is re-read after every call, so a callee that changes the
                        // count changes how many entries get visited.
                        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 13944)));
                    }
                    ctx->SetS32(16, (ctx->GetS32(16) + 1));
                    // The loop stops once index >= count. With a count of 3, indices 0, 1 and 2
                    // are handled, and the loop exits when the index reaches 3.
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    // The array pointer is also re-read on each pass, because the callee may have
                    // replaced it.
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 13900)));
                }
            }
            ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        }
        ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001970A0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019_70A0, ctx, ram)) return;
        ctx->SetS32(2, 131072);
        ctx->SetU64(2, ctx->GetU64(2) | 32768);
        // Pushes the node in register 5 onto the front of a singly linked list whose head is kept
        // at +30356 past the base plus 0x28000.
        ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(2)));
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(4) + 30356)));
        // The old head is stored in the node's first word before the head is overwritten.
        // Reversing these two steps would lose the rest of the list.
        Write32(ctx, ram, (uint)(ctx->GetU32(5) + 0), ctx->GetU32(3));
        Write32(ctx, ram, (uint)(ctx->GetU32(4) + 30356), ctx->GetU32(5));
        OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001970C0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019_70C0, ctx, ram)) return;
        ctx->SetS32(2, 131072);
        ctx->SetU64(2, ctx->GetU64(2) | 32768);
        // Returns in register 2 the word at +12692 past the base plus 0x28000.
        ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(2)));
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12692)));
        OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001970D8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019_70D8, ctx, ram)) return;
        // Adds 48 to the stack pointer before running sub_001970E0, which subtracts 48 and later
        // adds it back. When this routine finishes, register 29 is 48 higher than it was on entry.
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        sub_001970E0(ctx, ram); return;
    }

    public static unsafe void sub_001970E0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019_70E0, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        ctx->SetS32(2, 4915200);
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetS32(3, 4915200);
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        // The object pointer is kept in register 16 and the flag word in register 17, since both
        // survive the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // 4915200 is 0x4B0000. This stage stores 0x4B2050 at +24 and 0x4B2098 at +0 of the object.
        ctx->SetS32(2, (ctx->GetS32(2) + 8272));
        ctx->SetS32(3, (ctx->GetS32(3) + 8344));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 128)));
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(2));
        bool b = (ctx->GetU64(4) == ctx->GetU64(0));
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(3));
        if (!b)
        {
            // The call is made only when the word at +128 is non-null and bit 14 (16384) of its
            // word at +80 is clear. Register 4 then carries the address of the +128 field itself,
            // not the pointer stored there.
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(4) + 80)));
            ctx->SetU64(2, ctx->GetU64(2) & 16384);
            bool b2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 4915200);
            if (!b2)
            {
                ctx->SetU64(31, 0x00197130);
                ctx->SetS32(4, (ctx->GetS32(16) + 128));
                sub_003FFD20(ctx, ram);
            }
        }
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, 4915200);
        // In the second stage +24 becomes 0x4B3500 and +0 becomes 0x4B3548 before sub_00193190
        // runs on the object. Each stage writes its own pair first, so each callee sees the values
        // meant for that stage.
        ctx->SetS32(2, (ctx->GetS32(2) + 13568));
        ctx->SetS32(3, (ctx->GetS32(3) + 13640));
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00197150);
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(3));
        sub_00193190(ctx, ram);
        ctx->SetS32(2, 4915200);
        ctx->SetU64(3, ctx->GetU64(17) & 1);
        // Offset 0 finally becomes 0x4B36E0, and sub_003C0480 runs on the object only when bit 0
        // of the flag word passed in register 5 is set.
        ctx->SetS32(2, (ctx->GetS32(2) + 14048));
        bool b3 = (ctx->GetU64(3) == ctx->GetU64(0));
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(2));
        if (!b3)
        {
            ctx->SetU64(31, 0x0019716C);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00197190(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019_7190, ctx, ram)) return;
        // Saves FPU register 12 at +188 of the address in register 2, exactly as the caller left
        // it, and then continues into sub_00197198.
        Write32(ctx, ram, (uint)(ctx->GetU32(2) + 188), ctx->GetFpuBits(12));
        sub_00197198(ctx, ram); return;
    }

    public static unsafe void sub_00197198(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019_7198, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // Reaches the object at +128 of the record that the word at +32 of register 5 points to.
        // All of the work happens only when that object is non-null.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(5) + 32)));
        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(2) + 128)));
        bool b = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetS32(2, 4849664);
        if (!b)
        {
            ctx->SetU64(31, 0x001971C0);
            // 4849664 plus the wrapped offset 4294966728 comes to 4849664 - 568 = 0x49FDC8. The
            // float loaded from there is passed in FPU register 12 to sub_003FFA90.
            ctx->SetFpuBits(12, Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294966728)));
            sub_003FFA90(ctx, ram);
            Write32(ctx, ram, (uint)(ctx->GetU32(16) + 172), ctx->GetU32(0));
            ctx->SetS32(2, 5308416);
            Write32(ctx, ram, (uint)(ctx->GetU32(16) + 180), ctx->GetU32(0));
            // 5308416 - 22856 = 0x50A6B8. This global word is cleared along with the object's
            // fields at +168, +172, +180 and +184, all by storing register 0.
            Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944440), ctx->GetU32(0));
            Write32(ctx, ram, (uint)(ctx->GetU32(16) + 184), ctx->GetU32(0));
            Write32(ctx, ram, (uint)(ctx->GetU32(16) + 168), ctx->GetU32(0));
        }
        ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001971E8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019_71E8, ctx, ram)) return;
        // Always returns zero in register 2.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001971F0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019_71F0, ctx, ram)) return;
        // Follows +128 twice from the object in register 4. Whatever the outcome, it writes 5 into
        // the word that register 5 points to.
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(4) + 128)));
        ctx->SetS32(3, 5);
        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(2) + 128)));
        bool b = !(ctx->GetU64(4) == ctx->GetU64(0));
        Write32(ctx, ram, (uint)(ctx->GetU32(5) + 0), ctx->GetU32(3));
        if (!b)
        {
            // When the inner pointer is null it returns 0x4B1BD0 in register 2, and otherwise
            // 0x4B1890.
            ctx->SetS32(2, 4915200);
            ctx->SetS32(2, (ctx->GetS32(2) + 7120));
            OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(2, 4915200);
        ctx->SetS32(2, (ctx->GetS32(2) + 6288));
        OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00197230(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019_7230, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        // Register 16 holds 0x490000, so the cached value lives at 0x49214C.
        ctx->SetS32(16, 4784128);
        Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8524)));
        bool b = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Lazy setup: while the cell reads zero, sub_003C03B0 is called with 1 and its result is
        // stored in the cell. A zero result leaves the cell empty, so the next call tries again.
        if (!b)
        {
            ctx->SetU64(31, 0x00197254);
            ctx->SetS32(4, 1);
            sub_003C03B0(ctx, ram);
            Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8524), ctx->GetU32(2));
            // The cell is re-read so that register 2 returns the value now stored in memory.
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8524)));
        }
        ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00197270(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019_7270, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Arguments are shifted before the call. sub_00182060 receives the object, the third
        // argument as its second argument, and zero as its third, while the original second
        // argument is held in register 17.
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 0x00197294);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00182060(ctx, ram);
        ctx->SetS32(3, 4915200);
        // These stores come after the call, so they replace anything sub_00182060 may have written
        // at +960 and +20. +20 receives 0x4B31D8, and +960 receives the held second argument.
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 960), ctx->GetU32(17));
        ctx->SetS32(3, (ctx->GetS32(3) + 12760));
        // Returns the object pointer itself in register 2.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(3));
        ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001972C0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019_72C0, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // Only saves register 31 around sub_00182210, so that routine receives the caller's
        // argument registers unchanged.
        ctx->SetU64(31, 0x001972D0);
        sub_00182210(ctx, ram);
        ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001972E0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019_72E0, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // The work is done only when the word at +36 of the record reached through +880 is
        // non-zero. Register 16 points at the sub-block at +704 of the object.
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 880)));
        ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(2) + 36)));
        bool b = (ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetS32(16, (ctx->GetS32(17) + 704));
        if (!b)
        {
            // Calls sub_003ED388 with the sub-block, the +36 value, 6 and zero.
            ctx->SetS32(6, 6);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00197314);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003ED388(ctx, ram);
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 72)));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // Copies the float at +152 of the record at +72 into the sub-block at +96, which is
            // +800 of the object, before sub_001973C0 runs.
            ctx->SetFpuBits(0, Read32(ctx, ram, (uint)(ctx->GetU32(2) + 152)));
            ctx->SetU64(31, 0x00197328);
            Write32(ctx, ram, (uint)(ctx->GetU32(16) + 96), ctx->GetFpuBits(0));
            sub_001973C0(ctx, ram);
            // Maps the mode word at +888 into register 5 for sub_00197400. Modes 1 to 4 become
            // mode - 1; for example mode 3 becomes 2. Any other mode, including zero or a negative
            // value, passes on the word at +960.
            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 888)));
            ctx->SetS32(2, 2);
            bool b2 = (ctx->GetU64(3) == ctx->GetU64(2));
            // The test is signed, so negative modes take the branch for modes below 3.
            ctx->SetU64(2, ctx->GetS64(3) < 3 ? 1UL : 0UL);
            if (b2)
            {
                ctx->SetS32(5, 1);
            }
            else
            {
                bool b3 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (!b3)
                {
                    bool b4 = (ctx->GetU64(3) == ctx->GetU64(2));
                    // Mode 1 gives zero. The word at +960 is read only when the mode is below 3
                    // and is neither 1 nor 2.
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!b4)
                    {
                        ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 960)));
                    }
                }
                else
                {
                    ctx->SetS32(2, 3);
                    bool b5 = (ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(2, 4);
                    if (b5)
                    {
                        ctx->SetS32(5, 2);
                    }
                    else if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        ctx->SetS32(5, 3);
                    }
                    else
                    {
                        ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 960)));
                    }
                }
            }
            ctx->SetU64(31, 0x00197380);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00197400(ctx, ram);
        }
        ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00197398(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019_7398, ctx, ram)) return;
        // Returns in FPU register 0 the float at +32 of the record reached through +880.
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(4) + 880)));
        ctx->SetFpuBits(0, Read32(ctx, ram, (uint)(ctx->GetU32(2) + 32)));
        OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001973A8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019_73A8, ctx, ram)) return;
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(4) + 880)));
        ctx->SetFpuBits(1, Read32(ctx, ram, (uint)(ctx->GetU32(2) + 28)));
        ctx->SetFpuBits(0, Read32(ctx, ram, (uint)(ctx->GetU32(2) + 24)));
        // Returns the product of the floats at +24 and +28 of the record reached through +880,
        // computed with Ps2Float's Mul.
        ctx->F[0] = Mul(ctx->F[0], ctx->F[1]);
        OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001973C0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019_73C0, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(4) + 880)));
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(2) + 36)));
        // Repeats the +36 check from sub_001972E0, so this routine can also be called directly.
        bool b = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(7, 1179648);
        if (!b)
        {
            ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
            // 1179648 - 22328 = 0x11A8C8, passed in register 7. sub_003F2C60 also receives the
            // sub-block at +704, 256, zero and the object itself in register 8.
            ctx->SetS32(7, (ctx->GetS32(7) + -22328));
            ctx->SetS32(4, (ctx->GetS32(4) + 704));
            ctx->SetS32(5, 256);
            ctx->SetU64(31, 0x001973F0);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003F2C60(ctx, ram);
        }
        ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00197400(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0019_7400, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 0x0019741C);
        // The value in register 5 is held in register 17 across both calls because the callees may
        // change register 5.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        sub_001241A8(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00197428);
        // The result of sub_001241A8 becomes the first argument of sub_001196C8, and the object
        // becomes its second.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001196C8(ctx, ram);
        // The value is stored at +964 only after both calls have returned.
        Write32(ctx, ram, (uint)(ctx->GetU32(16) + 964), ctx->GetU32(17));
        ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        OnReturn(ctx, ctx->GetU32(31));
    }
}
