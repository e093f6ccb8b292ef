/*
 * Two routines run on a shared emulated PS2 CPU context (ctx) and the ram byte array, passing
 * every value through numbered registers: 29 is the stack pointer, 31 the return address, 4 to 7
 * the arguments, 2 the result and 0 the constant zero. sub_00180148 takes an object in register 4
 * and picks a 32-byte descriptor by its +0x80 index. It gets a buffer from two calls and writes
 * one 16-byte record per descriptor element into it, storing the buffer at +0xA8 and the count at
 * +0xAC. sub_001802F8 takes a main object and a second object, updates the second object's cached
 * values through code addresses read from tables, and then walks either an index list built on its
 * stack or all 16-byte entries at the main object's +0xA8, handing each entry's +0xC word to a
 * table call. Each routine first asks RuntimeDispatcher.CheckEntry whether to run, saves the
 * registers it uses on its stack, restores them at the end and finishes through
 * RuntimeDispatcher.OnReturn with the saved return address.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Expects register 4 to hold an object pointer, copied to register 17 for the whole body;
        /// register 18 is the element counter. Both come from the saved set, so their caller values
        /// come back at the end.
        /// </summary>
        public static unsafe void sub_00180148(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped, so no stack frame is built and
            // OnReturn is not reached from here.
            if (RuntimeDispatcher.CheckEntry(0x00180148u, ctx, ram))
            {
                return;
            }

            // Reserves a 0x80-byte frame. The seven 128-bit saves at +0x10..+0x70 and the 64-bit
            // return address at +0 fill it, and the epilogue must use the same offsets and frame
            // size.
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)-0x00000080));
            Ps2Memory.Write128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000070UL), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000060UL), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000050UL), ctx->GetVec(18));
            // Adding register 0, which is zero by the PS2 CPU register convention, makes a plain
            // copy. Register 17 keeps the object pointer because register 4 is reused for call
            // arguments.
            ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000040UL), ctx->GetVec(19));
            ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000030UL), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000020UL), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000010UL), ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000000UL), ctx->GetU64(31));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(17) + (ulong)0x000000B0UL)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(17) + (ulong)0x00000080UL)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(3) + (ulong)0x0000004CUL)));
            // Descriptor address is the table base [[obj+0xB0]+0x4C] plus the index at obj+0x80
            // shifted left 5, so entries are 32 bytes; index 3 gives base+0x60.
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << (int)(0x00000005 & 31)));
            ctx->SetS32(19, (int)((int)ctx->GetS32(4) + (int)ctx->GetS32(2)));
            // The descriptor word at +4 is the element count. It is stored at obj+0xAC, and every
            // later read of the count comes from that field, not from a register.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(19) + (ulong)0x00000004UL)));
            // Register 31 is loaded with the address just after the call before each call, so the
            // callee returns to the next step.
            ctx->SetU64(31, (ulong)0x00180194UL);
            Ps2Memory.Write32(ctx, ram, (ulong)((ulong)ctx->GetU32(17) + (ulong)0x000000ACUL), ctx->GetU32(3));
            // sub_003BD250 is called with register 4 still holding the descriptor table base. Its
            // result in register 2 becomes the first argument of the next call.
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(17) + (ulong)0x000000ACUL)));
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)0x001801A8UL);
            // The second call gets the first call's result, the count times 16 and zero; a count
            // of 5 gives 80, one 16-byte record per element.
            ctx->SetS32(5, (int)((uint)ctx->GetU32(5) << (int)(0x00000004 & 31)));
            sub_003BFB58(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(17) + (ulong)0x000000ACUL)));
            // The second call's result is both the record write cursor (register 16) and the
            // buffer pointer saved at obj+0xA8; obj+0xA4 is cleared.
            ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ulong)((ulong)ctx->GetU32(17) + (ulong)0x000000A8UL), ctx->GetU32(2));
            // Signed test on the count. Zero or a negative value skips the loop, while the buffer
            // pointer and count stay stored in the object.
            bool b = ctx->GetS64(3) <= (long)(ulong)0;
            Ps2Memory.Write32(ctx, ram, (ulong)((ulong)ctx->GetU32(17) + (ulong)0x000000A4UL), ctx->GetU32(0));
            if (!b)
            {
                // Loop state: register 20 is the byte offset into the element array with stride
                // 0x84, registers 22 and 21 hold the upper halves of constants used below, and
                // registers 16 and 18 advance once per element.
                ctx->SetU64(20, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                ctx->SetS32(22, (int)0x00590000);
                ctx->SetS32(21, (int)0x00010000);
                bool g;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(19) + (ulong)0x00000000UL)));
                    // The first argument to sub_004127D8 is the fixed address 0x00590000 − 0x18F0
                    // = 0x0058E710, with registers 6 and 7 zero. The second argument is the
                    // element's +0xC word, loaded just before the call.
                    ctx->SetS32(4, (int)((int)ctx->GetS32(22) + (int)-0x000018F0));
                    ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                    ctx->SetU64(7, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                    // The element pointer is the array base at descriptor +0 plus the running
                    // offset, so element i sits at base + i×0x84.
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(20)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(2) + (ulong)0x00000000UL)));
                    // Record layout per element: +0 is the halfword copied from descriptor +0xC,
                    // +2 is zero, +4 is the sub_004127D8 result, +8 is the word chosen below and
                    // +0xC is the element's first word.
                    Ps2Memory.Write32(ctx, ram, (ulong)((ulong)ctx->GetU32(16) + (ulong)0x0000000CUL), ctx->GetU32(3));
                    ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, (ulong)((ulong)ctx->GetU32(19) + (ulong)0x0000000CUL)));
                    Ps2Memory.Write16(ctx, ram, (ulong)((ulong)ctx->GetU32(16) + (ulong)0x00000002UL), (ushort)ctx->GetU32(0));
                    Ps2Memory.Write16(ctx, ram, (ulong)((ulong)ctx->GetU32(16) + (ulong)0x00000000UL), (ushort)ctx->GetU32(5));
                    ctx->SetU64(31, (ulong)0x001801F8UL);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(2) + (ulong)0x0000000CUL)));
                    sub_004127D8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (ulong)((ulong)ctx->GetU32(16) + (ulong)0x00000004UL), ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(2) + (ulong)0x00000014UL)));
                    // Chooses the source for record +8. If result +0x14 is non-null, that object's
                    // +4 is read. Otherwise result +0x18 is read, and when it is non-null its
                    // +0x14 object is used; when it is null, register 3 is zero before the +4
                    // read.
                    if ((ctx->GetU64(3) != (ulong)ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(3) + (ulong)0x00000004UL)));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(2) + (ulong)0x00000018UL)));
                        bool c = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                        ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                        if (!c)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(2) + (ulong)0x00000014UL)));
                        }

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(3) + (ulong)0x00000004UL)));
                    }

                    Ps2Memory.Write32(ctx, ram, (ulong)((ulong)ctx->GetU32(16) + (ulong)0x00000008UL), ctx->GetU32(2));
                    // Register 3 still holds the object chosen above. Its +0x30 pointer supplies
                    // the halfword flags at +0xC and the byte at +0xF tested next.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(3) + (ulong)0x00000030UL)));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ulong)((ulong)ctx->GetU32(3) + (ulong)0x0000000CUL)));
                    ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) & (ulong)0x00000040UL));
                    bool d = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                    // Register 5 becomes the mark flag. It is set to 1 only if flag bit 0x40 is
                    // present and at least one of the byte's 2-bit fields at bits 0–1, 2–3 or 6–7
                    // equals 1; bits 4–5 are not examined.
                    ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                    if (!d)
                    {
                        // Byte 0x04 has 0 in bits 0–1 but 1 in bits 2–3, so the flag is set. Byte
                        // 0x82 gives fields 2, 0 and 2, so the flag stays clear.
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ulong)((ulong)ctx->GetU32(3) + (ulong)0x0000000FUL)));
                        ctx->SetS32(4, (int)0x00000001);
                        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(3) & (ulong)0x00000003UL));
                        bool e = ctx->GetU64(2) == (ulong)ctx->GetU64(4);
                        ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(3) & (ulong)0x000000FFUL));
                        if (!e)
                        {
                            ctx->SetS32(2, (int)((uint)ctx->GetU32(3) >> (int)(0x00000002 & 31)));
                            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2) & (ulong)0x00000003UL));
                            bool f = ctx->GetU64(2) == (ulong)ctx->GetU64(4);
                            // Shifting the 8-bit value right by 6 leaves only bits 6–7, so no mask
                            // is needed before the compare with 1.
                            ctx->SetS32(2, (int)((uint)ctx->GetU32(3) >> (int)(0x00000006 & 31)));
                            e = f || ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(4));
                        }

                        if (e)
                        {
                            ctx->SetS32(5, (int)0x00000001);
                        }
                    }

                    // Both arms end by reloading the count from obj+0xAC into register 2 for the
                    // loop test.
                    if (ctx->GetU64(5) == (ulong)ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(17) + (ulong)0x000000ACUL)));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(16) + (ulong)0x00000008UL)));
                        // A marked record gets bit 0x10000 (register 21) ORed into its +8 word
                        // unless bit 0x1000 is already set there. For example, 0x00000203 becomes
                        // 0x00010203, while 0x00001203 is left as is.
                        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(3) & (ulong)0x00001000UL));
                        if (!((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(17) + (ulong)0x000000ACUL)));
                        }
                        else
                        {
                            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(3) | (ulong)ctx->GetU64(21)));
                            Ps2Memory.Write32(ctx, ram, (ulong)((ulong)ctx->GetU32(16) + (ulong)0x00000008UL), ctx->GetU32(2));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(17) + (ulong)0x000000ACUL)));
                        }
                    }

                    ctx->SetS32(18, (int)((int)ctx->GetS32(18) + (int)0x00000001));
                    ctx->SetS32(20, (int)((int)ctx->GetS32(20) + (int)0x00000084));
                    // Signed compare of the incremented counter against the count reloaded from
                    // obj+0xAC. The record cursor still advances by 16 after the test, as the last
                    // step of the iteration.
                    ctx->SetU64(2, (ulong)(((long)ctx->GetS64(18) < (long)ctx->GetS64(2)) ? 1UL : 0UL));
                    g = !(ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                    ctx->SetS32(16, (int)((int)ctx->GetS32(16) + (int)0x00000010));
                }
                while (g);
            }

            // Each of the three checks re-reads the pointer at obj+0xB0. It clears obj+0x0C, +0x10
            // or +0x14 when that pointer's +0x24, +0x28 or +0x2C word is non-zero; zero words
            // leave the object unchanged.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(17) + (ulong)0x000000B0UL)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(2) + (ulong)0x00000024UL)));
            if ((ctx->GetU64(3) != (ulong)ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, (ulong)((ulong)ctx->GetU32(17) + (ulong)0x0000000CUL), ctx->GetU32(0));
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(17) + (ulong)0x000000B0UL)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(2) + (ulong)0x00000028UL)));
            if ((ctx->GetU64(3) != (ulong)ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, (ulong)((ulong)ctx->GetU32(17) + (ulong)0x00000010UL), ctx->GetU32(0));
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(17) + (ulong)0x000000B0UL)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(2) + (ulong)0x0000002CUL)));
            if ((ctx->GetU64(3) != (ulong)ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, (ulong)((ulong)ctx->GetU32(17) + (ulong)0x00000014UL), ctx->GetU32(0));
            }

            // Restores the saved registers from the prologue's offsets, then pops the 0x80 frame
            // before handing the return address to OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000070UL)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000060UL)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000050UL)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000040UL)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000030UL)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000020UL)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000010UL)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000000UL)));
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)0x00000080));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Keeps register 4 (main object) in 19, register 5 (second object) in 18, and registers 6
        /// and 7 in 20 and 21. A float argument in FPU register 12 is held in FPU register 20
        /// across calls.
        /// </summary>
        public static unsafe void sub_001802F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001802F8u, ctx, ram))
            {
                return;
            }

            // 0xA0-byte frame: +0x00..+0x1F are two 16-byte local areas passed to callees, +0x20
            // holds the return address, +0x30..+0x80 hold the saved 128-bit registers and +0x90
            // holds the saved FPU register 20.
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)-0x000000A0));
            Ps2Memory.Write128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000060UL), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000050UL), ctx->GetVec(19));
            ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000040UL), ctx->GetVec(20));
            ctx->SetU64(19, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000030UL), ctx->GetVec(21));
            ctx->SetU64(20, (ulong)((ulong)ctx->GetU64(6) + (ulong)ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000090UL), ctx->GetFpuBits(20));
            ctx->SetU64(21, (ulong)((ulong)ctx->GetU64(7) + (ulong)ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000080UL), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000070UL), ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000020UL), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(19) + (ulong)0x000000B0UL)));
            // A null word at main object +0xB0 skips all work, so only the prologue and epilogue
            // run.
            bool b = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
            ctx->SetFpuBits(20, ctx->GetFpuBits(12));
            if (!b)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(19) + (ulong)0x0000001CUL)));
                // Builds 0x00020000 | 0xAB18 = 0x0002AB18 and adds it to main object +0x1C. For
                // example, 0x100 gives 0x0002AC18, which is compared with the second object's
                // cached value at +0xB8.
                ctx->SetS32(3, (int)0x00020000);
                ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(3) | (ulong)0x0000AB18UL));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(18) + (ulong)0x000000B8UL)));
                ctx->SetS32(5, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
                if ((ctx->GetU64(4) != (ulong)ctx->GetU64(5)))
                {
                    // On a change the cache is updated first and then passed on. The second
                    // object's +0x98 pointer is the receiver, and its table at +0x60 gives a
                    // signed 16-bit adjustment at +0x170 and a code address at +0x174. The call
                    // gets receiver + adjustment and the new value in register 5.
                    Ps2Memory.Write32(ctx, ram, (ulong)((ulong)ctx->GetU32(18) + (ulong)0x000000B8UL), ctx->GetU32(5));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(18) + (ulong)0x00000098UL)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(6) + (ulong)0x00000060UL)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)((ulong)ctx->GetU32(2) + (ulong)0x00000170UL)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(2) + (ulong)0x00000174UL)));
                    uint c = ctx->GetU32(3);
                    ctx->SetU64(31, (ulong)0x00180370UL);
                    ctx->SetS32(4, (int)((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(c, ctx, ram);
                }

                ctx->SetU64(31, (ulong)0x00180378UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(19) + (ulong)0x000000B0UL)));
                // sub_00453B88 receives the main object's +0xB0 pointer. If its result differs
                // from the second object's +0xAC, then +0xB4 is cleared, +0xAC is updated and the
                // +0xF0/+0xF4 slot pair is called with the new value and 1.
                sub_00453B88(ctx, ram);
                ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(18) + (ulong)0x000000ACUL)));
                bool d = ctx->GetU64(2) == (ulong)ctx->GetU64(3);
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(3) + (ulong)ctx->GetU64(0)));
                if (!d)
                {
                    Ps2Memory.Write32(ctx, ram, (ulong)((ulong)ctx->GetU32(18) + (ulong)0x000000B4UL), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (ulong)((ulong)ctx->GetU32(18) + (ulong)0x000000ACUL), ctx->GetU32(3));
                    ctx->SetS32(6, (int)0x00000001);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(18) + (ulong)0x00000098UL)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(7) + (ulong)0x00000060UL)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)((ulong)ctx->GetU32(2) + (ulong)0x000000F0UL)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(2) + (ulong)0x000000F4UL)));
                    uint e = ctx->GetU32(3);
                    ctx->SetU64(31, (ulong)0x001803ACUL);
                    ctx->SetS32(4, (int)((int)ctx->GetS32(7) + (int)ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(e, ctx, ram);
                }

                ctx->SetU64(31, (ulong)0x001803B4UL);
                // FPU register 12 is refilled from the preserved copy in FPU register 20, so
                // sub_00409B30 sees the caller's float argument.
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                sub_00409B30(ctx, ram);
                ctx->SetU64(31, (ulong)0x001803BCUL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(18) + (ulong)0x00000098UL)));
                // sub_00437BE0 gets the second object's +0x98 pointer as its argument.
                sub_00437BE0(ctx, ram);
                ctx->SetS32(2, (int)0x004A0000);
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(18) + (ulong)0x00000098UL)));
                // Reads a global pointer at 0x004A0728. The table at that object's +0 supplies an
                // adjustment at +0x58 and code at +0x5C; register 5 carries the receiver's +0x128
                // halfword, and the call's result becomes the next call's second argument.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(2) + (ulong)0x00000728UL)));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(17) + (ulong)0x00000060UL)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(6) + (ulong)0x00000000UL)));
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)((ulong)ctx->GetU32(16) + (ulong)0x00000128UL)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)((ulong)ctx->GetU32(3) + (ulong)0x00000058UL)));
                // Register 16 now points at receiver table +0x128 and register 17 at the receiver
                // plus the halfword there. The next indirect call uses the code address at table
                // +0x12C, that result and a zero third argument.
                ctx->SetS32(16, (int)((int)ctx->GetS32(16) + (int)0x00000128));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(3) + (ulong)0x0000005CUL)));
                ctx->SetS32(17, (int)((int)ctx->GetS32(17) + (int)ctx->GetS32(5)));
                uint f = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)0x001803ECUL);
                ctx->SetS32(4, (int)((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(f, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(16) + (ulong)0x00000004UL)));
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
                uint g = ctx->GetU32(3);
                ctx->SetU64(31, (ulong)0x00180400UL);
                ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                RuntimeDispatcher.CallIndirect(g, ctx, ram);
                // The +0x120/+0x124 slot pair is called with the caller's third argument (register
                // 20) and registers 6 through 9 set to zero.
                ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(18) + (ulong)0x00000098UL)));
                ctx->SetU64(9, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(20) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(10) + (ulong)0x00000060UL)));
                ctx->SetU64(7, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(8, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)((ulong)ctx->GetU32(3) + (ulong)0x00000120UL)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(3) + (ulong)0x00000124UL)));
                uint h = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)0x0018042CUL);
                ctx->SetS32(4, (int)((int)ctx->GetS32(10) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(h, ctx, ram);
                ctx->SetU64(31, (ulong)0x00180434UL);
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(19) + (ulong)ctx->GetU64(0)));
                // sub_00194C68 gets the main object. A non-zero result selects the index-list
                // path; zero selects the walk over every entry at main object +0xA8.
                sub_00194C68(ctx, ram);
                bool i = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                if (!i)
                {
                    ctx->SetU64(31, (ulong)0x00180444UL);
                    // Register 17 is the list index. The area at sp is prepared by sub_00198AD8
                    // and the one at sp+0x10 by sub_00198AB8. At the end, sub_00198A30 and
                    // sub_00198AF0 are called on sp+0x10 and then sp, each with 2.
                    ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                    sub_00198AD8(ctx, ram);
                    ctx->SetS32(16, (int)((int)ctx->GetS32(29) + (int)0x00000010));
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)0x00180454UL);
                    // Register 20 is reused for the sp+0x10 area, since the caller's third
                    // argument was last needed by the +0x120 call.
                    ctx->SetU64(20, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                    sub_00198AB8(ctx, ram);
                    ctx->SetU64(8, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                    ctx->SetU64(7, (ulong)((ulong)ctx->GetU64(21) + (ulong)ctx->GetU64(0)));
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(19) + (ulong)ctx->GetU64(0)));
                    ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)0x0018046CUL);
                    ctx->SetS32(6, (int)((int)ctx->GetS32(19) + (int)0x000002A8));
                    // sub_00194DB0 gets the main object, the sp area, main object + 0x2A8, the
                    // caller's fourth argument and the sp+0x10 area. Afterwards the words at sp+0
                    // and sp+4 are read as an array pointer and its length.
                    sub_00194DB0(ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000004UL)));
                    // A zero length skips the loop, so the do-while always starts with a non-zero
                    // length.
                    if ((ctx->GetU64(16) == (ulong)ctx->GetU64(0)))
                    {
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(20) + (ulong)ctx->GetU64(0)));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000000UL)));
                        bool k;
                        do
                        {
                            // Iteration i reads word i of the array (base from sp+0 plus i×4) and
                            // shifts it left 4 to index 16-byte entries at main object +0xA8, the
                            // offset and stride sub_00180148 writes. The entry's +0xC word goes to
                            // the +0xC0/+0xC4 slot of the +0x98 receiver.
                            ctx->SetS32(2, (int)((uint)ctx->GetU32(17) << (int)(0x00000002 & 31)));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(18) + (ulong)0x00000098UL)));
                            ctx->SetS32(17, (int)((int)ctx->GetS32(17) + (int)0x00000001));
                            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(2)));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(19) + (ulong)0x000000A8UL)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(3) + (ulong)0x00000000UL)));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(7) + (ulong)0x00000060UL)));
                            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << (int)(0x00000004 & 31)));
                            ctx->SetS32(6, (int)((int)ctx->GetS32(6) + (int)ctx->GetS32(2)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)((ulong)ctx->GetU32(5) + (ulong)0x000000C0UL)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(5) + (ulong)0x000000C4UL)));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(6) + (ulong)0x0000000CUL)));
                            uint j = ctx->GetU32(3);
                            ctx->SetU64(31, (ulong)0x001804B8UL);
                            ctx->SetS32(4, (int)((int)ctx->GetS32(7) + (int)ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(j, ctx, ram);
                            // Unsigned compare of the incremented index with the length. A length
                            // of 2 calls the slot for list words 0 and 1, then stops.
                            ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(17) < (ulong)ctx->GetU64(16)) ? 1UL : 0UL));
                            k = !(ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                            // The array base is reloaded because register 3 was overwritten with
                            // the slot's code address before the call.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000000UL)));
                        }
                        while (k);
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(20) + (ulong)ctx->GetU64(0)));
                    }

                    ctx->SetU64(31, (ulong)0x001804D0UL);
                    ctx->SetS32(5, (int)0x00000002);
                    sub_00198A30(ctx, ram);
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)0x001804DCUL);
                    ctx->SetS32(5, (int)0x00000002);
                    sub_00198AF0(ctx, ram);
                }
                else
                {
                    // Without a list every entry is visited. Register 16 counts down from main
                    // object +0xAC, and register 17 walks +0xA8 in 16-byte steps, passing each
                    // entry's +0xC word to the same +0xC0/+0xC4 slot pair.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(19) + (ulong)0x000000ACUL)));
                    bool m = ctx->GetU64(16) == (ulong)ctx->GetU64(0);
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(19) + (ulong)0x000000A8UL)));
                    if (!m)
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(18) + (ulong)0x00000098UL)));
                        while (true)
                        {
                            ctx->SetS32(16, (int)((int)ctx->GetS32(16) + (int)-0x00000001));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(17) + (ulong)0x0000000CUL)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(6) + (ulong)0x00000060UL)));
                            ctx->SetS32(17, (int)((int)ctx->GetS32(17) + (int)0x00000010));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ulong)((ulong)ctx->GetU32(2) + (ulong)0x000000C0UL)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(2) + (ulong)0x000000C4UL)));
                            uint n = ctx->GetU32(3);
                            ctx->SetU64(31, (ulong)0x00180518UL);
                            ctx->SetS32(4, (int)((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(n, ctx, ram);
                            // Stops when the decremented count is exactly zero, so a count of 3
                            // makes three calls for entries 0, 1 and 2. The receiver is re-read
                            // from +0x98 before each further call.
                            if ((ctx->GetU64(16) == (ulong)ctx->GetU64(0)))
                            {
                                break;
                            }

                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(18) + (ulong)0x00000098UL)));
                        }
                    }
                }
            }

            // Restores in the prologue's layout, including FPU register 20 from +0x90, and pops
            // the 0xA0 frame before OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000080UL)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000070UL)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000060UL)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000050UL)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000040UL)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000030UL)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000020UL)));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ulong)((ulong)ctx->GetU32(29) + (ulong)0x00000090UL)));
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)0x000000A0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
