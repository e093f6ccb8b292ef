/*
 * Two register-level routines that run on a CpuContext and the emulated PS2 memory. In each,
 * register 29 is the stack pointer, register 31 holds the return address, and register 2 carries
 * call results. Registers 16 to 18 are saved to a stack frame in the prologue, so they survive
 * nested calls, and are reloaded before RuntimeDispatcher.OnReturn. sub_001BE9B8 takes an object
 * from a global word and passes it through helper calls. It then makes several table-driven
 * indirect calls and maps the last result to 3, -1 or 7. sub_001BEAB8 resets and seeds fields of
 * the object passed in register 4, then writes a global halfword.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        /// <summary>
        /// Object comes from a global word. The caller's register 6 is kept in register 18 and
        /// passed as register 5 to every indirect call. Returns 3, -1 or 7 in register 2.
        /// </summary>
        public static unsafe void sub_001BE9B8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the whole body, including the stack frame setup, is
            // skipped.
            if (RuntimeDispatcher.CheckEntry(0x1BE9B8, ctx, ram)) return;
            // Opens a 64-byte frame. Offsets 0, 16, 32 and 48 hold register 31, then registers 18,
            // 17 and 16, and are read back in reverse at the end.
            ctx->SetS32(29, ctx->GetS32(29) + (int)-64);
            ctx->SetS32(2, (int)unchecked((int)0x510000));
            Ps2Memory.Write128(ctx, ram,(uint)((ctx->GetU32(29)) + (uint)48), ctx->GetVec(16));
            // 0x510000 + 0xFFFFA6AC wraps in 32 bits to 0x50A6AC. The word there is the object
            // kept in register 16.
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram,(uint)(((ctx->GetU32(2)) + (uint)0xFFFFA6AC)))));
            Ps2Memory.Write128(ctx, ram,(uint)((ctx->GetU32(29)) + (uint)16), ctx->GetVec(18));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram,(uint)((ctx->GetU32(29)) + (uint)32), ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram,(uint)((ctx->GetU32(29)) + (uint)0), (ulong)ctx->GetU64(31));
            // Register 31 is set to the resume address before each call, the way a jump-and-link
            // would set it.
            ctx->SetU64(31, unchecked((ulong)(int)0x1BE9E0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // First call gets the object in register 4 and the caller's register 5 unchanged.
            sub_00251578(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, unchecked((ulong)(int)0x1BE9F0));
            // The first call's result is parked in register 17, because register 2 is overwritten
            // by the next call.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00251578(ctx, ram);
            ctx->SetU64(31, unchecked((ulong)(int)0x1BE9F8));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // Its result replaces register 16 and becomes the object for all later dispatches.
            sub_00250DD0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // Dispatch pattern: the object's first word points to a table. Each entry has a signed
            // 16-bit offset, added to the object pointer to form register 4, followed 4 bytes
            // later by a 32-bit target address for CallIndirect.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram,(uint)((ctx->GetU32(16))))));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram,(uint)(((ctx->GetU32(3)) + (uint)32)))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram,(uint)(((ctx->GetU32(3)) + (uint)36)))));
            ctx->SetU64(31, unchecked((ulong)(int)0x1BEA14));
            ctx->SetS32(4, (int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            // Signed 64-bit compare: a result of 2 or less, including negatives, takes the block
            // below, and 3 or more skips it.
            ctx->SetU64(2, (ulong)((ctx->GetS64(2)) < (long)((long)3) ? 1u : 0u));
            bool isBelow = (ulong)(ctx->GetU64(2)) != (ulong)((ulong)0);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            if (isBelow)
            {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram,(uint)((ctx->GetU32(16))))));
            // The entry at table offset 40 gets 3 in register 6. Afterwards, the entry at offset
            // 32 is called again.
            ctx->SetS32(6, (int)(int)((int)(3)));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram,(uint)(((ctx->GetU32(3)) + (uint)40)))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram,(uint)(((ctx->GetU32(3)) + (uint)44)))));
            ctx->SetU64(31, unchecked((ulong)(int)0x1BEA38));
            ctx->SetS32(4, (int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            // The table pointer is reread from the object instead of reused from register 3, so
            // each dispatch sees the object's current first word.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram,(uint)((ctx->GetU32(16))))));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram,(uint)(((ctx->GetU32(3)) + (uint)32)))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram,(uint)(((ctx->GetU32(3)) + (uint)36)))));
            ctx->SetU64(31, unchecked((ulong)(int)0x1BEA50));
            ctx->SetS32(4, (int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram,(uint)((ctx->GetU32(16))))));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // Entry at table offset 64 is called with 0 in register 6. Its result in register 2 is
            // the value classified below.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram,(uint)(((ctx->GetU32(3)) + (uint)64)))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram,(uint)(((ctx->GetU32(3)) + (uint)68)))));
            ctx->SetU64(31, unchecked((ulong)(int)0x1BEA6C));
            ctx->SetS32(4, (int)(ctx->GetS32(16)) + (int)(ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            ctx->SetS32(3, (int)(int)((int)((int)(unchecked((int)0x5C0000)))));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            // 0x5C0000 + 0xFFFF8598 wraps to 0x5B8598. The thresholds are the words at +24 and +8
            // of that address.
            ctx->SetS32(3, (int)(ctx->GetS32(3)) + (int)(int)((int)(unchecked((int)0xFFFF8598))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram,(uint)(((ctx->GetU32(3)) + (uint)24)))));
            ctx->SetU64(2, (ulong)((ctx->GetS64(5)) < (ctx->GetS64(2)) ? 1u : 0u));
            ctx->SetS32(4, (int)(int)((int)((int)(3))));
            // Example with word +8 = 10 and word +24 = 20: value 5 gives 3, 15 gives -1, and 25
            // gives 7. A value equal to a threshold counts as not below it.
            if ((ulong)(ctx->GetU64(2)) != (ulong)((ulong)0))
            {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram,(uint)(((ctx->GetU32(3)) + (uint)8)))));
            ctx->SetS32(2, (int)(int)((int)((int)(-1))));
            ctx->SetU64(3, (ulong)((ctx->GetS64(5)) < (ctx->GetS64(3)) ? 1u : 0u));
            if ((ulong)(ctx->GetU64(3)) != (ulong)((ulong)0))
            {
            // Register 4 was preloaded with 3, so this copy yields 3 only when the value is below
            // the lower word.
            ctx->SetU64(2, ctx->GetU64(4));
            }
            }
            else
            {
            // Value at or above the word at +24.
            ctx->SetS32(2, (int)(int)((int)((int)(7))));
            }
            // Restores registers 16 to 18 and 31 from the frame before releasing it, so the
            // caller's values come back unchanged.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram,(uint)((ctx->GetU32(29)) + (uint)48)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram,(uint)((ctx->GetU32(29)) + (uint)32)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram,(uint)((ctx->GetU32(29)) + (uint)16)));
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram,(uint)((ctx->GetU32(29)) + (uint)0)));
            ctx->SetS32(29, (int)(ctx->GetS32(29)) + (int)64);
            // Control leaves through the dispatcher with the restored register 31, not by a plain
            // return.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Resets the object whose address arrives in register 4, kept in register 17. Fields are
        /// cleared first, then seeded with constants and helper results, so later writes into the
        /// cleared range are not undone.
        /// </summary>
        public static unsafe void sub_001BEAB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1BEAB8, ctx, ram)) return;
            // 48-byte frame: register 31 at 0, register 17 at 16, register 16 at 32.
            ctx->SetS32(29, ctx->GetS32(29) + (int)-48);
            ctx->SetS32(3, (int)(int)((int)((int)(47))));
            Ps2Memory.Write128(ctx, ram,(uint)((ctx->GetU32(29)) + (uint)16), ctx->GetVec(17));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram,(uint)((ctx->GetU32(29)) + (uint)32), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram,(uint)((ctx->GetU32(29)) + (uint)0), (ulong)ctx->GetU64(31));
            ctx->SetS32(2, (ctx->GetS32(17)) + (int)(150));
            // Counter starts at 47 and the pointer at object+150, moving down 2 bytes per pass.
            // After 48 passes, halfwords from +150 down to +56 are zero, ending with the counter
            // at -1.
            do
            {
                Ps2Memory.Write16(ctx, ram,(uint)((ctx->GetU32(2))), unchecked((ushort)ctx->GetU32(0)));
                ctx->SetS32(3, (int)(ctx->GetS32(3)) + (int)(int)((int)(unchecked((int)0xFFFFFFFF))));
                ctx->SetS32(2, (int)(ctx->GetS32(2)) + (int)(int)((int)(unchecked((int)0xFFFFFFFE))));
            } while ((ctx->GetS64(3)) >= (long)((long)0));

            ctx->SetS32(2, (int)unchecked((int)0x4B0000));
            ctx->SetS32(3, (int)unchecked((int)0x4B0000));
            // Six signed halfwords at 0x4B6730 to 0x4B673A are loaded into registers 5 to 10 as
            // arguments for sub_001E0D60.
            ctx->SetS32(5, (int)unchecked((short)Ps2Memory.Read16(ctx, ram,(uint)(((ctx->GetU32(2)) + (uint)0x6730)))));
            ctx->SetS32(16, (int)(int)((int)((int)(2))));
            ctx->SetS32(2, (int)unchecked((int)0x4B0000));
            ctx->SetS32(6, (int)unchecked((short)Ps2Memory.Read16(ctx, ram,(uint)(((ctx->GetU32(3)) + (uint)0x6732)))));
            ctx->SetS32(7, (int)unchecked((short)Ps2Memory.Read16(ctx, ram,(uint)(((ctx->GetU32(2)) + (uint)0x6734)))));
            ctx->SetS32(3, (int)unchecked((int)0x4B0000));
            ctx->SetS32(2, (int)unchecked((int)0x4B0000));
            // 8500 is stored at +172 just before the call. Register 11 keeps the same value.
            ctx->SetS32(11, (int)(int)((int)((int)(8500))));
            ctx->SetS32(8, (int)unchecked((short)Ps2Memory.Read16(ctx, ram,(uint)(((ctx->GetU32(2)) + (uint)0x6736)))));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(2, (int)unchecked((int)0x4B0000));
            ctx->SetS32(9, (int)unchecked((short)Ps2Memory.Read16(ctx, ram,(uint)(((ctx->GetU32(3)) + (uint)0x6738)))));
            ctx->SetS32(10, (int)unchecked((short)Ps2Memory.Read16(ctx, ram,(uint)(((ctx->GetU32(2)) + (uint)0x673A)))));
            // Halfword +88 holds 2 while sub_001E0D60 and sub_00262AD0 run and is cleared right
            // after.
            Ps2Memory.Write16(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)88), unchecked((ushort)ctx->GetU32(16)));
            Ps2Memory.Write32(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)176), unchecked((uint)ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)180), unchecked((uint)ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)212), unchecked((uint)ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)216), unchecked((uint)ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)196), unchecked((uint)ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)156), unchecked((uint)ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)184), unchecked((uint)ctx->GetU32(0)));
            ctx->SetU64(31, unchecked((ulong)(int)0x1BEB54));
            Ps2Memory.Write32(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)172), unchecked((uint)ctx->GetU32(11)));
            sub_001E0D60(ctx, ram);
            ctx->SetS32(5, unchecked((int)0xFFFFFFFF));
            ctx->SetS32(2, unchecked((int)0x590000));
            Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(17)) + 92), unchecked((ushort)ctx->GetU32(5)));
            // 0x590000 + 0xFFFFD9B8 wraps to 0x58D9B8. Adding 0xD38 reads the word at 0x58E6F0,
            // whose low half goes to +86.
            ctx->SetS32(2, (int)(ctx->GetS32(2)) + (int)(int)((int)(unchecked((int)0xFFFFD9B8))));
            ctx->SetS32(4, (int)(int)((int)((int)(1))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram,(uint)(((ctx->GetU32(2)) + (uint)0xD38)))));
            Ps2Memory.Write16(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)80), unchecked((ushort)ctx->GetU32(16)));
            Ps2Memory.Write16(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)86), unchecked((ushort)ctx->GetU32(3)));
            Ps2Memory.Write16(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)134), unchecked((ushort)ctx->GetU32(5)));
            ctx->SetU64(31, unchecked((ulong)(int)0x1BEB80));
            Ps2Memory.Write16(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)90), unchecked((ushort)ctx->GetU32(4)));
            // Called with 1 in register 4 and -1 in register 5, not with the object. Its result is
            // stored at +188.
            sub_00262AD0(ctx, ram);
            Ps2Memory.Write16(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)88), unchecked((ushort)ctx->GetU32(0)));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, unchecked((ulong)(int)0x1BEB90));
            Ps2Memory.Write32(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)188), unchecked((uint)ctx->GetU32(2)));
            // Called with the object restored to register 4.
            sub_001E0C50(ctx, ram);
            Ps2Memory.Write32(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)160), unchecked((uint)ctx->GetU32(0)));
            ctx->SetS32(2, (int)(int)((int)((int)(3))));
            Ps2Memory.Write16(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)96), unchecked((ushort)ctx->GetU32(2)));
            ctx->SetU64(31, unchecked((ulong)(int)0x1BEBA4));
            ctx->SetS32(4, (int)(int)((int)((int)(60))));
            // Called with 60. Its result is passed straight to sub_001A07A8, and that result is
            // stored at +168.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, unchecked((ulong)(int)0x1BEBAC));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_001A07A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)168), unchecked((uint)ctx->GetU32(2)));
            ctx->SetS32(3, (int)(int)((int)((int)(4))));
            // Clears words +32, +40, +44, +48 and +52 and halfword +36, all below the range the
            // loop cleared.
            Ps2Memory.Write32(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)52), unchecked((uint)ctx->GetU32(0)));
            ctx->SetS32(2, unchecked((int)0x490000));
            Ps2Memory.Write32(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)32), unchecked((uint)ctx->GetU32(0)));
            Ps2Memory.Write16(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)36), unchecked((ushort)ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)40), unchecked((uint)ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)44), unchecked((uint)ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram,(uint)((ctx->GetU32(17)) + (uint)48), unchecked((uint)ctx->GetU32(0)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram,(uint)((ctx->GetU32(29)) + (uint)32)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram,(uint)((ctx->GetU32(29)) + (uint)16)));
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram,(uint)((ctx->GetU32(29)) + (uint)0)));
            // Global halfword 0x4928A8 is set to 4 after the saved registers are reloaded.
            // Registers 2 and 3 are not among them, so the address and value are still intact.
            Ps2Memory.Write16(ctx, ram,(uint)(((ctx->GetU32(2)) + (uint)0x28A8)), unchecked((ushort)ctx->GetU32(3)));
            ctx->SetS32(29, (int)(ctx->GetS32(29)) + (int)48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
