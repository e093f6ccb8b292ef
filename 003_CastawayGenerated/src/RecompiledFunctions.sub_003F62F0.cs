/*
 * Runs a guarded sequence of calls on behalf of the object whose address arrives in register 4. It
 * saves registers 16–23, the return address in register 31 and float registers 20–23 in a 432-byte
 * stack frame. Only if the object's words at +0x14 and +0x90 are both non-zero does it make two
 * calls through a table reached from the object's first word, eight calls to sub_004535C8 and the
 * helper calls around them. Those calls share three stack areas: sp+0x20, the result buffer at
 * sp+0xc0 and the two-float pair at sp+0xf0/0xf4. Both paths end in one epilogue that restores
 * every saved register and pops the frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Auto-generated recompiled C# class containing the recompiled blocks.
    /// </summary>
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Recompiled function starting at address 003f62f0
        /// </summary>
        public static void sub_003F62F0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the method returns at once, before any frame is built
            // or any register is changed.
            if (RuntimeDispatcher.CheckEntry(0x003F62F0, ctx, ram))
            {
                return;
            }

            // Opens a frame of 432 (0x1B0) bytes by moving the stack pointer in register 29 down.
            // The epilogue adds back exactly 0x1B0, so the two amounts must change together.
            ctx->SetS32(29, (int)((((ctx->GetS32(29) + -432)))));
            // The save slots run from sp+0x100 to sp+0x1ac: 128-bit slots for registers 16–23, a
            // 64-bit slot for register 31 and 32-bit slots for float registers 20–23. Each slot is
            // read back in the epilogue at the same offset.
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 0x110)), ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 0x180)), ctx->GetVec(16));
            // Register 0 is added only as a zero here, so this copies the incoming object pointer
            // in register 4 into register 23. Every object field below (+0x00, +0x14, +0x90,
            // +0x9c, +0xa0) is read through register 23, because register 4 is overwritten for
            // each call.
            ctx->SetU64(23, (ulong)((((ctx->GetU64(4))) + ((ctx->GetU64(0))))));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 0x170)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 0x160)), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 0x150)), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 0x140)), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 0x130)), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 0x120)), ctx->GetVec(22));
            // Register 31 is saved because each call below first loads it with a new value.
            // OnReturn at the end needs the value this method was entered with.
            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29) + 0x100)), ctx->GetU64(31));
            // Float registers 20–23 are saved as raw 32-bit patterns, so they come back
            // bit-for-bit whatever values they hold.
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x1a8)), ctx->GetFpuBits(23));
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x1a0)), ctx->GetFpuBits(22));
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x198)), ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x190)), ctx->GetFpuBits(20));
            // The first guard reads the object's word at +0x14. When it equals register 0,
            // everything but the epilogue is skipped.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 0x014))));
            bool firstIsZero = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 16 has not changed since it was saved, so this reload leaves it as it was
            // on the skip path. It also runs when the guard passes.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 0x180))));
            if (!firstIsZero)
            {
                // The second guard reads the word at +0x90. That same word is read again as the
                // first argument of most later calls, so it is never kept in a register across
                // calls.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 0x090))));
                bool secondIsZero = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 20 is set to 1 before the second guard is tested, so it holds 1 on both
                // outcomes. Inside the block it is written as the stack argument at sp+0x10 for
                // every sub_004535C8 call.
                ctx->SetS32(20, 1);
                if (!secondIsZero)
                {
                    // The object's first word points to a table. The table holds a signed 16-bit
                    // adjustment at +0x90 and a call target at +0x94. The adjustment is added to
                    // the object pointer to form the first argument for the target.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 0x000))));
                    ctx->SetU64(5, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    // Builds a 32-bit pattern from two halves: upper 0x3CEE through the OR into
                    // zero, lower 0xEEF0 by the next OR. It then moves the pattern unchanged into
                    // float register 20.
                    ctx->SetS32(1, (int)((((uint)((ctx->GetU64(0))) | 0x3CEE0000))));
                    ctx->SetU64(1, (ulong)((((ctx->GetU64(1))) | 0xEEF0UL)));
                    ctx->SetFpuBits(20, ctx->GetU32(1));
                    // The 16-bit read is sign-extended through short. A stored 0xFFF8 therefore
                    // gives -8 and moves the pointer back by 8.
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 0x090)))));
                    ctx->SetS32(22, (int)((((uint)((ctx->GetU64(0))) | 0x00580000))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x094))));
                    // The target is captured before register 4 is changed and register 31 is
                    // loaded, so those steps cannot alter which routine runs.
                    uint r25_method = ctx->GetU32(2);
                    // Register 31 is given the address this call would return to, as the callee
                    // sees it. The method's own return address stays safe in its slot at sp+0x100.
                    ctx->SetU64(31, 0x003F636C);
                    ctx->SetS32(4, (int)((((ctx->GetS32(23)) + (ctx->GetS32(4))))));
                    RuntimeDispatcher.CallIndirect(r25_method, ctx, ram);
                    // The stack area at sp+0x20 goes first to sub_003FE098, then to sub_003FE168,
                    // and at the very end to sub_0040B620. It stays in place for the whole block.
                    ctx->SetS32(4, (int)((((ctx->GetS32(29) + 0x020)))));
                    ctx->SetU64(31, 0x003F6378);
                    // The indirect call's result in register 2 is kept in register 18. Register 18
                    // is saved by this method, and later calls get it as their second argument in
                    // register 5.
                    ctx->SetU64(18, (ulong)((((ctx->GetU64(2))) + ((ctx->GetU64(0))))));
                    sub_003FE098(ctx, ram);
                    ctx->SetS32(4, (int)((((ctx->GetS32(29) + 0x020)))));
                    ctx->SetU64(31, 0x003F6384);
                    ctx->SetU64(5, (ulong)((((ctx->GetU64(18))) + ((ctx->GetU64(0))))));
                    sub_003FE168(ctx, ram);
                    // The +0x90 word, in register 4, and the kept result, in register 5, are
                    // passed to sub_004537F8.
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 0x090))));
                    ctx->SetU64(31, 0x003F6390);
                    ctx->SetU64(5, (ulong)((((ctx->GetU64(18))) + ((ctx->GetU64(0))))));
                    sub_004537F8(ctx, ram);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 0x090))));
                    // The call to sub_00453510 gets 0x00500000 - 24 = 0x004FFFE8 in register 6 and
                    // sp+0xe0 in register 4. It also gets register 7 = 0, register 8 = 1 and
                    // register 9 = 0.
                    ctx->SetS32(6, (int)((((uint)((ctx->GetU64(0))) | 0x00500000))));
                    ctx->SetS32(4, (int)((((ctx->GetS32(29) + 0x0e0)))));
                    // Float register 23 takes the object's float at +0x9c and float register 21
                    // the one at +0xa0. These two values are the base of every float pair written
                    // to sp+0xf0/0xf4 below.
                    ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 0x09c)));
                    ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 0x0a0)));
                    ctx->SetS32(6, (int)((((ctx->GetS32(6)) + -24))));
                    ctx->SetU64(7, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    ctx->SetS32(8, (int)((((uint)((ctx->GetU64(0))) | 0x00000001))));
                    ctx->SetU64(9, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    ctx->SetU64(31, 0x003F63BC);
                    // Float register 20 becomes the +0xa0 value plus the pattern built earlier.
                    ctx->F[20] = Ps2Float.Add(ctx->F[21], ctx->F[20]);
                    sub_00453510(ctx, ram);
                    // Register 19 is fixed at sp+0xf0 and passed as register 7 to every
                    // sub_004535C8 call. Each call is preceded by writing two floats there: the
                    // first at +0xf0, the second at +0xf4.
                    ctx->SetS32(19, (int)((((ctx->GetS32(29) + 0x0f0)))));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 0x090))));
                    ctx->SetS32(6, (int)((((uint)((ctx->GetU64(0))) | 0x00500000))));
                    ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0x0e0)));
                    // The float pair and the stack words at sp+0 (register 0), sp+8 (register 0)
                    // and sp+0x10 (register 20) must all be written before each sub_004535C8 call.
                    // Registers 8–11 are each set to register 0's value alongside them.
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x0f4)), ctx->GetFpuBits(21));
                    ctx->SetU64(7, (ulong)((((ctx->GetU64(19))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x0f0)), ctx->GetFpuBits(23));
                    ctx->SetU64(8, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29))), ctx->GetU32(0));
                    ctx->SetU64(9, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x008)), ctx->GetU32(0));
                    ctx->SetU64(10, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x010)), ctx->GetU32(20));
                    ctx->SetU64(11, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    ctx->SetS32(6, (int)((((ctx->GetS32(6)) + -16))));
                    ctx->SetU64(31, 0x003F6400);
                    ctx->SetU64(5, (ulong)((((ctx->GetU64(18))) + ((ctx->GetU64(0))))));
                    // This is the first of eight sub_004535C8 calls. Odd calls pass a fixed
                    // address in register 6: 0x004FFFF0 here (0x00500000 - 24 + ... here
                    // 0x00500000 - 16), then 0x00500000, 0x00500010 and 0x00500018. Even calls
                    // pass the sp+0xc0 buffer just filled by sub_003D6990.
                    sub_004535C8(ctx, ram);
                    // Float register 22 becomes the +0x9c value plus the word read from sp+0xe0.
                    // From here, pairs alternate first floats between register 23 (plain +0x9c)
                    // and register 22 (+0x9c plus that word).
                    ctx->F[22] = Ps2Float.Add(ctx->F[23], ctx->F[22]);
                    // Adding 0xFFFFFDD0 to 0x004A0000 as a 32-bit address wraps to 0x0049FDD0, so
                    // register 6 is loaded from 0x0049FDD0.
                    ctx->SetS32(2, (int)((((uint)((ctx->GetU64(0))) | 0x004A0000))));
                    ctx->SetS32(21, (int)((((uint)((ctx->GetU64(0))) | 0x00500000))));
                    // Register 17 is fixed at sp+0xc0, the buffer filled by each sub_003D6990 call
                    // and then handed to the next sub_004535C8 call.
                    ctx->SetS32(17, (int)((((ctx->GetS32(29) + 0x0c0)))));
                    // Register 21 holds 0x00500000 - 8 = 0x004FFFF8. It is used as register 5 for
                    // the first and last sub_003D6990 calls, so it is kept in a saved register.
                    ctx->SetS32(21, (int)((((ctx->GetS32(21)) + -8))));
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0xfffffdd0))));
                    ctx->SetU64(5, (ulong)((((ctx->GetU64(21))) + ((ctx->GetU64(0))))));
                    ctx->SetU64(31, 0x003F6424);
                    ctx->SetU64(4, (ulong)((((ctx->GetU64(17))) + ((ctx->GetU64(0))))));
                    // Fills sp+0xc0 from register 5 = 0x004FFFF8 and register 6 = the word at
                    // 0x0049FDD0.
                    sub_003D6990(ctx, ram);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 0x090))));
                    ctx->SetU64(6, (ulong)((((ctx->GetU64(17))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x0f4)), ctx->GetFpuBits(21));
                    ctx->SetU64(5, (ulong)((((ctx->GetU64(18))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x0f0)), ctx->GetFpuBits(22));
                    ctx->SetU64(7, (ulong)((((ctx->GetU64(19))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29))), ctx->GetU32(0));
                    ctx->SetU64(8, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x008)), ctx->GetU32(0));
                    ctx->SetU64(9, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x010)), ctx->GetU32(20));
                    ctx->SetU64(10, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    ctx->SetU64(31, 0x003F645C);
                    ctx->SetU64(11, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    // The second call reuses the second float (+0xa0) but pairs it with float
                    // register 22. Register 6 now points at the buffer sp+0xc0.
                    sub_004535C8(ctx, ram);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 0x090))));
                    ctx->SetS32(6, (int)((((uint)((ctx->GetU64(0))) | 0x00500000))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x0f4)), ctx->GetFpuBits(20));
                    ctx->SetS32(6, (int)((((uint)((ctx->GetU64(0))) | (uint)((ctx->GetS32(6)))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x0f0)), ctx->GetFpuBits(23));
                    ctx->SetU64(7, (ulong)((((ctx->GetU64(19))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29))), ctx->GetU32(0));
                    ctx->SetU64(8, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x008)), ctx->GetU32(0));
                    ctx->SetU64(9, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x010)), ctx->GetU32(20));
                    ctx->SetU64(10, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    ctx->SetU64(11, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    ctx->SetU64(31, 0x003F6498);
                    ctx->SetU64(5, (ulong)((((ctx->GetU64(18))) + ((ctx->GetU64(0))))));
                    // The third call sends 0x00500000 in register 6, since the OR with register 0
                    // on the line above copies it. It pairs +0x9c with float register 20, the
                    // +0xa0 value plus the first pattern.
                    sub_004535C8(ctx, ram);
                    ctx->SetS32(2, (int)((((uint)((ctx->GetU64(0))) | 0x004A0000))));
                    // 0x00580000 + 0xFFFFB2D4 wraps to 0x0057B2D4, and 0x004A0000 + 0xFFFFFDD4
                    // wraps to 0x0049FDD4. Float register 12 ends as the second word divided by
                    // the first.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 0xffffb2d4)));
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0xfffffdd4)));
                    // Register 16 holds 0x00500000 + 8 = 0x00500008 for the next two sub_003D6990
                    // calls. This overwrites the register 16 value saved in the prologue, which is
                    // why it is reloaded before the block ends.
                    ctx->SetS32(16, (int)((((uint)((ctx->GetU64(0))) | 0x00500000))));
                    ctx->SetS32(16, (int)((((ctx->GetS32(16)) + 8))));
                    ctx->SetU64(4, (ulong)((((ctx->GetU64(17))) + ((ctx->GetU64(0))))));
                    // The quotient is left in float register 12 when sub_003D6990 is called.
                    // Register 6 is not reset for this call.
                    ctx->F[12] = Ps2Float.Div(ctx->F[12], ctx->F[0]);
                    ctx->SetU64(31, 0x003F64BC);
                    ctx->SetU64(5, (ulong)((((ctx->GetU64(16))) + ((ctx->GetU64(0))))));
                    // Refills sp+0xc0 from 0x00500008 for the fourth call, whose pair is float
                    // register 22 with float register 20.
                    sub_003D6990(ctx, ram);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 0x090))));
                    ctx->SetU64(6, (ulong)((((ctx->GetU64(17))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x0f4)), ctx->GetFpuBits(20));
                    ctx->SetU64(5, (ulong)((((ctx->GetU64(18))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x0f0)), ctx->GetFpuBits(22));
                    ctx->SetU64(7, (ulong)((((ctx->GetU64(19))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29))), ctx->GetU32(0));
                    ctx->SetU64(8, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x008)), ctx->GetU32(0));
                    ctx->SetU64(9, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x010)), ctx->GetU32(20));
                    ctx->SetU64(10, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    ctx->SetU64(31, 0x003F64F4);
                    ctx->SetU64(11, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    sub_004535C8(ctx, ram);
                    ctx->SetS32(1, (int)((((uint)((ctx->GetU64(0))) | 0x3D6E0000))));
                    ctx->SetU64(1, (ulong)((((ctx->GetU64(1))) | 0xEEF0UL)));
                    ctx->SetFpuBits(20, ctx->GetU32(1));
                    ctx->SetS32(6, (int)((((uint)((ctx->GetU64(0))) | 0x00500000))));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 0x090))));
                    ctx->SetS32(6, (int)((((ctx->GetS32(6)) + 16))));
                    ctx->F[20] = Ps2Float.Add(ctx->F[21], ctx->F[20]);
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x0f0)), ctx->GetFpuBits(23));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29))), ctx->GetU32(0));
                    ctx->SetU64(7, (ulong)((((ctx->GetU64(19))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x008)), ctx->GetU32(0));
                    ctx->SetU64(8, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x0f4)), ctx->GetFpuBits(20));
                    ctx->SetU64(9, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x010)), ctx->GetU32(20));
                    ctx->SetU64(10, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    ctx->SetU64(11, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    ctx->SetU64(31, 0x003F6540);
                    ctx->SetU64(5, (ulong)((((ctx->GetU64(18))) + ((ctx->GetU64(0))))));
                    // The fifth call sends 0x00500000 + 16 = 0x00500010 in register 6.
                    sub_004535C8(ctx, ram);
                    ctx->SetS32(2, (int)((((uint)((ctx->GetU64(0))) | 0x004A0000))));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 0xffffb2d4)));
                    // Same division as before, but the numerator comes from 0x004A0000 +
                    // 0xFFFFFDE0 = 0x0049FDE0. The divisor is again the word at 0x0057B2D4.
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0xfffffde0)));
                    ctx->SetU64(5, (ulong)((((ctx->GetU64(16))) + ((ctx->GetU64(0))))));
                    ctx->F[12] = Ps2Float.Div(ctx->F[12], ctx->F[0]);
                    ctx->SetU64(31, 0x003F655C);
                    ctx->SetU64(4, (ulong)((((ctx->GetU64(17))) + ((ctx->GetU64(0))))));
                    sub_003D6990(ctx, ram);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 0x090))));
                    ctx->SetU64(6, (ulong)((((ctx->GetU64(17))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x0f4)), ctx->GetFpuBits(20));
                    ctx->SetU64(5, (ulong)((((ctx->GetU64(18))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x0f0)), ctx->GetFpuBits(22));
                    ctx->SetU64(7, (ulong)((((ctx->GetU64(19))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29))), ctx->GetU32(0));
                    ctx->SetU64(8, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x008)), ctx->GetU32(0));
                    ctx->SetU64(9, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x010)), ctx->GetU32(20));
                    ctx->SetU64(10, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    ctx->SetU64(31, 0x003F6594);
                    ctx->SetU64(11, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    sub_004535C8(ctx, ram);
                    ctx->SetS32(1, (int)((((uint)((ctx->GetU64(0))) | 0x3DB30000))));
                    ctx->SetU64(1, (ulong)((((ctx->GetU64(1))) | 0x3334UL)));
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetS32(6, (int)((((uint)((ctx->GetU64(0))) | 0x00500000))));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 0x090))));
                    ctx->SetU64(7, (ulong)((((ctx->GetU64(19))) + ((ctx->GetU64(0))))));
                    ctx->F[21] = Ps2Float.Add(ctx->F[21], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x0f0)), ctx->GetFpuBits(23));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29))), ctx->GetU32(0));
                    ctx->SetU64(8, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x008)), ctx->GetU32(0));
                    ctx->SetU64(9, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x0f4)), ctx->GetFpuBits(21));
                    ctx->SetU64(10, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x010)), ctx->GetU32(20));
                    ctx->SetU64(11, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    // The seventh call sends 0x00500000 + 24 = 0x00500018 in register 6.
                    ctx->SetS32(6, (int)((((ctx->GetS32(6)) + 24))));
                    ctx->SetU64(31, 0x003F65E0);
                    ctx->SetU64(5, (ulong)((((ctx->GetU64(18))) + ((ctx->GetU64(0))))));
                    sub_004535C8(ctx, ram);
                    ctx->SetS32(2, (int)((((uint)((ctx->GetU64(0))) | 0x004A0000))));
                    ctx->SetU64(5, (ulong)((((ctx->GetU64(21))) + ((ctx->GetU64(0))))));
                    // With no negative offset, this reads the word at 0x004A0000 + 0x3F40 =
                    // 0x004A3F40. The last sub_003D6990 call reuses register 21, 0x004FFFF8, as in
                    // the first.
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x00003f40))));
                    ctx->SetU64(31, 0x003F65F4);
                    ctx->SetU64(4, (ulong)((((ctx->GetU64(17))) + ((ctx->GetU64(0))))));
                    sub_003D6990(ctx, ram);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 0x090))));
                    ctx->SetU64(6, (ulong)((((ctx->GetU64(17))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x0f0)), ctx->GetFpuBits(22));
                    ctx->SetU64(7, (ulong)((((ctx->GetU64(19))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x0f4)), ctx->GetFpuBits(21));
                    ctx->SetU64(5, (ulong)((((ctx->GetU64(18))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x010)), ctx->GetU32(20));
                    ctx->SetU64(8, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29))), ctx->GetU32(0));
                    ctx->SetU64(9, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 0x008)), ctx->GetU32(0));
                    ctx->SetU64(10, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    ctx->SetU64(31, 0x003F662C);
                    ctx->SetU64(11, (ulong)((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
                    sub_004535C8(ctx, ram);
                    // The object's table is read again, this time with the signed adjustment at
                    // +0x98 and the call target at +0x9c. It is called the same way as before,
                    // with register 5 still holding the kept first result.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 0x000))));
                    ctx->SetU64(5, (ulong)((((ctx->GetU64(18))) + ((ctx->GetU64(0))))));
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 0x098)))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x09c))));
                    uint r27_method = ctx->GetU32(2);
                    ctx->SetU64(31, 0x003F6644);
                    ctx->SetS32(4, (int)((((ctx->GetS32(23)) + (ctx->GetS32(4))))));
                    RuntimeDispatcher.CallIndirect(r27_method, ctx, ram);
                    // Completes the sp+0x20 area begun by sub_003FE098, with the constant 2 in
                    // register 5.
                    ctx->SetS32(4, (int)((((ctx->GetS32(29) + 0x020)))));
                    ctx->SetU64(31, 0x003F6650);
                    ctx->SetS32(5, (int)((((uint)((ctx->GetU64(0))) | 0x00000002))));
                    sub_0040B620(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 0x180))));
                }
            }
            // Both the skip paths and the full path reach this epilogue, so every register saved
            // in the prologue is reloaded from its slot.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 0x170))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 0x160))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 0x150))));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 0x140))));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 0x130))));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 0x120))));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 0x110))));
            // Register 31 gets back the return address this method was entered with, undoing each
            // value loaded before the calls.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 0x100))));
            ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 0x1a8))));
            ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 0x1a0))));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 0x198))));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 0x190))));
            // Adds back the 0x1B0 bytes taken at entry, so register 29 ends equal to its entry
            // value.
            ctx->SetS32(29, (int)((((ctx->GetS32(29) + 0x1b0)))));
            // OnReturn receives the restored return address and not any value set before one of
            // the inner calls.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
