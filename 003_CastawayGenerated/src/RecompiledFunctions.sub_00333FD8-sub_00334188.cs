/*
 * Two routines work on game objects held in emulated memory, with register 29 as the stack
 * pointer, 31 as the return address, 4 and 5 as the first two arguments, 2 as the result, and 0
 * read as zero. Each routine saves the registers it uses in its stack frame, does its work and
 * restores them in reverse order before handing control back through OnReturn. sub_00333FD8
 * decides which of two records an object should point at, then walks a table of 16-byte entries
 * and makes calls for the entries that are not filtered out. sub_00334188 walks a count of items
 * and, based on a per-item kind, updates fields of each item's object from 64-byte entries. Many
 * calls go through a function table: the code reads a signed 16-bit offset and a function address
 * from the table, adds the offset to the object pointer to form the first argument, and calls the
 * address.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a source object in register 4 (kept in 16) and a target object in register 5 (kept in
    /// 18); returns nothing in registers.
    /// </summary>
    public static unsafe void sub_00333FD8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports that it handled this entry, the body must not run, so the
        // frame is never set up and nothing is restored.
        if (RuntimeDispatcher.CheckEntry(0x00333FD8u, ctx, ram)) return;
        // A 64-byte frame: register 31 goes at offset 0, and registers 18, 17 and 16 go at 16, 32
        // and 48, so every 128-bit save stays 16-byte aligned.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // Adding register 0, which reads as zero, is a plain copy; it is used here to keep the
        // arguments in saved registers that survive the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 380u));
        // The comparison is taken before register 18 is loaded, so register 18 is set on both
        // paths; a zero word at +380 skips straight to the restore at L14.
        var label0 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        if (label0) goto L14;
        // The optional function at +72 works as a gate. If it is zero, register 2 is cleared so
        // that L1 goes on. Otherwise it is called with the word at +68, and a nonzero result ends
        // the routine early through L3.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            goto L1;
        }
        {
            var t4 = ctx->GetU32(2);
            // The return address is stored before the indirect call so that the callee's OnReturn
            // resumes the caller.
            ctx->SetU64(31, unchecked((ulong)(int)3358736u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
            RuntimeDispatcher.CallIndirect(t4, ctx, ram);
        }
        // On the nonzero path only register 16 is restored here; L3 restores the rest, so these
        // two exits share one epilogue.
        L1:
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L2;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        goto L3;
        L2:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1296u));
        var label2 = (ctx->GetU64(2) == ctx->GetU64(0));
        // Register 5 now holds the address of the record at +924; the checks below compare and
        // store that address, not the word stored there.
        ctx->SetS32(5, (int)(ctx->GetS32(16) + 924));
        if (label2) goto L4;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24u));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            goto L4;
        }
        // Bit 1 of the word at +924 is needed: for a value of 6 (binary 110), shifting right by 1
        // gives 3, and masking with 1 leaves 1, so the path goes on.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 924u));
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        ctx->SetU64(2, ctx->GetU64(2) & 1);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            goto L4;
        }
        // If the target's +180 already points at this record, the switch and its call are skipped,
        // but register 3 is still loaded because the branch follows the load.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180u));
        var label3 = (ctx->GetU64(2) == ctx->GetU64(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 884u));
        if (label3) goto L13;
        // Clearing +172 while setting +180 keeps at most one of the two record links set; the
        // branch at L4 does the same thing in reverse.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 172u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 180u, ctx->GetU32(5));
        // The third argument is the word at +24 of the object that +968 points to, or zero when
        // +968 is zero. The second argument is the word at +24 of the +924 record.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 968u));
        var label4 = (ctx->GetU64(6) == ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24u));
        if (label4) goto L7;
        var label5 = true;
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u));
        if (label5) goto L8;
        L7:
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        L8:
        var label6 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 152u));
        if (label6) goto L9;
        // This is the table call pattern: the table is read at [obj+96], and the first argument
        // becomes the object address plus the signed offset.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 224u));
        var label7 = true;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 228u));
        if (label7) goto L10;
        L9:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244u));
        L10:
        {
            var t7 = ctx->GetU32(3);
            ctx->SetU64(31, unchecked((ulong)(int)3358876u));
            ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t7, ctx, ram);
        }
        var label8 = true;
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 376u));
        if (label8) goto L11;
        // This is reached when any of the three checks on the +924 record fails. The target is
        // switched to the record at source+144 through its +172 link instead.
        L4:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 172u));
        L12:
        ctx->SetS32(3, (int)(ctx->GetS32(16) + 144));
        // Register 5 receives the +144 record address whether or not the branch is taken; when
        // +172 already equals it, no call is made.
        var label9 = (ctx->GetU64(2) == ctx->GetU64(3));
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        if (label9) goto L13;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 180u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 172u, ctx->GetU32(3));
        // The third argument is the constant 1, where the other path passes a word read from an
        // object.
        ctx->SetS32(6, 1);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 152u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244u));
        {
            var t12 = ctx->GetU32(3);
            ctx->SetU64(31, unchecked((ulong)(int)3358936u));
            ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t12, ctx, ram);
        }
        // Every path that reaches the loop loads the entry count from +376 and, at L11, the table
        // base from +372.
        L13:
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 376u));
        L11:
        var label11 = (ctx->GetU64(17) == ctx->GetU64(0));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 372u));
        if (label11) goto L14;
        // Register 17 counts down the remaining entries and register 16 steps through them 16
        // bytes at a time; with a count of 3, entries are read at base, base+16 and base+32. The
        // count is decremented on every path, so the loop ends when it reaches zero.
        bool label14;
        do
        {
            // An entry is skipped if either bit of 2049 (bits 0 and 11) is set in its word at +8.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(2, ctx->GetU64(2) & 2049);
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L15;
            ctx->SetS32(17, (ctx->GetS32(17) + -1));
            goto L16;
            L15:
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 2u));
            ctx->SetU64(2, ctx->GetU64(2) & 8);
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L17;
            ctx->SetS32(17, (ctx->GetS32(17) + -1));
            goto L16;
            L17:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 152u));
            // The target's +168 is set to the entry's +4 pointer with bit 0 forced on, so an even
            // address such as 0x100 is stored as 0x101.
            ctx->SetU64(2, ctx->GetU64(3) | 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 168u, ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            // The object for the first call is the word at +20 of the +4 record. If that is zero,
            // the word at +20 of the record that +24 points to is used, and if +24 is also zero
            // the object is zero.
            var label12 = !(ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            if (label12) goto L18;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
            var label13 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            if (label13) goto L19;
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            L19:
            L18:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 76u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
            {
                var t21 = ctx->GetU32(3);
                ctx->SetU64(31, unchecked((ulong)(int)3359048u));
                ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(t21, ctx, ram);
            }
            // Register 6 is reloaded because the previous call may change it; the second call
            // passes the entry's +12 word in register 5.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 152u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 96u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196u));
            {
                var t23 = ctx->GetU32(3);
                ctx->SetU64(31, unchecked((ulong)(int)3359076u));
                ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(t23, ctx, ram);
            }
            ctx->SetS32(17, (ctx->GetS32(17) + -1));
            L16:
            label14 = !(ctx->GetU64(17) == ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(16) + 16);
        } while (label14);
        // Register 16 is restored here for the paths that never took the early exit; the L3 path
        // restored it earlier.
        L14:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        L3:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an owner object in register 4 (kept in 20) and processes the number of items stored at
    /// its +1416; register 19 is the item index, starting at zero.
    /// </summary>
    public static unsafe void sub_00334188(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00334188u, ctx, ram)) return;
        // A 224-byte frame saves registers 16 through 23 as 128-bit values and register 31 at +80.
        // Offsets 0 through 72 stay free as scratch space for the calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(22));
        ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1416u));
        // The count is compared as a signed value, so a zero or negative count skips the loop
        // entirely.
        var label0 = (ctx->GetS64(22) <= 0L);
        // Register 21 is the base of an array of 64-byte entries, used after an entry index is
        // multiplied by 64 below.
        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 936u));
        if (label0) goto L0;
        // The sum is kept in register 23 and stored into each item object's +52 at the end of
        // every iteration.
        ctx->SetS32(2, 3473408);
        ctx->SetS32(23, ctx->GetS32(2) + -14696);
        ctx->SetS32(5, 28);
        bool label6;
        do
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 380u));
            {
                // The item's record is at index times 28 in the table at [[owner+380]+160]; for
                // index 2 the offset is 56. LO and HI get the low and high halves of the product,
                // and register 5 gets the low half.
                var tmp = (long)ctx->GetS32(19) * (long)ctx->GetS32(5);
                ctx->LO = (ulong)(int)tmp;
                ctx->HI = (ulong)(int)(tmp >> 32);
                ctx->SetS32(5, (int)tmp);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1412u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 160u));
            // The item object is taken from a pointer array at [owner+1412], with 4 bytes per
            // index, so index 2 reads offset 8.
            ctx->SetS32(2, (int)ctx->GetU32(19) << 2);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
            // The record's signed 16-bit kind picks the path: 0 goes to L2, 1 goes to L4, and any
            // other value only scales the entry index and goes to L3. The word at +4 of the record
            // is the entry index.
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
            var label1 = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            if (label1) goto L2;
            ctx->SetS32(2, 1);
            var label2 = (ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            if (label2) goto L4;
            var label3 = true;
            ctx->SetS32(16, (int)ctx->GetU32(16) << 6);
            if (label3) goto L3;
            L2:
            ctx->SetS32(16, (int)ctx->GetU32(16) << 6);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(17, (int)(ctx->GetS32(21) + ctx->GetS32(16)));
            ctx->SetU64(31, unchecked((ulong)(int)3359268u));
            ctx->SetS32(5, ctx->GetS32(17) + 16);
            sub_00193800(ctx, ram);
            // When bit 7 (mask 128) of the entry's +60 word is set, the float at +52 is stored in
            // the item's +200 and twice that value in its +204. For example, 1.5 gives 1.5 and
            // 3.0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60u));
            ctx->SetU64(2, ctx->GetU64(2) & 128);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // This path adds the base itself and jumps past L3 because the scaled index is
                // already in register 16.
                ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(21)));
                goto L8;
            }
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 200u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
            var label4 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 204u, ctx->GetFpuBits(0));
            if (label4) goto L3;
            L4:
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, unchecked((ulong)(int)3359320u));
            ctx->SetS32(4, (int)(ctx->GetS32(20) + 924));
            sub_003F4668(ctx, ram);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 176u));
            ctx->SetS32(2, (int)(ctx->GetS32(18) + 176));
            // The item's three words at +176 are copied to the scratch area at sp+64, and
            // sub_003DB588 is called with sp, 2 and that area. The 12 bytes at sp+64 are then
            // copied back into +176.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
            ctx->SetS32(6, (int)(ctx->GetS32(29) + 64));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetU64(31, unchecked((ulong)(int)3359364u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(1));
            sub_003DB588(ctx, ram);
            // The left and right loads together read the 8 bytes at sp+64 through sp+71 into
            // register 2; the matching store pair writes them to +176 through +183.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 183u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 176u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 184u, ctx->GetU32(3));
            ctx->SetS32(16, (int)ctx->GetU32(16) << 6);
            L3:
            ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(21)));
            L8:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60u));
            ctx->SetU64(2, ctx->GetU64(2) & 32);
            var label5 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (label5) goto L5;
            ctx->SetU64(31, unchecked((ulong)(int)3359420u));
            ctx->SetS32(5, ctx->GetS32(16) + 40);
            sub_00351028(ctx, ram);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 155u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 148u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 156u, ctx->GetU32(3));
            L5:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60u));
            ctx->SetU64(2, ctx->GetU64(2) & 64);
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L6;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 144u, ctx->GetFpuBits(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 912u));
            goto L7;
            L6:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 912u));
            L7:
            ctx->SetS32(19, ctx->GetS32(19) + 1);
            // The item's own table is at offset 0, and its call uses the slot at 80 and 84 after
            // the +52 and +64 fields are written.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 52u, ctx->GetU32(23));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 64u, ctx->GetU32(3));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84u));
            {
                var t24 = ctx->GetU32(3);
                ctx->SetU64(31, unchecked((ulong)(int)3359504u));
                ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(t24, ctx, ram);
            }
            // The test compares sign-extended 32-bit values, so the loop runs indices 0 to
            // count−1.
            ctx->SetU64(2, ctx->GetS64(19) < ctx->GetS64(22) ? (ulong)1 : (ulong)0);
            label6 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 5 is set back to 28 because the multiply above replaces it with the
            // product, and it must be the stride again on the next pass.
            ctx->SetS32(5, 28);
        } while (label6);
        L0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, (ctx->GetS32(29) + 224));
        // Return is handed to the dispatcher using the restored return address instead of a plain
        // C# return alone.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
