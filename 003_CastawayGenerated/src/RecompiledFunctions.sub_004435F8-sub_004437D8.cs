/*
 * Three routines work on a shared CpuContext register file and a RAM buffer. Each first asks
 * RuntimeDispatcher.CheckEntry whether to skip its body, and those that return hand the return
 * address in register 31 to RuntimeDispatcher.OnReturn. Register 29 serves as the stack pointer:
 * each frame is reserved by subtracting from it, and saved registers and register 31 are restored
 * before it is released. sub_00443620 unpacks the eight bits of a flag byte into word fields of an
 * object, then, depending on those flags, walks the object's array of 32-byte entries in up to
 * three passes that call helper routines. sub_004435F8 conditionally calls one helper, and
 * sub_004437D8 only releases stack and continues into another routine.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Calls sub_004431B8 only when register 5 is non-zero; the 64-byte frame is used here only
        /// to keep register 31 across that call.
        /// </summary>
        public static unsafe void sub_004435F8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true the body is skipped entirely, including the stack
            // adjustment.
            if (RuntimeDispatcher.CheckEntry(0x004435F8, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -64));
            bool contextualResult0 = ((ctx->GetU64(5) == ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48,ctx->GetU64(31));
            // Register 31 gets a resume address before the call, but the copy saved at sp+48 is
            // what is restored afterwards, so the callee may overwrite 31 freely.
            if (!contextualResult0) { ctx->SetU64(31, 0x44360cUL); sub_004431B8(ctx, ram); }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetS32(29, (ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Expects register 4 to point at an object and register 5 to hold a flag byte in its low 8
        /// bits; the object's array pointer sits at offset 76 and its entry count at offset 80,
        /// with entries 32 bytes apart.
        /// </summary>
        public static unsafe void sub_00443620(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00443620, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -112));
            // Shifting left 24 and then arithmetically right 24 sign-extends the low byte into
            // register 7, while the shifted copy stays in register 5 so bit 7 can be taken from it
            // later.
            ctx->SetS32(5, ((((int)(ctx->GetU32(5))) << 24)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80,ctx->GetVec(17));
            ctx->SetS32(7, ((((int)(ctx->GetU32(5))) >> 24)));
            // Register 17 keeps the object pointer for the whole routine, because register 4 is
            // reused for bit 1 and later as a call argument.
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            // Masking with 0xff gives the unsigned byte; each shift below, once AND-ed with 1,
            // isolates one of its bits.
            ctx->SetU64(2, (ctx->GetU64(7) & 0xffUL));
            ctx->SetS32(9, ((((int)(ctx->GetU32(2))) >> 6)));
            ctx->SetS32(4, ((((int)(ctx->GetU32(2))) >> 1)));
            ctx->SetS32(6, ((((int)(ctx->GetU32(2))) >> 2)));
            ctx->SetS32(8, ((((int)(ctx->GetU32(2))) >> 3)));
            ctx->SetS32(3, ((((int)(ctx->GetU32(2))) >> 4)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96,ctx->GetVec(16));
            ctx->SetS32(2, ((((int)(ctx->GetU32(2))) >> 5)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64,ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48,ctx->GetU64(31));
            ctx->SetU64(4, (ctx->GetU64(4) & 1UL));
            // Each float constant is built in register 1 from a high part with low bits OR-ed in,
            // and its bit pattern is then moved into a float register; both are spilled to sp+32
            // and sp+36 so their addresses can be passed to callees.
            ctx->SetS32(1, 1287520256);
            ctx->SetU64(1, (ctx->GetU64(1) | 48160UL));
            ctx->SetFpuBits(1, (ctx->GetU32(1)));
            ctx->SetU64(6, (ctx->GetU64(6) & 1UL));
            ctx->SetS32(1, -859963392);
            ctx->SetU64(1, (ctx->GetU64(1) | 48160UL));
            ctx->SetFpuBits(0, (ctx->GetU32(1)));
            ctx->SetU64(3, (ctx->GetU64(3) & 1UL));
            ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
            ctx->SetU64(9, (ctx->GetU64(9) & 1UL));
            // An unsigned shift by 31 of the byte already moved to the top gives bit 7, which the
            // masks above do not cover.
            ctx->SetS32(5, ((((int)(ctx->GetU32(5))) >>> 31)));
            ctx->SetU64(7, (ctx->GetU64(7) & 1UL));
            // Each field gets one bit: +20 bit 0, +32 bit 1, +36 bit 2, +48 bit 3, +56 bit 4, +52
            // bit 5, +40 bit 6, +44 bit 7. For example, a byte of 0x29 sets +20, +48 and +52 to 1
            // and the rest to 0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20,ctx->GetU32(7));
            ctx->SetU64(8, (ctx->GetU64(8) & 1UL));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32,ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36,ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56,ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52,ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40,ctx->GetU32(9));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 44,ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32,ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36,ctx->GetFpuBits(0));
            // The first pass over the entries runs only when bit 3 is set.
            bool contextualResult1 = ((ctx->GetU64(8) == ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48,ctx->GetU32(8));
            // Stays true when the first pass was skipped or ran, so the second pass sets up its
            // pointer, counter and count again; it becomes false only when the count was already
            // found to be zero or negative.
            bool reloadCount = true;
            if (!contextualResult1) 
            {
                ctx->SetS32(2, (ctx->GetS32(17) + 76));
                ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                bool contextualResult2 = ((ctx->GetS64(3) <= 0L));
                ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (contextualResult2) 
                {
                    reloadCount = false;
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                    // Each iteration passes entry i (array + i*32) in register 4 and the addresses
                    // of the two spilled floats in registers 5 and 6 to sub_0040A1E0. The count is
                    // reread after every call, so a callee that changes it changes how many
                    // entries are visited.
                    while (true)
                    {
                        ctx->SetS32(4, ((((int)(ctx->GetU32(16))) << 5)));
                        ctx->SetS32(5, (ctx->GetS32(29) + 32));
                        ctx->SetS32(6, (ctx->GetS32(29) + 36));
                        ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(4)));
                        ctx->SetU64(31, 0x004436f0UL);
                        ctx->SetS32(16, (ctx->GetS32(16) + 1));
                        sub_0040A1E0(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                        ctx->SetU64(2, (((ctx->GetS64(16) < ctx->GetS64(2))) ? 1UL : 0UL));
                        if ((ctx->GetU64(2) == ctx->GetU64(0))) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                    }
                }
            }
            if (reloadCount)
            {
                ctx->SetS32(2, (ctx->GetS32(17) + 76));
                ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            }
            // The second pass calls sub_003F8E58 on every entry, with register 16 restarted at 0,
            // whatever the flags.
            bool contextualResult3 = ((ctx->GetS64(3) <= 0L));
            // Register 18 holds object+76 on both paths, so reading at 18+4 gives the entry count.
            ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
            if (!contextualResult3) 
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                while (true)
                {
                    ctx->SetS32(4, ((((int)(ctx->GetU32(16))) << 5)));
                    ctx->SetS32(16, (ctx->GetS32(16) + 1));
                    ctx->SetU64(31, 0x00443728UL);
                    ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(4)));
                    sub_003F8E58(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                    ctx->SetU64(2, (((ctx->GetS64(16) < ctx->GetS64(2))) ? 1UL : 0UL));
                    if ((ctx->GetU64(2) == ctx->GetU64(0))) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                }
            }
            // Bit 5 decides whether sub_00454950 is called with the object itself in register 4.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52));
            if ((ctx->GetU64(2) == ctx->GetU64(0))) 
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56));
            }
            else
            {
                ctx->SetU64(31, 0x0044374cUL);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_00454950(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56));
            }
            bool contextualResult4 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            // Register 16 is restored here because the path that skips the third pass never
            // reloads it; the third pass restores it again after using it as its counter.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            if (!contextualResult4) 
            {
                // With bit 4 clear, a five-word block is built at the stack pointer: a constant
                // word, a pointer to the flag fields at object+20, the two float values and a zero
                // word.
                ctx->SetS32(2, 5242880);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                ctx->SetS32(2, (ctx->GetS32(2) + 18640));
                ctx->SetS32(3, (ctx->GetS32(17) + 20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0,ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4,ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8,ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12,ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16,ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                bool contextualResult5 = ((ctx->GetS64(2) <= 0L));
                ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!contextualResult5) 
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                    while (true)
                    {
                        ctx->SetS32(4, ((((int)(ctx->GetU32(16))) << 5)));
                        // Every call in this pass receives that block's address in register 5.
                        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetS32(16, (ctx->GetS32(16) + 1));
                        ctx->SetU64(31, 0x004437a4UL);
                        ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(4)));
                        sub_0040A170(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                        ctx->SetU64(2, (((ctx->GetS64(16) < ctx->GetS64(2))) ? 1UL : 0UL));
                        if ((ctx->GetU64(2) == ctx->GetU64(0))) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                    }
                }
                // Whatever the calls left in the block's last word, which is zero if none wrote
                // it, is copied into the object at offset 196.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 196,ctx->GetU32(2));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            }
            // Restores the saved registers and the return address before releasing the 112-byte
            // frame.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetS32(29, (ctx->GetS32(29) + 112));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Releases 144 bytes of stack and moves straight into sub_004437E0 without setting
        /// register 31 or calling OnReturn, leaving the caller's return address in register 31 for
        /// that routine to use.
        /// </summary>
        public static unsafe void sub_004437D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x004437D8, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + 144));
            sub_004437E0(ctx, ram);
        }
    }
}
