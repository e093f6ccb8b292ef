/*
 * Runs one guest routine over the emulated CPU context and RAM. Register 4 holds an object
 * address. Register 5 holds a second argument that is passed along to the helpers taking field
 * addresses. Register 6 holds a value that is compared with fixed thresholds to choose which
 * object fields are handled, and register 7 holds a flag that decides whether buffers are replaced
 * or reused. After saving registers, it hands a fixed series of object fields, each by address, to
 * sub_001B7348, sub_001B71B8 and sub_001DF0D0. For four arrays of 2-byte entries it exchanges a
 * count through a stack slot; a set flag with a larger new count replaces the buffer through
 * sub_003C0418 and sub_003C0540, and for three of them a clear flag instead reads into a temporary
 * buffer and copies back only the stored count. It ends with calls through object tables, then
 * restores the saved registers and returns through the dispatcher.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// The four arguments are copied into registers 18 (object), 16 (pass-through argument), 19
    /// (threshold value) and 21 (flag), and none of those four is reassigned until the final
    /// table-call chain reuses 16 and 17, so every later test or field address goes through them.
    /// </summary>
    public static unsafe void sub_00213158(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled entry at this address, the body must not run
        // at all, so no frame is built and no register is touched.
        if (RuntimeDispatcher.CheckEntry(0x213158, ctx, ram)) return;
        // Builds a 208-byte frame by moving register 29 down. The layout is: a halfword at 0;
        // halfword slots at 16, 18, 20, 22 and 24; saved addresses at 28, 32 and 36; the return
        // address at 48; and 128-bit saves of registers 16 to 23 and 30 from 64 up to 192. The
        // +208 at exit must match this value.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        // Saves are interleaved with the argument copies, so each register must be stored before
        // its new value is set; register 16 is saved here and only then overwritten two lines
        // below.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(18));
        // Adding register 0, which reads as zero under the MIPS convention, is a plain move:
        // register 16 takes the second argument.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(21));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(17));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(20));
        // Six consecutive calls hand sub_001B7348 the pass-through argument, the address of one
        // object field and 1, visiting offsets 216, 220, 208, 212, 196 and 200 in that order.
        // Register 4 is reloaded before each call because a call may change it.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(22));
        ctx->SetS32(5, ctx->GetS32(18) + 216);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        // Register 31 is set to the guest address following the call so that a return through the
        // dispatcher resumes at the right point; each later call follows the same pattern with its
        // own address.
        ctx->SetU64(31, 0x2131A4);
        ctx->SetS32(6, 1);
        sub_001B7348(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(18) + 220);
        ctx->SetU64(31, 0x2131B4);
        ctx->SetS32(6, 1);
        sub_001B7348(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(18) + 208);
        ctx->SetU64(31, 0x2131C4);
        ctx->SetS32(6, 1);
        sub_001B7348(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(18) + 212);
        ctx->SetU64(31, 0x2131D4);
        ctx->SetS32(6, 1);
        sub_001B7348(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(18) + 196);
        ctx->SetU64(31, 0x2131E4);
        ctx->SetS32(6, 1);
        sub_001B7348(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(18) + 200);
        ctx->SetU64(31, 0x2131F4);
        ctx->SetS32(6, 1);
        sub_001B7348(ctx, ram);
        // The below-25 test is captured in a local before register 2 is overwritten with the
        // below-47 test. A value of 25 or more hands offset 224 to sub_001DF0D0, so 30 makes the
        // call while 24 skips it.
        ctx->SetU64(2, ((ctx->GetS64(19) < 25L) ? 1UL : 0UL));
        bool branchCond_0x21534C = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, ((ctx->GetS64(19) < 47L) ? 1UL : 0UL));
        if (!branchCond_0x21534C)
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(18) + 224);
            ctx->SetU64(31, 0x213210);
            ctx->SetS32(6, 1);
            sub_001DF0D0(ctx, ram);
            // The below-47 result is computed again because the call may have overwritten register
            // 2, and the next test reads it.
            ctx->SetU64(2, ((ctx->GetS64(19) < 47L) ? 1UL : 0UL));
        }
        // Only values below 47 hand offset 192 to sub_001B71B8. Combined with the earlier test,
        // values below 25 get only this call, values from 25 to 46 get both calls, and values of
        // 47 or more get only the offset 224 call.
        bool branchCond_0x215370 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!branchCond_0x215370)
        {
            ctx->SetS32(5, ctx->GetS32(18) + 192);
            ctx->SetU64(31, 0x213228);
            ctx->SetS32(6, 1);
            sub_001B71B8(ctx, ram);
        }
        // A halfword 1 is put in the slot at the bottom of the frame, and the slot's address, not
        // the value, is passed with 1, so the callee works on the stack copy.
        ctx->SetS32(2, 1);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), unchecked((ushort)ctx->GetU32(2)));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x213240);
        ctx->SetS32(6, 1);
        sub_001B71B8(ctx, ram);
        // Only a value of exactly 55 hands offset 228 to sub_001DF0D0. The address of offset 114
        // is computed on both paths, recomputed after the call since register 2 may change, and
        // then kept in frame slot 32.
        ctx->SetS32(2, 55);
        bool branchCond_0x215398 = !(ctx->GetU64(19) == ctx->GetU64(2));
        ctx->SetS32(2, ctx->GetS32(18) + 114);
        if (!branchCond_0x215398)
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(18) + 228);
            ctx->SetU64(31, 0x21325C);
            ctx->SetS32(6, 1);
            sub_001DF0D0(ctx, ram);
            ctx->SetS32(2, ctx->GetS32(18) + 114);
        }
        // A value of zero or below hands the word at offset 84 to sub_001B71B8 as an address with
        // 8, then the offset 114 address with 32; positive values skip both calls.
        bool branchCond_0x2153BC = ctx->GetS64(19) > 0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
        if (!branchCond_0x2153BC)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x213278);
            ctx->SetS32(6, 8);
            sub_001B71B8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x213288);
            ctx->SetS32(6, 32);
            sub_001B71B8(ctx, ram);
        }
        // The signed halfword at offset 88 is copied to frame slot 16, and the slot's address is
        // passed with 1, so the callee may replace it. The slot is then read back as the new
        // count, while the full word at offset 88 serves as the stored count.
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 88));
        ctx->SetS32(6, 1);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        ctx->SetU64(31, 0x2132A0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16, unchecked((ushort)ctx->GetU32(2)));
        sub_001B71B8(ctx, ram);
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 88));
        // If the stored count is at least the new count, the existing buffer at offset 84 is
        // handed over with the new count and nothing is replaced; only a larger new count takes
        // the else branch. For example, stored 5 and new 3 stay here.
        ctx->SetU64(2, ((ctx->GetS64(2) < ctx->GetS64(6)) ? 1UL : 0UL));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2133B4);
            // Three flags are computed on every path through this block because later blocks
            // branch on them: below 99 in register 20, below 118 in register 22 and below 106 in
            // register 23.
            ctx->SetU64(20, ((ctx->GetS64(19) < 99L) ? 1UL : 0UL));
            sub_001B71B8(ctx, ram);
            ctx->SetU64(22, ((ctx->GetS64(19) < 118L) ? 1UL : 0UL));
            // Frame slot 36 keeps the address of offset 132, slot 28 keeps the address of slot 24,
            // and register 30 holds offset 32; these are read after later calls, so each path must
            // set them.
            ctx->SetS32(2, ctx->GetS32(18) + 132);
            ctx->SetS32(3, ctx->GetS32(29) + 24);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(2));
            ctx->SetU64(23, ((ctx->GetS64(19) < 106L) ? 1UL : 0UL));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(3));
            ctx->SetS32(30, ctx->GetS32(18) + 32);
        }
        else
        {
            bool branchCond_0x2153E4 = ctx->GetU64(21) == ctx->GetU64(0);
            // Twice the new count is the byte size of a buffer of 2-byte entries, so 5 entries
            // give 10. The flag-clear path uses this value directly, while the flag-set path
            // overwrites register 4 and recomputes it.
            ctx->SetS32(4, unchecked((int)(ctx->GetU32(6) << 1)));
            if (!branchCond_0x2153E4)
            {
                // With the flag set, a nonzero old pointer at offset 84 goes to sub_003C0540. The
                // new count is then written to offset 88, and a buffer of twice that size is
                // requested from sub_003C0418. Its pointer is stored at offset 84 and then handed
                // to sub_001B71B8 with the count.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84));
                bool branchCond_0x2153EC = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16));
                if (!branchCond_0x2153EC)
                {
                    ctx->SetU64(31, 0x2132D0);
                    sub_003C0540(ctx, ram);
                    // The count is read back from the slot because the call may have changed
                    // register 2.
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16));
                }
                ctx->SetS32(3, ctx->GetS32(18) + 132);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(3));
                ctx->SetU64(20, ((ctx->GetS64(19) < 99L) ? 1UL : 0UL));
                ctx->SetS32(4, unchecked((int)(ctx->GetU32(2) << 1)));
                ctx->SetU64(31, 0x2132EC);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 88, ctx->GetU32(2));
                sub_003C0418(ctx, ram);
                ctx->SetU64(22, ((ctx->GetS64(19) < 118L) ? 1UL : 0UL));
                ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 84, ctx->GetU32(2));
                ctx->SetU64(31, 0x213304);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001B71B8(ctx, ram);
                ctx->SetU64(23, ((ctx->GetS64(19) < 106L) ? 1UL : 0UL));
                ctx->SetS32(2, ctx->GetS32(29) + 24);
                ctx->SetS32(30, ctx->GetS32(18) + 32);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(2));
            }
            else
            {
                // With the flag clear, the new entries are read into a temporary buffer from
                // sub_003C0418, held in register 17, while the pointer at offset 84 and the stored
                // count at offset 88 stay unchanged.
                ctx->SetU64(31, 0x213320);
                ctx->SetU64(20, ((ctx->GetS64(19) < 99L) ? 1UL : 0UL));
                sub_003C0418(ctx, ram);
                ctx->SetU64(22, ((ctx->GetS64(19) < 118L) ? 1UL : 0UL));
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x213338);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001B71B8(ctx, ram);
                ctx->SetU64(23, ((ctx->GetS64(19) < 106L) ? 1UL : 0UL));
                ctx->SetS32(3, ctx->GetS32(18) + 132);
                // Register 6 starts the copy index at zero. Register 21 is zero on this path, so
                // the test is really 0 < stored count, and an empty or negative stored count skips
                // the loop.
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(3));
                ctx->SetS32(30, ctx->GetS32(18) + 32);
                ctx->SetS32(3, ctx->GetS32(29) + 24);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 88));
                ctx->SetU64(2, ((ctx->GetS64(21) < ctx->GetS64(2)) ? 1UL : 0UL));
                bool branchCond_0x215518 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(3));
                if (!branchCond_0x215518)
                {
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // Each pass copies one entry from the temporary buffer to the stored buffer at
                    // index*2, rereading the pointer and the count from the object on every pass.
                    // With stored count 3 and new count 5, entries 0 to 2 are copied and entries 3
                    // and 4 are dropped.
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84));
                        ctx->SetS32(3, unchecked((int)(ctx->GetU32(6) << 1)));
                        ctx->SetZ32(4, (uint)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), unchecked((ushort)ctx->GetU32(4)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 88));
                        ctx->SetU64(2, ((ctx->GetS64(6) < ctx->GetS64(2)) ? 1UL : 0UL));
                        branchCond_0x215518 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(5, ctx->GetS32(5) + 2);
                    }
                    while (branchCond_0x215518);
                }
                // The temporary pointer is handed to sub_003C0540 only when it is nonzero.
                if (!(ctx->GetU64(17) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 0x2133A0);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003C0540(ctx, ram);
                }
            }
        }
        // The block for offsets 92 and 96 runs only for values of 99 or more; register 6 is set to
        // 1 first as the third argument of the count call.
        bool branchCond_0x215574 = !(ctx->GetU64(20) == ctx->GetU64(0));
        ctx->SetS32(6, 1);
        if (!branchCond_0x215574)
        {
            // This is the same count exchange as for offset 88, done through frame slot 18; the
            // stored count is the word at offset 96 and the buffer pointer is at offset 92.
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 96));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(29) + 18);
            ctx->SetU64(31, 0x2133EC);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 18, unchecked((ushort)ctx->GetU32(2)));
            sub_001B71B8(ctx, ram);
            ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 18));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
            ctx->SetU64(2, ((ctx->GetS64(2) < ctx->GetS64(6)) ? 1UL : 0UL));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                if (!(ctx->GetU64(21) == ctx->GetU64(0)))
                {
                    // Unlike the offset 84 buffer, the pointer field is cleared before the new
                    // count is stored, and a new buffer is requested only for a positive count, so
                    // a zero or negative count leaves offset 92 at zero.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 92));
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 18));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x21341C);
                        sub_003C0540(ctx, ram);
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 18));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 92, ctx->GetU32(0));
                    bool branchCond_0x215418 = ctx->GetS64(4) <= 0;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 96, ctx->GetU32(4));
                    if (!branchCond_0x215418)
                    {
                        ctx->SetU64(31, 0x213434);
                        // The byte size is count*2, so 4 entries ask for 8 bytes; the returned
                        // pointer is stored at offset 92 before being passed on.
                        ctx->SetS32(4, unchecked((int)(ctx->GetU32(4) << 1)));
                        sub_003C0418(ctx, ram);
                        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 18));
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 92, ctx->GetU32(2));
                        ctx->SetU64(31, 0x213448);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_001B71B8(ctx, ram);
                    }
                }
                else if (ctx->GetS64(6) > 0)
                {
                    // With the flag clear and a positive new count, this runs the same
                    // temporary-buffer read and partial copy as for offset 84, using offsets 92
                    // and 96.
                    ctx->SetU64(31, 0x213460);
                    ctx->SetS32(4, unchecked((int)(ctx->GetU32(6) << 1)));
                    sub_003C0418(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 18));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x213474);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_001B71B8(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
                    ctx->SetU64(2, ((ctx->GetS64(21) < ctx->GetS64(2)) ? 1UL : 0UL));
                    bool branchCond_0x2153F4 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!branchCond_0x2153F4)
                    {
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        do
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 92));
                            ctx->SetS32(3, unchecked((int)(ctx->GetU32(6) << 1)));
                            ctx->SetZ32(4, (uint)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(6, ctx->GetS32(6) + 1);
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), unchecked((ushort)ctx->GetU32(4)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
                            ctx->SetU64(2, ((ctx->GetS64(6) < ctx->GetS64(2)) ? 1UL : 0UL));
                            branchCond_0x2153F4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(5, ctx->GetS32(5) + 2);
                        }
                        while (branchCond_0x2153F4);
                    }
                    if (!(ctx->GetU64(17) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(31, 0x2134C0);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_003C0540(ctx, ram);
                    }
                }
                else
                {
                    // With the flag clear and a new count that is not positive, a nonzero pointer
                    // at offset 92 goes to sub_003C0540 and the field is cleared; the stored count
                    // at offset 96 is left as it was.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 92));
                    if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(31, 0x2134D8);
                        sub_003C0540(ctx, ram);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 92, ctx->GetU32(0));
                }
            }
            else if (ctx->GetS64(6) > 0)
            {
                // When the stored count is large enough, the buffer at offset 92 is handed over
                // only if the new count is positive, whereas the matching offset 84 case always
                // makes the call.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 92));
                ctx->SetU64(31, 0x2134F4);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001B71B8(ctx, ram);
            }
        }
        // Register 5 is loaded with the offset 114 address from frame slot 32 before the branch,
        // because the call after this block takes it as its address argument; every path inside
        // the block reloads it after its last call.
        bool branchCond_0x215534 = !(ctx->GetU64(22) == ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        if (!branchCond_0x215534)
        {
            // Values of 118 or more handle the buffer at offset 100 and the count at offset 104
            // through frame slot 20, with the same cases as the offsets 92 and 96 block.
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 104));
            ctx->SetS32(6, 1);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(29) + 20);
            ctx->SetU64(31, 0x213514);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 20, unchecked((ushort)ctx->GetU32(2)));
            sub_001B71B8(ctx, ram);
            ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 20));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 104));
            ctx->SetU64(2, ((ctx->GetS64(2) < ctx->GetS64(6)) ? 1UL : 0UL));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                if (!(ctx->GetU64(21) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100));
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 20));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x213544);
                        sub_003C0540(ctx, ram);
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 20));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100, ctx->GetU32(0));
                    bool branchCond_0x215480 = ctx->GetS64(4) <= 0;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 104, ctx->GetU32(4));
                    if (!branchCond_0x215480)
                    {
                        ctx->SetU64(31, 0x21355C);
                        ctx->SetS32(4, unchecked((int)(ctx->GetU32(4) << 1)));
                        sub_003C0418(ctx, ram);
                        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 20));
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100, ctx->GetU32(2));
                        ctx->SetU64(31, 0x213570);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_001B71B8(ctx, ram);
                    }
                    // Register 5 is reloaded from slot 32 since the calls above may have changed
                    // it.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                }
                else if (ctx->GetS64(6) > 0)
                {
                    ctx->SetU64(31, 0x213588);
                    ctx->SetS32(4, unchecked((int)(ctx->GetU32(6) << 1)));
                    sub_003C0418(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 20));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x21359C);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_001B71B8(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 104));
                    ctx->SetU64(2, ((ctx->GetS64(21) < ctx->GetS64(2)) ? 1UL : 0UL));
                    bool branchCond_0x215454 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!branchCond_0x215454)
                    {
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        do
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100));
                            ctx->SetS32(3, unchecked((int)(ctx->GetU32(6) << 1)));
                            ctx->SetZ32(4, (uint)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(6, ctx->GetS32(6) + 1);
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), unchecked((ushort)ctx->GetU32(4)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 104));
                            ctx->SetU64(2, ((ctx->GetS64(6) < ctx->GetS64(2)) ? 1UL : 0UL));
                            branchCond_0x215454 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(5, ctx->GetS32(5) + 2);
                        }
                        while (branchCond_0x215454);
                    }
                    // The skip test is taken before register 5 is refilled, and register 5 is
                    // loaded again after sub_003C0540 for the same reason.
                    bool branchCond_0x2154A4 = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                    if (!branchCond_0x2154A4)
                    {
                        ctx->SetU64(31, 0x2135E8);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_003C0540(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                    }
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100));
                    if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(31, 0x213600);
                        sub_003C0540(ctx, ram);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100, ctx->GetU32(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                }
            }
            else
            {
                bool branchCond_0x215594 = ctx->GetS64(6) <= 0;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                if (!branchCond_0x215594)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 100));
                    ctx->SetU64(31, 0x21361C);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001B71B8(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                }
            }
        }
        // Every path reaches this call with the offset 114 address in register 5 and 8 as the
        // third argument.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x21362C);
        ctx->SetS32(6, 8);
        sub_001B71B8(ctx, ram);
        // sub_00216D00 receives the address of offset 132 from slot 36 as its first argument,
        // followed by the pass-through argument and the threshold value.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x21363C);
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00216D00(ctx, ram);
        // Values below 106 first pass a zeroed halfword slot at frame offset 22 with 1. Both paths
        // then load the word at offset 236, and its field at +128 becomes the fourth argument to
        // sub_001C30B0, whose first argument is offset 32.
        if (ctx->GetU64(23) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 236));
        }
        else
        {
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 22, unchecked((ushort)ctx->GetU32(0)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(29) + 22);
            ctx->SetU64(31, 0x213658);
            ctx->SetS32(6, 1);
            sub_001B71B8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 236));
        }
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x213670);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 128));
        sub_001C30B0(ctx, ram);
        // This calls through the table of the object whose pointer is at offset 188. The table's
        // signed halfword at +80 is added to that pointer to form the first argument, and the word
        // at +84 is the target address.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 188));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84));
        var vtableBase_0x2155F4 = ctx->GetU32(3);
        ctx->SetU64(31, 0x213690);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(vtableBase_0x2155F4, ctx, ram);
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        // sub_002137D8 gets the object itself, the pass-through argument and the threshold value.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2136A0);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002137D8(ctx, ram);
        // This count exchange for offset 112 goes through frame slot 24, whose address is fetched
        // from slot 28. Here both the stored and the new count are signed halfwords.
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 112));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
        ctx->SetS32(6, 1);
        ctx->SetU64(31, 0x2136B8);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 24, unchecked((ushort)ctx->GetU32(2)));
        sub_001B71B8(ctx, ram);
        ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 24));
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 112));
        ctx->SetU64(2, ((ctx->GetS64(2) < ctx->GetS64(3)) ? 1UL : 0UL));
        // If the stored count is big enough, or the flag is clear, the existing buffer at offset
        // 108 is passed with the new count even when that count is larger; only a set flag with a
        // larger count replaces the buffer.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 108));
        }
        else
        {
            if (ctx->GetU64(21) == ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 108));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 108));
                bool branchCond_0x215650 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetZ32(2, (uint)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 24));
                if (!branchCond_0x215650)
                {
                    ctx->SetU64(31, 0x2136E8);
                    sub_003C0540(ctx, ram);
                    ctx->SetZ32(2, (uint)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 24));
                }
                // The new count is written to offset 112. Shifting it left by 16 and then
                // arithmetically right by 15 sign-extends and doubles it in one step, so 3 becomes
                // 6 and 0xFFFF becomes -2.
                ctx->SetS32(4, unchecked((int)(ctx->GetU32(2) << 16)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 112, unchecked((ushort)ctx->GetU32(2)));
                ctx->SetU64(31, 0x2136FC);
                ctx->SetS32(4, ctx->GetS32(4) >> 15);
                sub_003C0418(ctx, ram);
                // The new buffer pointer is stored at offset 108 and read back as the address
                // argument.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 108, ctx->GetU32(2));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 108));
            }
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x213710);
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 24));
        sub_001B71B8(ctx, ram);
        // With the flag set, sub_00215D90 receives the offset 132 address, 1 and 0; register 5 is
        // set before the branch since only this call reads it.
        bool branchCond_0x2156BC = ctx->GetU64(21) == ctx->GetU64(0);
        ctx->SetS32(5, 1);
        if (!branchCond_0x2156BC)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
            ctx->SetU64(31, 0x213724);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00215D90(ctx, ram);
        }
        // The table pointer is the word at offset 80 of the object. Its signed halfword at +176
        // adjusts the object address and its word at +180 is the target; a zero result in register
        // 2 ends the chain.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180));
        var vtableBase_0x215710 = ctx->GetU32(2);
        ctx->SetU64(31, 0x213738);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(vtableBase_0x215710, ctx, ram);
        bool branchCond_0x21576C = ctx->GetU64(2) == ctx->GetU64(0);
        // Saved register 16 is reloaded on each path out of this chain, because the innermost path
        // reuses register 16 as a table pointer.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        if (!branchCond_0x21576C)
        {
            // A nonzero first result leads to the call through +392 and +396, and only a nonzero
            // result from that call leads further.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 392));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 396));
            var vtableBase_0x215744 = ctx->GetU32(2);
            ctx->SetU64(31, 0x213754);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(vtableBase_0x215744, ctx, ram);
            bool branchCond_0x215768 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
            if (!branchCond_0x215768)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180));
                var vtableBase_0x215798 = ctx->GetU32(2);
                ctx->SetU64(31, 0x213770);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(vtableBase_0x215798, ctx, ram);
                // The +176 call is made again, and its result in register 17 is used as an object.
                // Its table pointer plus 272 gives a slot whose halfword adjusts register 17 and
                // whose word at +4 is a target.
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 392));
                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 272));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 396));
                ctx->SetS32(16, ctx->GetS32(16) + 272);
                ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(5));
                var vtableBase_0x215720 = ctx->GetU32(2);
                ctx->SetU64(31, 0x213798);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                // The +392 call is made again on the first object, and its result becomes the
                // second argument of the final call on the adjusted object in register 17.
                RuntimeDispatcher.CallIndirect(vtableBase_0x215720, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                var vtableBase_0x215728 = ctx->GetU32(3);
                ctx->SetU64(31, 0x2137A8);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(vtableBase_0x215728, ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
            }
        }
        // Registers are restored from the same slots the prologue used; each load must match its
        // save.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        // Releases the 208-byte frame and hands control back through the dispatcher, using the
        // return address loaded from the frame.
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
