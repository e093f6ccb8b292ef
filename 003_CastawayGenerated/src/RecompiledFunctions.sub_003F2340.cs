/*
 * Clamps the float in F12 to the range 0.0 to 1.0, then finds an entry in a table of 0xD0-byte
 * entries whose base is the word at a0+0x4C. If the entry exists and its word at +0xC4 equals 1,
 * it calls sub_00403940 with a1 set to the entry address, a2 set to 1 and the clamped F12. The
 * entry index comes from one of two places, chosen by a1: the word at a0+0x08, or the word at
 * a0+0x40 plus a slot number taken from a single bit of a1. A 16-byte stack frame keeps the return
 * address safe across the call.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Inputs are emulated registers: a0 (4) points at the owning structure, a1 (5) selects the
        /// entry, and F12 holds the value to clamp. Registers 1, 2, 3, 5, 6 and F0 are overwritten.
        /// </summary>
        public static void sub_003F2340(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the whole body is skipped.
            if (RuntimeDispatcher.CheckEntry(0x003F2340, ctx, ram)) return;
            // Copies the zero register's bits into F1, giving 0.0 as the lower bound.
            ctx->SetFpuBits(1, ctx->GetU32(0));
            ctx->SetS32(29, ctx->GetS32(29) - 16);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[1]);
            bool belowLower = ctx->Cop1Condition;
            // Register 31 is saved at the new stack top because the later call overwrites it, and
            // every exit path reloads it from there.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (belowLower)
            {
                ctx->SetFpuBits(12, ctx->GetFpuBits(1));
            }
            // 0x3F800000 is the IEEE-754 bit pattern for 1.0 and becomes the upper bound in F0.
            // For example, F12 = 1.5 becomes 1.0, and F12 = -0.2 becomes 0.0.
            ctx->SetS32(1, 0x3F800000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            }
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(12, ctx->GetFpuBits(1));
            }

            // The mask is 0x000200FF, covering bits 0-7 and bit 17. If a1 has any of these bits
            // set, the index is read from a0+0x08; otherwise a1 goes to the single-bit switch.
            ctx->SetS32(2, 0x00020000);
            ctx->SetU64(2, ctx->GetU64(2) | 0xFFul);
            ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
            bool byFlagMask = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, -1);
            bool found;
            if (byFlagMask)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x08u));
                bool noIndex = ctx->GetU64(6) == ctx->GetU64(2);
                // 0xD0 is the byte stride between entries. It is loaded before the branch so that
                // both outcomes have it.
                ctx->SetS32(2, 0xD0);
                if (!noIndex)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4Cu));
                    // The signed product is also written to LO and HI, each sign-extended to 64
                    // bits. Only the low 32 bits become the offset, so index 3 gives 3 * 0xD0 =
                    // 0x270.
                    long p = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)p;
                    ctx->HI = (ulong)(int)(p >> 32);
                    ctx->SetS32(2, (int)p);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x38u));
                }
                else
                {
                    // With an index of -1, register 2 becomes zero, so the bit test below fails.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
                // The index is accepted only if the entry's word at +0x38 shares a set bit with
                // a1.
                found = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 0xD0);
                if (found)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4Cu));
                }
            }
            else
            {
                int slot;
                // Each case maps one bit of a1 to a slot from 0 to 8. For example, a1 = 0x400
                // gives slot 2. Zero, or a value with several of these bits set, gives -1.
                switch (ctx->GetU64(5))
                {
                    case 0x00000100: slot = 0; break;
                    case 0x00000200: slot = 1; break;
                    case 0x00000400: slot = 2; break;
                    case 0x00000800: slot = 3; break;
                    case 0x00001000: slot = 4; break;
                    case 0x00002000: slot = 5; break;
                    case 0x00004000: slot = 6; break;
                    case 0x00008000: slot = 7; break;
                    case 0x00010000: slot = 8; break;
                    default: slot = -1; break;
                }
                if (slot >= 0)
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x40u) + slot);
                }
                else
                {
                    ctx->SetS32(6, -1);
                }
                ctx->SetS32(2, -1);
                // An index of -1 counts as not found, including when the word at a0+0x40 plus the
                // slot happens to sum to -1.
                found = ctx->GetU64(6) != ctx->GetU64(2);
                ctx->SetS32(2, 0xD0);
                if (found)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4Cu));
                }
            }

            if (found)
            {
                long p = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)p;
                ctx->HI = (ulong)(int)(p >> 32);
                ctx->SetS32(2, (int)p);
                // The entry address is the table base plus index * 0xD0, truncated to 32 bits.
                ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(2));
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            }

            bool hasEntry = ctx->GetU64(5) != ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (hasEntry)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xC4u));
                bool stateMatches = ctx->GetU64(3) == ctx->GetU64(2);
                // The return address is reloaded before the branch so it is correct whether or not
                // the call happens.
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                if (stateMatches)
                {
                    // The return address is set to a point inside this function's own address
                    // range.
                    ctx->SetU64(31, 0x003F2504ul);
                    ctx->SetS32(6, 1);
                    sub_00403940(ctx, ram);
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                }
            }
            else
            {
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
            // Releases the 16-byte frame and returns through the dispatcher to the restored return
            // address.
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
