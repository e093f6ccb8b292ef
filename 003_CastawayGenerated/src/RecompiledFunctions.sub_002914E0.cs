/*
 * Sets up a guest object whose address arrives in register 4, working only through the emulated
 * registers in CpuContext and the guest memory behind ram. It clears most header words of the
 * object and builds five 16-byte records on the stack, which it copies into object offsets 40 to
 * 119. It then copies nine words from a global table into fields 4 to 36, first filling any table
 * word that is still zero by a pair of calls. Word 0 is set to 1 and read again before each later
 * call that depends on it, so those calls stop once it reads zero. The method ends with calls that
 * use fields 136, 148, 156 and 160, returns the object address in register 2, and restores
 * registers 16 to 19 and the return address from a 128-byte stack frame.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments and results pass only through ctx registers (4 to 8 in, 2 out) and guest memory,
    /// never through C# parameters or a C# return value.
    /// </summary>
    public static unsafe void sub_002914E0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, nothing below runs: no frame is built
        // and no register or guest memory is changed.
        if (RuntimeDispatcher.CheckEntry(2692320, ctx, ram))
        {
            return;
        }
        // Register 29 is the stack pointer. The 128-byte frame keeps saved registers at offsets 48
        // to 127 and scratch records below 48.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        ctx->SetS32(8, 4980736);
        // Registers 16 to 19 keep their values across calls under the convention this code
        // follows, so their full 128-bit contents are stored before reuse and read back at the
        // end. r18 and r19 are saved before the moves below overwrite them.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        ctx->SetS32(9, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        // Adding register 0, which always reads zero, is a plain move. r18 keeps the object
        // address from the first argument and r19 keeps the second argument across every call
        // below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        ctx->SetS32(8, ctx->GetS32(8) + 32120);
        // The 64-bit return address is saved at sp+48 because register 31 is overwritten before
        // each call below.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        ctx->SetS32(9, ctx->GetS32(9) + 32224);
        // Header words 0 to 24 are cleared first, then the words between 40 and 144 listed here.
        // Words 28 to 36 are not cleared because they are filled later from the global table, and
        // word 124 is set separately.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
        ctx->SetS32(5, 4980736);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(0));
        ctx->SetS32(6, 7);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(0));
        ctx->SetS32(7, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetU32(0));
        ctx->SetS32(5, ctx->GetS32(5) + 31040);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16, ctx->GetU32(0));
        // The arguments for sub_002E8568 are the address of field 148 in r4, an address built as a
        // base plus 31040 in r5, 7 in r6 and 1 in r7.
        ctx->SetS32(4, ctx->GetS32(18) + 148);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 48, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 40, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 64, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 56, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 80, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 72, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 96, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 88, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 112, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 104, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 120, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 128, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 136, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 144, ctx->GetU32(0));
        // The addresses built in r8 and r9 (a shared base plus an offset) go into fields 140 and
        // 132. Their additions are interleaved with the stores above, so both must be final before
        // these writes.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 140, ctx->GetU32(8));
        // Register 31 is loaded with the guest address after the call, as a jump-and-link would.
        // This method likewise ends by handing register 31 to RuntimeDispatcher.OnReturn.
        ctx->SetU64(31, 2692484);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 132, ctx->GetU32(9));
        sub_002E8568(ctx, ram);
        // Field 156 is cleared only after the call. At the end it is overwritten with the result
        // of sub_00462CF0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 156, ctx->GetU32(0));
        // sub_0012A6B8 gets the address of field 160 and a zero second argument. The same address
        // is later kept in r17 for sub_0012B090.
        ctx->SetS32(4, ctx->GetS32(18) + 160);
        ctx->SetU64(31, 2692500);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0012A6B8(ctx, ram);
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, 2686976);
        ctx->SetS32(7, ctx->GetS32(2) + 31056);
        // LoadDoubleLeft at address+7 and LoadDoubleRight at address together fetch the 8 bytes
        // from address to address+7 with no alignment requirement. The store pair does the same in
        // reverse, copying 8 bytes from a base plus 31056 into sp+16 through r4.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16);
        // r16 keeps the address of that 8-byte copy so it can be passed as the second argument to
        // sub_00463750.
        ctx->SetS32(16, ctx->GetS32(29) + 16);
        // r17 becomes word 12 of the record. The five records use 21752, 21872, 21992, 22112 and
        // 22232 on the same base, each 120 higher than the one before.
        ctx->SetS32(17, ctx->GetS32(3) + 21752);
        // The stack scratch from sp+0 to sp+15 is filled as one record: word 0 comes from the call
        // below or is zero, word 8 is the object address, and word 12 is the r17 value.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(18));
        // If the object address is nonzero, sub_00463750 gets sp, the 8-byte copy and 8. If it is
        // zero, only the word at sp+0 is cleared. In both paths sp+12 then receives r17.
        if (ctx->GetU64(18) != ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2692560);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        else
        {
            // In this path only 4 bytes at sp+0 are written.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        ctx->SetS32(2, 2686976);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(17, ctx->GetS32(2) + 21872);
        // The 16 bytes at sp+0 to sp+15 are read back as two 8-byte halves into r8 and r4 and
        // stored at object offsets 40 to 55. The next four records go to 56, 72, 88 and 104 in the
        // same way.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(18) + 47);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(18) + 40);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 55);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(18) + 48);
        // This record's source copy sits at sp+32 rather than sp+16. The 8 bytes from a base plus
        // 31064 are copied there, and r5 is left pointing at them, so the branch below does not
        // set r5 again.
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        ctx->SetS32(6, ctx->GetS32(3) + 31064);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(18));
        // The call here takes r5 as left above, so sub_00463750 reads the sp+32 copy for this
        // record.
        if (ctx->GetU64(18) != ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2692664);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        ctx->SetS32(2, 2686976);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(17, ctx->GetS32(2) + 21992);
        // The second record is copied into offsets 56 to 71. It uses r7 and r8 for the halves, but
        // the 16-byte copy works the same way.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(18) + 63);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(18) + 56);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(18) + 71);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(18) + 64);
        ctx->SetS32(2, ctx->GetS32(3) + 31072);
        // The third record's 8-byte source comes from a base plus 31072 and lands at sp+16, which
        // r16 still addresses.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(18));
        if (ctx->GetU64(18) != ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2692768);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        ctx->SetS32(2, 2686976);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(17, ctx->GetS32(2) + 22112);
        // The third record is copied into offsets 72 to 87, using r4 and r5 for the halves.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 79);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(18) + 72);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(18) + 87);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(18) + 80);
        ctx->SetS32(5, ctx->GetS32(3) + 31080);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(18));
        if (ctx->GetU64(18) != ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2692872);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        ctx->SetS32(3, 4980736);
        ctx->SetS32(2, 2686976);
        // The fourth record is copied into offsets 88 to 103.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 95);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 88);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(18) + 103);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(18) + 96);
        ctx->SetS32(17, ctx->GetS32(2) + 22232);
        ctx->SetS32(8, ctx->GetS32(3) + 28280);
        // The fifth source is at a base plus 28280 and is read through r8.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(18));
        if (ctx->GetU64(18) != ctx->GetU64(0))
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2692976);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        ctx->SetS32(2, 4980736);
        // r16 moves from the stack copy to the global table base used by the nine lookups below.
        // Because it keeps its value across calls, it stays valid after each one.
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, ctx->GetS32(2) + 31088);
        // The fifth record is copied into offsets 104 to 119.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 111);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 104);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 119);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(18) + 112);
        // Field 124 receives the address built from a base plus 31088. Every sub_0027A1D0 call
        // below takes it as its fourth argument.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 124, ctx->GetU32(2));
        // Each of the nine table words is handled the same way. The word is read, and if it is
        // zero, sub_003C03B0 is called with a per-slot value in r4 (16, 20, 32 or 140). Its r2
        // result is passed as r4 to the slot's own callee, and that callee's r2 is stored back
        // into the word, so later runs skip both calls. For example, the word at 10524 uses 32,
        // then sub_00272B68.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(16, 4784128);
        }
        else
        {
            ctx->SetU64(31, 2693060);
            ctx->SetS32(4, 16);
            // The value 16 in r4 is the per-slot argument for the word at 10544.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2693068);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10544, ctx->GetU32(2));
            // The word is read back from memory, which yields the value just stored, so both paths
            // leave r3 holding the table word.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544));
            ctx->SetS32(16, 4784128);
        }
        // Each step loads the next table word into r2 before storing the previous one into the
        // object. Fields 4 to 36 receive the words at 10544, 10548, 10552, 12096, 10560, 12100,
        // 10520, 10524 and 10540, in that order.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2693100);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2693108);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10548, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548));
        // r16 is set to the same table base after every slot, whichever branch ran.
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2693140);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2693148);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10552, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetU32(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2693180);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2693188);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12096, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16, ctx->GetU32(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2693220);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2693228);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10560, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20, ctx->GetU32(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2693260);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2693268);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12100, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24, ctx->GetU32(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2693300);
            ctx->SetS32(4, 20);
            // This slot and the next two use different values for sub_003C03B0: 20 here, then 32,
            // then 140.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2693308);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10520, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 28, ctx->GetU32(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2693340);
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2693348);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10524, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32, ctx->GetU32(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2693380);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2693388);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));
        }
        // The last table word (at 10540) stays in r2 and is stored into field 36 right before the
        // next call, in the same group of steps that sets word 0 to 1.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        ctx->SetS32(3, (short)1);
        ctx->SetS32(16, ctx->GetS32(18) + 72);
        ctx->SetS32(5, 4980736);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
        ctx->SetS32(5, ctx->GetS32(5) + 31112);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        // Word 0 becomes 1 here. Each later step reads it again from memory, so if a call leaves
        // it zero, the remaining gated calls are skipped.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
        ctx->SetU64(31, 2693432);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36, ctx->GetU32(2));
        // This first sub_0027BA38 call always runs. It gets field 12's word, an address built as a
        // base plus 31112, and the address of field 72 (the third record), which is kept in r16.
        sub_0027BA38(ctx, ram);
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(2) + 31128);
        // This step and the next repeat that call only while word 0 is nonzero, using base plus
        // 31128 and then base plus 31144. Field 12 is read again each time.
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 2693460);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + 31144);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
            ctx->SetU64(31, 2693488);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + 31160);
        // sub_0027B380 gets field 4's word, a base plus 31160 and the first record at offset 40.
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            ctx->SetU64(31, 2693516);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + 31176);
        // Both of the next gated calls use sub_0027B660 with field 8's word and the second record
        // at offset 56. They differ only in the base plus 31176 and base plus 31192 addresses.
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
            ctx->SetU64(31, 2693544);
            ctx->SetS32(6, ctx->GetS32(18) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + 31192);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
            ctx->SetU64(31, 2693572);
            ctx->SetS32(6, ctx->GetS32(18) + 56);
            sub_0027B660(ctx, ram);
        }
        // The address of field 148 is kept in r16, so the seven sub_002E8688 calls below all get
        // it as their first argument, with r5 set to 0 through 6 in turn.
        ctx->SetS32(4, ctx->GetS32(18) + 148);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2693588);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_002E8688(ctx, ram);
        // The result of sub_002E8688 moves into r5 as the second argument of the optional
        // sub_0027A1D0 call.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // sub_0027A1D0 runs only when word 0 and field 28 (the word from table offset 10520) are
        // both nonzero. It gets field 28 in r4, the result in r5, a 32-bit value in r6, field 124
        // in r7 and zero in r8. Every path leaves r5 at the next index, here 1.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(5, (short)1);
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28));
            // The 32-bit value in r6 is built from a high part set first and a 16-bit low part
            // ORed in just before the call. Each of the eight sub_0027A1D0 calls uses its own
            // pair.
            ctx->SetS32(6, 737804288);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124));
                ctx->SetU64(6, ctx->GetU64(6) | 47524);
                ctx->SetU64(31, 2693632);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
            ctx->SetS32(5, (short)1);
        }
        ctx->SetU64(31, 2693644);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The second lookup reuses field 148's address from r16 with r5 = 1 and repeats the same
        // gated pattern. On every path it leaves r5 = 2.
        sub_002E8688(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(5, (short)2);
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28));
            ctx->SetS32(6, 2128543744);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124));
                ctx->SetU64(6, ctx->GetU64(6) | 8818);
                ctx->SetU64(31, 2693688);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
            ctx->SetS32(5, (short)2);
        }
        ctx->SetU64(31, 2693700);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The third lookup uses index 2 and leaves 3 in r5.
        sub_002E8688(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(5, (short)3);
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28));
            ctx->SetS32(6, 35979264);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124));
                ctx->SetU64(6, ctx->GetU64(6) | 57726);
                ctx->SetU64(31, 2693744);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
            ctx->SetS32(5, (short)3);
        }
        ctx->SetU64(31, 2693756);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The fourth lookup uses index 3 and leaves 4 in r5.
        sub_002E8688(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(5, (short)4);
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28));
            // The test on field 28 is written as an equality check here, but the outcome matches
            // the other steps: the call runs only when the field is nonzero, and r5 ends at 4
            // either way.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(5, (short)4);
            }
            else
            {
                ctx->SetS32(6, -1425342464);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124));
                ctx->SetU64(6, ctx->GetU64(6) | 254);
                ctx->SetU64(31, 2693804);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
                ctx->SetS32(5, (short)4);
            }
        }
        ctx->SetU64(31, 2693816);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The fifth lookup uses index 4 and leaves 5 in r5. Its structure matches the fourth.
        sub_002E8688(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(5, (short)5);
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(5, (short)5);
            }
            else
            {
                ctx->SetS32(6, -237961216);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124));
                ctx->SetU64(6, ctx->GetU64(6) | 15584);
                ctx->SetU64(31, 2693864);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
                ctx->SetS32(5, (short)5);
            }
        }
        ctx->SetU64(31, 2693876);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The sixth lookup uses index 5 and leaves 6 in r5.
        sub_002E8688(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(5, (short)6);
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28));
            ctx->SetS32(6, 1113784320);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124));
                ctx->SetU64(6, ctx->GetU64(6) | 32288);
                ctx->SetU64(31, 2693920);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
            ctx->SetS32(5, (short)6);
        }
        ctx->SetU64(31, 2693932);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The seventh lookup uses index 6. No index is set after it because no further
        // sub_002E8688 call follows.
        sub_002E8688(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        bool listEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        // r2 is set to the base before the branch and again after sub_0027A1D0, which may change
        // r2. This way the r5 address built next uses the same base on both paths.
        ctx->SetS32(2, 4980736);
        if (!listEmpty)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28));
            ctx->SetS32(6, 1470103552);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124));
                ctx->SetU64(6, ctx->GetU64(6) | 52029);
                ctx->SetU64(31, 2693976);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
                ctx->SetS32(2, 4980736);
            }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + 31208);
        // The last gated sub_0027A1D0 call takes an address built as a base plus 31208 in r5
        // instead of a lookup result.
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28));
            ctx->SetS32(2, 5308416);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(6, -113770496);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124));
                ctx->SetU64(6, ctx->GetU64(6) | 25836);
                ctx->SetU64(31, 2694024);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        // r2 is set again unconditionally because the branch above may not have set it. The word
        // at 20256 from that base becomes the first argument, and 20 the second.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, 20);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256));
        // r16 and r17 are set before the call because they keep their values across it. r16 holds
        // the base for the word at 1664, and r17 holds the address of field 160.
        ctx->SetS32(16, 4849664);
        ctx->SetU64(31, 2694048);
        ctx->SetS32(17, ctx->GetS32(18) + 160);
        sub_00277070(ctx, ram);
        // sub_00142C80 gets the second argument this method received, kept in r19, and the address
        // of field 136.
        ctx->SetS32(5, ctx->GetS32(18) + 136);
        ctx->SetU64(31, 2694060);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00142C80(ctx, ram);
        ctx->SetU64(31, 2694068);
        // The word at 1664 is the argument to sub_004111B8. It is read again afterwards because
        // the call may change r4, and the first call's r2 becomes the second argument of
        // sub_00411190.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664));
        sub_004111B8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664));
        ctx->SetU64(31, 2694080);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00411190(ctx, ram);
        // sub_00462CF0 gets the previous result, zero, an address built as a base plus 31224, and
        // 100.
        ctx->SetS32(6, 4980736);
        ctx->SetS32(7, (short)100);
        ctx->SetS32(6, ctx->GetS32(6) + 31224);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2694104);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00462CF0(ctx, ram);
        // Field 156, cleared earlier, now holds the result of sub_00462CF0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 156, ctx->GetU32(2));
        // Field 136, whose address was passed to sub_00142C80, is now read as an address, and the
        // word at +16 from it is loaded with no zero check.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 136));
        ctx->SetU64(31, 2694120);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
        sub_00145410(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2694132);
        // sub_0012B090 gets the address of field 160 from r17 and the result of sub_00145410.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0012B090(ctx, ram);
        // The object address is returned in r2, the result register.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        // Restoring runs in the reverse order of the prologue: the four 128-bit registers come
        // back from their slots, then the return address, then the 128 bytes of stack are
        // released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        // The restored register 31 is passed to RuntimeDispatcher.OnReturn, the same value each
        // callee above received from its caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
