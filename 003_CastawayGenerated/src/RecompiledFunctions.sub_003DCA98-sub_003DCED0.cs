/*
 * Each method runs one routine over the register file in ctx and the memory in ram. Register 29
 * serves as the stack pointer: it is lowered on entry and raised before return, and the registers
 * from 16 up that a method uses, plus the 64-bit register 31, are saved to that frame and reloaded
 * from the same offsets. Arguments arrive in registers 4 and 5 and results leave in register 2;
 * register 0 is the MIPS zero register, so adding it copies a value. sub_003DCA98 raises a counter
 * at +52 of an object and sub_003DCB78 lowers it, both bracketed by calls on object+4; four
 * methods store a constant at +84 and pass object+72 to a helper; sub_003DCD70 walks two arrays of
 * 12-byte elements; the last two unlink and insert nodes of a doubly linked list.
 */
using Castaway;
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;


namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static unsafe void sub_003DCA98(CpuContext* ctx, byte* ram)
        {
            // CheckEntry gets 4049560, which is 0x3DCA98 as in the method name, and every method
            // here follows the same pattern with its own address. When it returns true, the method
            // exits before touching the stack or registers.
            if (RuntimeDispatcher.CheckEntry((uint)4049560u, ctx, ram)) return;
            // The 80-byte frame holds registers 16, 19, 17 and 18 at +64, +16, +48 and +32, and
            // register 31 at +0.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)64u, ctx->GetVec(16));
            // Register 16 keeps the object address from register 4 for the whole call. Registers
            // 17 and 19 both hold object+4 and register 18 holds object+28, the two addresses
            // handed to the helpers.
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)48u, ctx->GetVec(17));
            ctx->SetS32(19, (int)(ctx->GetS32(16) + 4));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)32u, ctx->GetVec(18));
            ctx->SetU64(17, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(18, (int)(ctx->GetS32(16) + 28));
            bool resetOwner;
            while (true)
            {
                // Register 5 is built as -1: -65536 sign-extends to 0xFFFFFFFFFFFF0000, and ORing
                // 65535 fills the low half. Every sub_003E1ED0 call in this method gets an object
                // address in register 4 and -1 in register 5.
                ctx->SetS32(5, -65536);
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                // Register 31 is loaded with a fixed value before each call; the shown methods
                // save register 31 and pass it to RuntimeDispatcher.OnReturn when they finish.
                ctx->SetU64(31, 4049656u);
                ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5) | 65535)));
                sub_003E1ED0(ctx, ram);
                // A zero counter at +52 ends the loop with resetOwner set, so the block after the
                // loop takes the +28 path and rewrites +48.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + (uint)52u));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    resetOwner = true;
                    break;
                }
                ctx->SetU64(31, 4049676u);
                sub_003E2580(ctx, ram);
                // With a nonzero counter, the word at +48 is compared with the register-2 result
                // of sub_003E2580. A match means only the counter is raised, with no calls on
                // object+28.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + (uint)48u));
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    // The counter is read again rather than reused from register 3, and resetOwner
                    // is set only if it is now zero. Register 2 then holds counter+1 for the store
                    // after the loop.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + (uint)52u));
                    resetOwner = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
                    break;
                }
                // No match: sub_003E1F98 is called on object+4, then the sub_003E1ED0/sub_003E1F98
                // pair runs on object+28. The next pass calls sub_003E1ED0 on object+4 again
                // before rechecking +52 and +48.
                ctx->SetU64(31, 4049616u);
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_003E1F98(ctx, ram);
                ctx->SetS32(5, -65536);
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 4049632u);
                ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5) | 65535)));
                sub_003E1ED0(ctx, ram);
                ctx->SetU64(31, 4049640u);
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                sub_003E1F98(ctx, ram);
            }
            // On this path object+28 also gets sub_003E1ED0 with -1, and +48 is overwritten with a
            // fresh sub_003E2580 result. Register 2 becomes the re-read counter plus 1; for
            // example, a counter of 0 becomes 1.
            if (resetOwner)
            {
                ctx->SetS32(5, -65536);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + 28));
                ctx->SetU64(31, 4049716u);
                ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5) | 65535)));
                sub_003E1ED0(ctx, ram);
                ctx->SetU64(31, 4049724u);
                sub_003E2580(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + (uint)48u, ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + (uint)52u));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            }
            // Both paths meet here. The counter takes register 2, then sub_003E1F98 runs on
            // object+4, pairing the sub_003E1ED0 call made on it in the last loop pass. Example: a
            // counter of 2 with a matching +48 becomes 3.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + (uint)52u, ctx->GetU32(2));
            ctx->SetU64(31, 4049748u);
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            sub_003E1F98(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)64u));
            // Register 2 is set to 1 on every path, so the method returns 1.
            ctx->SetS32(2, 1);
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003DCB78(CpuContext* ctx, byte* ram)
        {
            // This method works on the same object layout as sub_003DCA98. Object+4 goes to
            // sub_003E1ED0 with -1 first and to sub_003E1F98 last, and the counter at +52 is
            // lowered by one between those calls.
            if (RuntimeDispatcher.CheckEntry((uint)4049784u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
            ctx->SetS32(5, -65536);
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)32u, ctx->GetVec(16));
            ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5) | 65535)));
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16u, ctx->GetVec(17));
            ctx->SetS32(17, (int)(ctx->GetS32(16) + 4));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 4049824u);
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003E1ED0(ctx, ram);
            // Only a counter of exactly 1 takes the else branch, which calls sub_003E1F98 on
            // object+28 and clears +48 before the decrement. Example: a counter of 1 becomes 0 and
            // +48 becomes 0, while a counter of 3 becomes 2 and +48 keeps its value.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + (uint)52u));
            ctx->SetS32(2, 1);
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + (uint)52u));
            }
            else
            {
                ctx->SetU64(31, 4049848u);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + 28));
                sub_003E1F98(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + (uint)48u, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + (uint)52u));
            }
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            // The decrement applies to the counter re-read in either branch. The store to +52
            // happens before the final sub_003E1F98 call on object+4.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
            ctx->SetU64(31, 4049872u);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + (uint)52u, ctx->GetU32(2));
            sub_003E1F98(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)32u));
            // Register 2 is set to 1 on every path, so the method returns 1.
            ctx->SetS32(2, 1);
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003DCBF8(CpuContext* ctx, byte* ram)
        {
            // Stores 5235848 (5242880 - 7032) at +84 of the object in register 4 and passes
            // object+72 to sub_003E06D0. It then clears the byte at +0 and the words at +64 and
            // +68.
            if (RuntimeDispatcher.CheckEntry((uint)4049912u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
            ctx->SetS32(2, (int)(5242880));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16u, ctx->GetVec(16));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -7032));
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 72));
            ctx->SetU64(31, 4049948u);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + (uint)84u, ctx->GetU32(2));
            sub_003E06D0(ctx, ram);
            // Register 2 is set after the call, so the helper's result is replaced and the object
            // address is returned.
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(16), (byte)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + (uint)64u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + (uint)68u, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003DCC40(CpuContext* ctx, byte* ram)
        {
            // Register 4 is the object and register 5 a flag word. The same 5235848 constant as in
            // sub_003DCBF8 goes to +84, then object+72 is passed to sub_003E06E8 with 2 in
            // register 5.
            if (RuntimeDispatcher.CheckEntry((uint)4049984u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
            ctx->SetS32(2, (int)(5242880));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)32u, ctx->GetVec(16));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -7032));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16u, ctx->GetVec(17));
            ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + (uint)84u, ctx->GetU32(2));
            ctx->SetS32(4, (int)(ctx->GetS32(17) + 72));
            ctx->SetU64(31, 4050032u);
            ctx->SetS32(5, 2);
            sub_003E06E8(ctx, ram);
            // Only bit 0 of the flag counts. The test is taken before register 16 is reloaded from
            // the frame, because that reload overwrites the masked value. Example: a flag of 3
            // leads to sub_003C0480 on the object, while a flag of 2 skips that call.
            ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(16) & 1)));
            bool keep = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)32u));
            if (!keep)
            {
                ctx->SetU64(31, 4050052u);
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_003C0480(ctx, ram);
                // Register 16 is reloaded again after the call, so it holds the saved value on
                // return whichever branch ran.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)32u));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16u));
            // Register 2 is not set in this method, so the caller sees whatever the last helper
            // left there.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003DCCB0(CpuContext* ctx, byte* ram)
        {
            // Same steps as sub_003DCBF8, but with 5235792 (5242880 - 7088) at +84 and
            // sub_003E0770 as the helper on object+72. The object address is returned in register
            // 2.
            if (RuntimeDispatcher.CheckEntry((uint)4050096u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
            ctx->SetS32(2, (int)(5242880));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16u, ctx->GetVec(16));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -7088));
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 72));
            ctx->SetU64(31, 4050132u);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + (uint)84u, ctx->GetU32(2));
            sub_003E0770(ctx, ram);
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(16), (byte)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + (uint)64u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + (uint)68u, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003DCCF8(CpuContext* ctx, byte* ram)
        {
            // Same steps as sub_003DCC40, with the 5235792 constant at +84 and sub_003E0788 called
            // on object+72 with 2. Bit 0 of register 5 decides whether sub_003C0480 then runs on
            // the object.
            if (RuntimeDispatcher.CheckEntry((uint)4050168u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
            ctx->SetS32(2, (int)(5242880));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)32u, ctx->GetVec(16));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -7088));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16u, ctx->GetVec(17));
            ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + (uint)84u, ctx->GetU32(2));
            ctx->SetS32(4, (int)(ctx->GetS32(17) + 72));
            ctx->SetU64(31, 4050216u);
            ctx->SetS32(5, 2);
            sub_003E0788(ctx, ram);
            ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(16) & 1)));
            bool keep = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)32u));
            if (!keep)
            {
                ctx->SetU64(31, 4050236u);
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_003C0480(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)32u));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003DCD70(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry((uint)4050288u, ctx, ram)) return;
            // The 112-byte frame saves registers 16 to 21 and register 31.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
            ctx->SetS32(2, (int)(5242880));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)64u, ctx->GetVec(18));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -7128));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)48u, ctx->GetVec(19));
            // Register 18 holds the object from register 4. Register 19 holds the flag word from
            // register 5 until its bit 0 is copied to register 21.
            ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)96u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)80u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)32u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16u, ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(19, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            // 5235752 (5242880 - 7128) is stored at +172 before any helper sees the object.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + (uint)172u, ctx->GetU32(2));
            // The element count at +164 is read once. The loop runs only if the count is greater
            // than zero as a signed value, so 0 or a negative word skips it; register 16 counts
            // down and register 17 steps by 12 bytes.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + (uint)164u));
            if (ctx->GetS64(3) > 0)
            {
                ctx->SetU64(16, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
                ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                do
                {
                    // The array base at +160 is read again on each pass and added to the byte
                    // offset, so element i is at base + 12*i. Example: a count of 3 passes offsets
                    // 0, 12 and 24 to sub_003E0810.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + (uint)160u));
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + -1));
                    ctx->SetU64(31, 4050376u);
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(17)));
                    sub_003E0810(ctx, ram);
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + 12));
                } while (ctx->GetU64(16) != ctx->GetU64(0));
            }
            ctx->SetS32(4, (int)(ctx->GetS32(18) + 160));
            // Bit 0 of the flag is moved to register 21 here because register 19 is reused for
            // object+148 just below. Register 20 keeps object+160 for the later sub_003E0918 call.
            ctx->SetU64(21, (ulong)((ulong)(ctx->GetU64(19) & 1)));
            ctx->SetU64(31, 4050400u);
            ctx->SetU64(20, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            sub_003E0888(ctx, ram);
            // The second array's descriptor sits at object+148, with the base at +148 and the
            // count at +152, mirroring the +160/+164 pair. It gets the same per-element
            // sub_003E0810 loop.
            ctx->SetS32(2, (int)(ctx->GetS32(18) + 148));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + (uint)4u));
            ctx->SetU64(19, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            if (ctx->GetS64(3) > 0)
            {
                ctx->SetU64(16, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
                ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                do
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + (uint)148u));
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + -1));
                    ctx->SetU64(31, 4050440u);
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(17)));
                    sub_003E0810(ctx, ram);
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + 12));
                } while (ctx->GetU64(16) != ctx->GetU64(0));
            }
            // Each descriptor is then passed to sub_003E0888. After that, both descriptors, +160
            // first, go to sub_003E0918 with 2 in register 5.
            ctx->SetU64(31, 4050456u);
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            sub_003E0888(ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 4050468u);
            ctx->SetS32(5, 2);
            sub_003E0918(ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(31, 4050480u);
            ctx->SetS32(5, 2);
            sub_003E0918(ctx, ram);
            // If bit 0 of the original register 5 was set, sub_003C0480 runs on the object, as in
            // sub_003DCC40.
            bool keep = ctx->GetU64(21) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)96u));
            if (!keep)
            {
                ctx->SetU64(31, 4050496u);
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                sub_003C0480(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)96u));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)80u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)64u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)48u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)32u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003DCE68(CpuContext* ctx, byte* ram)
        {
            // Unlinks a node from a doubly linked list. The header (register 4) holds the first
            // node at +0 and the last at +4; the node (register 5) holds its previous node at +4
            // and its next node at +8, the layout sub_003DCED0 builds. The node is then passed to
            // sub_003C0480.
            if (RuntimeDispatcher.CheckEntry((uint)4050536u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
            ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(4, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
            // If the node is not first, its previous node's next link (+8) takes the node's next;
            // otherwise the header's first pointer does.
            if (ctx->GetU64(2) != ctx->GetU64(4))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + (uint)4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + (uint)8u));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + (uint)8u, ctx->GetU32(2));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + (uint)8u));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(6), ctx->GetU32(2));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + (uint)4u));
            // The other end works the same way. If the node is not last, its next node's previous
            // link (+4) takes the node's previous; otherwise header+4 does. Example: removing B
            // from A, B, C sets A's next to C and C's previous to A, leaving the header unchanged.
            if (ctx->GetU64(2) != ctx->GetU64(4))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + (uint)8u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + (uint)4u));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + (uint)4u, ctx->GetU32(2));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + (uint)4u));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(6) + (uint)4u, ctx->GetU32(2));
            }
            // Register 4 still holds the node, so the node is the argument to sub_003C0480. The
            // links inside the node itself are left as they were.
            ctx->SetU64(31, 4050624u);
            sub_003C0480(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_003DCED0(CpuContext* ctx, byte* ram)
        {
            // Inserts a value at the front of the list layout that sub_003DCE68 uses; register 4
            // is the header and register 5 the value. sub_003C03B0 gets 12 in register 4, and its
            // register-2 result is used as a 12-byte node. A zero result leaves the list unchanged
            // and returns 0.
            if (RuntimeDispatcher.CheckEntry((uint)4050640u, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)32u, ctx->GetVec(16));
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16u, ctx->GetVec(17));
            ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 4050672u);
            ctx->SetS32(4, 12);
            sub_003C03B0(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)32u));
            }
            else
            {
                // The node gets the value at +0 and the old first node as its next at +8. Its
                // previous link at +4 is set to 0 last.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + (uint)0u));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2) + (uint)0u, ctx->GetU32(17));
                // If the list is empty (first pointer 0), the new node also becomes the last,
                // stored at header+4; otherwise the old first node's previous link points to it.
                // Example: inserting into an empty header sets both header words to the node.
                bool wasEmpty = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2) + (uint)8u, ctx->GetU32(3));
                if (!wasEmpty)
                {
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + (uint)4u, ctx->GetU32(2));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + (uint)4u, ctx->GetU32(2));
                }
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + (uint)0u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2) + (uint)4u, ctx->GetU32(0));
                // Register 2 still holds the node, so the node address is returned.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)32u));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
