/*
 * Runs a guest routine over a CpuContext register file and guest RAM. It opens a 144-byte stack
 * frame, saves registers 16 to 22 and register 31, and restores them before handing control back
 * through RuntimeDispatcher.OnReturn. When incoming register 5 is nonzero, it calls sub_00215868
 * several times to read 16-bit values, combines them into arguments for sub_00215D90 and an
 * indirect call, and may then build two three-byte records on the stack from fields, table entries
 * and range checks for sub_00255790, sub_00255750 and sub_00211978. That path ends with
 * sub_00214098 on the incoming register 4 value. Before each call, register 31 is set to the guest
 * address that follows the call site.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_00212920(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped entirely, so no frame is opened and
            // nothing needs restoring.
            if (RuntimeDispatcher.CheckEntry(0x212920, ctx, ram)) return;
            // The frame holds the saved return address at offset 16 and seven 128-bit register
            // images from 32 to 143; offsets 0 to 2 are scratch bytes for the records built later.
            ctx->SetS32(29, ctx->GetS32(29) + -144);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
            // Adding register 0, which always reads zero, is a plain copy: register 17 keeps
            // incoming register 5 and register 19 keeps incoming register 4 across every call
            // below.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(22));
            // When the copied register 5 is zero, everything up to the common restore is skipped.
            bool c = ctx->GetU64(17) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            if (!c) {
                // Register 20 keeps this base plus 132, so each later sub_00215868 call can reuse
                // the same first argument while register 5 picks a selector, 23 here.
                ctx->SetS32(4, ctx->GetS32(19) + 132);
                ctx->SetS32(5, 23);
                ctx->SetU64(31, 0x212960);
                ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
                sub_00215868(ctx, ram);
                // The result is a signed halfword read through the pointer that sub_00215868
                // returns in register 2.
                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                bool d = ctx->GetU64(3) == ctx->GetU64(0);
                // Register 16 is reloaded here because the jump to L2 lands past the common reload
                // of register 16.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
                if (d) goto L2;
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x212978);
                ctx->SetS32(5, 1);
                sub_00215868(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(5, 1);
                ctx->SetU64(31, 0x212988);
                // The halfword from the first selector-1 call goes to register 18 before the
                // second call replaces register 2; the second one goes to register 16.
                ctx->SetS32(18, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                sub_00215868(ctx, ram);
                ctx->SetS32(16, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x212998);
                ctx->SetS32(5, 23);
                sub_00215868(ctx, ram);
                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(5, 1);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                { long p = (long)ctx->GetS32(3) * (long)ctx->GetS32(17); ctx->LO = (ulong)(int)p; ctx->HI = (ulong)(int)(p >> 32); ctx->SetS32(3, (int)p); }
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                ctx->SetU64(31, 0x2129b4);
                // With 30 plus a second selector-1 value of 4, register 16 is 34 and register 6
                // gets 34 & 7 = 2, the low three bits passed to sub_00215D90.
                ctx->SetU64(6, ctx->GetU64(16) & 0x7);
                sub_00215D90(ctx, ram);
                ctx->SetU64(31, 0x2129bc);
                // The word at offset 236 goes to sub_0019ECD0, and the word its result points at
                // gives a pointer whose offset 112 halfword and offset 116 word are used next.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 236));
                sub_0019ECD0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(5, 26);
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116));
                // The call target is captured before register 4 becomes the returned pointer plus
                // the signed offset read from that halfword.
                uint e = ctx->GetU32(6);
                ctx->SetU64(31, 0x2129d4);
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(e, ctx, ram);
                // A zero result from the indirect call skips all record building and goes straight
                // to sub_00214098.
                bool f = ctx->GetU64(2) == ctx->GetU64(0);
                // The first selector-1 value becomes a word index, so 3 gives a byte offset of 12.
                ctx->SetS32(5, (int)ctx->GetU32(18) << 2);
                if (!f) {
                    ctx->SetS32(2, 0x490000);
                    // Registers 18 and 22 keep 0x490000 so the second pass can rebuild both table
                    // addresses after the calls.
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(4, 0x490000);
                    ctx->SetS32(2, ctx->GetS32(2) + 10184);
                    ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                    ctx->SetS32(4, ctx->GetS32(4) + 10224);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 196));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 200));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    // Arithmetic shifts by 4 divide the fields at 196 and 200 by 16, rounding
                    // toward negative infinity, so 0x50 becomes 5; the table entries are added
                    // next.
                    ctx->SetS32(3, ctx->GetS32(3) >> 4);
                    ctx->SetS32(2, ctx->GetS32(2) >> 4);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(7));
                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(6));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 180));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 224));
                    // Shifting left and then right by 24 sign-extends the low byte. If that
                    // differs from the full sum, the value does not fit in -128..127 and the
                    // stored byte is zeroed; for example, 200 sign-extends to -56, so byte 0
                    // becomes 0.
                    ctx->SetS32(4, (int)ctx->GetU32(3) << 24);
                    ctx->SetS32(4, ctx->GetS32(4) >> 24);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(3));
                    bool g = ctx->GetU64(4) == ctx->GetU64(3);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1, (byte)ctx->GetU32(5));
                    if (!g) {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(0));
                    }
                    // The same fit check is applied to the second record byte.
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
                    ctx->SetS32(2, ctx->GetS32(2) >> 24);
                    if (!(ctx->GetU64(2) == ctx->GetU64(5))) {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1, (byte)ctx->GetU32(0));
                    }
                    ctx->SetS32(2, 0x510000);
                    ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
                    ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                    // Adding 0xffffa6a0 wraps, so this reads the word at 0x510000 minus 0x5960;
                    // register 21 keeps 0x510000 for the second pass.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffffa6a0u));
                    // Register 2 ends as 0 only when byte 0 lies in 1..(word at +16)−2 and byte 1
                    // lies in 1..(word at +20)−2; any other case sets it to 1. With a limit of 10,
                    // byte 0 must be 1 to 8.
                    bool h = ctx->GetS64(3) <= 0L;
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2, (byte)ctx->GetU32(6));
                    if (!h) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL);
                        bool i = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1));
                        if (!i) {
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
                            ctx->SetS32(3, ctx->GetS32(2) >> 24);
                            bool j = ctx->GetS64(3) <= 0L;
                            ctx->SetS32(2, 1);
                            if (j) goto L0;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20));
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL);
                            bool k = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (k) goto L0;
                        }
                    }
                    ctx->SetS32(2, 1);
                    // Any nonzero value here means the record failed the range check, so only the
                    // field at 196 is reloaded.
                    L0:
                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 196));
                    } else {
                        // The frame base is passed as the record pointer, with the offset 180
                        // field as the first argument.
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x212ab8);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00255790(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x212ac4);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_00255750(ctx, ram);
                        // sub_00211978 runs only when sub_00255750 returns nonzero, and it
                        // receives that result; register 17 is reloaded from 196 in every branch.
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 196));
                        } else {
                            ctx->SetU64(31, 0x212ad4);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_00211978(ctx, ram);
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 196));
                        }
                    }
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(5, 1);
                    ctx->SetU64(31, 0x212ae8);
                    // The second pass repeats the record build and uses the same divide-by-16 on
                    // the field at 196.
                    ctx->SetS32(17, ctx->GetS32(17) >> 4);
                    sub_00215868(ctx, ram);
                    ctx->SetS32(16, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    // Register 18 still holds 0x490000 at this point, so this rebuilds the first
                    // table address before register 18 is overwritten below.
                    ctx->SetS32(2, ctx->GetS32(18) + 10184);
                    ctx->SetS32(5, 1);
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 200));
                    ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                    ctx->SetU64(31, 0x212b0c);
                    ctx->SetS32(18, ctx->GetS32(18) >> 4);
                    sub_00215868(ctx, ram);
                    ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(4, ctx->GetS32(22) + 10224);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                    // Register 20 is overwritten only after the last sub_00215868 call, so losing
                    // the base plus 132 copy is harmless here.
                    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 180));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                    ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(2, (int)ctx->GetU32(17) << 24);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 224));
                    ctx->SetS32(2, ctx->GetS32(2) >> 24);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(17));
                    // Byte 0 is again zeroed when its sum does not survive sign extension from 8
                    // bits.
                    bool l = ctx->GetU64(2) == ctx->GetU64(17);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1, (byte)ctx->GetU32(4));
                    if (!l) {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(0));
                    }
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
                    ctx->SetS32(2, ctx->GetS32(2) >> 24);
                    if (!(ctx->GetU64(2) == ctx->GetU64(4))) {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1, (byte)ctx->GetU32(0));
                    }
                    ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2, (byte)ctx->GetU32(5));
                    bool m = ctx->GetS64(3) <= 0L;
                    // This reloads the same limits pointer as the first pass through the saved
                    // register 21.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xffffa6a0u));
                    // The bounds logic matches the first pass, ending at L1 with 0 meaning in
                    // range.
                    if (!m) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL);
                        bool n = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1));
                        if (!n) {
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
                            ctx->SetS32(3, ctx->GetS32(2) >> 24);
                            bool o = ctx->GetS64(3) <= 0L;
                            ctx->SetS32(2, 1);
                            if (o) goto L1;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20));
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL);
                            bool p = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (p) goto L1;
                        }
                    }
                    ctx->SetS32(2, 1);
                    L1: ;
                    bool q = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // Register 5 is set to the frame base before the branch so sub_00255790
                    // receives the record pointer.
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    if (!q) {
                        ctx->SetU64(31, 0x212bbc);
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        sub_00255790(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x212bc8);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_00255750(ctx, ram);
                        // Only a nonzero handle from sub_00255750 is forwarded to sub_00211978.
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                            ctx->SetU64(31, 0x212bd8);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_00211978(ctx, ram);
                        }
                    }
                }
                ctx->SetU64(31, 0x212be0);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                // sub_00214098 runs on every path where register 5 was nonzero and the first
                // selector-23 value was nonzero.
                sub_00214098(ctx, ram);
            }
            // Paths that did not jump to L2 reload register 16 here.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            L2:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            // The return address is restored from the frame before the frame is popped, and
            // OnReturn continues at that address.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 144);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
