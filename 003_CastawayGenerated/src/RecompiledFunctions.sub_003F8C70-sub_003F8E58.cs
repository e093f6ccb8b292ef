/*
 * Two routines run over a register context and guest memory, and both follow the same shape. Each
 * begins with RuntimeDispatcher.CheckEntry, moves register 29 down to make a stack frame and saves
 * the registers it reuses. Each ends by restoring those registers and passing register 31 to
 * RuntimeDispatcher.OnReturn. sub_003F8C70 feeds offsets of its first argument to repeated
 * indirect calls on an object reached from its second argument, then visits an array of 132-byte
 * elements. sub_003F8E58 visits a 132-byte-stride array of its one argument and then walks a
 * linked chain reached from offset 20 of it. Registers 16 to 21 carry state across the inner
 * calls, which is why both routines save and restore them.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes three arguments in registers 4, 5 and 6, kept across calls in registers 18, 16 and 21.
    /// Each indirect call loads the word at offset 40 of the register-16 object, then calls the
    /// function word at offset 28 of that target. Register 4 holds register 16 plus the signed
    /// 16-bit value at offset 24, and registers 5 and 6 hold an address and the value 4 or 12.
    /// </summary>
    public static void sub_003F8C70(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is not run, so no frame is made and nothing is
        // written.
        if (RuntimeDispatcher.CheckEntry(0x003F8C70u, ctx, ram)) return;
        // Reserves 160 bytes: saved registers go at offsets 64 to 144 and register 31 at 48, while
        // offsets 0 to 40 hold locals filled by the calls below.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -160));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        // Adding register 0, which reads as zero, is a plain copy; register 16 keeps the second
        // argument from here on.
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        // The first indirect call gets the address 12 bytes into the first argument.
        ctx->SetS32(5, (int)(ctx->GetS32(18) + 12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        ctx->SetU64(21, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        ctx->SetS32(6, (int)(0 + 4));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
        ctx->SetS32(4, (int)(int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        uint r0 = ctx->GetU32(2);
        // Before every call, register 31 is set to the address past the call site, so the callee's
        // OnReturn receives it.
        ctx->SetU64(31, (ulong)(0x003F8CB0u + 8u));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(r0, ctx, ram);
        // The extra block runs only when the third argument, compared as signed, is 67 or more;
        // with 66 the code goes straight to the shared tail.
        ctx->SetU64(3, (ulong)((ctx->GetS64(21) < 67) ? 1 : 0));
        bool c4 = !((ctx->GetU64(3) == ctx->GetU64(0)));
        // Register 20 holds the address of the local at offset 40, used later as a call
        // destination.
        ctx->SetS32(20, (int)(ctx->GetS32(29) + 40));
        if (!c4)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
            ctx->SetS32(5, (int)(ctx->GetS32(29) + 32));
            ctx->SetS32(6, (int)(0 + 4));
            // Register 17 counts loop passes from zero.
            ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)(int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            uint r1 = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)(0x003F8CDCu + 8u));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(r1, ctx, ram);
            // The word at offset 32, filled by the call just made, is the pass count; zero skips
            // the loop.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            bool c13 = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(19, (int)(ctx->GetS32(29) + 16));
            if (!c13)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
                do
                {
                    ctx->SetS32(5, (int)(ctx->GetS32(29) + 36));
                    ctx->SetS32(6, (int)(0 + 4));
                    // Counting up before the end compare makes the loop run the stored count of
                    // times: with 3, register 17 is 1, 2 and 3 at the check, and the third pass
                    // exits.
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));
                    ctx->SetS32(4, (int)(int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                    uint r2 = ctx->GetU32(2);
                    ctx->SetU64(31, (ulong)(0x003F8D0Cu + 8u));
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(r2, ctx, ram);
                    // Each pass fills the local at 36 with 4 bytes, then two 12-byte areas at
                    // offsets 0 and 16, all through the same indirect path.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
                    ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetS32(6, (int)(0 + 12));
                    ctx->SetS32(4, (int)(int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                    uint r3 = ctx->GetU32(2);
                    ctx->SetU64(31, (ulong)(0x003F8D28u + 8u));
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(r3, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
                    ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                    ctx->SetS32(6, (int)(0 + 12));
                    ctx->SetS32(4, (int)(int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                    uint r4 = ctx->GetU32(2);
                    ctx->SetU64(31, (ulong)(0x003F8D44u + 8u));
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(r4, ctx, ram);
                    ctx->SetU64(31, (ulong)(0x003F8D4Cu + 8u));
                    // sub_003C03B0 is called with 84, and its result in register 2 becomes the
                    // first argument of sub_004002B8, along with the two 12-byte locals.
                    ctx->SetS32(4, (int)(0 + 84));
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)(0x003F8D5Cu + 8u));
                    ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0)));
                    sub_004002B8(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                    // sub_004002B8's result and the word at offset 36 go to sub_003DD740, with the
                    // address 20 bytes into the first argument and a zero.
                    ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(4, (int)(ctx->GetS32(18) + 20));
                    ctx->SetU64(31, (ulong)(0x003F8D70u + 8u));
                    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_003DD740(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                    // Unsigned compare of the pass counter against the count re-read from offset
                    // 32.
                    ctx->SetU64(3, (ulong)((ctx->GetU64(17) < ctx->GetU64(3)) ? 1 : 0));
                    bool c46 = (ctx->GetU64(3) == ctx->GetU64(0));
                    if (c46)
                        break;
                    // The object pointer is fetched again because the calls may have changed
                    // register 3.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
                } while (true);
            }
        }
        // Shared tail: one more indirect call fills the local at offset 40, which is used as the
        // element count, and register 19 is reset to serve as the element index.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
        ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetS32(6, (int)(0 + 4));
        ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)(int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        uint r5 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(0x003F8DA0u + 8u));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(r5, ctx, ram);
        // sub_00401C10 is called twice on the first argument, first with zero and then with the
        // count, each time with a zero third argument.
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(0x003F8DB0u + 8u));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00401C10(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(0x003F8DC0u + 8u));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00401C10(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
        // A count of zero or below, tested as signed, skips the element loop.
        bool c69 = (ctx->GetS64(2) <= 0);
        // Register 20 is reused as the constant 1 stored into elements below.
        ctx->SetS32(20, (int)(0 + 1));
        if (!c69)
        {
            // Register 17 is the byte offset of the current element and steps by 132, so element n
            // lies at the array pointer plus 132 times n; element 2, for example, is at offset
            // 264.
            ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
            bool c77;
            do
            {
                // A nonzero word at offset 16 of the first argument is passed to sub_00454948, and
                // a nonzero result writes 1 at offset 4 of the current element. When that word is
                // zero, no call is made and nothing is written.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
                if ((ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0));
                }
                else
                {
                    ctx->SetU64(31, (ulong)(0x003F8DE4u + 8u));
                    sub_00454948(ctx, ram);
                    bool c5 = (ctx->GetU64(2) == ctx->GetU64(0));
                    // The array pointer at offset 0 of the first argument is read again after each
                    // call instead of being kept in a register.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0));
                    if (!c5)
                    {
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(17)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, (uint)(ctx->GetU32(0) + ctx->GetU32(20)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0));
                    }
                }
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(21) + ctx->GetU64(0)));
                ctx->SetS32(19, (int)(ctx->GetS32(19) + 1));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(17)));
                // Each element gets the first argument's address at its offset 32, then
                // sub_003FA220 is called with the element and the second and third arguments.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32, (uint)(ctx->GetU32(0) + ctx->GetU32(18)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0));
                ctx->SetU64(31, (ulong)(0x003F8E18u + 8u));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(17)));
                sub_003FA220(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                // Signed compare of the incremented index with the count re-read from offset 40.
                // With a count of 2, the passes see index 1 and 2, and the loop stops when 2 < 2
                // fails.
                ctx->SetU64(2, (ulong)((ctx->GetS64(19) < ctx->GetS64(2)) ? 1 : 0));
                c77 = (ctx->GetU64(2) == ctx->GetU64(0));
                // The offset steps after the compare, so the next pass uses the following element.
                ctx->SetS32(17, (int)(ctx->GetS32(17) + 132));
            } while (!c77);
        }
        // Restores the saved registers from the offsets they were stored at, then releases the
        // 160-byte frame before OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 160));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Takes one argument, kept in register 18, and uses the word at its offset 4 as a count. With
    /// a nonzero count, a negative word at offset 108 of the first element, or a zero result from
    /// sub_003DD930, ends the routine early. Otherwise it visits each 132-byte element and then
    /// walks the chain that starts at offset 20.
    /// </summary>
    public static void sub_003F8E58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003F8E58u, ctx, ram)) return;
        // Reserves 112 bytes: saved registers at 32 to 96, register 31 at 16, and a one-word local
        // at offset 0.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        // A zero count skips the checks and the element loop but still reaches the chain walk,
        // because earlyExit stays false.
        bool c5 = (ctx->GetU64(20) == ctx->GetU64(0));
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        bool earlyExit = false;
        if (!c5)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108));
            bool c8 = (ctx->GetS64(3) < 0);
            // Register 16 is restored here because the early-exit path skips both later restores;
            // the element loop and chain walk reuse it as a working pointer.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            if (c8)
            {
                earlyExit = true;
            }
            else
            {
                ctx->SetU64(31, (ulong)(0x003F8E94u + 8u));
                ctx->SetS32(4, (int)(ctx->GetS32(18) + 20));
                sub_003DD930(ctx, ram);
                // A zero result from sub_003DD930 also ends the routine before the chain walk.
                bool c9 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                if (c9)
                {
                    earlyExit = true;
                }
                else
                {
                    bool c12 = (ctx->GetU64(20) == ctx->GetU64(0));
                    ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!c12)
                    {
                        // Register 19 is the byte offset of the current element and register 17
                        // its index.
                        ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0));
                        do
                        {
                            ctx->SetS32(4, (int)(ctx->GetS32(18) + 20));
                            // The local at offset 0 is zeroed before each sub_003DD860 call, which
                            // receives its address. The word read back afterwards goes to
                            // sub_00400720 with the element, so if the call leaves the local
                            // untouched, zero is passed.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, (uint)(ctx->GetU32(0) + ctx->GetU32(0)));
                            ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
                            // Register 16 becomes the array pointer plus the offset before it
                            // advances by 132; index 1, for example, is at offset 132.
                            ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(19)));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                            ctx->SetU64(31, (ulong)(0x003F8ECCu + 8u));
                            ctx->SetS32(19, (int)(ctx->GetS32(19) + 132));
                            sub_003DD860(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                            ctx->SetU64(31, (ulong)(0x003F8ED8u + 8u));
                            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_00400720(ctx, ram);
                            // Stores the element's index at its offset 128, so with a count of 2
                            // the first two elements get 0 and 1.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128, (uint)(ctx->GetU32(0) + ctx->GetU32(17)));
                            ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));
                            // Unsigned compare against the count in register 20; the loop ends
                            // once the index reaches it.
                            ctx->SetU64(2, (ulong)((ctx->GetU64(17) < ctx->GetU64(20)) ? 1 : 0));
                            bool c52 = (ctx->GetU64(2) == ctx->GetU64(0));
                            if (c52)
                                break;
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0));
                        } while (true);
                    }
                }
            }
        }
        if (!earlyExit)
        {
            // Follows a chain from the word at offset 20 of the argument through each node's word
            // at offset 16, stopping at zero. Each node's word at offset 28 is passed to
            // sub_0040BF28, and a zero head skips the walk.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20));
            bool c55 = (ctx->GetU64(16) == ctx->GetU64(0));
            if (c55)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            }
            else
            {
                do
                {
                    ctx->SetU64(31, (ulong)(0x003F8F00u + 8u));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                    sub_0040BF28(ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                } while (!(ctx->GetU64(16) == ctx->GetU64(0)));
                // Register 16 is restored only after the walk, since the walk uses it as the node
                // pointer.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            }
        }
        // Registers 17 to 20 and register 31 are restored on every path, then the 112-byte frame
        // is released.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
