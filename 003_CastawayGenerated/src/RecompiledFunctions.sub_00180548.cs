/*
 * Runs one routine on the emulated CPU state, with a first object in register 4 and a second
 * object in register 5. It builds a 60-byte record in its own stack frame and calls sub_00453B88.
 * It then walks the first object's 16-byte entries, passing each one to sub_00180B78 or
 * sub_00180CB8, or making a chain of table-dispatched calls on it. Bits 512 and 2048 of the word
 * at offset 8 of the first entry choose which of these runs, and a nonzero result from
 * sub_00194C68 switches from a plain walk over the entries to one driven by an index list at
 * offset 680. Words at offsets 168, 172, 180 and 184 of the second object act as cached values
 * that are rewritten, with a dispatched call, only when the new value differs.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated MIPS-to-C# translated functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    public static void sub_00180548(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped before the frame is reserved, so
        // register 29 and memory are left untouched.
        if (RuntimeDispatcher.CheckEntry(0x00180548u, ctx, ram)) return;

        // Reserves a 192-byte frame. Offsets 80 to 176 hold 128-bit saves of registers 16 to 22
        // and offset 64 holds the return address. Offsets 0 to 56 form a local record whose
        // address, register 29, is later passed in register 6 to the per-entry callees.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -192));
        // The constant bit pattern moves through integer register 1 into FPU register 1, where it
        // serves as the threshold for the float comparison below.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(18));
        // Register 17 keeps the first argument and register 18 the second for the whole body.
        // Adding register 0, which reads as zero throughout this code, makes this a plain copy.
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(22));
        ctx->SetU64(18, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(21));
        // Only 64 bits of the return address are saved, matching the 64-bit restore at the end.
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU64(31));
        // Moves the raw word at offset 4 of the first object into FPU register 0 so it can be
        // compared as a float.
        ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
        // Register 22 ends as a flag. It is 1 if that float is less than the threshold. Otherwise
        // it is 1 only when the word at offset 180 of the first object is nonzero. For example, a
        // float not below the threshold and a zero word at 180 leave it 0. The flag is passed in
        // register 8 to sub_00180B78 and sub_00180CB8.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        bool branch = ctx->Cop1Condition;
        ctx->SetU64(22, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        bool setFlag = true;
        if (!branch)
        {
            // This word is read only when the float comparison fails, which gives the two tests an
            // or-like meaning.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 180))));
            setFlag = ctx->GetU64(2) != ctx->GetU64(0);
        }
        if (setFlag)
        {
            ctx->SetS32(22, (int)(1));
        }
        // Record offset 28 gets the word at offset 28 of the first object plus 131072 | 43800. The
        // two constants share no bits, so the OR equals 174872 and the result is that word plus
        // 174872, wrapping at 32 bits.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 28))));
        ctx->SetS32(2, (int)((131072) & 0xFFFFFFFF));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) | unchecked((ulong)(uint)(43800))));
        // FPU register 0 is reloaded with the same bit pattern as the threshold and stored as
        // record offset 36.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
        // Register 4, holding the word at offset 176, and register 5, holding 8192, are still in
        // place in the argument registers when sub_00453B88 is called.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 176))));
        ctx->SetS32(5, (int)((8192) & 0xFFFFFFFF));
        ctx->SetS32(2, (int)(ctx->GetS32(17) + 132));
        // Fills the local record: offset 4 = 8192, offset 28 = the sum above, offset 36 = the FPU
        // bits, offset 20 = the address of offset 132 of the first object, offset 32 = the first
        // object itself. All other words from 0 to 56 are zeroed. Offsets 20, 24, 28 and 40 are
        // overwritten later, so these are only starting values.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 28), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 44), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 56), ctx->GetU32(0));
        // Each call site first loads register 31 with its own resume address, as a jump-and-link
        // would.
        ctx->SetU64(31, (uint)(1574404));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(17));
        // The result of sub_00453B88, returned in register 2, becomes record offset 24. The
        // bit-2048 path later compares this value against offset 172 of the second object.
        sub_00453B88(ctx, ram);
        // Register 3 becomes 1638400 + 19144 = 1657544 and is stored as record offset 40.
        ctx->SetS32(3, (int)((1638400) & 0xFFFFFFFF));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 184))));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 19144));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 28))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(2));
        // Offset 184 of the second object caches the value at record offset 28. Only when the two
        // differ is the cache updated and a call made through the second object's table.
        branch = ctx->GetU64(4) == ctx->GetU64(5);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetU32(3));
        if (!branch)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 184), ctx->GetU32(5));
            // This is the indirect-call pattern used throughout. The word at offset 152 of the
            // second object points to an object whose word at offset 96 is a table. Each slot in
            // the table holds a signed 16-bit adjustment followed by a 32-bit target. The
            // adjustment is added to the object pointer to form register 4, and the target is run
            // through CallIndirect. Here the slot is at 368, and register 5 still holds the new
            // value.
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 152))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 96))));
            ctx->SetS32(4, (int)(unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 368)))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 372))));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, (uint)(1574460));
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // Register 19 is the base of the first object's 16-byte entries (offset 168), and register
        // 16 is their count (offset 172). Register 20 is the address of offset 680 and is replaced
        // further down by the count stored just after it.
        ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 168))));
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 172))));
        ctx->SetU64(31, (uint)(1574480));
        ctx->SetS32(20, (int)(ctx->GetS32(17) + 680));
        // A nonzero result from sub_00194C68, kept in register 21, selects the index-list walks
        // below instead of plain walks over all entries. It also triggers sub_00194CF8 with the
        // list address and the word at offset 156 of the second object.
        sub_00194C68(ctx, ram);
        ctx->SetU64(21, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        branch = ctx->GetU64(21) == ctx->GetU64(0);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        if (!branch)
        {
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 156))));
            ctx->SetU64(31, (uint)(1574504));
            ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            sub_00194CF8(ctx, ram);
        }
        // The flags come from the word at offset 8 of the first entry. Bit 512 picks the first
        // branch. Otherwise bit 2048 picks the dispatched-call branch. With neither bit set, the
        // walks call sub_00180CB8 instead of sub_00180B78.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8))));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) & unchecked((ulong)(uint)(512))));
        branch = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 20 now holds the index-list count, which is the word right after the list
        // pointer at offset 680.
        ctx->SetS32(20, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4))));
        if (!branch)
        {
            // This is the same cache check as before, but with 131072 | 44056 = 175128 added.
            // Record offset 28 is rewritten whether or not the cache at offset 184 changes.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 28))));
            ctx->SetS32(3, (int)((131072) & 0xFFFFFFFF));
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) | unchecked((ulong)(uint)(44056))));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 184))));
            ctx->SetS32(5, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
            branch = ctx->GetU64(4) == ctx->GetU64(5);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 28), ctx->GetU32(5));
            if (!branch)
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 184), ctx->GetU32(5));
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 152))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 96))));
                ctx->SetS32(4, (int)(unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 368)))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 372))));
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, (uint)(1574576));
                ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // Record offset 40 becomes 1638400 + 18960 = 1657360, offset 20 becomes 5308416 -
            // 21360 = 5287056, and offset 24 becomes the second object. sub_00180B78 therefore
            // sees a different record from the one built for sub_00453B88.
            ctx->SetS32(2, (int)((1638400) & 0xFFFFFFFF));
            ctx->SetS32(3, (int)(unchecked((int)5308416)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 18960));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + -21360));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetU32(3));
            branch = ctx->GetU64(21) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(18));
            if (!branch)
            {
                branch = ctx->GetU64(20) == ctx->GetU64(0);
                ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!branch)
                {
                    // Index-list walk: element i of the 32-bit list at offset 680 gives an entry
                    // index, and register 7 = base + index * 16. For a list [2, 0] the callee gets
                    // base+32 and then base+0. The loop runs only when the count is nonzero and
                    // stops once the counter, compared unsigned, reaches it.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 680))));
                    while (true)
                    {
                        ctx->SetS32(3, (int)(((int)ctx->GetU32(16)) << 2));
                        // The entry base at offset 168 and the list pointer at offset 680 are
                        // reread from memory on every pass rather than kept in registers.
                        ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 168))));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                        ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                        ctx->SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(8, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
                        ctx->SetS32(7, (int)(((int)ctx->GetU32(7)) << 4));
                        ctx->SetU64(31, (uint)(1574672));
                        ctx->SetS32(7, (int)(ctx->GetS32(9) + ctx->GetS32(7)));
                        sub_00180B78(ctx, ram);
                        // The comparison is unsigned over 64 bits, so the loop ends after exactly
                        // count passes.
                        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(20)) ? 1 : 0));
                        if (ctx->GetU64(2) == (ulong)(ctx->GetU64(0))) break;
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 680))));
                    }
                }
            }
            else if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                // Plain walk: register 19 steps through consecutive 16-byte entries and register
                // 16 counts down the entries left. The count is decremented before the call and
                // tested after it. With a count of 3 the callee gets base, base+16 and base+32 in
                // register 7.
                do
                {
                    ctx->SetU64(7, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(8, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
                    ctx->SetU64(31, (uint)(1574732));
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + -1));
                    sub_00180B78(ctx, ram);
                    branch = !(ctx->GetU64(16) == ctx->GetU64(0));
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 16));
                } while (branch);
            }
        }
        else
        {
            // On the bit-2048 path, register 3 is reloaded with record offset 24, the result of
            // sub_00453B88.
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) & unchecked((ulong)(uint)(2048))));
            branch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24))));
            if (!branch)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 172))));
                // Offset 172 of the second object caches that result. When it changes, offset 180
                // is cleared, the cache is updated, and table slot 240 is called with register 5 =
                // the new value and register 6 = 1.
                branch = ctx->GetU64(2) == ctx->GetU64(3);
                ctx->SetU64(5, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
                if (!branch)
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 180), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 172), ctx->GetU32(3));
                    ctx->SetS32(6, (int)((1) & 0xFFFFFFFF));
                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 152))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 96))));
                    ctx->SetS32(4, (int)(unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 240)))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 244))));
                    uint target = ctx->GetU32(3);
                    ctx->SetU64(31, (uint)(1574808));
                    ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                if (ctx->GetU64(21) != ctx->GetU64(0))
                {
                    branch = ctx->GetU64(20) == ctx->GetU64(0);
                    ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!branch)
                    {
                        // For each listed entry, register 19 points at the selected entry and a
                        // call goes through the first object's own table slot 328, with register 4
                        // = the first object plus the slot's adjustment. The register 2 result is
                        // kept in register 6.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 680))));
                        while (true)
                        {
                            ctx->SetS32(3, (int)(((int)ctx->GetU32(16)) << 2));
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 168))));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                            ctx->SetS32(4, (int)(unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 328)))));
                            ctx->SetS32(3, (int)(((int)ctx->GetU32(3)) << 4));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 332))));
                            ctx->SetS32(19, (int)(ctx->GetS32(6) + ctx->GetS32(3)));
                            uint callTarget = ctx->GetU32(2);
                            ctx->SetU64(31, (uint)(1574876));
                            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                            ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                            // The word at offset 4 of the entry is compared with the cache at
                            // offset 168 of the second object. If they are equal, register 6 is
                            // replaced by the word at offset 152 of the second object and no extra
                            // call is made.
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4))));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 168))));
                            if (ctx->GetU64(2) == ctx->GetU64(3))
                            {
                                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 152))));
                            }
                            else
                            {
                                // When they differ, the cache is updated and a target goes into
                                // register 7. It is the word at offset 20 of the new value if
                                // nonzero, otherwise the word at offset 20 of the object at its
                                // offset 24, otherwise zero. That target's table at offset 76 is
                                // called through slot 16, with register 6 still holding the
                                // slot-328 result and register 5 the word at offset 152 of the
                                // second object.
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 168), ctx->GetU32(3));
                                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20))));
                                branch = ctx->GetU64(4) == ctx->GetU64(0);
                                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 152))));
                                if (!branch)
                                {
                                    ctx->SetU64(7, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 24))));
                                    branch = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                                    if (!branch)
                                    {
                                        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                                    }
                                }
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 76))));
                                ctx->SetS32(4, (int)(unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16)))));
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                                uint innerTarget = ctx->GetU32(3);
                                ctx->SetU64(31, (uint)(1574956));
                                ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(innerTarget, ctx, ram);
                                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 152))));
                            }
                            // In both cases register 6 is now the object at offset 152 of the
                            // second object. Its table slot 192 is called with register 5 = the
                            // word at offset 12 of the entry.
                            ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12))));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 96))));
                            ctx->SetS32(4, (int)(unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 192)))));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 196))));
                            uint nextTarget = ctx->GetU32(3);
                            ctx->SetU64(31, (uint)(1574988));
                            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(nextTarget, ctx, ram);
                            ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(20)) ? 1 : 0));
                            if (ctx->GetU64(2) == (ulong)(ctx->GetU64(0))) break;
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 680))));
                        }
                    }
                }
                else if (ctx->GetU64(16) != ctx->GetU64(0))
                {
                    // Plain walk with dispatched calls: the first object's table pointer is loaded
                    // before the first pass and reread at the end of each pass. Register 16 counts
                    // down, and the loop ends after the pass that brings it to zero.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))));
                    while (true)
                    {
                        ctx->SetS32(4, (int)(unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 328)))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 332))));
                        uint callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, (uint)(1575040));
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 168))));
                        if (ctx->GetU64(2) == ctx->GetU64(3))
                        {
                            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 152))));
                        }
                        else
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 168), ctx->GetU32(3));
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20))));
                            branch = ctx->GetU64(4) == ctx->GetU64(0);
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 152))));
                            if (!branch)
                            {
                                ctx->SetU64(7, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 24))));
                                branch = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                                if (!branch)
                                {
                                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                                }
                            }
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 76))));
                            ctx->SetS32(4, (int)(unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16)))));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
                            uint innerTarget = ctx->GetU32(3);
                            ctx->SetU64(31, (uint)(1575120));
                            ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(innerTarget, ctx, ram);
                            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 152))));
                        }
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + -1));
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 96))));
                        // Register 19 moves to the next entry before the slot-192 call, but the
                        // word at offset 12 has already been read from the current entry.
                        ctx->SetS32(19, (int)(ctx->GetS32(19) + 16));
                        ctx->SetS32(4, (int)(unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 192)))));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 196))));
                        uint nextTarget = ctx->GetU32(3);
                        ctx->SetU64(31, (uint)(1575156));
                        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(nextTarget, ctx, ram);
                        if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))));
                    }
                }
            }
            else if (ctx->GetU64(21) != ctx->GetU64(0))
            {
                // With neither flag bit set, the same two walks as the bit-512 branch run, but
                // they call sub_00180CB8. The record stays as built for sub_00453B88, with offset
                // 24 holding its result.
                branch = ctx->GetU64(20) == ctx->GetU64(0);
                ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!branch)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 680))));
                    while (true)
                    {
                        ctx->SetS32(3, (int)(((int)ctx->GetU32(16)) << 2));
                        ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 168))));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                        ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                        ctx->SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(8, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
                        ctx->SetS32(7, (int)(((int)ctx->GetU32(7)) << 4));
                        ctx->SetU64(31, (uint)(1575240));
                        ctx->SetS32(7, (int)(ctx->GetS32(9) + ctx->GetS32(7)));
                        sub_00180CB8(ctx, ram);
                        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(20)) ? 1 : 0));
                        if (ctx->GetU64(2) == (ulong)(ctx->GetU64(0))) break;
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 680))));
                    }
                }
            }
            else if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                do
                {
                    ctx->SetU64(7, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(8, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
                    ctx->SetU64(31, (uint)(1575300));
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + -1));
                    sub_00180CB8(ctx, ram);
                    branch = !(ctx->GetU64(16) == ctx->GetU64(0));
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 16));
                } while (branch);
            }
        }
        // Restores registers 16 to 22 and 31 from the frame and releases the 192 bytes, then hands
        // the restored return address to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 192));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
