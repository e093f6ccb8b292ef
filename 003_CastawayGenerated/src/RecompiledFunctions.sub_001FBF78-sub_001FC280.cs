/*
 * Four routines run on the emulated CPU context and guest memory and follow MIPS register
 * conventions: register 29 is the stack pointer, 31 the return address, 0 reads as zero, 4 to 8
 * carry arguments and 2 carries the result. Each one first asks RuntimeDispatcher.CheckEntry
 * whether to skip its body. Otherwise it builds a stack frame and saves the callee-saved registers
 * it uses (16 to 19) and the return address. On exit it restores them and passes the return
 * address to RuntimeDispatcher.OnReturn. The bodies append to or walk a 4-byte-entry array, pick
 * the first non-zero value from a chain of pointer lookups with a fixed fallback, and scan a
 * 16-bit index range for the last accepted index.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
#pragma warning disable CS0219, CS0164
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Argument 0 (kept in register 18) is an object whose words at +36, +40 and +44 are the begin,
    /// end and limit pointers of an array of 4-byte entries. Argument 1 (kept in register 17) is
    /// passed to every sub_001B71B8 call, and its word at +12 chooses between copying existing
    /// entries out and appending new ones.
    /// </summary>
    public static void sub_001FBF78(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including frame setup, so no
        // registers or memory are touched here.
        if (RuntimeDispatcher.CheckEntry(0x1FBF78u, ctx, ram)) return;
        // Reserves a 112-byte frame. sp+0 holds the 16-bit count and sp+16..19 holds one 4-byte
        // entry as two halves at +16 and +18. The return address goes at sp+32 and the four saved
        // vector registers at sp+48..111.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(18));
        // Arguments are copied into callee-saved registers because each callee may overwrite
        // registers 4 to 7.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(31));
        // Before each call, register 31 is loaded with the guest address after the call site,
        // which matches how these routines end with OnReturn on register 31.
        ctx->SetU64(31, 0x1FBF9Cu);
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        sub_001FB9E8(ctx, ram);
        // Register 19 is the loop index and starts at zero.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(6, 1);
        // The count is (end - begin) shifted right logically by 2. For example, begin 0x1000 and
        // end 0x1010 give 4. Only its low 16 bits survive the halfword store at sp.
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(2, (int)(ctx->GetU32(2) >>> 2));
        ctx->SetU64(31, 0x1FBFC4u);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        // sub_001B71B8 receives (argument 1, sp, 1). The count is then re-read from sp as a signed
        // halfword, so whatever the call leaves there becomes the loop bound.
        sub_001B71B8(ctx, ram);
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
        // A bound of zero or less skips the loop entirely.
        bool _z_001FBF6C = ctx->GetS64(2) <= 0L;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        if (!(_z_001FBF6C)) {
            // The word at argument 1 + 12 is read again on every iteration. A non-zero value
            // copies array entry [index] out through sp+16. Zero fills sp+16 and appends it to the
            // array.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            while (true) {
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    // Loads the array begin pointer. Control continues after the else block, which
                    // copies entry [index].
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
                } else {
                    // On the zero path, both halves of the slot at sp+16 go to sub_001B71B8 one
                    // call at a time, first sp+16 and then sp+18, each with count 1.
                    ctx->SetS32(16, ctx->GetS32(29) + 16);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x1FBFF4u);
                    ctx->SetS32(6, 1);
                    sub_001B71B8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(29) + 18);
                    ctx->SetU64(31, 0x1FC004u);
                    ctx->SetS32(6, 1);
                    sub_001B71B8(ctx, ram);
                    // Register 4 points at the begin/end/limit triple at argument 0 + 36, which is
                    // the form sub_00240950 receives when there is no room.
                    ctx->SetS32(4, ctx->GetS32(18) + 36);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                    // An unsigned end < limit means there is room for one more entry without
                    // calling out.
                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0UL);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                        // In-place append keeps the old end in register 3 and advances end by 4.
                        // It then copies the four bytes at sp+16 to the old end using left/right
                        // word pairs, which work on unaligned addresses.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 40u, (uint)ctx->GetS32(2));
                        Ps2Memory.LoadWordLeft(ctx, ram, 2, ctx->GetU32(29) + 19u);
                        Ps2Memory.LoadWordRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                        Ps2Memory.StoreWordLeft(ctx, ram, 2, ctx->GetU32(3) + 3u);
                        Ps2Memory.StoreWordRight(ctx, ram, 2, ctx->GetU32(3));
                        bool _branch_hit_L0 = true;
                        // The count is reloaded before jumping to the increment, because register
                        // 2 was used as scratch.
                        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                        if (_branch_hit_L0) goto L0;
                    }
                    // When there is no room, sub_00240950 gets (triple address, current end,
                    // sp+16), and placing the staged entry is left to that routine.
                    ctx->SetU64(31, 0x1FC04Cu);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00240950(ctx, ram);
                    bool _branch_hit_L1 = true;
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                    if (_branch_hit_L1) goto L0;
                }
                // On the non-zero path, the entry address is begin + index*4; for example, index 3
                // gives begin + 12. Its four bytes are copied unaligned-safe into sp+16..19, then
                // passed as two halves to sub_001B71B8 in the same order as the zero path.
                ctx->SetS32(3, (int)(ctx->GetU32(19) << 2));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(29) + 16);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                Ps2Memory.LoadWordLeft(ctx, ram, 7, ctx->GetU32(2) + 3u);
                Ps2Memory.LoadWordRight(ctx, ram, 7, ctx->GetU32(2));
                Ps2Memory.StoreWordLeft(ctx, ram, 7, ctx->GetU32(29) + 19u);
                Ps2Memory.StoreWordRight(ctx, ram, 7, ctx->GetU32(29) + 16u);
                ctx->SetU64(31, 0x1FC07Cu);
                ctx->SetS32(6, 1);
                sub_001B71B8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(29) + 18);
                ctx->SetU64(31, 0x1FC08Cu);
                ctx->SetS32(6, 1);
                sub_001B71B8(ctx, ram);
                ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                L0:
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                ctx->SetU64(2, (ctx->GetS64(19) < ctx->GetS64(2)) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            }
            // Register 16 was restored before the bound test, but the zero path overwrote it with
            // sp+16, so it is reloaded here.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        }
        // The epilogue reloads registers 17 to 19 and the return address, releases the 112 bytes
        // and returns through OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the first non-zero value from a lookup chain that starts at the object
    /// in argument 0, with argument 1 acting as a mode. If every lookup yields zero, the result is
    /// 0x75150000 ORed with 0xFCF3, that is 0x7515FCF3. Inside the record linked at object+8, this
    /// version tries field +16 before field +12.
    /// </summary>
    public static void sub_001FC0C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1FC0C0u, ctx, ram)) return;
        // The 48-byte frame holds the return address at sp, register 17 at sp+16 and register 16
        // at sp+32.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // With a non-zero mode and bit value 4 of the word at object+4 clear, the linked record is
        // skipped and the search starts from the key at object+0.
        bool _z_001FC0C0 = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!(_z_001FC0C0)) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(2, ctx->GetU64(2) & 4UL);
            if (!(ctx->GetS64(2) > 0L)) {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                goto L0;
            }
        }
        // Otherwise the record pointer at object+8 is checked, and a null record also falls
        // through to the key search.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        } else {
            // A non-zero field +16 is returned at once via L2. Otherwise field +12 is tried and
            // returned if non-zero, and only when both are zero does the key search run.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
            if (ctx->GetU64(3) == ctx->GetU64(0)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            } else {
                bool _branch_hit_L2 = true;
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                if (_branch_hit_L2) goto L2;
            }
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
                goto L3;
            } else {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        // Register 5 holds the key from object+0, and a zero key skips the search.
        L0:
        bool _z_001FC168 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 0x510000);
        if (!(_z_001FC168)) {
            ctx->SetU64(31, 0x1FC128u);
            // Adding 4294944412 wraps around 32 bits, so this reads the word 22884 bytes below
            // 0x510000. That word is passed with the key to sub_00254590.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u));
            sub_00254590(ctx, ram);
            // A null link stops the chain with register 2 = 1; the links checked in turn are the
            // search result, its word +56 and that record's word +192. A non-zero word +28 at the
            // end of the chain is the result.
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(2, 1);
                goto L1;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(2, 1);
                goto L1;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192u));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(2, 1);
                goto L1;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
                goto L3;
            }
        }
        // Register 2 always equals 1 on reaching L1, whichever path led here.
        ctx->SetS32(2, 1);
        L1:
        bool _z_001FC22C = !(ctx->GetU64(17) == ctx->GetU64(2));
        ctx->SetS32(2, 0x75150000);
        if (!(_z_001FC22C)) {
            // The second pass uses the same +16 then +12 order. A null record or two zero fields
            // leave 0x7515FCF3 in register 2.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            bool _z_001FC250 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(2) | 0xFCF3UL);
            if (_z_001FC250) goto L2;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
            bool _z_001FC26C = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            if (_z_001FC26C) goto L3;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
            bool _z_001FC284 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            if (_z_001FC284) goto L3;
            ctx->SetS32(2, 0x75150000);
        }
        ctx->SetU64(2, ctx->GetU64(2) | 0xFCF3UL);
        L2:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        L3:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        // Reload the return address, release the 48 bytes and return through OnReturn.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs the same lookup chain with the same fallback as sub_001FC0C0, except that both
    /// passes over the record at object+8 try field +12 before field +16. When both fields are
    /// non-zero, this returns field +12 where the other routine returns field +16.
    /// </summary>
    public static void sub_001FC1A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1FC1A0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        bool _z_001FC1A0 = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!(_z_001FC1A0)) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(2, ctx->GetU64(2) & 4UL);
            if (!(ctx->GetS64(2) > 0L)) {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                goto L0;
            }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        } else {
            // This is the first point where the order is swapped: field +12 is checked and
            // returned if non-zero, then field +16.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            if (ctx->GetU64(3) == ctx->GetU64(0)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
            } else {
                bool _branch_hit_L2 = true;
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                if (_branch_hit_L2) goto L2;
            }
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
                goto L3;
            } else {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        L0:
        bool _z_001FC29C = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 0x510000);
        if (!(_z_001FC29C)) {
            ctx->SetU64(31, 0x1FC208u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u));
            sub_00254590(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(2, 1);
                goto L1;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(2, 1);
                goto L1;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192u));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(2, 1);
                goto L1;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
                goto L3;
            }
        }
        ctx->SetS32(2, 1);
        L1:
        bool _z_001FC2C4 = !(ctx->GetU64(17) == ctx->GetU64(2));
        ctx->SetS32(2, 0x75150000);
        if (!(_z_001FC2C4)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            bool _z_001FC2E8 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(2) | 0xFCF3UL);
            if (_z_001FC2E8) goto L2;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
            bool _z_001FC304 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            if (_z_001FC304) goto L3;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
            bool _z_001FC31C = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            if (_z_001FC31C) goto L3;
            ctx->SetS32(2, 0x75150000);
        }
        // The fallback 0x7515FCF3 is formed by ORing 0xFCF3 into 0x75150000.
        ctx->SetU64(2, ctx->GetU64(2) | 0xFCF3UL);
        L2:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        L3:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the last index in a 16-bit range for which sub_0024E200 did not return
    /// all ones. It returns 0 when there is no handle, when the halfword at argument+30 is zero,
    /// when the range start is zero, or when no index matches. Argument 0 is an object whose signed
    /// halfwords at +30 and +34 are passed to sub_001FAD28 together with pointers to the start and
    /// end slots.
    /// </summary>
    public static void sub_001FC280(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1FC280u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // Reads the word at 0x510000 + 20132. If that word is zero, register 17 becomes 0 and the
        // function returns 0.
        ctx->SetS32(2, 0x510000);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20132u));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(18));
        bool _z_001FC280 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(31));
        if (!(_z_001FC280)) {
            bool _branch_hit_L0 = true;
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (_branch_hit_L0) goto L0;
        }
        ctx->SetU64(31, 0x1FC2B4u);
        // With a non-zero global, its word +1424 is passed to sub_00250DE8. The first word of the
        // returned object locates a table: its signed halfword +376 is added to the object address
        // to form the argument, and its word +380 is called indirectly. That call's result becomes
        // the handle in register 17.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1424u));
        sub_00250DE8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 376u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 380u));
        uint _t_001FC2DC = ctx->GetU32(5);
        ctx->SetU64(31, 0x1FC2C8u);
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_t_001FC2DC, ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        L0:
        bool _z_001FC39C = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(29) + ctx->GetU64(0));
        if (!(_z_001FC39C)) {
            // A zero halfword at argument+30 returns 0 without further calls, because 0 is stored
            // at sp and read back as the result.
            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 30u));
            bool _z_001FC184 = !(ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 34u));
            if (!(_z_001FC184)) {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(0));
                bool _branch_hit_L1 = true;
                ctx->SetS32(2, 1);
                if (_branch_hit_L1) goto L1;
            }
            // The start and end slots at sp+16 and sp+18 are zeroed before sub_001FAD28(handle,
            // +30, +34, &start, &end) runs. A start that is still zero afterwards gives result 0.
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 16u), (ushort)ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 18u), (ushort)ctx->GetU32(0));
            ctx->SetS32(7, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 0x1FC304u);
            ctx->SetS32(8, ctx->GetS32(29) + 18);
            sub_001FAD28(ctx, ram);
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16u));
            bool _z_001FC3CC = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 16 is the found flag and is cleared before the scan.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!(_z_001FC3CC)) {
                bool _branch_hit_L2 = true;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (_branch_hit_L2) goto L1;
            }
            bool _z_001FC34C;
            do {
                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetU64(31, 0x1FC324u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // sub_0024E200 is called with (handle, index). NOR with zero inverts its result,
                // so the test hits exactly when the result is not all ones. The index is then
                // saved at sp, overwriting any earlier hit.
                sub_0024E200(ctx, ram);
                ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
                bool _z_001FC3F8 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16u));
                if (!(_z_001FC3F8)) {
                    ctx->SetS32(16, 1);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(18), (ushort)ctx->GetU32(2));
                }
                // The index is re-read zero-extended, incremented and sign-extended from 16 bits.
                // The loop continues while end >= the new index, so start 3 and end 5 visit 3, 4
                // and 5.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 18u));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                ctx->SetS32(3, (int)(ctx->GetU32(2) << 16));
                ctx->SetS32(3, ctx->GetS32(3) >> 16);
                ctx->SetU64(4, (ctx->GetS64(4) < ctx->GetS64(3)) ? 1UL : 0UL);
                _z_001FC34C = ctx->GetU64(4) == ctx->GetU64(0);
                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 16u), (ushort)ctx->GetU32(2));
            } while (_z_001FC34C);
            // At L1, a set flag returns the signed halfword at sp, which is the last hit; a clear
            // flag returns 0.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            L1:
            bool _z_001FC40C = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            if (_z_001FC40C) goto L2;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L2:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
