/*
 * Releases the pointer fields of the structure whose address arrives in register 4, then returns
 * through the runtime dispatcher. The structure pointer is kept in register 18 so that it survives
 * the calls. Each word at offsets 24 to 52 is checked for null, passed to a release routine if
 * set, and then zeroed. The word at offset 44 gets deeper teardown: a 16-byte-entry array hanging
 * off it is walked from its last entry to its first, and then the buffer itself and the object are
 * handed to further routines. Register 29 acts as the stack pointer and register 31 as the return
 * address throughout.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Wasm;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_001C4CB8(CpuContext* ctx, byte* ram)
        {
            // If the dispatcher handles this entry, return at once, before any stack frame exists.
            if (RuntimeDispatcher.CheckEntry(1854648u, ctx, ram)) return;
            // Reserve an 80-byte frame and save registers 16 to 19 and 31, which the body
            // overwrites and the epilogue restores.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32L), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64L), ctx->GetVec(16));
            // Adding register 0 copies the argument, so the structure pointer survives every call.
            ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48L), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16L), ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 24L)));
            // Register 5 is set to 3 before each call to sub_002521E0.
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 1854696UL);
                ctx->SetS32(5, 3);
                sub_002521E0(ctx, ram);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 36L)));
            // The null check for offset 36 is captured before offset 24 is zeroed, so each field
            // is cleared only after its own release call returns.
            bool b = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 24L), ctx->GetU32(0));
            if (!b)
            {
                ctx->SetU64(31, 1854716UL);
                ctx->SetS32(5, 3);
                sub_002521E0(ctx, ram);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 28L)));
            bool c = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 36L), ctx->GetU32(0));
            if (!c)
            {
                ctx->SetU64(31, 1854736UL);
                ctx->SetS32(5, 3);
                sub_002521E0(ctx, ram);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 32L)));
            bool d = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 28L), ctx->GetU32(0));
            if (!d)
            {
                ctx->SetU64(31, 1854756UL);
                ctx->SetS32(5, 3);
                sub_002521E0(ctx, ram);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 40L)));
            bool e = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 32L), ctx->GetU32(0));
            // Offset 32 is released through sub_0034BFE0 rather than sub_002521E0.
            if (!e)
            {
                ctx->SetU64(31, 1854776UL);
                ctx->SetS32(5, 3);
                sub_0034BFE0(ctx, ram);
            }
            // The offset-44 object is held in register 17 for the nested teardown below.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 44L)));
            bool f = ctx->GetU64(17) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 40L), ctx->GetU32(0));
            if (!f)
            {
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 1854800UL);
                // Register 19 holds the base for the store at offset 8932 after the array is
                // freed.
                ctx->SetS32(19, (int)4784128);
                sub_001A0380(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8L)));
                // A null buffer at offset 8 skips straight to the final call on the object.
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8L), ctx->GetU32(0));
                }
                else
                {
                    // Adding 4294967280 wraps to minus 16 in 32 bits, so this reads the count word
                    // 16 bytes before the buffer. Shifting left by 4 turns the count into a byte
                    // size of 16-byte entries.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294967280UL)));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
                    ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2));
                    // A count of zero makes the end equal the start, so the entry loop is skipped.
                    if (ctx->GetU64(3) == ctx->GetU64(16))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8L)));
                    }
                    else
                    {
                        // Entries are visited from last to first. With a count of 3, register 16
                        // starts at buffer+32, then moves to +16 and then +0, and the loop stops
                        // once it equals the buffer address at offset 8.
                        ctx->SetS32(16, ctx->GetS32(16) + -16);
                        while (true)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4L)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 0x1 : 0x0));
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                do
                                {
                                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 0x1 : 0x0));
                                }
                                while (ctx->GetU64(2) != ctx->GetU64(0));
                            }
                            // Only entries whose first word is non-zero have it passed to
                            // sub_003C0540.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                            if (ctx->GetU64(4) != ctx->GetU64(0))
                            {
                                ctx->SetU64(31, 1854908UL);
                                sub_003C0540(ctx, ram);
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8L)));
                            if (ctx->GetU64(2) == ctx->GetU64(16)) break;
                            ctx->SetS32(16, ctx->GetS32(16) + -16);
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8L)));
                    }
                    ctx->SetU64(31, 1854932UL);
                    // The block is freed from its header, 16 bytes before the buffer, so the count
                    // word goes with it.
                    ctx->SetS32(4, ctx->GetS32(4) + -16);
                    sub_003C0540(ctx, ram);
                    // Offset 8 is cleared so the object no longer refers to the freed block.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8L), ctx->GetU32(0));
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 1854948UL);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 8932L), ctx->GetU32(0));
                sub_003C0480(ctx, ram);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 48L)));
            bool g = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 44L), ctx->GetU32(0));
            if (!g)
            {
                ctx->SetU64(31, 1854968UL);
                ctx->SetS32(5, 3);
                sub_002521E0(ctx, ram);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 52L)));
            bool h = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 48L), ctx->GetU32(0));
            if (!h)
            {
                ctx->SetU64(31, 1854988UL);
                ctx->SetS32(5, 3);
                sub_002521E0(ctx, ram);
            }
            // The last field needs no release call and is only zeroed.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 52L), ctx->GetU32(0));
            // Restore the saved registers and pop the frame in reverse of the prologue, then
            // return to the address that was saved in register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64L)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48L)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32L)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16L)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
