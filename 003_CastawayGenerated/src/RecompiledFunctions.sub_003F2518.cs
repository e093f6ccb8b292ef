/*
 * Finds an entry in a table of 0xD0-byte entries using the same two index routes as sub_003F2340.
 * It returns in F0 the raw word at the entry's +0x60 if the entry's word at +0xC4 equals 1, and
 * 0.0 otherwise. The entry address is written into a0, so the caller's a0 value is lost. In the
 * single-bit route, a1 is overwritten with the index. No stack frame is built because nothing is
 * called.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_003F2518(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003F2518, ctx, ram)) return;
            ctx->SetS32(2, 0x00020000);
            ctx->SetU64(2, ctx->GetU64(2) | 0xFFul);
            ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
            // If a1 has any bit of 0x000200FF set, the index comes from the word at a0+0x08;
            // otherwise it comes from the switch.
            bool byFlagMask = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, -1);
            bool found;
            if (byFlagMask)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x08u));
                // -1 in the word at a0+0x08 means there is no index. In that case register 2
                // becomes zero and the bit test fails.
                bool noIndex = ctx->GetU64(6) == ctx->GetU64(2);
                ctx->SetS32(2, 0xD0);
                if (!noIndex)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4Cu));
                    long p = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)p;
                    ctx->HI = (ulong)(int)(p >> 32);
                    ctx->SetS32(2, (int)p);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x38u));
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
                // The index is used only if the candidate entry's word at +0x38 and a1 share a set
                // bit.
                found = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 0xD0);
                if (found)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4Cu));
                    long p = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)p;
                    ctx->HI = (ulong)(int)(p >> 32);
                    ctx->SetS32(2, (int)p);
                    // The entry address (base + index * 0xD0, low 32 bits) replaces a0. For
                    // example, base 0x1000 with index 2 gives 0x11A0.
                    ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(2));
                }
            }
            else
            {
                int slot;
                // Only one of the nine bits from 0x100 to 0x10000 may be set, giving slots 0 to 8.
                // Any other value gives -1, which counts as not found.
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
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x40u) + slot);
                }
                else
                {
                    ctx->SetS32(5, -1);
                }
                ctx->SetS32(2, -1);
                found = ctx->GetU64(5) != ctx->GetU64(2);
                ctx->SetS32(2, 0xD0);
                if (found)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4Cu));
                    long p = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)p;
                    ctx->HI = (ulong)(int)(p >> 32);
                    ctx->SetS32(2, (int)p);
                    ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(2));
                }
            }
            if (!found)
            {
                // If no entry is found, a0 becomes zero, which skips the state test below.
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            }

            // Sets the default result of 0.0 before testing the entry.
            ctx->SetFpuBits(0, ctx->GetU32(0));
            bool hasEntry = ctx->GetU64(4) != ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (hasEntry)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xC4u));
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    // Copies the word at +0x60 into F0 bit for bit, with no integer-to-float
                    // conversion.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x60u));
                }
            }
            // Returns through the dispatcher to the address in register 31, which this function
            // never changes.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
