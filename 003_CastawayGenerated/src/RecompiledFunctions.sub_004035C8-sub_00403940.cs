/*
 * Six routines act on a CpuContext register file and a guest RAM buffer, reading and writing
 * structures at fixed field offsets. They follow the MIPS convention: r29 is the stack pointer,
 * r31 the return address, r0 always zero, r4–r8 and f12 carry arguments and r2 the result. Each
 * saves the registers it overwrites in a stack frame, restores them at the end and hands r31 to
 * RuntimeDispatcher.OnReturn. Values pass to callees only through ctx and ram, so registers a call
 * may change are read again after it. sub_004037B0 and sub_00403828 both visit 208-byte records at
 * [object+76] through sub_003F0B48, and both reset the index at object+116 and the byte table at
 * [object+120].
 */
using Castaway.Core;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    // address: 0x004035C8
    public static unsafe void sub_004035C8(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true for this address, the whole body is skipped, including the
        // frame setup, and nothing below runs; the same check opens every routine here.
        if (RuntimeDispatcher.CheckEntry(0x004035C8u, ctx, ram)) return;
        // Opens a 128-byte frame. r16–r21 are saved as full 128-bit values, r31 at offset 0 and
        // f20 at 112, because the body overwrites them and the epilogue must hand the same values
        // back to the caller.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)96), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)80), ctx->GetVec(17));
        // r16 = 0 is the loop index i. Adding r0, which is always zero, is how a plain register
        // move is written throughout.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)16), ctx->GetVec(21));
        // r17 keeps the second argument (the source object) and r21 the third (the output
        // descriptor), so both survive the call inside the loop.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)64), ctx->GetVec(18));
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)32), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetS32(29) + (uint)0), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + (uint)112), ctx->GetFpuBits(20));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)48), ctx->GetVec(19));
        // r19 = count read from source+176. The flag (count > 0) is stored at output+4, so a zero
        // or negative count records 0 there and skips the loop entirely.
        ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(17) + (uint)176))));
        ctx->SetU64(2, (ulong)(ctx->GetS64(0) < ctx->GetS64(19) ? 1 : 0));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(21) + (uint)4), ctx->GetU32(2));
        ulong t0 = (ctx->GetS64(19) <= 0L) ? 1UL : 0UL;
        // r18 = pointer at source+140. Its +64 field is a table with an 8-byte stride and its +80
        // field a float table with a 4-byte stride.
        ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(17) + (uint)140))));
        if (t0 == 0) {
            // f20 gets the bit pattern 0x3F800000, i.e. 1.0f, which is used below to skip
            // multiplying by a factor of exactly one. r20 is the byte offset into the output
            // array.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(20, ctx->GetU32(1));
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            ulong t4;
            do {
                // Reads the signed selector k at offset 4 of entry i in the table at [r18+64],
                // where the entry address is base + i*8. f0 starts at 0.0 from r0's bits.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(18) + (uint)64))));
                ctx->SetS32(3, (int)ctx->GetU32(16) << 3);
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(2) + (uint)4))));
                // When k == 0, f0 stays 0.0 and the code goes straight to loading the scale
                // factor.
                ulong t1 = (ctx->GetU64(3) == ctx->GetU64(0)) ? 1UL : 0UL;
                if (t1 != 0) {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(17) + (uint)204)));
                } else {
                    // A k greater than 0 indexes the float table at [r18+80] with byte offset k*4;
                    // for example, k = 3 reads the word at base+12.
                    ulong t2 = (ctx->GetS64(3) <= 0L) ? 1UL : 0UL;
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                    if (t2 == 0) {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(18) + (uint)80))));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(2) + (uint)0)));
                    } else {
                        // A k below 0 instead reads the word at [source+172] + i*4. If that word
                        // is non-zero, sub_003D4410 is called with f12 taken from source+80, and
                        // f0 holds whatever the call leaves there; if it is zero, f0 stays 0.0.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(17) + (uint)172))));
                        ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(2) + (uint)0))));
                        ulong t3 = (ctx->GetU64(4) == ctx->GetU64(0)) ? 1UL : 0UL;
                        if (t3 == 0) {
                            ctx->SetU64(31, (ulong)4208236);
                            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(17) + (uint)80)));
                            sub_003D4410(ctx, ram);
                        }
                    }
                    // The scale at source+204 is loaded after any call, because the call may
                    // change f1.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(17) + (uint)204)));
                }
                // f0 is multiplied by the scale only when the scale differs from 1.0, and is then
                // doubled. A value v with scale s is therefore written as 2·v·s; for example, v =
                // 0.25 and s = 4.0 give 2.0.
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[20]);
                if (!ctx->Cop1Condition) {
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                }
                // The result is stored at the array pointer held at output+8 plus r20, so element
                // i lands at byte offset i*4. The loop checks i+1 < count after incrementing,
                // giving exactly count passes for any count of 1 or more.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(21) + (uint)8))));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
                ctx->SetU64(3, (ulong)(ctx->GetS64(16) < ctx->GetS64(19) ? 1 : 0));
                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(2) + (uint)0), ctx->GetFpuBits(0));
                t4 = (ctx->GetU64(3) != ctx->GetU64(0)) ? 1UL : 0UL;
                ctx->SetS32(20, ctx->GetS32(20) + 4);
            } while (t4 != 0);
        }
        // The epilogue restores every saved register, f20 included, releases the frame and passes
        // r31 to OnReturn as the return target.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)96)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)64)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)48)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)32)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetS32(29) + (uint)0)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + (uint)112)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetS32(31));
    }

    // address: 0x004036C8
    public static unsafe void sub_004036C8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x004036C8u, ctx, ram)) return;
        // Saves r16–r21 and r31 in a 112-byte frame. r20, r18, r21 and r17 take the first four
        // arguments so they survive the calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)64), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)32), ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)16), ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)80), ctx->GetVec(17));
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)96), ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)48), ctx->GetVec(19));
        // First lookup: sub_003DD860 is called with a0 = first argument + 144, a1 = third argument
        // and a2 = 0. r19 = 0 is the found flag that later becomes the result.
        ctx->SetS32(4, ctx->GetS32(20) + 144);
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetS32(29) + (uint)0), ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)4208396);
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003DD860(ctx, ram);
        // A non-zero r2 from the lookup is treated as the found record. On zero the block is
        // skipped, with a0 already set to first argument + 156 for the second lookup.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ulong t5 = (ctx->GetU64(16) == ctx->GetU64(0)) ? 1UL : 0UL;
        ctx->SetS32(4, ctx->GetS32(20) + 156);
        if (t5 == 0) {
            // If the fourth argument is non-zero, sub_003DB680 is called with the second argument,
            // and r17 is cleared so that the second lookup does not call it again.
            ulong t6 = (ctx->GetU64(17) == ctx->GetU64(0)) ? 1UL : 0UL;
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            if (t6 == 0) {
                ctx->SetU64(31, (ulong)4208424);
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003DB680(ctx, ram);
            }
            // sub_003DBDE0 receives the second argument and the word at record+28, and r19 becomes
            // 1. a0 is set again to first+156 because the calls may change r4.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU64(16) + (uint)28))));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)4208440);
            ctx->SetS32(19, 1);
            sub_003DBDE0(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(20) + 156);
        }
        // The second lookup repeats the same call with base first+156. r2 is preset to r19, so the
        // routine returns 1 if either lookup found a record and 0 if neither did.
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)4208456);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003DD860(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ulong t7 = (ctx->GetU64(16) == ctx->GetU64(0)) ? 1UL : 0UL;
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        if (t7 == 0) {
            ulong t8 = (ctx->GetU64(17) == ctx->GetU64(0)) ? 1UL : 0UL;
            // sub_003DB680 runs here only when the fourth argument was non-zero and the first
            // lookup found nothing, so across both lookups it runs at most once.
            if (t8 != 0) {
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU64(16) + (uint)28))));
            } else {
                ctx->SetU64(31, (ulong)4208484);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003DB680(ctx, ram);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU64(16) + (uint)28))));
            }
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)4208500);
            ctx->SetS32(19, 1);
            sub_003DBDE0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)96)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)64)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)48)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)32)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetS32(29) + (uint)0)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetS32(31));
    }

    // address: 0x004037B0
    public static unsafe void sub_004037B0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x004037B0u, ctx, ram)) return;
        // Opens a 64-byte frame that saves r16–r18 and r31. r16 keeps the object pointer across
        // the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)32), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)16), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetS32(29) + (uint)0), ctx->GetU64(31));
        // The count is read from object+72; when it is zero or negative, no record is visited.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(16) + (uint)72))));
        ulong t9 = (ctx->GetS64(2) <= 0L) ? 1UL : 0UL;
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        if (t9 == 0) {
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            ulong t10;
            do {
                // Each pass calls sub_003F0B48(object, [object+76] + offset), with the offset
                // stepping by 208 bytes. Record i therefore sits at base + i*208; for example,
                // record 2 is at +416.
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(16) + (uint)76))));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetU64(31, (ulong)4208620);
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(18));
                sub_003F0B48(ctx, ram);
                // The count and base are read again from the object after every call, so a change
                // made by the callee affects how many records are visited.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(16) + (uint)72))));
                ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(2) ? 1 : 0));
                t10 = (ctx->GetU64(2) != ctx->GetU64(0)) ? 1UL : 0UL;
                ctx->SetS32(18, ctx->GetS32(18) + 208);
            } while (t10 != 0);
        }
        // Afterwards the index at object+116 is reset to 0. When the pointer at object+120 is
        // non-null, its first byte is set to 0xFF, the low byte of -1.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(16) + (uint)120))));
        ulong t11 = (ctx->GetU64(3) == ctx->GetU64(0)) ? 1UL : 0UL;
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(16) + (uint)116), ctx->GetU32(0));
        if (t11 == 0) {
            ctx->SetS32(2, -1);
            Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetS32(3) + (uint)0), (byte)ctx->GetU32(2));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetS32(29) + (uint)0)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetS32(31));
    }

    // address: 0x00403828
    public static unsafe void sub_00403828(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00403828u, ctx, ram)) return;
        // Opens a 48-byte frame that saves r16, r17 and r31. r16 keeps the object (first
        // argument), and r5 holds a record (second argument).
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)16), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetS32(29) + (uint)0), ctx->GetU64(31));
        ctx->SetS32(4, -1);
        // The slot index n is the top two bits of the record's word at +56; the unsigned shift by
        // 30 gives a value from 0 to 3. The byte for slot n in the table at [object+120] is set to
        // 0xFF.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(5) + (uint)56))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(16) + (uint)120))));
        ctx->SetS32(17, (int)ctx->GetU32(2) >>> 30);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetS32(3) + (uint)0), (byte)ctx->GetU32(4));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(16) + (uint)64))));
        // When n > [object+64] − 3, n is simply stored at object+116 and the routine ends. For
        // example, with 4 at +64, only n = 0 and n = 1 go on.
        ctx->SetS32(2, ctx->GetS32(2) + -3);
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(17) ? 1 : 0));
        ulong t12 = (ctx->GetU64(2) != ctx->GetU64(0)) ? 1UL : 0UL;
        if (t12 != 0) {
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(16) + (uint)116), ctx->GetU32(17));
        } else {
            // Otherwise the signed byte at slot n+1 is read. A value of −1 there means nothing
            // more is done before n is stored.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(16) + (uint)120))));
            ctx->SetS32(3, -1);
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(4, (sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetS32(2) + (uint)1)));
            ulong t13 = (ctx->GetU64(4) == ctx->GetU64(3)) ? 1UL : 0UL;
            ctx->SetS32(2, 208);
            if (t13 == 0) {
                // A slot value m other than −1 selects record [object+76] + m*208. The 64-bit
                // product is also split into LO and HI, as a MIPS mult would do.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(16) + (uint)76))));
                { long __r14 = (long)ctx->GetS32(4) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)__r14; ctx->HI = (ulong)(int)(__r14 >> 32); ctx->SetS32(2, unchecked((int)__r14)); }
                ctx->SetS32(6, ctx->GetS32(3) + ctx->GetS32(2));
                ulong t14 = (ctx->GetU64(6) == ctx->GetU64(5)) ? 1UL : 0UL;
                ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                // A record other than the one passed in is handed to sub_003F0B48 together with
                // the object.
                if (t14 == 0) {
                    ctx->SetU64(31, (ulong)4208796);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003F0B48(ctx, ram);
                } else {
                    // When slot n+1 names the same record, its word at +56 keeps its low 30 bits
                    // (mask 0x3FFFFFFF) and takes n+1 in the top two bits. The routine then calls
                    // itself for that record, which clears slot n+1 and continues from there; for
                    // example, n = 1 rewrites the field to 2.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU64(6) + (uint)56))));
                    ctx->SetS32(3, 1073676288);
                    ctx->SetU64(3, ctx->GetU64(3) | (ulong)65535);
                    ctx->SetS32(4, ctx->GetS32(17) + 1);
                    ctx->SetS32(4, (int)ctx->GetU32(4) << 30);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                    Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(6) + (uint)56), ctx->GetU32(2));
                    ctx->SetU64(31, (ulong)4208844);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00403828(ctx, ram);
                }
            }
            // n is written to object+116 last, after any call. The recursive call saves and
            // restores r17, so this is this level's n, and it overwrites the value the deeper call
            // stored.
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(16) + (uint)116), ctx->GetU32(17));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetS32(29) + (uint)0)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetS32(31));
    }

    // address: 0x004038E8
    public static unsafe void sub_004038E8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x004038E8u, ctx, ram)) return;
        // Keeps the first two arguments in r16 and r17, then calls sub_00412B08 with the third
        // argument and 1.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)16), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetS32(29) + (uint)0), ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)4208908);
        ctx->SetS32(5, 1);
        sub_00412B08(ctx, ram);
        // The result of that call becomes the third argument of sub_003F19B0. The other arguments
        // are the first two arguments, a3 = −1, r8 = 0 and f12 = 0xBF800000, i.e. −1.0f.
        ctx->SetS32(1, -1082130432);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(7, -1);
        ctx->SetU64(31, (ulong)4208940);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003F19B0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetS32(29) + (uint)0)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetS32(31));
    }

    // address: 0x00403940
    public static unsafe void sub_00403940(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00403940u, ctx, ram)) return;
        // f1 = 0.0 from r0's bits. r16 keeps the second argument (the target record), while r4
        // passes unchanged to the call at the end.
        ctx->SetFpuBits(1, ctx->GetU32(0));
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)16), ctx->GetVec(16));
        // f12 is clamped into [0, 1]: values below 0.0 become 0.0 and values above 1.0 become 1.0,
        // so 1.7 becomes 1.0 and −0.3 becomes 0.0. The lower bound is checked again after the
        // upper clamp.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[1]);
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetS32(29) + (uint)0), ctx->GetU64(31));
        ulong t15 = (ctx->Cop1Condition == false) ? 1UL : 0UL;
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        if (t15 == 0) {
            ctx->SetFpuBits(12, ctx->GetFpuBits(1));
        }
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
        if (ctx->Cop1Condition) {
            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
        }
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[1]);
        if (ctx->Cop1Condition) {
            ctx->SetFpuBits(12, ctx->GetFpuBits(1));
        }
        // When the third argument is non-zero, the byte at record+188 is cleared and the clamped
        // value is also written to +112 and +116.
        ulong t16 = (ctx->GetU64(6) == ctx->GetU64(0)) ? 1UL : 0UL;
        if (t16 == 0) {
            Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetS32(16) + (uint)188), (byte)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(16) + (uint)112), ctx->GetFpuBits(12));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(16) + (uint)116), ctx->GetFpuBits(12));
        }
        // The clamped value always goes to record+96. A non-zero value calls sub_003F4828 with a2
        // = 1 and then writes −1.0f to record+88. A value of exactly 0.0 calls it with a2 = 0 and
        // leaves +88 unchanged.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(16) + (uint)96), ctx->GetFpuBits(12));
        ulong t17 = (ctx->Cop1Condition == true) ? 1UL : 0UL;
        if (t17 == 0) {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)4209084);
            ctx->SetS32(6, 1);
            sub_003F4828(ctx, ram);
            ctx->SetS32(1, -1082130432);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(16) + (uint)88), ctx->GetFpuBits(0));
        } else {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)4209112);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003F4828(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + (uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetS32(29) + (uint)0)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetS32(31));
    }
}
