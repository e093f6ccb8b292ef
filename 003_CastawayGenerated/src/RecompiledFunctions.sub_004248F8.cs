/*
 * Runs a routine on an emulated PS2 CPU whose registers live in CpuContext; register 29 serves as
 * the stack pointer, 31 as the return address and 2 as the result. The routine saves registers
 * 16–20 and 31 in a 256-byte frame, then calls through a table reached from the object in a0 and
 * checks the word at a0+4. Body_004248F8 runs only if both are nonzero. It builds a byte buffer at
 * sp, then takes one of two call sequences, chosen by whether the word at a2 equals 2. Each
 * sequence uses the address a0 + a1*1000 + 60 and the constant 964, and returns 1 only if a result
 * equals 964; negative codes go through MapErrorCode.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Address: 0x004248F8
    public static unsafe void sub_004248F8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher handles this address itself, it returns true and nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x004248F8u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -256));
        // Saves registers 16–20 as 128-bit values and 31 as 64-bit so the epilogue can put them
        // back; Body_004248F8 relies on 16–20 for the original a2, a0 and a1.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetVec(17));
        // Register 0 always reads as zero, so "x + reg0" is a plain copy: s0 = a2, s1 = a0, s4 =
        // a1.
        ctx->SetU64(16, (ulong)((long)ctx->GetU64(6) + (long)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(20));
        ctx->SetU64(17, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetVec(18));
        ctx->SetU64(20, (ulong)((long)ctx->GetU64(5) + (long)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetVec(19));
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetU64(31));
        // Reads the table pointer stored at offset 0 of the object in s1, then the signed halfword
        // at +208 (added to s1 as the call's a0) and the target word at +212.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 208)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 212)));
        uint tailPtr = ctx->GetU32(2);
        // The return address is set to the entry address plus 64 before the indirect call, as the
        // callee's return handling expects.
        ctx->SetU64(31, 0x004248F8ul + 64);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tailPtr, ctx, ram);
        // The test is taken before v0 is cleared, so when either check fails the caller gets 0 in
        // v0.
        bool firstIsZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        if (!firstIsZero)
        {
            // A second gate: the word at a0+4 must also be nonzero before the body runs.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
            bool secondIsZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
            if (!secondIsZero)
            {
                // Body_004248F8 leaves its own result in v0, which the epilogue does not touch.
                Body_004248F8(ctx, ram);
            }
        }
        // Restores the saved registers from the same offsets used in the prologue, then frees the
        // 256-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 256));
        // Control returns to the address held in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Builds a buffer at sp and takes one of two call sequences chosen by the word at s0. It
    /// leaves its result in v0: 1 on success, 0 or -1 on failure, or a value from MapErrorCode.
    /// </summary>
    private static unsafe void Body_004248F8(CpuContext* ctx, byte* ram)
    {
        // The XOR with 2 gives zero only when the word equals 2, so isNotTwo is false exactly for
        // a value of 2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(2, (ulong)((long)ctx->GetU64(2) ^ (long)2));
        bool isNotTwo = ctx->GetU64(2) != ctx->GetU64(0);
        // Puts a zero byte at sp[0] before either branch passes sp as the first argument.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)(ctx->GetU32(0)));
        if (!isNotTwo)
        {
            // 5242880 is 0x500000; the later offsets 11096, 11104, 11136 and 11192 are added to
            // this base.
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
            ctx->SetS32(3, (int)(5242880));
            ctx->SetS32(8, (int)(ctx->GetS32(3) + 11096));
            // Copies three signed bytes from 0x500000+11096 to sp+128..130.
            ctx->SetS32(4, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8))));
            ctx->SetS32(6, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(8) + 1))));
            ctx->SetS32(7, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(8) + 2))));
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 128), (byte)(ctx->GetU32(4)));
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 129), (byte)(ctx->GetU32(6)));
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 130), (byte)(ctx->GetU32(7)));
            ctx->SetS32(5, (int)(5242880));
            // Adds 48 to the byte read from s0+4 and stores it at sp+129, replacing the second
            // copied byte; for a byte of 5 the stored value is 53.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 48));
            ctx->SetU64(4, (ulong)((long)ctx->GetU64(29) + (long)ctx->GetU64(0)));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 11104));
            ctx->SetU64(31, 0x004248F8ul + 160);
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 129), (byte)(ctx->GetU32(2)));
            // Each helper call here passes sp in a0 and a source address in a1: 0x500000+11104,
            // then s1+8, then the three-byte buffer at sp+128.
            sub_0047C954(ctx, ram);
            ctx->SetU64(4, (ulong)((long)ctx->GetU64(29) + (long)ctx->GetU64(0)));
            ctx->SetU64(31, 0x004248F8ul + 172);
            ctx->SetS32(5, (int)(ctx->GetS32(17) + 8));
            sub_0047C538(ctx, ram);
            ctx->SetU64(4, (ulong)((long)ctx->GetU64(29) + (long)ctx->GetU64(0)));
            ctx->SetU64(31, 0x004248F8ul + 184);
            ctx->SetS32(5, (int)(ctx->GetS32(29) + 128));
            sub_0047C538(ctx, ram);
            ctx->SetS32(5, (int)(5242880));
        }
        else
        {
            // When the word at s0 is not 2, only one call is made, with s1+8 as the second
            // argument.
            ctx->SetU64(4, (ulong)((long)ctx->GetU64(29) + (long)ctx->GetU64(0)));
            ctx->SetU64(31, 0x004248F8ul + 204);
            ctx->SetS32(5, (int)(ctx->GetS32(17) + 8));
            sub_0047C954(ctx, ram);
            ctx->SetS32(5, (int)(5242880));
        }
        // Both branches reset a1 to 0x500000 so that this call gets 0x500000+11192.
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(29) + (long)ctx->GetU64(0)));
        ctx->SetU64(31, 0x004248F8ul + 220);
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 11192));
        sub_0047C538(ctx, ram);
        // The word at s0 is read again because the calls above may have changed it.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(2, (ulong)((long)ctx->GetU64(4) ^ (long)2));
        bool kindIsNotTwo = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(6, (ulong)((long)ctx->GetU64(29) + (long)ctx->GetU64(0)));
        if (!kindIsNotTwo)
        {
            // 5439488 is 0x530000; s2 = 0x530000+4528 is the a0 for every call in this branch.
            ctx->SetS32(2, (int)(5439488));
            ctx->SetS32(18, (int)(ctx->GetS32(2) + 4528));
            ctx->SetU64(31, 0x004248F8ul + 252);
            ctx->SetU64(4, (ulong)((long)ctx->GetU64(18) + (long)ctx->GetU64(0)));
            sub_003DA158(ctx, ram);
            // v0 is set to -1 after the test, so either of the first two checks returning zero
            // makes the body return -1.
            bool notAvailable = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(-1));
            if (notAvailable)
                return;
            ctx->SetU64(31, 0x004248F8ul + 268);
            ctx->SetU64(4, (ulong)((long)ctx->GetU64(18) + (long)ctx->GetU64(0)));
            sub_003DA180(ctx, ram);
            bool isReady = ctx->GetU64(2) != ctx->GetU64(0);
            // s3 = sp+144 is a slot passed to the next call; its word is read back afterwards as
            // an object pointer.
            ctx->SetS32(19, (int)(ctx->GetS32(29) + 144));
            if (!isReady)
            {
                ctx->SetS32(2, (int)(-1));
                return;
            }
            ctx->SetS32(7, (int)(5242880));
            ctx->SetS32(7, (int)(ctx->GetS32(7) + 11136));
            ctx->SetU64(4, (ulong)((long)ctx->GetU64(18) + (long)ctx->GetU64(0)));
            ctx->SetU64(5, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
            ctx->SetU64(6, (ulong)((long)ctx->GetU64(29) + (long)ctx->GetU64(0)));
            // Extra arguments: t0 = 1, t1 = 0x80000000, t2 = 33943; a2 is the buffer at sp and a3
            // is 0x500000+11136.
            ctx->SetS32(8, (int)(1));
            ctx->SetS32(9, int.MinValue);
            ctx->SetU64(31, 0x004248F8ul + 320);
            ctx->SetU64(10, ctx->GetU64(0) | 33943ul);
            sub_003C6858(ctx, ram);
            // A zero result skips the object calls and falls through to return 0.
            bool openFailed = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, (int)(1000));
            if (!openFailed)
            {
                // Mirrors MIPS mult: LO and HI receive the sign-extended low and high 32-bit
                // halves, and v0 = s4*1000. For s4 = 3, a1 becomes s1 + 3000 + 60 = s1 + 3060.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
                { long _prod = (long)ctx->GetS32(20) * (long)ctx->GetS32(5); ctx->LO = (ulong)(long)(int)_prod; ctx->HI = (ulong)(long)(int)(_prod >> 32); ctx->SetS32(2, (int)(_prod)); }
                ctx->SetS32(6, (int)(964));
                // The object's table pointer is at +40; slot +32 holds the signed adjustment added
                // to the object for a0, and slot +36 holds the target.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 40)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32)));
                ctx->SetS32(5, (int)(ctx->GetS32(2) + ctx->GetS32(17)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36)));
                ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
                uint firstTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x004248F8ul + 368);
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 60));
                RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
                // s0 keeps the first call's result for the 964 comparison after the cleanup calls.
                ctx->SetU64(16, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                // The object pointer is reloaded from sp+144, and the second call uses the +56
                // adjustment and the +60 target.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 40)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60)));
                uint secondTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x004248F8ul + 396);
                ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
                ctx->SetU64(4, (ulong)((long)ctx->GetU64(18) + (long)ctx->GetU64(0)));
                ctx->SetU64(31, 0x004248F8ul + 408);
                ctx->SetU64(5, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
                // Called with s2 and the sp+144 slot.
                sub_003DA0A8(ctx, ram);
                ctx->SetS32(2, (int)(964));
                // Success needs the first indirect call to have returned exactly 964; the result
                // is then 1, otherwise 0.
                bool sizeMatches = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetS32(2, (int)(1));
                if (sizeMatches)
                    return;
            }
            ctx->SetU64(2, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
            return;
        }
        // The non-2 path: a0 still holds the word from s0, and a1 = 0, a2 = sp, a3 = 515.
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        ctx->SetU64(31, 0x004248F8ul + 440);
        ctx->SetS32(7, (int)(515));
        sub_00476760(ctx, ram);
        ctx->SetS32(18, (int)(ctx->GetS32(29) + 148));
        // Each result is stored in a stack slot, sub_00476DA0 is called with that slot's address
        // and zero a0/a1, and the slot is read back, so later checks see the slot as that call
        // leaves it.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 148), (uint)(ctx->GetU32(2)));
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        ctx->SetU64(31, 0x004248F8ul + 464);
        ctx->SetU64(6, (ulong)((long)ctx->GetU64(18) + (long)ctx->GetU64(0)));
        sub_00476DA0(ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 148)));
        // A negative value in the sp+148 slot ends the body with its mapped code.
        bool opened = ctx->GetS64(16) >= 0L;
        ctx->SetS32(5, (int)(1000));
        if (!opened)
        {
            ctx->SetS32(2, MapErrorCode(ctx->GetS64(16)));
            return;
        }
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
        { long _prod = (long)ctx->GetS32(20) * (long)ctx->GetS32(5); ctx->LO = (ulong)(long)(int)_prod; ctx->HI = (ulong)(long)(int)(_prod >> 32); ctx->SetS32(2, (int)(_prod)); }
        ctx->SetS32(6, (int)(964));
        ctx->SetS32(5, (int)(ctx->GetS32(2) + ctx->GetS32(17)));
        ctx->SetU64(31, 0x004248F8ul + 660);
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 60));
        // Uses the same address as the other branch, s1 + s4*1000 + 60, with a2 = 964 and a0 = the
        // value from sp+148.
        sub_00476C28(ctx, ram);
        ctx->SetS32(6, (int)(ctx->GetS32(29) + 152));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 152), (uint)(ctx->GetU32(2)));
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        ctx->SetU64(31, 0x004248F8ul + 680);
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        sub_00476DA0(ctx, ram);
        ctx->SetU64(31, 0x004248F8ul + 688);
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
        // Called with s0; its result replaces the sp+148 slot and is checked last.
        sub_004768C0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 148), (uint)(ctx->GetU32(2)));
        ctx->SetU64(6, (ulong)((long)ctx->GetU64(18) + (long)ctx->GetU64(0)));
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        ctx->SetU64(31, 0x004248F8ul + 708);
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        sub_00476DA0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 152)));
        // The sp+152 result is checked first: a negative value is mapped, and any non-negative
        // value other than 964 returns 0.
        bool readOk = ctx->GetS64(3) >= 0L;
        ctx->SetS32(2, (int)(964));
        if (!readOk)
        {
            ctx->SetS32(2, MapErrorCode(ctx->GetS64(3)));
            return;
        }
        bool sizeDiffers = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetU64(2, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        if (sizeDiffers)
            return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 148)));
        // Returns 1 only when the sp+148 slot is non-negative after the last call; otherwise the
        // slot's value is mapped.
        bool closeOk = ctx->GetS64(3) >= 0L;
        ctx->SetS32(2, (int)(1));
        if (closeOk)
            return;
        ctx->SetS32(2, MapErrorCode(ctx->GetS64(3)));
    }

    /// <summary>
    /// Turns a status code into the body's result: -7, -8, -101, -120, -121 and -5 give 0; -3 and
    /// -2 are kept; -4 gives -7; 0 gives 1; every other value, including positives, gives -1.
    /// </summary>
    private static int MapErrorCode(long code)
    {
        if (code < -6L)
        {
            // Inside code < -6, only -7 and -8 satisfy code >= -8; -120 is matched on its own.
            if (code >= -8L || code == -120L)
                return 0;
            // Here code is at most -121 or between -119 and -9; only -121 and -101 give 0.
            if (code < -119L)
                return code == -121L ? 0 : -1;
            return code == -101L ? 0 : -1;
        }
        if (code == -3L)
            return -3;
        // Here code is -4, -5 or -6, since -3 is already handled; -6 falls to -1.
        if (code < -2L)
        {
            if (code == -5L)
                return 0;
            return code == -4L ? -7 : -1;
        }
        if (code == -2L)
            return -2;
        // Positive values and -1 give -1; the callers only pass negative values here.
        return code != 0L ? -1 : 1;
    }
}
