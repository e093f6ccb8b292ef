/*
 * Two routines work on one object whose address arrives in r4 and stays in s0 (r16). sub_0016E410
 * fills the object's fields from offset 104 to 388 with fixed values, zeroes four slots at offsets
 * 216, 232, 252 and 268, calls several helpers and returns the object address in r2. sub_0016E5D8
 * reads those four slots back, passes each nonzero first word to sub_003C0540, and calls
 * sub_003C0480 on the object when bit 0 of its second argument is set. Both write a value built
 * from 4915200 into offset 104. Each routine keeps the guest stack in r29, saves the callee-saved
 * registers it uses there, and ends by handing the saved r31 to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Statically recompiled PS2 MIPS code.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Sets up the object at r4, and on return r2 holds that same address, so callers get back the
    /// pointer they passed in.
    /// </summary>
    public static unsafe void sub_0016E410(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the whole body is skipped, including the
        // frame setup, so no guest register or memory is touched here.
        if (RuntimeDispatcher.CheckEntry(0x0016E410u, ctx, ram))
            return;
        // Opens a 112-byte frame: s0 and s1 are saved as full 128-bit values at sp+96 and sp+80,
        // and r31 at sp+64; the same three slots are read back just before the frame is released.
        ctx->SetS32(29, (ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 96)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 80)), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29) + 64)), ctx->GetU64(31));
        // r31 is set to the guest address after the call before each callee runs, because every
        // routine here ends by handing r31 to OnReturn. r4 is not changed before sub_0014F3F0, so
        // that call also gets the object address.
        ctx->SetU64(31, 0x0016E428u);
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        sub_0014F3F0(ctx, ram);
        // s1 points at object offset 320; its offset 0 is the same word as object offset 320,
        // which is written further down.
        ctx->SetS32(17, (ctx->GetS32(16) + 320));
        ctx->SetS32(3, 4915200);
        // The bit pattern in r1 is moved raw into f0 and later stored with Write32, so no float
        // conversion happens along the way.
        ctx->SetS32(1, -1082130432);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // 4915200 + 5192 = 4920392, the value stored at offset 104; sub_0016E5D8 stores this same
        // value there on entry.
        ctx->SetS32(3, (ctx->GetS32(3) + 5192));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 108)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 104)), ctx->GetU32(3));
        ctx->SetS32(4, (ctx->GetS32(16) + 112));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 112)), ctx->GetU32(0));
        ctx->SetS32(3, (ctx->GetS32(16) + 124));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4) + 8)), ctx->GetFpuBits(0));
        ctx->SetS32(5, (ctx->GetS32(16) + 144));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4) + 4)), ctx->GetU32(0));
        ctx->SetS32(2, (ctx->GetS32(16) + 156));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 124)), ctx->GetU32(0));
        // r11, r10 and r9 (128, 64, 32) are each stored twice: as halfwords at 156+8, 156+10 and
        // 156+12, and again at 300, 302 and (r9 as a byte) 304.
        ctx->SetS32(11, 128);
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(3) + 8)), ctx->GetFpuBits(0));
        ctx->SetS32(10, 64);
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(3) + 4)), ctx->GetU32(0));
        ctx->SetS32(9, 32);
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 136)), ctx->GetU32(0));
        ctx->SetS32(3, 5);
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 140)), ctx->GetU32(0));
        // r4, r6, r7 and r8 point at the slots at offsets 216, 232, 252 and 268; r4, r6 and r7
        // still hold these when sub_002800F0 runs.
        ctx->SetS32(4, (ctx->GetS32(16) + 216));
        ctx->SetS32(1, 1142947840);
        ctx->SetFpuBits(7, ctx->GetU32(1));
        ctx->SetS32(6, (ctx->GetS32(16) + 232));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(5) + 4)), ctx->GetU32(0));
        ctx->SetS32(7, (ctx->GetS32(16) + 252));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(5) + 8)), ctx->GetU32(0));
        ctx->SetS32(8, (ctx->GetS32(16) + 268));
        ctx->SetS32(1, 1138753536);
        ctx->SetFpuBits(6, ctx->GetU32(1));
        ctx->SetS32(13, 512);
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 156)), ctx->GetFpuBits(7));
        ctx->SetS32(14, 320);
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 144)), ctx->GetU32(0));
        ctx->SetS32(12, 20);
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(2) + 24)), ctx->GetU32(3));
        ctx->SetS32(5, 128);
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(2) + 4)), ctx->GetFpuBits(6));
        Ps2Memory.Write16(ctx, ram, ((ctx->GetU32(2) + 8)), ((ushort)ctx->GetU32(11)));
        Ps2Memory.Write16(ctx, ram, ((ctx->GetU32(2) + 10)), ((ushort)ctx->GetU32(10)));
        Ps2Memory.Write16(ctx, ram, ((ctx->GetU32(2) + 12)), ((ushort)ctx->GetU32(9)));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(2) + 16)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(2) + 20)), ctx->GetU32(0));
        // Zeroes words 0, 4 and 8 of each of the four slots, plus the word at 248. sub_0016E5D8
        // later reads words 0 and 4 of the same slots, so right after this routine each first word
        // is zero and no sub_003C0540 call is made for it.
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 216)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4) + 8)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4) + 4)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 232)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(6) + 8)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(6) + 4)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 248)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 252)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(7) + 8)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(7) + 4)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 268)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(8) + 4)), ctx->GetU32(0));
        ctx->SetS32(1, 1084227584);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(1, 1073741824);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(1, 1092616192);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(1, 1036779520);
        // A two-step constant: 1036779520 OR 52429 gives the bits 1036831949, which go into f3 and
        // then into offset 312.
        ctx->SetU64(1, (ctx->GetU64(1) | 52429));
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->SetS32(1, 1086324736);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->SetS32(1, 1137180672);
        ctx->SetFpuBits(5, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(8) + 8)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 284)), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 288)), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 292)), ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 296)), ctx->GetFpuBits(6));
        Ps2Memory.Write16(ctx, ram, ((ctx->GetU32(16) + 300)), ((ushort)ctx->GetU32(11)));
        Ps2Memory.Write16(ctx, ram, ((ctx->GetU32(16) + 302)), ((ushort)ctx->GetU32(10)));
        Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(16) + 304)), ((byte)ctx->GetU32(9)));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 308)), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 312)), ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 316)), ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 320)), ctx->GetFpuBits(5));
        // Fills the record at s1 (object offset 320): words 8, 32, 36 and 40 become zero, 12 = 20,
        // 20 = 512, 28 = 320, and 16 and 24 = 128.
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17) + 8)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17) + 32)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17) + 36)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17) + 40)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17) + 12)), ctx->GetU32(12));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17) + 20)), ctx->GetU32(13));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17) + 28)), ctx->GetU32(14));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17) + 24)), ctx->GetU32(5));
        ctx->SetU64(31, 0x0016E59Cu);
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17) + 16)), ctx->GetU32(5));
        // Argument registers at this call: r4 = object + 216, r5 = 128, r6 = object + 232, r7 =
        // object + 252.
        sub_002800F0(ctx, ram);
        // The r2 left by sub_002800F0 becomes r4 for sub_00280180. r5 and r6 come from words 32
        // and 36 of the s1 record, both written as zero above.
        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 36)))));
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0016E5ACu);
        ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 32)))));
        sub_00280180(ctx, ram);
        // Offset 388 is cleared after sub_00280180 and before the two calls that take the object
        // address in r4.
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 388)), ctx->GetU32(0));
        ctx->SetU64(31, 0x0016E5B8u);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0017BA58(ctx, ram);
        ctx->SetU64(31, 0x0016E5C0u);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0017BBC0(ctx, ram);
        // Returns the object address in r2.
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        // Restores s1, s0 and r31 before releasing the frame, so the caller gets its own
        // callee-saved values back.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 80))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 96))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 64))));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Visits the four slots of an object laid out by sub_0016E410: a0 is the object, and bit 0 of
    /// a1 decides whether sub_003C0480 runs on it at the end.
    /// </summary>
    public static unsafe void sub_0016E5D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0016E5D8u, ctx, ram))
            return;
        // Opens an 80-byte frame holding s0 to s3 as 128-bit values from sp+64 down to sp+16, and
        // r31 at sp+0.
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 64)), ctx->GetVec(16));
        ctx->SetS32(2, (ctx->GetS32(2) + 5192));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 48)), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 32)), ctx->GetVec(18));
        ctx->SetS32(4, (ctx->GetS32(16) + 268));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 16)), ctx->GetVec(19));
        // a1 is copied into s1 because argument registers are not kept across calls; only its bit
        // 0 is used later.
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 0), ctx->GetU64(31));
        // Offset 104 gets 4920392, the same value sub_0016E410 stores there.
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 104)), ctx->GetU32(2));
        // For the slot at offset 268, word 0 is read as the start and word 4 as the end, and the
        // two are compared unsigned.
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 268)))));
        ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4) + 4)))));
        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL));
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        }
        else
        {
            // The loop only advances r3 in 4-byte steps until r3 is no longer below the end; it
            // reads no memory. Example: start 0x100 and end 0x108 leave r3 at 0x10C.
            ctx->SetS32(3, (ctx->GetS32(3) + 4));
            bool more;
            do
            {
                ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL));
                more = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(3, (ctx->GetS32(3) + 4));
            }
            while (more);
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        }
        // A zero first word skips sub_003C0540; otherwise that word is its argument. r4 is rebuilt
        // afterwards because the callee may change it.
        if ((ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (ctx->GetS32(16) + 252));
        }
        else
        {
            ctx->SetU64(31, 0x0016E64Cu);
            sub_003C0540(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(16) + 252));
        }
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 252)))));
        ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4) + 4)))));
        // s3 keeps bit 0 of the second argument. This must happen before s1 is reused for the slot
        // address at offset 232.
        ctx->SetU64(19, (ctx->GetU64(17) & 1UL));
        ctx->SetS32(17, (ctx->GetS32(16) + 232));
        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL));
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            ctx->SetS32(3, (ctx->GetS32(3) + 4));
            bool more;
            do
            {
                ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL));
                more = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(3, (ctx->GetS32(3) + 4));
            }
            while (more);
        }
        // The slot at offset 216 goes into s2, so its address survives the sub_003C0540 call made
        // for the 252 slot.
        ctx->SetS32(18, (ctx->GetS32(16) + 216));
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        if ((ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 232)))));
        }
        else
        {
            ctx->SetU64(31, 0x0016E69Cu);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 232)))));
        }
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 4)))));
        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL));
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        }
        else
        {
            ctx->SetS32(3, (ctx->GetS32(3) + 4));
            bool more;
            do
            {
                ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL));
                more = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(3, (ctx->GetS32(3) + 4));
            }
            while (more);
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        }
        if ((ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 216)))));
        }
        else
        {
            ctx->SetU64(31, 0x0016E6E4u);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 216)))));
        }
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(18) + 4)))));
        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL));
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
        }
        else
        {
            // This loop tests before it advances, so with start 0x100 and end 0x108 r3 stops at
            // 0x108.
            ctx->SetS32(3, (ctx->GetS32(3) + 4));
            while (true)
            {
                ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL));
                if ((ctx->GetU64(2) == ctx->GetU64(0))) break;
                ctx->SetS32(3, (ctx->GetS32(3) + 4));
            }
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
        }
        if ((ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, 4915200);
        }
        else
        {
            ctx->SetU64(31, 0x0016E72Cu);
            sub_003C0540(ctx, ram);
            ctx->SetS32(2, 4915200);
        }
        // 4915200 + 5632 = 4920832 replaces the value written at offset 104 on entry; this happens
        // whether or not any sub_003C0540 call ran.
        ctx->SetS32(2, (ctx->GetS32(2) + 5632));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16) + 104)), ctx->GetU32(2));
        // sub_003C0480 runs only when bit 0 of the original second argument was 1, with the object
        // address in r4.
        if ((ctx->GetU64(19) != ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x0016E744u);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003C0480(ctx, ram);
        }
        // Restores s0 to s3 and r31 and releases the 80 bytes before r31 is handed to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 64))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 48))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 32))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29)) + 0)));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
