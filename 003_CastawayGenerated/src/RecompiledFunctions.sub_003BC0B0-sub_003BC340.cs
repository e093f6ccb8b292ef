/*
 * Two routines share one object, passed in r4, with fixed field offsets. sub_003BC0B0 sets the
 * object up. It picks two call targets, sizes a table of 72-byte entries from r6, and allocates
 * the table through the first target. It then chains entries 1 upward into a free list of halfword
 * indices and runs several helper routines on the object. It returns 1 in r2, or 0 when the
 * allocation gives zero. sub_003BC340 pops one entry from that list (head halfword at +4102, base
 * at +4104), fills its fields from r5–r8 and returns its address. It therefore relies on the head
 * and base that sub_003BC0B0 wrote.
 */
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
{
    // Auto-generated from function at 0x003BC0B0
    // R5900 -> C# recompilation

    public static unsafe void sub_003BC0B0(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the whole body is skipped, so no
        // registers, stack or memory are touched here.
        if (RuntimeDispatcher.CheckEntry(0x003BC0B0, ctx, ram)) return;

        // Opens a 144-byte frame. r16–r21 are saved as full 128-bit values at sp+48..128 and r31
        // at sp+32, and the exit sequence restores them. The incoming r4, r8, r7, r6, r5 and r9
        // are copied into r16–r21 so they survive the calls below.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -144));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        ctx->SetU64(18, (ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        ctx->SetU64(19, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        ctx->SetU64(20, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetU64(21, (ctx->GetU64(9) + ctx->GetU64(0)));
        // Makes a call through a table. The word at offset 0 of the object points to the table.
        // The signed halfword at table+56 is added to the object address to form r4, and the word
        // at table+60 is the call target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
        uint temp_r31 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(3916028));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(temp_r31, ctx, ram);
        ctx->SetS32(2, (int)(60 << 16));
        ctx->SetS32(3, (int)(60 << 16));
        // The caller's pair (r7, r8) is stored only when both are non-zero. If either is zero,
        // both fields are replaced by the fallback pair.
        if (ctx->GetU64(18) != ctx->GetU64(0) && ctx->GetU64(17) != ctx->GetU64(0)) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4092, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4096, ctx->GetU32(17));
        } else {
            // The fallback values are 60<<16 minus 4000 and minus 3944. The word at +4092 is used
            // later as a call target, so it must be a callable address.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -4000));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + -3944));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4092, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4096, ctx->GetU32(3));
        }
        ctx->SetS32(4, (int)(0 + 72));
        // Stores min(r5, 256) at +4116 as an unsigned compare. For example, r5 = 300 stores 256
        // and r5 = 100 stores 100.
        ctx->SetU64(5, ((ctx->GetU64(20) < 257) ? 1UL : 0UL));
        {
            // Mirrors R5900 unsigned division: LO receives the quotient, HI the remainder, and a
            // zero divisor gives LO = all ones and HI = the dividend.
            uint dividend = (uint)ctx->GetU32(19);
            uint divisor  = (uint)ctx->GetU32(4);
            if (divisor == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFF; ctx->HI = (ulong)(int)dividend; }
            else { ctx->LO = (ulong)(int)(dividend / divisor); ctx->HI = (ulong)(int)(dividend % divisor); }
        }
        ctx->SetS32(2, (int)(0 + 256));
        if (ctx->GetU64(5) != 0)
            ctx->SetU64(2, ctx->GetU64(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4116, ctx->GetU32(2));
        // The divisor is the constant 72 loaded just above, so this break-7 divide trap is not
        // reached.
        if ((ctx->GetU64(4) == ctx->GetU64(0))) RuntimeDispatcher.Break(ctx, ram, 7u);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4092));
        // The entry count is r6/72 - 1; it is stored at +4120, and count*72 bytes are requested.
        // For example, r6 = 7200 gives quotient 100, count 99, and a request of 7128 bytes in r4.
        ctx->SetU64(3, ctx->LO);
        ctx->SetS32(3, (int)(ctx->GetS32(3) + -1));
        {
            var r = (long)((long)(int)ctx->GetS32(3) * (long)(int)ctx->GetS32(4));
            ctx->LO = (ulong)(int)r;
            ctx->HI = (ulong)(int)(r >> 32);
        }
        ctx->SetU64(4, ctx->LO);
        temp_r31 = ctx->GetU32(2);
        // r31 gets the guest address after the call before each call. The callee hands r31 to
        // RuntimeDispatcher.OnReturn, as both methods here do.
        ctx->SetU64(31, (ulong)(3916136));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4120, ctx->GetU32(3));
        RuntimeDispatcher.CallIndirect(temp_r31, ctx, ram);
        // The allocation result is stored at +4104 as the table base. When it is zero, the
        // function returns 0 in r2 and skips all further setup.
        bool allocated = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4104, ctx->GetU32(2));
        if (!allocated) {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        } else {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4120));
            // The free-list head at +4102 starts at index 1, and index 0 serves as the end-of-list
            // marker in both methods.
            ctx->SetS32(2, (int)(0 + 1));
            ctx->SetS32(6, (int)(0 + 1));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 4102, (ushort)ctx->GetU32(2));
            ctx->SetU64(3, ((ctx->GetU64(6) < ctx->GetU64(5)) ? 1UL : 0UL));
            ctx->SetS32(17, (int)(ctx->GetS32(16) + 8320));
            ctx->SetS32(18, (int)(ctx->GetS32(29) + 16));
            ctx->SetS32(19, (int)(ctx->GetS32(16) + 8384));
            ctx->SetS32(20, (int)(ctx->GetS32(16) + 8));
            // Writes each entry's first halfword as the index of the next entry, and writes 0 for
            // the last one. For example, with count = 4: entry 1 holds 2, entry 2 holds 3, and
            // entry 3 holds 0. The loop body runs only when count > 1.
            if ((ctx->GetU64(3) != ctx->GetU64(0))) {
                ctx->SetS32(7, (int)(0 + 72));
                do {
                    {
                        var r = (long)((long)(int)ctx->GetS32(6) * (long)(int)ctx->GetS32(7));
                        ctx->LO = (ulong)(int)r;
                        ctx->HI = (ulong)(int)(r >> 32);
                    }
                    ctx->SetS32(4, (int)(long)ctx->LO);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4104));
                    ctx->SetS32(2, (int)(ctx->GetS32(5) + -1));
                    ctx->SetU64(2, ((ctx->GetU64(6) < ctx->GetU64(2)) ? 1UL : 0UL));
                    // isLast is true when index r6 has reached count - 1; that entry's link
                    // becomes 0 while r6 still advances by one.
                    bool isLast = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
                    if (!isLast) {
                        ctx->SetS32(2, (int)(ctx->GetS32(6) + 1));
                        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                    } else {
                        ctx->SetS32(3, (int)(ctx->GetS32(6) + 1));
                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 0, (ushort)ctx->GetU32(2));
                    ctx->SetU64(6, (ctx->GetU64(3) & 65535UL));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4120));
                    ctx->SetU64(2, ((ctx->GetU64(6) < ctx->GetU64(5)) ? 1UL : 0UL));
                } while ((ctx->GetU64(2) != ctx->GetU64(0)));
            }
            // Resets the counter that sub_003BC340 increments on each call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4112, ctx->GetU32(0));
            ctx->SetU64(31, (ulong)((ulong)0 | 3916276UL));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003DB680(ctx, ram);
            // Each float register gets a fixed bit pattern. An upper half is set with a shifted
            // immediate, a low half is ORed in, and the result is moved into the FPU register.
            ctx->SetS32(1, 1124007936);
            ctx->SetFpuBits(10, ctx->GetU32(1));
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(11, ctx->GetU32(1));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(1, 1051328512);
            ctx->SetU64(1, (ctx->GetU64(1) | 43691UL));
            ctx->SetFpuBits(9, ctx->GetU32(1));
            ctx->SetS32(1, 1050214400);
            ctx->SetU64(1, (ctx->GetU64(1) | 5767UL));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(1, 1058406400);
            ctx->SetU64(1, (ctx->GetU64(1) | 17826UL));
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(1, 1038680064);
            ctx->SetU64(1, (ctx->GetU64(1) | 30933UL));
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetS32(1, -1105854464);
            ctx->SetU64(1, (ctx->GetU64(1) | 61447UL));
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->SetS32(1, -1097596928);
            ctx->SetU64(1, (ctx->GetU64(1) | 14680UL));
            ctx->SetFpuBits(4, ctx->GetU32(1));
            ctx->SetS32(1, 1054801920);
            ctx->SetU64(1, (ctx->GetU64(1) | 45403UL));
            ctx->SetFpuBits(5, ctx->GetU32(1));
            ctx->SetS32(1, 1058865152);
            ctx->SetU64(1, (ctx->GetU64(1) | 28836UL));
            ctx->SetFpuBits(6, ctx->GetU32(1));
            ctx->SetS32(1, -1090322432);
            ctx->SetU64(1, (ctx->GetU64(1) | 55050UL));
            ctx->SetFpuBits(7, ctx->GetU32(1));
            ctx->SetS32(1, -1110704128);
            ctx->SetU64(1, (ctx->GetU64(1) | 52429UL));
            ctx->SetFpuBits(8, ctx->GetU32(1));
            // Builds a 32-byte stack block: {0, f10, f10, 0} at sp+0..15 and {f11, f9, f9, f11} at
            // sp+16..31. Later calls are passed sp and sp+16.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(10));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(9));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetFpuBits(11));
            // f0..f8 fill a 3x3 block at +8320 in rows 16 bytes apart. Consecutive registers go
            // down a column: f0, f1 and f2 go to +8320, +8336 and +8352. These stores come after
            // sub_003DB680 has run on the same base, so they replace whatever it left in these
            // nine words.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8320, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8336, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8352, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8324, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8340, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8356, ctx->GetFpuBits(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8328, ctx->GetFpuBits(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8344, ctx->GetFpuBits(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8360, ctx->GetFpuBits(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(10));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(11));
            ctx->SetU64(31, (ulong)((ulong)0 | 3916492UL));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(9));
            // Called with r4 = object+8320 and r5 = sp.
            sub_003DBDE0(ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)((ulong)0 | 3916504UL));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            // Called with r4 = object+8320 and r5 = sp+16, the second half of the stack block.
            sub_003C7DA8(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)((ulong)0 | 3916516UL));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            // Called with r4 = object+8384 and r5 = object+8320.
            sub_003C7878(ctx, ram);
            ctx->SetU64(31, (ulong)((ulong)0 | 3916524UL));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003BF0C8(ctx, ram);
            // Clears the first word of 511 slots spaced 8 bytes apart, from object+4088 down to
            // object+8. The counter runs 510..0 and stops once it goes negative after the
            // decrement.
            ctx->SetS32(2, (int)(ctx->GetS32(20) + 4080));
            ctx->SetS32(3, (int)(0 + 510));
            bool more;
            do {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(0));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + -1));
                more = ctx->GetS64(3) >= 0;
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -8));
            } while (more);
            ctx->SetS32(2, (int)(0 + 1));
            // Stores the caller's original r9 at +8448 and sets the +4108 word to 1. r2 = 1 is the
            // success result.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8448, ctx->GetU32(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4108, ctx->GetU32(2));
        }
        // Restores r16–r21 and r31 from the frame and pops the 144 bytes, on both the success and
        // the failure path.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 144));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Auto-generated from function at 0x003BC340
    // R5900 -> C# recompilation

    public static unsafe void sub_003BC340(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003BC340, ctx, ram)) return;

        // r9 holds the object for the rest of the routine, and r5 is cut to its low byte before it
        // is stored at +70.
        ctx->SetU64(9, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(9) + 4102));
        bool hasFree = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(5, (ctx->GetU64(5) & 255UL));
        // When the head is non-zero, the entry at base + head*72 is popped. Its first halfword,
        // the next index, becomes the new head, and the popped index stays in r10. When the head
        // is zero, r10 stays 0.
        if (!hasFree) {
            ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
        } else {
            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(9) + 4102));
            ctx->SetS32(2, (int)(0 + 72));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4104));
            {
                var r = (long)((long)(int)ctx->GetS32(4) * (long)(int)ctx->GetS32(2));
                ctx->LO = (ulong)(int)r;
                ctx->HI = (ulong)(int)(r >> 32);
            }
            ctx->SetS32(2, (int)(long)ctx->LO);
            ctx->SetU64(10, (ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(9) + 4102, (ushort)ctx->GetU32(4));
        }
        // Turns the popped index into an entry address, base + index*72, or 0 when no index was
        // popped.
        ctx->SetU64(4, (ctx->GetU64(10) & 65535UL));
        bool isEmpty = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(0 + 72));
        if (!isEmpty) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4104));
            {
                var r = (long)((long)(int)ctx->GetS32(4) * (long)(int)ctx->GetS32(2));
                ctx->LO = (ulong)(int)r;
                ctx->HI = (ulong)(int)(r >> 32);
            }
            ctx->SetS32(2, (int)(long)ctx->LO);
            ctx->SetS32(4, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
        } else {
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // The counter at +4112 is incremented on every call, whether or not an entry was obtained.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4112));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
        bool noSource = ctx->GetU64(7) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 4112, ctx->GetU32(2));
        // Computes r7's entry index as (r7 - base)/72 without a divide. 0x38E38E39 times 9 is 1
        // modulo 2^32, so the low-word product divides an exact multiple of 9, and >>3 divides by
        // 8. For example, r7 = base+360 gives 360*0x38E38E39 mod 2^32 = 40, and 40>>3 = 5.
        if (!noSource) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4104));
            ctx->SetS32(3, 954400768);
            ctx->SetU64(3, (ctx->GetU64(3) | 36409UL));
            ctx->SetS32(2, (int)(ctx->GetS32(7) - ctx->GetS32(2)));
            {
                var r = (long)((long)(int)ctx->GetS32(2) * (long)(int)ctx->GetS32(3));
                ctx->LO = (ulong)(int)r;
                ctx->HI = (ulong)(int)(r >> 32);
            }
            ctx->SetS32(2, (int)(long)ctx->LO);
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 3));
            ctx->SetU64(2, (ctx->GetU64(2) & 65535UL));
        } else {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // The index from the step above, or 0 when r7 is zero, goes into the entry's halfword at
        // +24.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 24, (ushort)ctx->GetU32(2));
        ctx->SetS32(7, (int)(ctx->GetS32(4) + 60));
        ctx->SetS32(3, (int)(0 + 15));
        ctx->SetS32(2, (int)(ctx->GetS32(4) + 56));
        bool moreHalves;
        // Clears 16 halfwords, from entry+56 down to entry+26. +58 is outside that range and is
        // zeroed separately below.
        do {
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0, (ushort)ctx->GetU32(0));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + -1));
            moreHalves = ctx->GetS64(3) >= 0;
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -2));
        } while (moreHalves);
        // The low byte of r6 goes to entry+68, and the byte-masked r5 to entry+70.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 68, (byte)(ctx->GetU32(6)));
        ctx->SetS32(3, (int)(ctx->GetS32(4) + 12));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 70, (byte)(ctx->GetU32(5)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 58, 0);
        ctx->SetS32(5, (int)(0 + 3));
        // f1 holds a fixed scale. Each of the four floats at r8+0, +4, +8 and +12 is multiplied by
        // it, converted to an integer with Ps2Float.CvtWS, and stored as a halfword at entry+60,
        // +62, +64 and +66.
        ctx->SetS32(1, 1132462080);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(2, (int)ctx->GetFpuBits(2));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 60, (ushort)ctx->GetU32(2));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(2, (int)ctx->GetFpuBits(2));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(7) + 2, (ushort)ctx->GetU32(2));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(2, (int)ctx->GetFpuBits(2));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(7) + 4, (ushort)ctx->GetU32(2));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(2, (int)ctx->GetFpuBits(1));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(7) + 6, (ushort)ctx->GetU32(2));
        // The words at entry+16 and +20 are zeroed; +24 is left alone, so the index written there
        // survives.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(0));
        bool moreWords;
        // Zeroes the four words at entry+12, +8, +4 and +0, which include the free-list link
        // halfword at offset 0.
        do {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(0));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -1));
            moreWords = ctx->GetS64(5) >= 0;
            ctx->SetS32(3, (int)(ctx->GetS32(3) + -4));
        } while (moreWords);
        // Returns the entry address in r2, or 0 when the free list was empty.
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    }
}
