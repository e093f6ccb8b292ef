/*
 * Runs one guest routine against an emulated PS2 CPU context. It takes three arguments in
 * registers 4, 5 and 6, and builds a 176-byte frame on the guest stack held in register 29.
 * Registers 16 to 19 and the return address in register 31 are kept in that frame until the shared
 * exit at the end. It first clears two words of the object passed in register 4 and, if that
 * object holds a pointer at offset 576, calls two routines and updates fields on it. The second
 * argument, if below 6, picks a code address from a table in guest memory: four of the six known
 * targets hand the object to another routine, one records a bit-numbered slot and copies a 48-byte
 * record, and one returns 0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using static Castaway.Core.RuntimeDispatcher;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_002B2380(CpuContext* ctx, byte* ram)
        {
            // If CheckEntry returns true for this address the body is skipped; no frame has been
            // built yet, so returning here leaves registers 29 and 31 untouched.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x002B2380u, ctx, ram))
                return;
            // Reserves 176 bytes of guest stack: offsets 96 to 175 hold saved registers, and
            // offsets 0 to 95 are scratch used by the record building below. The +176 at the exit
            // must stay in step with this.
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + -176)));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetVec(16));
            // Register 0 always reads zero on MIPS, so adding it is a plain copy. The first
            // argument is kept in register 16, which this routine saves and restores, for use
            // after the calls.
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(18));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(19));
            // The second argument (register 18) later selects the table entry; the third (register
            // 19) decides whether the optional 12-byte fetch runs.
            ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(17));
            ctx->SetU64(19, (ctx->GetU64(6) + ctx->GetU64(0)));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetU64(31));
            // Before each call, register 31 is set to the guest address following the call, as a
            // MIPS jal would do.
            ctx->SetU64(31, 0x002B23ACul);
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0032BD38(ctx, ram);
            // Pointer at offset 576 of the object. It is read before the words at 568 and 572 are
            // cleared, and when it is zero the block up to L_0x002B2400 is skipped.
            ctx->SetS32(17, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 576u))));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 568u), (uint)(ctx->GetU32(0)));
            bool branchCond286 = ((ctx->GetU64(17) == ctx->GetU64(0)));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 572u), (uint)(ctx->GetU32(0)));
            if (branchCond286) goto L_0x002B2400;
            // Builds 5046272 - 25920 = 5020352 in register 4 as the first argument, with registers
            // 5 to 8 cleared.
            ctx->SetS32(4, (5046272));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(4, ((int)(ctx->GetS32(4) + -25920)));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002B23D8ul);
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00279D38(ctx, ram);
            ctx->SetS32(2, (1));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            // Stores 1 at offset 148 of the object whose pointer was read from offset 576 and is
            // still in register 17.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 148u), (uint)(ctx->GetU32(2)));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002B23F0ul);
            // Offset 576 is reloaded rather than reusing register 17, so sub_002974B8 gets the
            // pointer as it stands after the previous call.
            ctx->SetS32(4, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 576u))));
            sub_002974B8(ctx, ram);
            // The pointer at 576 is read again, and the word at its offset 172 is cleared only
            // when it is nonzero.
            ctx->SetS32(3, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 576u))));
            ctx->SetS32(2, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 172u))));
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L_0x002B2400;
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 172u), (uint)(ctx->GetU32(0)));
        L_0x002B2400: 
            ctx->SetU64(2, (ulong)(((ctx->GetU64(18) < 6ul) ? 1 : 0)));
            bool branchCond639 = ((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(2, (5046272));
            if (branchCond639) goto L_0x002B2610;
            // Entry address is base + index * 4, with base 5046272 - 10960 = 5035312; index 2
            // reads the word at 5035320, which holds a guest code address.
            ctx->SetS32(3, (((int)ctx->GetU32(18)) << 2));
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + -10960)));
            ctx->SetS32(3, ((int)(ctx->GetS32(3) + ctx->GetS32(2))));
            ctx->SetS32(4, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))));
            // Known targets jump to labels in this method. Any other address goes to JumpIndirect,
            // and this method then returns without running the register restore at the end.
            switch (ctx->GetU32(4)) {
                case 0x002B2424u: goto L_0x002B2424;
                case 0x002B25B0u: goto L_0x002B25B0;
                case 0x002B25C8u: goto L_0x002B25C8;
                case 0x002B25E0u: goto L_0x002B25E0;
                case 0x002B25F8u: goto L_0x002B25F8;
                case 0x002B2610u: goto L_0x002B2610;
            }
            Castaway.Core.RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
            return;
        L_0x002B2424: 
            ctx->SetS32(3, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 576u))));
            bool branchCond629 = ((ctx->GetU64(3) == ctx->GetU64(0)));
            ctx->SetS32(2, (2));
            if (branchCond629) goto L_0x002B2434;
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 184u), (uint)(ctx->GetU32(2)));
        L_0x002B2434: 
            ctx->SetU64(31, 0x002B243Cul);
            // Passes the frame base itself as the argument, so sub_00178E30 works on the scratch
            // area whose offsets 0 to 47 are later copied as a record.
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_00178E30(ctx, ram);
            // Fills the record: offset 4 = 0, 8 = the object, 12 = 2883584 - 2184 = 2881400, 20 =
            // the object's address plus 596.
            ctx->SetS32(3, (2883584));
            ctx->SetS32(2, ((int)(ctx->GetS32(16) + 596)));
            ctx->SetS32(3, ((int)(ctx->GetS32(3) + -2184)));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20u), (uint)(ctx->GetU32(2)));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), (uint)(ctx->GetU32(3)));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), (uint)(ctx->GetU32(16)));
            // With a zero third argument the fetch below is skipped, and record offsets 32 to 47
            // keep their earlier contents.
            bool branchCond605 = ((ctx->GetU64(19) == ctx->GetU64(0)));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), (uint)(ctx->GetU32(0)));
            if (branchCond605) goto L_0x002B24A0;
            ctx->SetU64(31, 0x002B2464ul);
            sub_00177FC8(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002B2474ul);
            // sub_00177F18 receives sub_00177FC8's result, 0 and 7; a zero result from it skips
            // the fetch.
            ctx->SetS32(6, (7));
            sub_00177F18(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            bool branchCond558 = ((ctx->GetU64(4) == ctx->GetU64(0)));
            ctx->SetS32(2, (1));
            if (branchCond558) goto L_0x002B24A0;
            ctx->SetU64(31, 0x002B2488ul);
            // Offset 32 is set to 1 only on this path, before sub_00177530 is called with the
            // nonzero result.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32u), (uint)(ctx->GetU32(2)));
            sub_00177530(ctx, ram);
            // The left/right doubleword pair reads 8 bytes from an address that need not be 8-byte
            // aligned. Together with the word at +8, this copies 12 bytes from the returned
            // pointer into record offsets 36 to 47.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx->GetU32(2) + 7u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ctx->GetU32(2)));
            ctx->SetS32(4, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8u))));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 43u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(29) + 36u));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 44u), (uint)(ctx->GetU32(4)));
        L_0x002B24A0: 
            ctx->SetU64(31, 0x002B24A8ul);
            sub_00177FC8(ctx, ram);
            // Register 16 now takes the word at record offset 4 (written as 0 above unless a call
            // changed it) and serves as a bit and slot number. The exit restores the first
            // argument from the frame.
            ctx->SetS32(16, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u))));
            ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002B24BCul);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            // sub_00178038 gets sub_00177FC8's result, kept in register 17, and the slot number; a
            // zero return leads to result 0.
            sub_00178038(ctx, ram);
            bool branchCond414 = ((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(2, (1));
            if (branchCond414) goto L_0x002B24DC;
            ctx->SetZ32(4, ((uint)Castaway.Core.Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 60u))));
            // Mask is 1 << (slot & 31), cut to 8 bits. For slot 3 the mask is 8: with byte 0x05 at
            // offset 60 the test gives 0, so the path continues and 0x0D is written. If the bit is
            // already set, the result is 0. Slots 8 to 31 give mask 0, so the test passes and the
            // byte stays unchanged.
            ctx->SetS32(2, ((int)(ctx->GetU32(2) << (int)(ctx->GetU32(16) & 31))));
            ctx->SetU64(2, (ctx->GetU64(2) & 255ul));
            ctx->SetU64(3, (ctx->GetU64(4) & ctx->GetU64(2)));
            bool branchCond343 = ((ctx->GetU64(3) == ctx->GetU64(0)));
            ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(4)));
            if (branchCond343) goto L_0x002B24E4;
        L_0x002B24DC: 
            bool branchCond338 = (true);
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (branchCond338) goto L_0x002B259C;
        L_0x002B24E4: 
            ctx->SetS32(4, (48));
            ctx->SetU64(31, 0x002B24F0ul);
            // The bit is written into the byte at offset 60 only once this path is taken.
            Castaway.Core.Ps2Memory.Write8(ctx, ram, (ctx->GetU32(17) + 60u), (byte)((ctx->GetU32(2) & 0xFFu)));
            // sub_003C03B0 is called with 48, matching the 48 bytes copied below. Its result goes
            // to sub_00178E30, and the pointer in register 2 afterwards is the copy destination.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002B24F8ul);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00178E30(ctx, ram);
            ctx->SetS32(3, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 16u))));
            ctx->SetS32(6, (((int)ctx->GetU32(16)) << 3));
            ctx->SetS32(7, (1));
            // The destination's word at offset 16 is saved first because the 48-byte copy
            // overwrites it with record offset 16; it is put back afterwards.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48u), (uint)(ctx->GetU32(3)));
            // Copies record offsets 0 to 31 into the destination in four doubleword moves, then
            // offsets 32 to 47 in two more.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(29) + 7u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ctx->GetU32(29)));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 15u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ctx->GetU32(29) + 8u));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(29) + 23u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(29) + 16u));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(29) + 31u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(29) + 24u));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(2) + 7u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(2)));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(2) + 15u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(2) + 8u));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(2) + 23u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(2) + 16u));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(2) + 31u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 5, (ctx->GetU32(2) + 24u));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(29) + 39u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ctx->GetU32(29) + 32u));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 47u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ctx->GetU32(29) + 40u));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(2) + 39u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(2) + 32u));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(2) + 47u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(2) + 40u));
            ctx->SetS32(4, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48u))));
            ctx->SetS32(5, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
            // Puts the saved offset-16 word back over the copied one.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 16u), (uint)(ctx->GetU32(4)));
            // Slot table: its base pointer is at offset 44 of the register-17 object, with 8-byte
            // entries, so slot 3 is at base + 24.
            ctx->SetS32(3, ((int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 44u))));
            // Stages the pair (destination's first word, destination pointer) at frame offsets 64
            // and 68, then copies those 8 bytes into the slot entry. The same pair is also written
            // to offsets 80 and 84.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64u), (uint)(ctx->GetU32(5)));
            ctx->SetS32(3, ((int)(ctx->GetS32(3) + ctx->GetS32(6))));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 68u), (uint)(ctx->GetU32(2)));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80u), (uint)(ctx->GetU32(5)));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 84u), (uint)(ctx->GetU32(2)));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(29) + 71u));
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(29) + 64u));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(3) + 7u));
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(3)));
        L_0x002B259C: 
            ctx->SetS32(3, (1638400 * 3));
            // Register 7 is 1 after a completed registration, or 0 when coming from L_0x002B24DC,
            // and becomes the result.
            ctx->SetU64(2, (ctx->GetU64(7) + ctx->GetU64(0)));
            ctx->SetS32(3, ((int)(ctx->GetS32(3) + 5848)));
            bool branchCond261 = true;
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16u), (uint)(ctx->GetU32(3)));
            if (branchCond261) goto L_0x002B2614;
        L_0x002B25B0: 
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002B25C0ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_002B3DB8(ctx, ram);
            bool branchCond236 = true;
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u)));
            if (branchCond236) goto L_0x002B2618;
        L_0x002B25C8: 
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002B25D8ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_002B3658(ctx, ram);
            bool branchCond211 = true;
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u)));
            if (branchCond211) goto L_0x002B2618;
        L_0x002B25E0: 
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002B25F0ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_002B3FA0(ctx, ram);
            bool branchCond186 = true;
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u)));
            if (branchCond186) goto L_0x002B2618;
        L_0x002B25F8: 
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x002B2608ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_002B4590(ctx, ram);
            bool branchCond161 = true;
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u)));
            if (branchCond161) goto L_0x002B2618;
        L_0x002B2610: 
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        L_0x002B2614: 
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u)));
        L_0x002B2618: 
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
            ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
            ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 96u)));
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + 176)));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
