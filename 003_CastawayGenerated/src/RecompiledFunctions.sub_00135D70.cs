/*
 * Runs a MIPS-style routine on the CpuContext register file and emulated memory. It takes a header
 * pointer in register 4 and a second value in register 5, rewrites three words of the header, and
 * gets an object from sub_00134E78. If that object is nonzero, a 32-byte copy of it goes to a
 * function found through a table reached from a global word. A zero result from that function ends
 * the routine with 0. Otherwise sub_0045F2F8 and sub_001353F0 run, with a fixed three-call table
 * sequence on each object, and sub_001353F0's result is returned in register 2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_00135D70(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports it has handled this entry address, the routine returns
            // at once, before any frame or register is touched.
            if (RuntimeDispatcher.CheckEntry(0x00135D70u, ctx, ram)) return;
            // Register 29 is the stack pointer. This opens a 192-byte frame whose bytes 0–31 later
            // hold the object copy, bytes 32–39 the return address and 48–191 the saved registers.
            ctx->SetS32(29,ctx->GetS32(29) + -192);
            ctx->SetS32(2,64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22));
            // Register 18 keeps the first argument (the header pointer) across every call below,
            // because register 4 is overwritten for each callee.
            ctx->SetU64(18,ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(23));
            ctx->SetS32(22,32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
            // Register 23 keeps the second argument until it becomes the third argument of
            // sub_001353F0.
            ctx->SetU64(23,ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(30));
            ctx->SetS32(30,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            // While sub_00134E78 runs, the header reads +0 = 64, +4 = 64 and +8 = 32. Register 4
            // still holds the header pointer, so the header is that call's first argument.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, (uint)ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, (uint)ctx->GetU32(2));
            // Register 31 is loaded with a resume address before every call, as a jump-and-link
            // would do. OnReturn and the saved copy at sp+32 rely on this register.
            ctx->SetU64(31,1269184u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), (uint)ctx->GetU32(2));
            sub_00134E78(ctx, ram);
            // The returned object pointer moves to register 17, which is callee-saved, so it
            // survives the table calls that follow.
            ctx->SetU64(17,ctx->GetU64(2) + ctx->GetU64(0));
            bool hasSource = !(ctx->GetU64(17) == ctx->GetU64(0));
            ctx->SetS32(21,4849664);
            if (!hasSource)
            {
                // A null object ends the routine with 0 in register 2. On this path the header
                // keeps the 64/64/32 values written above.
                ctx->SetU64(2,ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // Each left/right load pair reads one 64-bit word from a possibly unaligned
                // address. Four pairs read bytes 0–31 of the object into registers 2–5.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 15u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 8u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 23u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 16u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + 31u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(17) + 24u);
                // The matching store pairs write those 32 bytes to sp+0..31, giving the callee a
                // private copy at a known address.
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 31u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 24u);
                // Registers 20 and 21 now hold the same base value. The table lookups below use
                // one or the other, but always with offset 1832, so every lookup reads the same
                // global word.
                ctx->SetU64(20,ctx->GetU64(21) + ctx->GetU64(0));
                // These two halfword stores set bytes 16–19 of the copy to 32, overwriting what
                // was copied from the object there.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 18u, (ushort)ctx->GetU32(22));
                // The second argument points at the stack copy.
                ctx->SetU64(5,ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16u, (ushort)ctx->GetU32(22));
                // The global word at base+1832 is an object whose first word points to a table.
                // Each table entry is a signed 16-bit adjustment followed by a 32-bit function
                // address, 8 bytes apart, for example 200/204.
                ctx->SetS32(6,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 1832u));
                ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4,(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 200u));
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 204u));
                uint funcAddr_0 = ctx->GetU32(2);
                ctx->SetU64(31,1269308u);
                // The first argument is the object plus the sign-extended adjustment. For an
                // adjustment of -8 and an object at 0x1000, register 4 becomes 0xFF8.
                ctx->SetS32(4,ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(funcAddr_0, ctx, ram);
                // The lookup result goes to register 19. A zero result takes the branch that
                // returns 0.
                ctx->SetU64(19,ctx->GetU64(2) + ctx->GetU64(0));
                bool hasTarget = !(ctx->GetU64(19) == ctx->GetU64(0));
                ctx->SetS32(2,4915200);
                if (!hasTarget)
                {
                    // With no result, entry 216/220 is called with the first object as second
                    // argument. Its result is kept in register 16.
                    ctx->SetS32(6,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1832u));
                    ctx->SetU64(5,ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(4,(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 216u));
                    ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 220u));
                    uint funcAddr_1 = ctx->GetU32(2);
                    ctx->SetU64(31,1269348u);
                    ctx->SetS32(4,ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(funcAddr_1, ctx, ram);
                    ctx->SetS32(6,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1832u));
                    // Entry 208/212 is then called on the same object regardless of what entry
                    // 216/220 returned.
                    ctx->SetU64(16,ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5,ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(4,(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 208u));
                    ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212u));
                    uint funcAddr_2 = ctx->GetU32(3);
                    ctx->SetU64(31,1269380u);
                    ctx->SetS32(4,ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(funcAddr_2, ctx, ram);
                    // The third call, entry 64/68, happens only when entry 216/220 returned
                    // nonzero. Its first argument is the global object itself, adjusted by the
                    // entry's offset.
                    bool released = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1832u));
                    if (!released)
                    {
                        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(4,(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64u));
                        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
                        uint funcAddr_3 = ctx->GetU32(3);
                        ctx->SetU64(31,1269408u);
                        ctx->SetS32(4,ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(funcAddr_3, ctx, ram);
                    }
                    // This branch also ends with 0 in register 2.
                    ctx->SetU64(2,ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(4,ctx->GetU64(17) + ctx->GetU64(0));
                    // Register 8 = base − 22912. The byte read on the next line uses base +
                    // 4294944384, which wraps in 32-bit unsigned arithmetic to the same address,
                    // so it reads byte 0 there.
                    ctx->SetS32(8,ctx->GetS32(2) + -22912);
                    ctx->SetZ32(9,(uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 4294944384u));
                    ctx->SetZ32(7,(uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 3u));
                    ctx->SetU64(5,ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetZ32(2,(uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 2u));
                    ctx->SetS32(6,32);
                    ctx->SetZ32(3,(uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 1u));
                    // Bytes 0–3 are combined little-endian into register 7. Bytes 0x11, 0x22, 0x33
                    // and 0x44 give 0x44332211.
                    ctx->SetS32(7,(int)((uint)ctx->GetU32(7) << 24));
                    ctx->SetS32(2,(int)((uint)ctx->GetU32(2) << 16));
                    ctx->SetU64(7,ctx->GetU64(7) | ctx->GetU64(2));
                    ctx->SetS32(3,(int)((uint)ctx->GetU32(3) << 8));
                    ctx->SetU64(7,ctx->GetU64(7) | ctx->GetU64(3));
                    ctx->SetU64(31,1269476u);
                    ctx->SetU64(7,ctx->GetU64(7) | ctx->GetU64(9));
                    // Arguments are the first object, the lookup result, 32 and the combined word.
                    sub_0045F2F8(ctx, ram);
                    // The same 216/220, 208/212 and conditional 64/68 sequence as on the zero path
                    // runs here for the first object.
                    ctx->SetS32(6,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1832u));
                    ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetU64(5,ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(4,(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 216u));
                    ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 220u));
                    uint funcAddr_4 = ctx->GetU32(2);
                    ctx->SetU64(31,1269504u);
                    ctx->SetS32(4,ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(funcAddr_4, ctx, ram);
                    ctx->SetS32(6,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1832u));
                    ctx->SetU64(16,ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5,ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(4,(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 208u));
                    ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212u));
                    uint funcAddr_5 = ctx->GetU32(3);
                    ctx->SetU64(31,1269536u);
                    ctx->SetS32(4,ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(funcAddr_5, ctx, ram);
                    bool sourceReleased = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1832u));
                    if (!sourceReleased)
                    {
                        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(4,(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64u));
                        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
                        uint funcAddr_6 = ctx->GetU32(3);
                        ctx->SetU64(31,1269564u);
                        ctx->SetS32(4,ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(funcAddr_6, ctx, ram);
                    }
                    // The header is set back to +0 = 32, +4 = 32 and +8 = its original word.
                    // Before this, the sequence was 64/64/32 with +8 = X; afterwards it is
                    // 32/32/X.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, (uint)ctx->GetU32(22));
                    ctx->SetU64(4,ctx->GetU64(18) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, (uint)ctx->GetU32(30));
                    ctx->SetU64(6,ctx->GetU64(23) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), (uint)ctx->GetU32(22));
                    ctx->SetU64(31,1269596u);
                    ctx->SetU64(5,ctx->GetU64(19) + ctx->GetU64(0));
                    // Arguments are the header, the lookup result and the original second
                    // argument.
                    sub_001353F0(ctx, ram);
                    // The result is parked in register 17 so that the cleanup calls on the lookup
                    // result cannot overwrite it.
                    ctx->SetU64(17,ctx->GetU64(2) + ctx->GetU64(0));
                    // The same three-call sequence runs on the lookup result, with the third call
                    // again only when entry 216/220 returned nonzero.
                    ctx->SetS32(6,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 1832u));
                    ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetU64(5,ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(4,(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 216u));
                    ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 220u));
                    uint funcAddr_7 = ctx->GetU32(2);
                    ctx->SetU64(31,1269628u);
                    ctx->SetS32(4,ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(funcAddr_7, ctx, ram);
                    ctx->SetS32(6,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 1832u));
                    ctx->SetU64(16,ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5,ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(4,(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 208u));
                    ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212u));
                    uint funcAddr_8 = ctx->GetU32(3);
                    ctx->SetU64(31,1269660u);
                    ctx->SetS32(4,ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(funcAddr_8, ctx, ram);
                    bool targetReleased = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 1832u));
                    if (!targetReleased)
                    {
                        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(4,(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64u));
                        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
                        uint funcAddr_9 = ctx->GetU32(3);
                        ctx->SetU64(31,1269688u);
                        ctx->SetS32(4,ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(funcAddr_9, ctx, ram);
                    }
                    // The value from sub_001353F0 becomes the routine's return value.
                    ctx->SetU64(2,ctx->GetU64(17) + ctx->GetU64(0));
                }
            }
            // Both paths restore the saved registers from the same frame offsets they were written
            // to.
            ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(17,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(18,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(19,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(20,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(21,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(22,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(23,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(30,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(31,Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            // Releasing the frame restores register 29 to its value on entry.
            ctx->SetS32(29,ctx->GetS32(29) + 192);
            // Control returns through the dispatcher to the address restored into register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
