/*
 * Each routine runs one guest function against the shared CpuContext register file and the
 * emulated RAM. It first lets RuntimeDispatcher.CheckEntry claim the address and skip the body,
 * then works on registers and memory, and usually finishes by handing register 31 to
 * RuntimeDispatcher.OnReturn; sub_00344020 instead continues straight into sub_00344028. Arguments
 * arrive in registers 4 to 6 and results leave in register 2. Register 0 reads as zero, so adding
 * it is a plain copy and storing it clears a word. Before each direct call or CallIndirect the
 * caller loads register 31 with the resume address, so routines that make calls first reserve
 * stack space through register 29 and save register 31 and the registers 16 to 19 they use,
 * restoring them before returning.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // Function at 0x344010
        public static void sub_00344010(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00344010, ctx, ram)) return;
                // Register 3 is only a base: adding 0xFFFFA704 below wraps in 32-bit unsigned
                // arithmetic to address 0x0049A704, and the word there is returned in register 2.
                ctx->SetS32(3, 0x004A0000);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFA704));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x344020
        public static void sub_00344020(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00344020, ctx, ram)) return;
                // Stores register 4 at the address in register 2, then continues into sub_00344028
                // with register 31 untouched, so that routine's OnReturn goes straight back to
                // this routine's caller and register 4 also serves as its argument.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
            sub_00344028(ctx, ram);
            return;
        }


        // Function at 0x344028
        public static void sub_00344028(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00344028, ctx, ram)) return;
                // Opens a 32-byte frame with register 16 at offset 16 and register 31 at offset 0,
                // because both are overwritten before the matching restores at the end.
                ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x0034403C);
            // The incoming argument is kept in register 16 so that it survives the call to
            // sub_003BF960.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_003BF960(ctx, ram);
            // sub_003C0230 then receives the result of sub_003BF960 in register 4, the original
            // argument in register 5 and zero in register 6.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0034404C);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003C0230(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x344060
        public static void sub_00344060(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00344060, ctx, ram)) return;
                ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            // When the argument in register 16 is zero, both calls are skipped and only the frame
            // is unwound, so a zero argument does nothing.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            bool zero = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!zero)
            {
                ctx->SetU64(31, 0x0034407C);
                sub_003BF960(ctx, ram);
                // Calls sub_003C02F0 with the result of sub_003BF960 first and the original
                // argument second, the same order sub_00344028 uses, but it does not set register
                // 6.
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00344088);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003C02F0(ctx, ram);
            };
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x344098
        public static void sub_00344098(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00344098, ctx, ram)) return;
                // Empty routine: it returns at once and leaves register 2 as the caller left it.
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x3440A0
        public static void sub_003440A0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003440A0, ctx, ram)) return;
                ctx->SetS32(29, ctx->GetS32(29) + -16);
            // Builds the argument 0x004D0000 + 27680 = 0x004D6C20 in two steps and passes it to
            // sub_003ACF98. The 16-byte frame only holds register 31, which the call overwrites.
            ctx->SetS32(4, 0x004D0000);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x003440B4);
            ctx->SetS32(4, ctx->GetS32(4) + 27680);
            sub_003ACF98(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x3440C0
        public static void sub_003440C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003440C0, ctx, ram)) return;
                ctx->SetS32(29, ctx->GetS32(29) + -16);
            // Same pattern as sub_003440A0, but the address is 0x004D0000 + 27728 = 0x004D6C50, 48
            // bytes further on.
            ctx->SetS32(4, 0x004D0000);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x003440D4);
            ctx->SetS32(4, ctx->GetS32(4) + 27728);
            sub_003ACF98(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x3440E0
        public static void sub_003440E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003440E0, ctx, ram)) return;
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x3440E8
        public static void sub_003440E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003440E8, ctx, ram)) return;
                // Returns zero in register 2 by adding register 0 to itself; sub_003440F8,
                // sub_00344100 and sub_00344258 do the same.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x3440F0
        public static void sub_003440F0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003440F0, ctx, ram)) return;
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x3440F8
        public static void sub_003440F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003440F8, ctx, ram)) return;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x344100
        public static void sub_00344100(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00344100, ctx, ram)) return;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x344108
        public static void sub_00344108(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00344108, ctx, ram)) return;
                // Register 1 only carries the constant 0x44200000, which is moved as raw bits into
                // floating-point register 0 for the caller, so no integer-to-float conversion
                // takes place.
                ctx->SetS32(1, 0x44200000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x344118
        public static void sub_00344118(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00344118, ctx, ram)) return;
                // Same as sub_00344108, but with the bit pattern 0x43E00000.
                ctx->SetS32(1, 0x43E00000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x344128
        public static void sub_00344128(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00344128, ctx, ram)) return;
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x344130
        public static void sub_00344130(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00344130, ctx, ram)) return;
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x344138
        public static void sub_00344138(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00344138, ctx, ram)) return;
                // The 48-byte frame saves register 17 at offset 16, register 16 at offset 32 and
                // register 31 at offset 0, because all three are reused across the calls below.
                ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 0x00520000);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetS32(2, ctx->GetS32(2) + 25040);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            // Register 17 becomes the byte offset of index a0 in three word tables based at
            // 0x005261D0, 0x00525C58 and 0x00526748. For example, index 3 gives offset 12, so the
            // first slot read here is at 0x005261DC.
            ctx->SetS32(17, (int)ctx->GetU32(4) << 2);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branch1630 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(3, 0x004A0000);
            // A non-zero slot value stays in register 5 as the second argument to a target reached
            // through the object whose address is stored at 0x004A0728. The object's first word
            // points to a table holding a signed 16-bit offset at +288, which is added to the
            // object address to form register 4, and the target address at +292.
            if (!branch1630)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1832));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 288));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 292));
                uint ptr2487 = ctx->GetU32(3);
                ctx->SetU64(31, 0x0034417C);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ptr2487, ctx, ram);
                // The slot is cleared after the call, so a repeated call with the same index finds
                // zero and skips this step.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            };
            ctx->SetS32(2, 0x00520000);
            ctx->SetS32(2, ctx->GetS32(2) + 23640);
            ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(2));
            // A non-zero slot in the table at 0x00525C58 is passed alone to sub_004525B8 and then
            // cleared, mirroring the first step.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branch1704 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 0x00520000);
            if (!branch1704)
            {
                ctx->SetU64(31, 0x003441A0);
                sub_004525B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                // Register 2 is reloaded because the call may have changed it, so both paths reach
                // the final step with 0x00520000 in register 2.
                ctx->SetS32(2, 0x00520000);
            };
            // The slot at 0x00526748 + 4*index is set to -1 whether or not the other two slots
            // were non-zero.
            ctx->SetS32(3, -1);
            ctx->SetS32(2, ctx->GetS32(2) + 26440);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            // The address is formed from register 17 before that register is restored below,
            // because the restore replaces the index offset with the caller's value.
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x3441D0
        public static void sub_003441D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003441D0, ctx, ram)) return;
                ctx->SetS32(29, ctx->GetS32(29) + -32);
            // Calls sub_00463750 twice, with arguments (0x00525818, argument, 16) and then
            // (0x00525828, argument + 16, 16), so the two calls cover consecutive 16-byte ranges
            // on both sides.
            ctx->SetS32(6, 16);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, 0x00520000);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003441F4);
            ctx->SetS32(4, ctx->GetS32(4) + 22552);
            sub_00463750(ctx, ram);
            ctx->SetS32(4, 0x00520000);
            ctx->SetS32(5, ctx->GetS32(16) + 16);
            ctx->SetS32(4, ctx->GetS32(4) + 22568);
            ctx->SetU64(31, 0x00344208);
            // Register 6 is set to 16 again because the first call may have changed it.
            ctx->SetS32(6, 16);
            sub_00463750(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x344218
        public static void sub_00344218(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00344218, ctx, ram)) return;
                // Moves six 32-bit words from the address in register 4 into the area at
                // 0x00510000 + 6736 = 0x00511A50, but not contiguously: source offsets 0, 4, 8,
                // 12, 16 and 20 land at destination offsets 0, 4, 16, 20, 48 and 52. The words
                // travel as raw bits through floating-point registers 0 and 1, and register 2 ends
                // up holding 0x00511A50.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(3, 0x00510000);
            ctx->SetS32(2, ctx->GetS32(3) + 6736);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 6736, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 48, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 52, ctx->GetFpuBits(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x344258
        public static void sub_00344258(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00344258, ctx, ram)) return;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x344260
        public static void sub_00344260(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00344260, ctx, ram)) return;
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x344268
        public static void sub_00344268(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00344268, ctx, ram)) return;
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x344270
        public static void sub_00344270(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00344270, ctx, ram)) return;
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x344278
        public static void sub_00344278(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00344278, ctx, ram)) return;
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x344280
        public static void sub_00344280(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00344280, ctx, ram)) return;
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x344288
        public static void sub_00344288(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00344288, ctx, ram)) return;
                // Indexes an array of 8-byte records whose base is the word at offset 12 of the
                // object in register 4, and returns the second word of record a1. For example,
                // base 0x1000 and index 2 read the word at 0x1000 + 16 + 4 = 0x1014.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
            ctx->SetS32(5, (int)ctx->GetU32(5) << 3);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x3442A0
        public static void sub_003442A0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003442A0, ctx, ram)) return;
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x3442A8
        public static void sub_003442A8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003442A8, ctx, ram)) return;
                // An 80-byte frame saves registers 16 to 19 and 31, because the loop keeps its
                // index, the object, the second argument and the constant 1 in them across calls.
                ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            // A count of zero or less at object offset 4 skips the loop; otherwise it visits
            // indexes 0 to count - 1, with register 16 starting at zero.
            bool branch1884 = ctx->GetS64(2) <= 0L;
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            if (!branch1884)
            {
                ctx->SetS32(19, 1);
                // Each pass reads the array whose address is at object offset 8, takes the entry
                // pointer at the current index and loads that entry's first word into register 5
                // as its kind.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                while (true) {
                    ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    // The kind picks the call: 1 calls sub_00302478, 4 or 5 calls sub_00302838,
                    // and any other value, including 0, 2, 3, negatives and 6 or more, calls
                    // nothing. Either call gets the entry pointer in register 4 and the saved
                    // second argument in register 5.
                    ctx->SetU64(2, (ctx->GetS64(5) < 6L) ? (1UL) : (0UL));
                    bool branch1928 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, (ctx->GetS64(5) < 4L) ? (1UL) : (0UL));
                    if (!branch1928)
                    {
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            if (ctx->GetU64(5) == ctx->GetU64(19))
                            {
                                ctx->SetU64(31, 0x00344314);
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                sub_00302478(ctx, ram);
                            };
                        }
                        else
                        {
                            ctx->SetU64(31, 0x00344324);
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            sub_00302838(ctx, ram);
                        };
                    };
                    // The count and the array address are read again from the object on every
                    // pass, so a call that changes them affects the remaining passes.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(2)) ? (1UL) : (0UL));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    };
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                }
            };
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x344358
        public static void sub_00344358(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00344358, ctx, ram)) return;
                ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Clears the first word of the object in register 4 before handling its pointer fields
            // at offsets 32 and 36.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
            bool branch1988 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, 0x00530000);
            if (!branch1988)
            {
                // A non-zero pointer at offset 32 is passed in register 4 to the target whose
                // address is stored at 0x00530000 + 4294940708, which wraps in 32 bits to
                // 0x00529824. The field is then set to zero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940708));
                uint ptr1756 = ctx->GetU32(2);
                ctx->SetU64(31, 0x00344384);
                RuntimeDispatcher.CallIndirect(ptr1756, ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(0));
            };
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
            bool branch2004 = ctx->GetU64(6) == ctx->GetU64(0);
            // Register 5 is set to 3 before the test, so it is the second argument for the call
            // below.
            ctx->SetS32(5, 3);
            if (!branch2004)
            {
                // The word at +56 of the object in register 6 points to a table with a signed
                // 16-bit offset at +8, added to the object pointer to form register 4, and a
                // target address at +12. After the call the field at offset 36 is cleared.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 56));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                uint ptr2005 = ctx->GetU32(3);
                ctx->SetU64(31, 0x003443A8);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ptr2005, ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(0));
            };
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        // Function at 0x3443C8
        public static void sub_003443C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003443C8, ctx, ram)) return;
                // Empty routine, like the other stubs here: it returns without changing any
                // register.
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
