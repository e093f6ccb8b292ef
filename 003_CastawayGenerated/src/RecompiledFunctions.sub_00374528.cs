/*
 * Works on the structure passed in register 4, which holds a main list with its count at +0 and
 * its array pointer at +8, plus two more lists at +12 and +36, using the register file in
 * CpuContext and the byte array ram. The top three main-list entries are read first, and the third
 * is passed to sub_003A8700, whose result r20 steers how many entries are popped. The route
 * depends on whether the top entry equals a word at a fixed address and on bit 4 of the second
 * entry's header. When that bit is clear, r20 + 3 entries are popped if enough remain, and the
 * fixed word is pushed. When it is set, a long sequence of pops, pushes and table calls runs,
 * passing through sub_00367848 and sub_00367E70. A 16-bit counted handle kept in the frame slot at
 * +0 is raised on entry and released on every path before the saved registers are restored and
 * OnReturn runs.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// SUB_00374528 @ 0x00374528
    /// </summary>
    public static void sub_00374528(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the frame setup and
        // OnReturn. Register 29 serves as the stack pointer and register 31 as the return address.
        // Adding register 0, which reads as zero under the MIPS convention this register file
        // follows, is how plain register copies are written throughout.
        if (RuntimeDispatcher.CheckEntry(0x00374528, ctx, ram)) return;
        // Builds a 208-byte frame. The 16-byte slots from +64 to +192 save registers 16 to 23 and
        // 30, and +48 saves register 31. The words at +0, +16, +32, +36, +40 and +44 are locals,
        // explained where they are written. The epilogue reads the same offsets back, so a new
        // local must not overlap any of them.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -208));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 160)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 144)), ctx->GetVec(19));
        // r18 keeps the first argument for the whole call. Every list access below is an offset
        // from it: main list count +0 and array +8, second list count +36 and array +44, third
        // list count +12 and array +20.
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 128)), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 112)), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 192)), ctx->GetVec(16));
        // r21 starts at zero. Later code treats zero as "nothing chosen yet" and fills it from
        // sub_00367848.
        ctx->SetU64(21, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 176)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 96)), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 80)), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetU64(31));
        // The second argument is parked at +32 because register 5 is reused at once. Its words at
        // +4 and +16 are read much later.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetU32(5));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
        // +40 starts at zero and becomes 1 only when an object is pushed on the +12 list. The
        // cleanup near the end checks it to decide whether that push must be undone.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 40)), ctx->GetU32(0));
        // Index arithmetic for the top three entries. With count n and base B, the three addresses
        // are B+(n-2)*4, B+(n-1)*4 and B+n*4, and each load subtracts 4. Example: n = 5 reads B+8,
        // B+12 and B+16, which are entries 2, 3 and 4, with entry 4 the top.
        ctx->SetS32(2, (int)(ctx->GetS32(3) + -2));
        ctx->SetS32(4, (int)(ctx->GetS32(3) + -1));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8))));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        ctx->SetS32(4, (int)(ctx->GetU32(4) << 2));
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(5)));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(5)));
        // Adding 4294967292 wraps to subtracting 4 in 32-bit arithmetic. This loads the third
        // entry from the top, which is kept at +36 and passed to sub_003A8700.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292))));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(5)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 36)), ctx->GetU32(2));
        // r30 takes the second entry and r16 the top entry. Both registers are saved and restored
        // by this function, and both are relied on across the calls below.
        ctx->SetS32(30, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4294967292))));
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294967292))));
        ctx->SetU64(31, 3622308UL);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        // Register 4 carries the third entry. The returned r2 is copied into r20, which feeds the
        // pop count on the plain route and is adjusted and passed to sub_00367E70 on the long
        // route.
        sub_003A8700(ctx, ram);
        ctx->SetU64(19, (ctx->GetU64(30) + ctx->GetU64(0)));
        // r4 is the upper part of a fixed address. The 16-bit count at r4 - 2520 is read, and r6
        // is set to that same address.
        ctx->SetS32(4, 4849664);
        ctx->SetS32(5, 5439488);
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 4294964776)));
        ctx->SetS32(6, (int)(ctx->GetS32(4) + -2520));
        // r7 is the word at a fixed address built from r5. Every later comparison with, or push
        // of, "the fixed word" reads this same location.
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4294945772))));
        ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
        // The count is raised by one and r6 is stored at +0, so the slot at +0 holds a handle
        // whose count was raised here. The release at L15 lowers it again on every path.
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU32(6));
        // Compares the top entry r16 with the fixed word. The raised handle count is written back
        // between the test and the branch, so the increment happens on both paths.
        bool branchCond1 = !(ctx->GetU64(16) == ctx->GetU64(7));
        Ps2Memory.Write16(ctx, ram, ((uint)(ctx->GetU32(4) + 4294964776)), ((ushort)(ctx->GetU32(3))));
        if (!branchCond1) {
            // Top entry equals the fixed word. sub_003B5168 receives the address of the frame slot
            // at +16 in r4 and a fixed address in r5. The word it leaves at +16 is then treated as
            // a counted handle.
            ctx->SetS32(5, 5111808);
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
            ctx->SetU64(31, 3622368UL);
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -3400));
            sub_003B5168(ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16))));
            // Assignment into the +0 slot. The new handle's 16-bit count is raised first, then the
            // old handle at +0 is released, then the new one is stored at +0.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            Ps2Memory.Write16(ctx, ram, ((uint)(ctx->GetU32(3) + 0)), ((ushort)(ctx->GetU32(2))));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0))));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
            // Release step: the count is lowered and masked to 16 bits, so 0 - 1 gives 65535, not
            // zero. Only an exact zero leads to sub_003AD7F8.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
            ctx->SetU64(3, (ctx->GetU64(2) & 65535UL));
            bool branchCond2 = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, ((uint)(ctx->GetU32(5) + 0)), ((ushort)(ctx->GetU32(2))));
            if (!branchCond2) {
                // On zero, sub_003AD7F8 gets a word read from another fixed address in r4, and the
                // 16-bit value at handle + 4 plus 9 in r6.
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952))));
                ctx->SetU64(31, 3622428UL);
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                sub_003AD7F8(ctx, ram);
            }
            // The handle from +16 becomes the value at +0. Its count is then lowered once,
            // cancelling the raise made above, so its net count is what sub_003B5168 left.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16))));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU32(5));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
            ctx->SetU64(3, (ctx->GetU64(2) & 65535UL));
            bool branchCond3 = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, ((uint)(ctx->GetU32(5) + 0)), ((ushort)(ctx->GetU32(2))));
            if (!branchCond3) {
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952))));
                ctx->SetU64(31, 3622476UL);
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                sub_003AD7F8(ctx, ram);
            }
            // Header test used throughout. The top seven bits of an object's first word (unsigned
            // shift by 25, values 0 to 127) are compared with a tag, and only on a match is bit 4
            // of the same word taken; otherwise the result is zero. Example: header 0x38000010
            // gives tag 28 with bit 4 set.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 0))));
            ctx->SetS32(3, 28);
            ctx->SetS32(2, (int)(ctx->GetU32(4) >> 25));
            bool branchCond4 = !(ctx->GetU64(2) == ctx->GetU64(3));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!branchCond4) {
                ctx->SetS32(2, ctx->GetS32(4) >> 4);
                ctx->SetU64(5, (ctx->GetU64(2) & 1UL));
            }
            bool branchCond5 = ctx->GetU64(5) == ctx->GetU64(0);
            // For the second entry with tag 28 and bit 4 set, r21 becomes that entry's word at
            // +32. In every other case r21 becomes the second entry itself.
            ctx->SetU64(21, (ctx->GetU64(30) + ctx->GetU64(0)));
            if (branchCond5) goto L0;
            ctx->SetS32(21, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 32))));
            goto L0;
        }
        // Top entry differs from the fixed word. sub_003A8AC8 gets the top entry in r4 and the
        // frame base in r5, whose first word is the handle slot. r21 is not assigned on this path.
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 3622532UL);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        sub_003A8AC8(ctx, ram);
        L0: ;
        // Both paths meet here. Bit 4 of the second entry's header picks the route. If it is
        // clear, the xor leaves 1 and control goes to the plain pop-and-push code after the large
        // block. If it is set, control enters the large block, which ends by jumping to the shared
        // handle release at L15.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 0))));
        ctx->SetS32(2, ctx->GetS32(2) >> 4);
        ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
        ctx->SetU64(2, (ctx->GetU64(2) ^ 1UL));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            // r2 carries the main count into the plain pop-and-push code.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
        }
        else {
            // Push onto the +36 list: the word at +4 of the second argument goes to array[count]
            // and the count grows by one. The list's address is stored at +44 of the frame for the
            // matching pop at L14.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 36))));
            ctx->SetS32(2, (int)(ctx->GetS32(18) + 36));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 44)), ctx->GetU32(2));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(6, 5111808);
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -5064));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8))));
            ctx->SetS32(6, (int)(ctx->GetS32(6) + -6984));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32))));
            ctx->SetS32(7, 120);
            ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4))));
            ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 0)), ctx->GetU32(8));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 36)), ctx->GetU32(3));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8))));
            // Calling convention used by every CallIndirect here. An object's word at +8 points to
            // a table holding pairs of a signed 16-bit value and a function address, at +8/+12,
            // +16/+20, +32/+36 or +48/+52. The 16-bit value is added to the object's address to
            // form r4.
            ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 8)))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12))));
            uint _funcTargetU0 = ctx->GetU32(2);
            ctx->SetU64(31, 3622640UL);
            ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));
            // The pushed object gets its +8/+12 call, with two fixed addresses in r5 and r6 and
            // 120 in r7.
            RuntimeDispatcher.CallIndirect(_funcTargetU0, ctx, ram);
            // The main count is read again after the call. If it is positive, only the current top
            // entry gets its +16/+20 call (r7 = 160), and then the count is lowered by up to
            // three.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
            bool branchCond6 = ctx->GetS64(2) <= 0L;
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            if (!branchCond6) {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8))));
                ctx->SetS32(5, 5111808);
                ctx->SetS32(6, 5111808);
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + -6264));
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292))));
                ctx->SetS32(6, (int)(ctx->GetS32(6) + -6424));
                ctx->SetS32(7, 160);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8))));
                ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16)))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                uint _funcTargetU1 = ctx->GetU32(3);
                ctx->SetU64(31, 3622704UL);
                ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_funcTargetU1, ctx, ram);
                // Stepwise decrement in which each store is followed by a test, so a positive
                // count c becomes max(c - 3, 0). Example: c = 2 stores 1, then 0, and stops; c = 5
                // stores 4, 3, then 2.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
                ctx->SetS32(2, (int)(ctx->GetS32(3) + -1));
                bool branchCond7 = ctx->GetS64(2) <= 0L;
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 0)), ctx->GetU32(2));
                if (!branchCond7) {
                    ctx->SetS32(2, (int)(ctx->GetS32(3) + -2));
                    bool branchCond8 = ctx->GetS64(2) <= 0L;
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 0)), ctx->GetU32(2));
                    if (!branchCond8) {
                        ctx->SetS32(2, (int)(ctx->GetS32(3) + -3));
                        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 0)), ctx->GetU32(2));
                    }
                }
            }
            // If r21 is zero or equals the fixed word, sub_00367848 supplies a new r21. Any other
            // r21 is kept and the call is skipped.
            bool branchCond9 = ctx->GetU64(21) == ctx->GetU64(0);
            ctx->SetS32(3, 5439488);
            if (!branchCond9) {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294945772))));
                if (!(ctx->GetU64(21) == ctx->GetU64(2))) goto L1;
            }
            // Arguments to sub_00367848 in r4 to r10: r18, the second entry, zero, the frame base,
            // 1, 1 and zero. The result in r2 becomes r21.
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(7, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(8, 1);
            ctx->SetS32(9, 1);
            ctx->SetU64(31, 3622792UL);
            ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00367848(ctx, ram);
            ctx->SetU64(21, (ctx->GetU64(2) + ctx->GetU64(0)));
            L1: ;
            // If r21 is non-zero and bit 4 of its header is set, r3 takes the table of r19 (still
            // the second entry) and control jumps straight to the +48/+52 call at L5, skipping all
            // pops.
            bool branchCond10 = ctx->GetU64(21) == ctx->GetU64(0);
            ctx->SetS32(5, 5111808);
            if (!branchCond10) {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 0))));
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
                ctx->SetU64(2, (ctx->GetU64(2) ^ 1UL));
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8))));
                    goto L5;
                }
            }
            // r16 is loaded with the upper part of the fixed addresses and kept for the third
            // lookup at L4. sub_0047DE90 is called on handle + 8 with a fixed address in r5.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0))));
            ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -3392));
            ctx->SetU64(31, 3622848UL);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 8));
            sub_0047DE90(ctx, ram);
            bool branchCond11 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0))));
            // A non-zero first result triggers a second lookup with another fixed address. Only
            // when both are non-zero is the pop logic skipped; otherwise the header tests below
            // run.
            if (!branchCond11) {
                ctx->SetS32(5, 5111808);
                ctx->SetS32(5, (int)(ctx->GetS32(5) + -3384));
                ctx->SetU64(31, 3622872UL);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 8));
                sub_0047DE90(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8))));
                    goto L5;
                }
            }
            // r21 is reset to the second entry, replacing the earlier choice. The third entry's
            // header then decides the route: tag 7 or tag 6 with bit 4 set leads to the single-pop
            // code, and anything else leads to L3.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36))));
            ctx->SetU64(21, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetS32(2, 7);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0))));
            ctx->SetS32(4, (int)(ctx->GetU32(3) >> 25));
            bool branchCond12 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!branchCond12) {
                ctx->SetS32(2, ctx->GetS32(3) >> 4);
                ctx->SetU64(5, (ctx->GetU64(2) & 1UL));
            }
            bool branchCond13 = !(ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetS32(2, 6);
            if (!branchCond13) {
                bool branchCond14 = !(ctx->GetU64(4) == ctx->GetU64(2));
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!branchCond14) {
                    ctx->SetS32(2, ctx->GetS32(3) >> 4);
                    ctx->SetU64(5, (ctx->GetU64(2) & 1UL));
                }
                if (ctx->GetU64(5) == ctx->GetU64(0)) {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
                    goto L3;
                }
            }
            // Single-pop route with r20 > 0. The top entry becomes r19 when it is non-zero with
            // bit 4 set; otherwise r19 becomes the fixed word.
            bool branchCond15 = ctx->GetS64(20) <= 0L;
            ctx->SetS32(3, 5439488);
            if (!branchCond15) {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8))));
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292))));
                bool branchCond16 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(6, (ctx->GetU64(3) + ctx->GetU64(0)));
                if (!branchCond16) {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0))));
                    ctx->SetS32(2, ctx->GetS32(2) >> 4);
                    ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
                    ctx->SetU64(2, (ctx->GetU64(2) ^ 1UL));
                    bool branchCond17 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
                    if (branchCond17) goto L2;
                }
                ctx->SetS32(2, 5439488);
                ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294945772))));
                L2: ;
                // r5 still holds the count read before the test, so the pop guard uses that value.
                // When it is positive, the top gets its +16/+20 call (r7 = 160), and the count is
                // re-read after the call and lowered by one.
                bool branchCond18 = ctx->GetS64(5) <= 0L;
                ctx->SetS32(2, (int)(ctx->GetU32(5) << 2));
                if (!branchCond18) {
                    ctx->SetS32(7, 160);
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(6)));
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292))));
                    ctx->SetS32(6, 5111808);
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + -6264));
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + -6424));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8))));
                    ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16)))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                    uint _funcTargetU2 = ctx->GetU32(3);
                    ctx->SetU64(31, 3623076UL);
                    ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_funcTargetU2, ctx, ram);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 0)), ctx->GetU32(2));
                }
                // r20 drops by one for the entry just taken, even when the guard found nothing to
                // pop.
                ctx->SetS32(20, (int)(ctx->GetS32(20) + -1));
                goto L4;
            }
            // With r20 <= 0 nothing is popped and r19 becomes the fixed word.
            ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294945772))));
            goto L4;
            L3: ;
            // L3 route: r19 starts as the third entry, and sub_003A8700 is now asked about the top
            // entry. Its result replaces r20.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8))));
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetU64(31, 3623128UL);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292))));
            sub_003A8700(ctx, ram);
            ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
            // A result below 2 leads to a single pop. With 2 or more, the entry below the top may
            // replace r19, the top is popped with its call, r20 drops by one, and the pop after
            // this block removes one more. Example: result 3 and count 6 pop entries 5 and 4 and
            // leave r20 = 2.
            ctx->SetU64(2, (ulong)((ctx->GetS64(20) < 2L) ? 1 : 0));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
            }
            else {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8))));
                ctx->SetS32(2, (int)(ctx->GetS32(4) + -1));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(6)));
                // Reads the entry below the top, index count - 2. It replaces r19 only when it is
                // non-zero with bit 4 of its header set; otherwise r19 stays the third entry.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292))));
                if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0))));
                    ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36))));
                    ctx->SetS32(2, ctx->GetS32(2) >> 4);
                    ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
                    if (ctx->GetU64(2) != 0UL) {
                        ctx->SetU64(19, ctx->GetU64(3));
                    }
                }
                bool branchCond19 = ctx->GetS64(4) <= 0L;
                ctx->SetS32(2, (int)(ctx->GetU32(4) << 2));
                if (!branchCond19) {
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(6)));
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + -6264));
                    ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292))));
                    ctx->SetS32(6, 5111808);
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + -6424));
                    ctx->SetS32(7, 160);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8))));
                    ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16)))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                    uint _funcTargetU3 = ctx->GetU32(3);
                    ctx->SetU64(31, 3623252UL);
                    ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_funcTargetU3, ctx, ram);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 0)), ctx->GetU32(2));
                }
                ctx->SetS32(20, (int)(ctx->GetS32(20) + -1));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
            }
            // Shared final pop for both L3 cases. When the count is positive, the top gets its
            // +16/+20 call with r7 = 160 and the count is lowered by one.
            bool branchCond20 = ctx->GetS64(2) <= 0L;
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            if (!branchCond20) {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8))));
                ctx->SetS32(5, 5111808);
                ctx->SetS32(6, 5111808);
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + -6264));
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292))));
                ctx->SetS32(6, (int)(ctx->GetS32(6) + -6424));
                ctx->SetS32(7, 160);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8))));
                ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16)))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                uint _funcTargetU4 = ctx->GetU32(3);
                ctx->SetU64(31, 3623332UL);
                ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_funcTargetU4, ctx, ram);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 0)), ctx->GetU32(2));
            }
            L4: ;
            // Every route reaching L4 has set r19. A third lookup through sub_0047DE90 uses the
            // fixed address r16 - 3392. A non-zero result goes straight to the +48/+52 call; zero
            // leads to examining the current top entry.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0))));
            ctx->SetS32(5, (int)(ctx->GetS32(16) + -3392));
            ctx->SetU64(31, 3623360UL);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 8));
            sub_0047DE90(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8))));
            }
            else {
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8))));
                ctx->SetS32(4, 22);
                ctx->SetS32(2, (int)(ctx->GetU32(5) << 2));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                // r17 holds the current top entry. Only tag 22 with bit 4 set leads to expanding
                // it; otherwise r3 takes r19's table.
                ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0))));
                ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
                bool branchCond21 = !(ctx->GetU64(2) == ctx->GetU64(4));
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!branchCond21) {
                    ctx->SetS32(2, ctx->GetS32(3) >> 4);
                    ctx->SetU64(6, (ctx->GetU64(2) & 1UL));
                }
                if (ctx->GetU64(6) == ctx->GetU64(0)) {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8))));
                }
                else {
                    // The guard uses the count read before r5 was reused. If it is positive, the
                    // top gets its +16/+20 call with r7 = 160 and is popped.
                    bool branchCond22 = ctx->GetS64(5) <= 0L;
                    ctx->SetS32(5, 5111808);
                    if (!branchCond22) {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8))));
                        ctx->SetS32(6, 5111808);
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + -6264));
                        ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16)))));
                        ctx->SetS32(6, (int)(ctx->GetS32(6) + -6424));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                        ctx->SetS32(7, 160);
                        uint _funcTargetU5 = ctx->GetU32(3);
                        ctx->SetU64(31, 3623468UL);
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(_funcTargetU5, ctx, ram);
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 0)), ctx->GetU32(2));
                    }
                    // The popped object's own list is pushed: its length at +44 and its array at
                    // +36. r16 = length - 1 drives the loop, and r20 grows by the same amount.
                    // Example: length 3 pushes indices 2, 1 and 0, so index 0 ends on top, and
                    // adds 2 to r20. Length 0 gives r16 = -1, so nothing is pushed and r20 drops
                    // by one.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 44))));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    bool branchCond23 = ctx->GetS64(16) < 0L;
                    ctx->SetS32(20, (int)(ctx->GetS32(20) + ctx->GetS32(2)));
                    if (!branchCond23) {
                        ctx->SetS32(23, 5111808);
                        ctx->SetS32(22, 5111808);
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 36))));
                        // Each pass copies one element to array[count] of the main list, raises
                        // the count, and calls that element's +8/+12 entry with r7 = 138. The
                        // array pointer at +36 is reloaded after the call before the next pass.
                        while (true) {
                            ctx->SetS32(3, (int)(ctx->GetU32(16) << 2));
                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
                            ctx->SetS32(5, (int)(ctx->GetS32(23) + -6480));
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8))));
                            ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0))));
                            ctx->SetS32(2, (int)(ctx->GetU32(4) << 2));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(6)));
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 0)), ctx->GetU32(8));
                            ctx->SetS32(6, (int)(ctx->GetS32(22) + -6424));
                            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 0)), ctx->GetU32(4));
                            ctx->SetS32(7, 138);
                            ctx->SetS32(16, (int)(ctx->GetS32(16) + -1));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8))));
                            ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8)))));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12))));
                            uint _funcTargetU6 = ctx->GetU32(3);
                            ctx->SetU64(31, 3623588UL);
                            ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(_funcTargetU6, ctx, ram);
                            if (ctx->GetS64(16) < 0L) break;
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 36))));
                        }
                    }
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8))));
                }
            }
            L5: ;
            // Every route arrives with r3 holding r19's table. Its +48/+52 entry is called on r19,
            // and a non-zero result enables the work on the +12 list.
            ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 48)))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 52))));
            uint _funcTargetU7 = ctx->GetU32(2);
            ctx->SetU64(31, 3623616UL);
            ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_funcTargetU7, ctx, ram);
            bool branchCond24 = ctx->GetU64(2) == ctx->GetU64(0);
            // r17 = 1 means "push r16 onto the +12 list". Only the chain walk below, when it
            // reaches r19, clears it.
            ctx->SetS32(17, 1);
            if (!branchCond24) {
                // r16 starts as r19, and r22 holds r18 + 12, the list whose count is at +12 and
                // array at +20.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12))));
                ctx->SetU64(16, (ctx->GetU64(19) + ctx->GetU64(0)));
                bool branchCond25 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(22, (int)(ctx->GetS32(18) + 12));
                if (!branchCond25) {
                    // Empty +12 list. Unless r19 equals the second argument's word at +16, nothing
                    // changes and r16 stays r19.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 16))));
                    bool branchCond26 = !(ctx->GetU64(19) == ctx->GetU64(2));
                    ctx->SetS32(2, 1);
                    if (branchCond26) goto L10;
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                    ctx->SetU64(31, 3623672UL);
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + -3376));
                    // A handle is created in the +16 slot. sub_00367848 then gets r18, the
                    // argument's word at +4, zero, that slot, 1, 1 and zero, and its result
                    // replaces r16.
                    sub_003B5168(ctx, ram);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32))));
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(7, (int)(ctx->GetS32(29) + 16));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4))));
                    ctx->SetS32(8, 1);
                    ctx->SetS32(9, 1);
                    ctx->SetU64(31, 3623708UL);
                    ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_00367848(ctx, ram);
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16))));
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    // The temporary handle's count is lowered. On zero it is released through
                    // sub_003AD7F8, as with the +0 slot.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                    ctx->SetU64(3, (ctx->GetU64(2) & 65535UL));
                    bool branchCond27 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write16(ctx, ram, ((uint)(ctx->GetU32(5) + 0)), ((ushort)(ctx->GetU32(2))));
                    if (branchCond27) goto L9;
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952))));
                    ctx->SetU64(31, 3623756UL);
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                    sub_003AD7F8(ctx, ram);
                    ctx->SetS32(2, 1);
                    goto L10;
                }
                // Non-empty list: r5 becomes its top element.
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0))));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 8))));
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(3, (int)(ctx->GetU32(6) >> 25));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + -12));
                // r19's tag counts as 12 to 19 when tag - 12, compared unsigned, is below 8;
                // smaller tags wrap to huge values. Example: tag 11 gives 0xFFFFFFFF..., so it
                // fails. With bit 4 also set, r19's word at +72 equal to r5 ends the search.
                ctx->SetU64(3, (ulong)((ctx->GetU64(3) < 8UL) ? 1 : 0));
                bool branchCond28 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292))));
                if (!branchCond28) {
                    ctx->SetS32(2, ctx->GetS32(6) >> 4);
                    ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
                    if (ctx->GetU64(2) != 0UL) {
                        ctx->SetU64(7, ctx->GetU64(17));
                    }
                }
                if (!(ctx->GetU64(7) == ctx->GetU64(0))) {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 72))));
                    bool branchCond29 = ctx->GetU64(2) == ctx->GetU64(5);
                    ctx->SetS32(2, 1);
                    if (branchCond29) goto L10;
                }
                // r5 equal to r19 also ends the search at once, with r17 still 1.
                bool branchCond30 = ctx->GetU64(19) == ctx->GetU64(5);
                ctx->SetS32(2, 1);
                if (branchCond30) goto L10;
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8))));
                goto L7;
                L6: ;
                bool branchCond31 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (branchCond31) goto L8;
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8))));
                L7: ;
                // Chain walk: each element's +32/+36 entry is called. A null result, or a result
                // whose word at +8 is null, ends the walk with r17 still 1.
                ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32)))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36))));
                uint _funcTargetU8 = ctx->GetU32(2);
                ctx->SetU64(31, 3623884UL);
                ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_funcTargetU8, ctx, ram);
                L8: ;
                bool branchCond32;
                do {
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetS32(2, 1);
                        goto L10;
                    }
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8))));
                    branchCond32 = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                } while (branchCond32);
                // A non-null next element equal to r19 clears r17. Any other next element is
                // called in turn via L6.
                if (!(ctx->GetU64(5) == ctx->GetU64(19))) goto L6;
                ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
                L9: ;
                ctx->SetS32(2, 1);
                L10: ;
                // Every jump to L10 sets r2 to 1, so this tests r17 != 1. When the walk found r19,
                // no push is made and r2 takes r19's header for the field test.
                if (!(ctx->GetU64(17) == ctx->GetU64(2))) {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0))));
                    goto L11;
                }
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0))));
                // +40 becomes 1 so the cleanup pops this entry again. When r16 has tag 27 with bit
                // 4 set, bit 9 (value 512) of its word at +32 is set; the cleanup clears it with
                // the mask -513.
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 40)), ctx->GetU32(2));
                ctx->SetS32(3, 27);
                ctx->SetS32(2, (int)(ctx->GetU32(4) >> 25));
                bool branchCond33 = !(ctx->GetU64(2) == ctx->GetU64(3));
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!branchCond33) {
                    ctx->SetS32(2, ctx->GetS32(4) >> 4);
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40))));
                    ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
                    if (ctx->GetU64(2) == 0UL) {
                        ctx->SetU64(5, ctx->GetU64(0));
                    }
                }
                bool branchCond34 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(4, 5111808);
                if (!branchCond34) {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 32))));
                    ctx->SetU64(2, (ctx->GetU64(2) | 512UL));
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 32)), ctx->GetU32(2));
                }
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12))));
                ctx->SetS32(2, 5111808);
                ctx->SetS32(5, (int)(ctx->GetS32(4) + -5064));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 8))));
                ctx->SetS32(6, (int)(ctx->GetS32(2) + -6984));
                ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
                ctx->SetS32(7, 120);
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
                // Push r16 at array[count] of the +12 list and raise its count. Then r16's +8/+12
                // entry is called with the same fixed addresses and r7 = 120 as the push on the
                // +36 list.
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 0)), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 12)), ctx->GetU32(3));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))));
                ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8)))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12))));
                uint _funcTargetU9 = ctx->GetU32(3);
                ctx->SetU64(31, 3624052UL);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_funcTargetU9, ctx, ram);
            }
            // On the paths that skip the push, r2 takes r19's header here.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0))));
            L11: ;
            // r16 = 1 serves as a constant for the field test and the tag test that follow.
            ctx->SetS32(16, 1);
            // Bits 6 to 17 of r19's header (shift 6, mask 4095) are compared with 1. Example:
            // header 0x00000040 gives 1.
            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 6));
            ctx->SetU64(2, (ctx->GetU64(2) & 4095UL));
            bool branchCond35 = !(ctx->GetU64(2) == ctx->GetU64(16));
            ctx->SetU64(22, (ctx->GetU64(0) + ctx->GetU64(0)));
            // A match sets r22 and calls r19's +8/+12 entry with r7 = 6689. r22 later triggers a
            // +16/+20 call with r7 = 6770.
            if (!branchCond35) {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8))));
                ctx->SetS32(4, 5111808);
                ctx->SetS32(2, 5111808);
                ctx->SetS32(5, (int)(ctx->GetS32(4) + -3368));
                ctx->SetS32(6, (int)(ctx->GetS32(2) + -6008));
                ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 8)))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12))));
                ctx->SetS32(7, 6689);
                ctx->SetS32(22, 1);
                uint _funcTargetU10 = ctx->GetU32(2);
                ctx->SetU64(31, 3624120UL);
                ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_funcTargetU10, ctx, ram);
            }
            ctx->SetU64(31, 3624128UL);
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            // sub_003AC3A0 is called with r19. A zero result goes straight to a plain call of
            // sub_00367E70.
            sub_003AC3A0(ctx, ram);
            bool branchCond36 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5439488);
            if (!branchCond36) {
                // r19 is compared with the word 8 bytes above the fixed word's address. On a
                // match, r19 is replaced by the entry one below the top of the +36 list, index
                // count - 2. Example: a count of 3 reads index 1.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294945780))));
                bool branchCond37 = !(ctx->GetU64(19) == ctx->GetU64(3));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32))));
                if (!branchCond37) {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 36))));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 44))));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8))));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                    ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32))));
                }
                // If r19 equals the second argument's word at +16 and r21 has a tag of 43 to 45
                // (tag - 43 compared unsigned with 3) with bit 4 set, the special call runs; any
                // other case calls sub_00367E70 plainly. All three call sites pass r18, r19, r21
                // and r20 in r4 to r7.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 16))));
                bool branchCond38 = !(ctx->GetU64(19) == ctx->GetU64(2));
                ctx->SetU64(6, (ctx->GetU64(21) + ctx->GetU64(0)));
                if (!branchCond38) {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 0))));
                    ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + -43));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 3UL) ? 1 : 0));
                    bool branchCond39 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!branchCond39) {
                        ctx->SetS32(2, ctx->GetS32(3) >> 4);
                        ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
                        if (ctx->GetU64(2) != 0UL) {
                            ctx->SetU64(4, ctx->GetU64(16));
                        }
                    }
                    bool branchCond40 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32))));
                    if (!branchCond40) {
                        ctx->SetU64(7, (ctx->GetU64(20) + ctx->GetU64(0)));
                        // Special call: r21's word at +36 is held in r16, overwritten with the
                        // argument's +4 word for the duration of sub_00367E70, and put back
                        // afterwards.
                        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 36))));
                        ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4))));
                        ctx->SetU64(6, (ctx->GetU64(21) + ctx->GetU64(0)));
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetU64(31, 3624268UL);
                        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(21) + 36)), ctx->GetU32(2));
                        sub_00367E70(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(21) + 36)), ctx->GetU32(16));
                        goto L12;
                    }
                    ctx->SetU64(6, (ctx->GetU64(21) + ctx->GetU64(0)));
                }
                ctx->SetU64(7, (ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 3624296UL);
                ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                sub_00367E70(ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40))));
                goto L13;
            }
            ctx->SetU64(6, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(7, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(31, 3624324UL);
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00367E70(ctx, ram);
            L12: ;
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40))));
            L13: ;
            // When +40 is 1, r16 was pushed on the +12 list. The current top of that list gets bit
            // 9 cleared if it has tag 27 with bit 4 set, receives its +16/+20 call with r7 = 126,
            // and the +12 count drops by one.
            ctx->SetS32(2, 1);
            bool branchCond41 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(7, (int)(ctx->GetS32(18) + 12));
            if (!branchCond41) {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 8))));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(4, 27);
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0))));
                ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
                bool branchCond42 = !(ctx->GetU64(2) == ctx->GetU64(4));
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!branchCond42) {
                    ctx->SetS32(2, ctx->GetS32(3) >> 4);
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40))));
                    ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
                    if (ctx->GetU64(2) == 0UL) {
                        ctx->SetU64(6, ctx->GetU64(0));
                    }
                }
                bool branchCond43 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(3, -513);
                if (!branchCond43) {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 32))));
                    ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(5) + 32)), ctx->GetU32(2));
                }
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12))));
                ctx->SetS32(4, 5111808);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 8))));
                ctx->SetS32(5, (int)(ctx->GetS32(4) + -7024));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(4, 5111808);
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(6, (int)(ctx->GetS32(4) + -6984));
                ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292))));
                ctx->SetS32(7, 126);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 8))));
                ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)))));
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20))));
                uint _funcTargetU11 = ctx->GetU32(8);
                ctx->SetU64(31, 3624476UL);
                ctx->SetS32(4, (int)(ctx->GetS32(9) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_funcTargetU11, ctx, ram);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12))));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 12)), ctx->GetU32(2));
            }
            // Made only when r22 was set by the field test. It uses the current r19, calling its
            // +16/+20 entry with r7 = 6770.
            bool branchCond44 = ctx->GetU64(22) == ctx->GetU64(0);
            ctx->SetS32(4, 5111808);
            if (!branchCond44) {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8))));
                ctx->SetS32(3, 5111808);
                ctx->SetS32(6, (int)(ctx->GetS32(4) + -6008));
                ctx->SetS32(5, (int)(ctx->GetS32(3) + -3368));
                ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16)))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                ctx->SetS32(7, 6770);
                uint _funcTargetU12 = ctx->GetU32(3);
                ctx->SetU64(31, 3624532UL);
                ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_funcTargetU12, ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
            ctx->SetS32(3, 5439488);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8))));
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            // If the main list's top is not the fixed word and r19 has tag 22 with bit 4 set, two
            // lookups through sub_0047DE90 run on handle + 8.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294945772))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292))));
            bool branchCond45 = ctx->GetU64(3) == ctx->GetU64(5);
            ctx->SetS32(3, 22);
            if (!branchCond45) {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0))));
                ctx->SetS32(2, (int)(ctx->GetU32(4) >> 25));
                bool branchCond46 = !(ctx->GetU64(2) == ctx->GetU64(3));
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!branchCond46) {
                    ctx->SetS32(2, ctx->GetS32(4) >> 4);
                    ctx->SetU64(5, (ctx->GetU64(2) & 1UL));
                }
                bool branchCond47 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0))));
                if (!branchCond47) {
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + -3240));
                    ctx->SetU64(31, 3624616UL);
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 8));
                    sub_0047DE90(ctx, ram);
                    bool branchCond48 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0))));
                    if (!branchCond48) {
                        ctx->SetS32(5, 5111808);
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + -3232));
                        ctx->SetU64(31, 3624640UL);
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 8));
                        sub_0047DE90(ctx, ram);
                        bool branchCond49 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 44))));
                        if (branchCond49) goto L14;
                    }
                    // Unless both lookups returned non-zero, the main list's top gets its +16/+20
                    // call with r7 = 6788. It is not popped.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
                    ctx->SetS32(4, 5111808);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8))));
                    ctx->SetS32(5, (int)(ctx->GetS32(4) + -3368));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    ctx->SetS32(4, 5111808);
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                    ctx->SetS32(6, (int)(ctx->GetS32(4) + -6008));
                    ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292))));
                    ctx->SetS32(7, 6788);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8))));
                    ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20))));
                    uint _funcTargetU13 = ctx->GetU32(2);
                    ctx->SetU64(31, 3624708UL);
                    ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_funcTargetU13, ctx, ram);
                }
            }
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 44))));
            L14: ;
            // Pop of the +36 list, whose address r4 came from +44. The top gets its +16/+20 call
            // with r7 = 126 and the count drops by one, matching the push made at the start of
            // this block.
            ctx->SetS32(3, 5111808);
            ctx->SetS32(5, (int)(ctx->GetS32(3) + -7024));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 36))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8))));
            ctx->SetS32(7, 126);
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            ctx->SetS32(4, 5111808);
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetS32(6, (int)(ctx->GetS32(4) + -6984));
            ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292))));
            ctx->SetS32(4, 5111808);
            ctx->SetS32(16, (int)(ctx->GetS32(4) + -6008));
            ctx->SetS32(3, 5111808);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8))));
            ctx->SetS32(17, (int)(ctx->GetS32(3) + -3368));
            ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16)))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
            uint _funcTargetU14 = ctx->GetU32(3);
            ctx->SetU64(31, 3624788UL);
            ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_funcTargetU14, ctx, ram);
            // Next, the second entry r30 and then the third entry from +36 each get their +16/+20
            // call, with r7 = 6794 and 6795. The fixed addresses are kept in r16 and r17 across
            // these calls.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 36))));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(7, 6794);
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 36)), ctx->GetU32(2));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 8))));
            ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20))));
            uint _funcTargetU15 = ctx->GetU32(2);
            ctx->SetU64(31, 3624832UL);
            ctx->SetS32(4, (int)(ctx->GetS32(30) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_funcTargetU15, ctx, ram);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36))));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(7, 6795);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8))));
            ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36))));
            uint _funcTargetU16 = ctx->GetU32(2);
            ctx->SetU64(31, 3624872UL);
            ctx->SetS32(4, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_funcTargetU16, ctx, ram);
            // r5 is loaded with the +0 handle before jumping to the shared release.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0))));
            goto L15;
        }
        // Plain route: r17 = r20 + 3 entries are to be popped. If the count is smaller than that,
        // nothing is popped.
        ctx->SetS32(17, (int)(ctx->GetS32(20) + 3));
        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(17)) ? 1 : 0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
        }
        else {
            // The loop re-reads the count each pass and calls the entry at count - i for i = 1 to
            // r17, top first, each with its +16/+20 entry and r7 = 180. The count is lowered by
            // r17 only after the loop. Example: count 5 and r20 = 0 call on entries 4, 3 and 2 and
            // leave count 2.
            bool branchCond50 = ctx->GetS64(17) <= 0L;
            ctx->SetS32(16, 1);
            if (!branchCond50) {
                ctx->SetS32(20, 5111808);
                ctx->SetS32(19, 5111808);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
                while (true) {
                    ctx->SetS32(5, (int)(ctx->GetS32(20) + -6224));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8))));
                    ctx->SetS32(6, (int)(ctx->GetS32(19) + -6424));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(16)));
                    ctx->SetS32(7, 180);
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                    ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 8))));
                    ctx->SetS32(4, unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)))));
                    ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20))));
                    uint _funcTargetU17 = ctx->GetU32(8);
                    ctx->SetU64(31, 3624976UL);
                    ctx->SetS32(4, (int)(ctx->GetS32(9) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_funcTargetU17, ctx, ram);
                    ctx->SetU64(2, (ulong)((ctx->GetS64(17) < ctx->GetS64(16)) ? 1 : 0));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) break;
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
                }
            }
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(17)));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 0)), ctx->GetU32(2));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
        }
        // On both outcomes, the fixed word is pushed at array[count] and the count grows by one.
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294945772))));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8))));
        ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 0)), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 0)), ctx->GetU32(3));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0))));
        L15: ;
        // Shared release of the +0 handle for every path. The 16-bit count is lowered, and only an
        // exact zero calls sub_003AD7F8 with the same arguments as before.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        ctx->SetU64(3, (ctx->GetU64(2) & 65535UL));
        bool branchCond51 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ((uint)(ctx->GetU32(5) + 0)), ((ushort)(ctx->GetU32(2))));
        if (!branchCond51) {
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952))));
            ctx->SetU64(31, 3625080UL);
            ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
            sub_003AD7F8(ctx, ram);
        }
        // Epilogue: the saved registers come back from the prologue's offsets, the 208-byte frame
        // is removed, and OnReturn receives the restored register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetU64(31, unchecked((ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 208));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
