/*
 * Sets up the object whose address arrives in register 4, and hands the same address back in
 * register 2. All work goes through the emulated registers in CpuContext and through emulated
 * memory via Ps2Memory. After saving registers 16 to 23 and the return address in a 192-byte
 * frame, it zeroes and presets fields, runs sub_00261588 and sub_00261738 on word slots from
 * obj+212, and builds five 16-byte records at obj+40 to obj+119. It then fills nine pointer fields
 * at obj+4 to obj+36 from global words near 4784128, creating each one only while it reads zero,
 * and sets obj[0] to 1. Next comes a long series of calls, many of them gated by re-reading
 * obj[0], that pass those fields together with the records and obj+124. Finally it stores three
 * flag words, updates several global words, fills obj+316 and obj+340, restores the saved
 * registers and returns through RuntimeDispatcher.OnReturn; values that must outlive a call are
 * kept in registers 16 to 23.
 */
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments and results travel in ctx registers rather than C# parameters: register 4
        /// carries the object address in, register 2 carries it back out, register 29 is the stack
        /// pointer into ram and register 31 the return address. Every callee receives the same ctx
        /// and ram, so whatever registers hold just before a call is what that callee sees.
        /// </summary>
        public static unsafe void sub_002C8660(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry reports true for this routine's entry value, the
            // method returns before touching register 29 or any other register, so nothing has to
            // be undone. 2917984 is 0x2C8660, the hex suffix of the method name.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(2917984, ctx, ram)) return;
            // Reserves a 192-byte frame by moving register 29 down; the epilogue adds the same 192
            // back, so both numbers must change together. Frame layout: sp+0..47 is scratch for
            // building records and staging constants, sp+48 holds the saved return address, and
            // sp+64..191 holds eight 16-byte saves of registers 16 to 23.
            ctx->SetS32(29, ctx->GetS32(29) + -192);
            // Register 3 gets a base that a later add offsets by 14528, giving 5060800, which is
            // then stored at obj+132.
            ctx->SetS32(3, 5046272);
            // Each callee-saved register is stored before it is first overwritten. Register 22 is
            // saved here because the next move replaces it with the object address. Moving any
            // save below its register's first assignment would make the epilogue hand the caller a
            // wrong value.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(22));
            ctx->SetS32(3, ctx->GetS32(3) + 14528);
            // Register 22 keeps the object address for the whole routine, because registers 16 to
            // 23 survive calls under the MIPS convention this context follows. Register 0 reads as
            // zero under that convention, so adding it makes this a plain copy.
            ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
            // Registers 16 to 19 are saved in interleaved order with the first assignments; each
            // save still comes before the matching register is reused as a field pointer.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
            // Register 2 receives a base that a later add lowers by 6512, giving 5039760 for the
            // store at obj+312.
            ctx->SetS32(2, 5046272);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
            // Register 16 points at obj+168, a block addressed by small offsets in the next
            // stores; for example, register 16 + 144 is obj+312.
            ctx->SetS32(16, ctx->GetS32(22) + 168);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
            ctx->SetS32(2, ctx->GetS32(2) + -6512);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(20));
            // Register 5 holds 1 for the store at obj+188 (register 16 + 20).
            ctx->SetS32(5, 1);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(21));
            // Registers 18 to 21 end up holding obj+212, obj+220, obj+224 and obj+228. Because
            // they are callee-saved, they stay valid across the repeated calls below, each of
            // which takes one of these addresses in register 4.
            ctx->SetS32(18, ctx->GetS32(22) + 212);
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(23));
            // Register 4 gets obj+212, the argument of the first sub_00261588 call, well ahead of
            // that call.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // The caller's return address in register 31 is saved as 64 bits at sp+48 before the
            // first call replaces register 31 with this routine's own return point.
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
            ctx->SetS32(19, ctx->GetS32(22) + 220);
            // obj+132 receives 5060800 (5046272 + 14528). Register 3 becomes -1 immediately
            // afterwards, so this store must stay before that assignment.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 132, ctx->GetU32(3));
            ctx->SetS32(20, ctx->GetS32(22) + 224);
            // Clears obj[0]. This word is set to 1 after the pointer fields are filled, and is
            // then re-read as the gate for the later guarded calls.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(0));
            ctx->SetS32(3, -1);
            // This and the following stores zero a set of word fields between obj+4 and obj+164.
            // The fields at obj+4 to obj+36 and within obj+40 to obj+119 are written again later
            // in this routine.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4, ctx->GetU32(0));
            ctx->SetS32(21, ctx->GetS32(22) + 228);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 8, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 12, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 16, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 20, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 24, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 48, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 40, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 64, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 56, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 80, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 72, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 96, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 88, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 112, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 104, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 120, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 128, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 136, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 140, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 144, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 148, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 152, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 156, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 160, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 164, ctx->GetU32(0));
            // obj+312 (register 16 + 144) receives 5039760, which is 5046272 minus 6512.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(2));
            // obj+168, obj+172..184 and obj+196..208 are cleared. obj+192 gets -1 from register 3
            // and obj+188 gets 1 from register 5.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 168, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));
            // Register 3 was set to -1 earlier, so obj+192 receives 0xFFFFFFFF.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(3));
            // Before each call, register 31 is loaded with a value a little past the entry value
            // 2917984, rising from one call site to the next. The epilogue shows the same
            // convention, handing register 31 to RuntimeDispatcher.OnReturn, so each call site
            // keeps its own value.
            ctx->SetU64(31, 2918240);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(5));
            // sub_00261588 runs once for each of the word slots obj+212, obj+216, obj+220, obj+224
            // and obj+228, with register 4 set before each call. Only obj+216 is computed on the
            // spot; the other addresses come from callee-saved registers 18 to 21.
            sub_00261588(ctx, ram);
            ctx->SetU64(31, 2918248);
            ctx->SetS32(4, ctx->GetS32(22) + 216);
            sub_00261588(ctx, ram);
            ctx->SetU64(31, 2918256);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00261588(ctx, ram);
            ctx->SetU64(31, 2918264);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00261588(ctx, ram);
            ctx->SetU64(31, 2918272);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            sub_00261588(ctx, ram);
            // Clears the halfword at obj+258 (register 16 + 90). The words at obj+232..252 and the
            // halfword at obj+256 are cleared in the following stores.
            Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 90, (ushort)ctx->GetU32(0));
            // Register 17 becomes 5044376 (5046272 - 1896) and is passed in register 5 to every
            // sub_00261738 call. It is copied into register 5 again before each call, because
            // argument registers are not preserved across calls.
            ctx->SetS32(17, 5046272);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(0));
            ctx->SetS32(17, ctx->GetS32(17) + -1896);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 88, (ushort)ctx->GetU32(0));
            // Words at obj+260, 268, 276, 284, 292 and 300 are cleared. The last store sits after
            // register 31 is set; the two steps are independent of each other.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 268, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 260, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 284, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 276, ctx->GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 300, ctx->GetU32(0));
            ctx->SetU64(31, 2918348);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 292, ctx->GetU32(0));
            // sub_00261738 is called for obj+212, obj+220, obj+224 and obj+228 (registers 18 to
            // 21, moved into register 4) with 5044376 in register 5. obj+216 is not among these
            // calls.
            sub_00261738(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2918360);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00261738(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2918372);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00261738(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2918384);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            sub_00261738(ctx, ram);
            // Register 3 gets 5308416 and is copied into callee-saved register 23. Near the end,
            // register 23 rebuilds the address 5328176 (5308416 + 19760).
            ctx->SetS32(3, 5308416);
            ctx->SetS32(2, 3014656);
            // obj+320, obj+324 and obj+340 are cleared; obj+340 receives a value again near the
            // end.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 320, ctx->GetU32(0));
            ctx->SetU64(23, ctx->GetU64(3) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 324, ctx->GetU32(0));
            ctx->SetS32(4, 5046272);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 340, ctx->GetU32(0));
            // Register 17 holds the fourth word of the first record, 3023720 (3014656 + 9064).
            // Each later record gets its own value, 120 higher each time: offsets 9184, 9304, 9424
            // and 9544.
            ctx->SetS32(17, ctx->GetS32(2) + 9064);
            ctx->SetS32(7, ctx->GetS32(4) + 1112);
            // The LoadDoubleLeft/Right pair at address+7 and address fetches one 8-byte value into
            // register 2 without needing 8-byte alignment. The matching store pair writes it to
            // sp+16, the staging slot that register 16 points to next.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + 7);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(7));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16);
            // Register 3 becomes 5328176 (5308416 + 19760), and the word at 5328688 (that + 512)
            // is cleared.
            ctx->SetS32(3, ctx->GetS32(3) + 19760);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 512, ctx->GetU32(0));
            ctx->SetS32(16, ctx->GetS32(29) + 16);
            // sp+8 receives the object address and becomes the third word of the 16-byte record
            // assembled at sp+0..15.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(22));
            // When the object address is nonzero, sub_00463750 is called with the frame base in
            // register 4, the staging slot in register 5 and 8 in register 6. When the address is
            // zero, only the word at sp+0 is cleared.
            if (!(ctx->GetU64(22) == ctx->GetU64(0)))
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2918472);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
            }
            else
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            }
            // sp+12 receives register 17. Each record therefore reads: 8 bytes from the step
            // above, then the object address, then the per-record constant. Example: the first
            // record ends with obj and 3023720.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
            ctx->SetS32(2, 3014656);
            ctx->SetS32(3, 5046272);
            ctx->SetS32(17, ctx->GetS32(2) + 9184);
            // Copies sp+0..15 into obj+40..55 as two unaligned 8-byte moves, with registers 8 and
            // 4 as temporaries. The later records land at obj+56, obj+72, obj+88 and obj+104, 16
            // bytes apart, each copied just after the next record's constant is computed.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(22) + 47);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(22) + 40);
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(22) + 55);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(22) + 48);
            // The second record stages its constant at sp+32 instead of sp+16. Register 5 points
            // there, and this is the value sub_00463750 receives in the call path below.
            ctx->SetS32(5, ctx->GetS32(29) + 32);
            // The staged 8-byte sources step by 8: 5047384, 5047392, 5047400, 5047408 and 5047416
            // (5046272 plus 1112 to 1144).
            ctx->SetS32(6, ctx->GetS32(3) + 1120);
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(22));
            // Same guard as the first record. Register 6 served as the source address above and is
            // overwritten with 8 only on the call path.
            if (!(ctx->GetU64(22) == ctx->GetU64(0)))
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2918576);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
            }
            else
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            }
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
            ctx->SetS32(2, 3014656);
            ctx->SetS32(3, 5046272);
            ctx->SetS32(17, ctx->GetS32(2) + 9304);
            // Copies the second record into obj+56..71, using registers 7 and 8 as temporaries.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8);
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(22) + 63);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(22) + 56);
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(22) + 71);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(22) + 64);
            ctx->SetS32(2, ctx->GetS32(3) + 1128);
            // The third constant comes from 5047400 and goes back into the sp+16 staging slot,
            // which the call path passes through register 16.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(22));
            if (!(ctx->GetU64(22) == ctx->GetU64(0)))
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2918680);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
            }
            else
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            }
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
            ctx->SetS32(2, 3014656);
            ctx->SetS32(3, 5046272);
            ctx->SetS32(17, ctx->GetS32(2) + 9424);
            // Copies the third record into obj+72..87. This record is later paired with obj+12 in
            // the sub_0027BA38 calls.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8);
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(22) + 79);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(22) + 72);
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(22) + 87);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(22) + 80);
            // The fourth constant comes from 5047408 (5046272 + 1136) and is staged at sp+16 like
            // the third.
            ctx->SetS32(5, ctx->GetS32(3) + 1136);
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(22));
            if (!(ctx->GetU64(22) == ctx->GetU64(0)))
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2918784);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
            }
            else
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            }
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
            ctx->SetS32(3, 5046272);
            ctx->SetS32(2, 3014656);
            // Copies the fourth record into obj+88..103. Its fourth word is 3024080 (3014656 +
            // 9424).
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8);
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(22) + 95);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(22) + 88);
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(22) + 103);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(22) + 96);
            ctx->SetS32(17, ctx->GetS32(2) + 9544);
            // The fifth record's constant comes from 5047416; register 17 already holds its fourth
            // word, 3024200.
            ctx->SetS32(8, ctx->GetS32(3) + 1144);
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(22));
            if (!(ctx->GetU64(22) == ctx->GetU64(0)))
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2918888);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
            }
            else
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            }
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
            ctx->SetS32(2, 5046272);
            // Register 16 is switched to the global base 4784128 for the create-once fills that
            // follow, now that the staging slot is no longer needed.
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, ctx->GetS32(2) + 1152);
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(22) + 111);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(22) + 104);
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(22) + 119);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(22) + 112);
            // After the fifth record is copied into obj+104..119, obj+124 receives 5047424
            // (5046272 + 1152). obj+124 is later passed in register 7 to many of the guarded
            // calls.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 124, ctx->GetU32(2));
            // Create-once step, repeated for nine global words at 4784128 plus an offset. The word
            // is read; only if it is zero, sub_003C03B0 is called with a number in register 4, its
            // register-2 result goes to a second routine, and that routine's register-2 result is
            // stored back. Here the word is at 4794672 (offset 10544), the number is 16 and the
            // second routine is sub_0027B220.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544));
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                // Register 16 is set to 4784128 on both paths before its next use.
                ctx->SetS32(16, 4784128);
            }
            else
            {
                ctx->SetU64(31, 2918972);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2918980);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027B220(ctx, ram);
                // The stored value is read back into register 3 so both paths reach the next step
                // with the word's current value in register 3.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10544, ctx->GetU32(2));
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544));
                ctx->SetS32(16, 4784128);
            }
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548));
            // The next global word is read before the previous one is stored, so obj+4 receives
            // the word at 4794672. The same interleaving fills obj+8, +12, +16, +20, +24, +28, +32
            // and +36 from offsets 10548, 10552, 12096, 10560, 12100, 10520, 10524 and 10540, in
            // that order.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4, ctx->GetU32(3));
            // Fill path for offset 10548 (4794676): sub_003C03B0 with 16, then sub_0027B500.
            // Register 16 still holds 4784128 here, so the store goes back to the same word.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 2919012);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2919020);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027B500(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10548, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548));
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 8, ctx->GetU32(3));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 2919052);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2919060);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027B8D8(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10552, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552));
            ctx->SetS32(16, 4784128);
            // Offset 12096 (4796224) lies outside the 105xx run. Its value becomes obj+16, which
            // is later register 4 for sub_002806D8.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 12, ctx->GetU32(3));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 2919092);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2919100);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00280568(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12096, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096));
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 16, ctx->GetU32(3));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 2919132);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2919140);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027C2A8(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10560, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560));
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 20, ctx->GetU32(3));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 2919172);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2919180);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00280950(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12100, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100));
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 24, ctx->GetU32(3));
            // Offset 10520 passes 20 in register 4 instead of 16. Offsets 10524 and 10540 pass 32
            // and 140, each with its own second routine.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 2919212);
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2919220);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027A020(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10520, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520));
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 28, ctx->GetU32(3));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 2919252);
                ctx->SetS32(4, 32);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2919260);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00272B68(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10524, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524));
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 32, ctx->GetU32(3));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 2919292);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2919300);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00273678(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));
            }
            // The last global, at 4794668 (4784128 + 10540), is read into register 4 and stored at
            // obj+36 right after obj[0] is set.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
            ctx->SetS32(2, 1);
            // obj[0] is set to 1 only after all nine pointer fields are filled. Each later guarded
            // block re-reads this word instead of relying on the 1 written here, so a callee that
            // clears it skips the remaining guarded calls.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(2));
            // Tests the record at obj+88. Its third word (obj+96, given the object address above)
            // is read first, and its first word at obj+88 only when that reads zero. Register 4
            // ends as 1 if either is nonzero and stays zero otherwise.
            ctx->SetS32(3, ctx->GetS32(22) + 88);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 36, ctx->GetU32(4));
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 88));
            }
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, 1);
            }
            // Register 5 = 75 is set before the test so it is already in place for the call. This
            // block does not read obj[0].
            ctx->SetS32(5, 75);
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                // sub_002806D8 receives obj+16 in register 4, 75 in register 5, the record address
                // obj+88 in register 6 and obj+124 in register 7.
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 16));
                ctx->SetU64(31, 2919376);
                ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124));
                sub_002806D8(ctx, ram);
            }
            // Same record test for obj+104 (third word obj+112 first, then obj+104), this time
            // only while obj[0] is nonzero.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(3, ctx->GetS32(22) + 104);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 104));
                }
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, 1);
                }
                ctx->SetS32(2, 5046272);
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    // sub_0027C418 receives obj+20, 25, the record address obj+104 and obj+124.
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 20));
                    ctx->SetS32(5, 25);
                    ctx->SetU64(31, 2919444);
                    ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124));
                    sub_0027C418(ctx, ram);
                }
            }
            // Each of the following blocks re-reads obj[0] and, if it is nonzero, makes one call
            // with register 5 set to 5046272 plus a per-block offset (1168 here, giving 5047440).
            // Each callee is always paired with the same pointer field and record: sub_0027B380
            // with obj+4 and obj+40, sub_0027B660 with obj+8 and obj+56, and sub_0027BA38 with
            // obj+12 and obj+72.
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1168);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
                ctx->SetU64(31, 2919472);
                ctx->SetS32(6, ctx->GetS32(22) + 40);
                // The first three blocks use sub_0027B380, with register 5 offsets 1168, 1184 and
                // 1208.
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1184);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
                ctx->SetU64(31, 2919500);
                ctx->SetS32(6, ctx->GetS32(22) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1208);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
                ctx->SetU64(31, 2919528);
                ctx->SetS32(6, ctx->GetS32(22) + 40);
                sub_0027B380(ctx, ram);
            }
            // Here the callee changes to sub_0027B660, passing obj+8 and the record at obj+56,
            // with register 5 offsets 1232, 1256 and 1280.
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1232);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8));
                ctx->SetU64(31, 2919556);
                ctx->SetS32(6, ctx->GetS32(22) + 56);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1256);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8));
                ctx->SetU64(31, 2919584);
                ctx->SetS32(6, ctx->GetS32(22) + 56);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1280);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8));
                ctx->SetU64(31, 2919612);
                ctx->SetS32(6, ctx->GetS32(22) + 56);
                sub_0027B660(ctx, ram);
            }
            // A long run of sub_0027BA38 calls follows, passing obj+12 and the record at obj+72,
            // with register 5 stepping by 16 from 1304 to 1752. Only register 5 and register 31
            // differ between these blocks.
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1304);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2919640);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1320);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2919668);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1336);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2919696);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1352);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2919724);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1368);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2919752);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1384);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2919780);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1400);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2919808);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1416);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2919836);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1432);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2919864);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1448);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2919892);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1464);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2919920);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1480);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2919948);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1496);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2919976);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1512);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2920004);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1528);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2920032);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1544);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2920060);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1560);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2920088);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1576);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2920116);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1592);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2920144);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1608);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2920172);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1624);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2920200);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1640);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2920228);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1656);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2920256);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1672);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2920284);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1688);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2920312);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1704);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2920340);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1720);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2920368);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1736);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2920396);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1752);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2920424);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            // The series returns to sub_0027B660 for offsets 1768, 1784, 1808 and 1824. It then
            // calls sub_0027BA38 for 1840 to 1888, sub_0027B660 for 1904 and 1920, and
            // sub_0027B380 for 1936 and 1960.
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1768);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8));
                ctx->SetU64(31, 2920452);
                ctx->SetS32(6, ctx->GetS32(22) + 56);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1784);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8));
                ctx->SetU64(31, 2920480);
                ctx->SetS32(6, ctx->GetS32(22) + 56);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1808);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8));
                ctx->SetU64(31, 2920508);
                ctx->SetS32(6, ctx->GetS32(22) + 56);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1824);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8));
                ctx->SetU64(31, 2920536);
                ctx->SetS32(6, ctx->GetS32(22) + 56);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1840);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2920564);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1856);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2920592);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1872);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2920620);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1888);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(31, 2920648);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1904);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8));
                ctx->SetU64(31, 2920676);
                ctx->SetS32(6, ctx->GetS32(22) + 56);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1920);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8));
                ctx->SetU64(31, 2920704);
                ctx->SetS32(6, ctx->GetS32(22) + 56);
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1936);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
                ctx->SetU64(31, 2920732);
                ctx->SetS32(6, ctx->GetS32(22) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 1960);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
                ctx->SetU64(31, 2920760);
                ctx->SetS32(6, ctx->GetS32(22) + 40);
                sub_0027B380(ctx, ram);
            }
            // Register 21 is reassigned to 5308416, and sub_00349CB8 is called with 5327792
            // (5308416 + 19376). Its register-2 result is kept in register 6 as the third argument
            // of the next call.
            ctx->SetS32(4, 5308416);
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(31, 2920776);
            ctx->SetS32(4, ctx->GetS32(4) + 19376);
            sub_00349CB8(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(2, 5046272);
            ctx->SetS32(5, ctx->GetS32(2) + 1984);
            // sub_0027A1D0 runs only when obj[0] and obj+28 are both nonzero. It receives obj+28,
            // 5048256 (5046272 + 1984), the sub_00349CB8 result, obj+124, and zero in register 8.
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 28));
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124));
                    ctx->SetU64(31, 2920820);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                }
            }
            // Loop setup: register 17 counts from 0, register 16 walks obj+328, obj+332 and
            // obj+336, and register 18 holds the 1 to store. Registers 20 and 19 get 5308416 and
            // 4784128 for use after the loop, which works because those registers survive calls.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(20, 5308416);
            ctx->SetS32(19, 4784128);
            ctx->SetS32(18, 1);
            ctx->SetS32(16, ctx->GetS32(22) + 328);
            bool keepLooping;
            do
            {
                ctx->SetU64(31, 2920848);
                // The counter rises before the call and is tested after the store, so the body
                // runs three times: counts 1, 2 and 3 write obj+328, +332 and +336, and 3 < 3 ends
                // the loop.
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                sub_0047DC18(ctx, ram);
                // Only bit 0 of the sub_0047DC18 result counts: the stored word is 1 when that bit
                // is set and 0 otherwise. For example, a result of 6 stores 0 and 7 stores 1.
                ctx->SetU64(2, ctx->GetU64(2) & 1);
                ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
                if (ctx->GetU64(2) == 0)
                {
                    ctx->SetU64(3, ctx->GetU64(0));
                }
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 3 ? 1 : 0));
                keepLooping = !(ctx->GetU64(2) == ctx->GetU64(0));
                // The pointer advances after the store and after the loop test, so the test uses
                // the count and not the address.
                ctx->SetS32(16, ctx->GetS32(16) + 4);
            }
            while (keepLooping);
            // sub_002E2BB0 receives the object address between the flag loop and the next guarded
            // series.
            ctx->SetU64(31, 2920884);
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            sub_002E2BB0(ctx, ram);
            // Ten blocks call sub_0027ADE8 when obj[0] and obj+36 are both nonzero. Each passes
            // obj+36, 5046272 plus an offset stepping by 16 from 2000 to 2144, a 32-bit constant
            // in register 6, and obj+124.
            ctx->SetS32(3, 5046272);
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(3) + 2000);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36));
                ctx->SetS32(2, 5046272);
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    // Register 6 is built in two steps: SetS32 sets a multiple of 65536 as the
                    // high half, then OR adds the low 16 bits. The OR must follow the set, and
                    // each block uses its own pair.
                    ctx->SetS32(6, -1740570624);
                    ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124));
                    ctx->SetU64(31, 2920928);
                    ctx->SetU64(6, ctx->GetU64(6) | 52269);
                    sub_0027ADE8(ctx, ram);
                }
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 2016);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36));
                ctx->SetS32(2, 5046272);
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetS32(6, -1443233792);
                    ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124));
                    ctx->SetU64(31, 2920972);
                    ctx->SetU64(6, ctx->GetU64(6) | 22524);
                    sub_0027ADE8(ctx, ram);
                }
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 2032);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36));
                ctx->SetS32(2, 5046272);
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetS32(6, -16646144);
                    ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124));
                    ctx->SetU64(31, 2921016);
                    ctx->SetU64(6, ctx->GetU64(6) | 9652);
                    sub_0027ADE8(ctx, ram);
                }
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 2048);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36));
                ctx->SetS32(2, 5046272);
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetS32(6, 6553600);
                    ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124));
                    ctx->SetU64(31, 2921060);
                    ctx->SetU64(6, ctx->GetU64(6) | 44053);
                    sub_0027ADE8(ctx, ram);
                }
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 2064);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36));
                ctx->SetS32(2, 5046272);
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetS32(6, 927662080);
                    ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124));
                    ctx->SetU64(31, 2921104);
                    ctx->SetU64(6, ctx->GetU64(6) | 56554);
                    sub_0027ADE8(ctx, ram);
                }
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 2080);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36));
                ctx->SetS32(2, 5046272);
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetS32(6, 1031340032);
                    ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124));
                    ctx->SetU64(31, 2921148);
                    ctx->SetU64(6, ctx->GetU64(6) | 51776);
                    sub_0027ADE8(ctx, ram);
                }
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 2096);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36));
                ctx->SetS32(2, 5046272);
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetS32(6, 169476096);
                    ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124));
                    ctx->SetU64(31, 2921192);
                    ctx->SetU64(6, ctx->GetU64(6) | 26734);
                    sub_0027ADE8(ctx, ram);
                }
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 2112);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36));
                ctx->SetS32(2, 5046272);
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetS32(6, -312279040);
                    ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124));
                    ctx->SetU64(31, 2921236);
                    ctx->SetU64(6, ctx->GetU64(6) | 26515);
                    sub_0027ADE8(ctx, ram);
                }
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 2128);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36));
                ctx->SetS32(2, 5046272);
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetS32(6, 558759936);
                    ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124));
                    ctx->SetU64(31, 2921280);
                    ctx->SetU64(6, ctx->GetU64(6) | 2408);
                    sub_0027ADE8(ctx, ram);
                }
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, ctx->GetS32(2) + 2144);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36));
                // The last block loads register 2 with 5308416 instead of 5046272, ready for the
                // address used after it.
                ctx->SetS32(2, 5308416);
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetS32(6, 1334902784);
                    ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124));
                    ctx->SetU64(31, 2921324);
                    ctx->SetU64(6, ctx->GetU64(6) | 53749);
                    sub_0027ADE8(ctx, ram);
                }
            }
            ctx->SetS32(2, 5308416);
            // The uint offset 4294944404 wraps around 32 bits, so the word is read from 5308416 -
            // 22892 = 5285524. When that word is nonzero it goes in register 4 to sub_0024A4D0.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944404U));
            // Register 16 becomes 5328176 from register 23 (5308416 + 19760), the same base whose
            // +512 word was cleared earlier.
            ctx->SetS32(16, ctx->GetS32(23) + 19760);
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 2921348);
                sub_0024A4D0(ctx, ram);
            }
            // The word at 5329384 (5328176 + 1208) decides whether sub_00277070 is called with the
            // word at 5328672 (+496) and 41. If that word still reads zero afterwards,
            // sub_00343C38 is called with 5314776 (5308416 + 6360) and 5048432 (5046272 + 2160).
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1208));
            bool firstFlagClear = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 2 is set to 4 on every path through this test, including after each call,
            // so the value stored next is always 4.
            ctx->SetS32(2, 4);
            if (firstFlagClear)
            {
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 496));
                ctx->SetU64(31, 2921372);
                ctx->SetS32(5, 41);
                sub_00277070(ctx, ram);
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1208));
                ctx->SetS32(2, 4);
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(4, ctx->GetS32(20) + 6360);
                    ctx->SetU64(31, 2921400);
                    ctx->SetS32(5, ctx->GetS32(5) + 2160);
                    sub_00343C38(ctx, ram);
                    ctx->SetS32(2, 4);
                }
            }
            ctx->SetS32(5, ctx->GetS32(20) + 6360);
            // Writes 4 to 5327792 (5308416 + 19376), the address passed to sub_00349CB8 above,
            // then writes 1 to 5315136 (5314776 + 360).
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 19376, ctx->GetU32(2));
            ctx->SetS32(3, 1);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 360, ctx->GetU32(3));
            // Register 16 is rebuilt as 5328176. Register 17 becomes 5812744 (5832704 - 19960),
            // and the word at 5329348 (5328176 + 1172) is cleared before sub_0034A280 is called
            // with 5328176.
            ctx->SetS32(16, ctx->GetS32(23) + 19760);
            ctx->SetS32(2, 5832704);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(17, ctx->GetS32(2) + -19960);
            ctx->SetU64(31, 2921444);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1172, ctx->GetU32(0));
            sub_0034A280(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 2921456);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // The sub_0034A280 result goes to sub_00412A50 together with 5812744; a zero result
            // from sub_00412A50 clears obj+316.
            sub_00412A50(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 316, ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 2921472);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // On the nonzero path sub_0034A280 is called again, because register 2 now holds
                // the sub_00412A50 result. Its new result goes to sub_004127D8 with 5812744 and
                // two zeros, and sub_004127D8's result is stored in obj+316.
                sub_0034A280(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2921492);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_004127D8(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 316, ctx->GetU32(2));
            }
            // sub_003C03B0 is called with 140 and its result goes to sub_002F79D0. That call's
            // result is stored at obj+340, which was zeroed near the start.
            ctx->SetU64(31, 2921504);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2921512);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_002F79D0(ctx, ram);
            // The word at 4794664 (4784128 + 10536, through register 19) is read before obj+340 is
            // written; the two steps are independent.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10536));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 340, ctx->GetU32(2));
            // Create-once fill of the word at 4794664: sub_003C03B0 with 108, then sub_00273158,
            // with the result stored back.
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 2921532);
                ctx->SetS32(4, 108);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2921540);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00273158(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 10536, ctx->GetU32(2));
            }
            // Whichever path ran, the word at 4794664 is re-read and passed to sub_0027AC20 with
            // zero in register 5.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10536));
            ctx->SetU64(31, 2921556);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027AC20(ctx, ram);
            // Register 2 is loaded with the object address as the return value before the saved
            // registers are restored.
            ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
            // Restores registers 16 to 23 as 128-bit values from the slots they were saved to,
            // plus the 64-bit return address at sp+48. The slot offsets here must match the
            // prologue's.
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
            // Releases the 192-byte frame, then passes the restored return address to
            // RuntimeDispatcher.OnReturn before the C# method returns.
            ctx->SetS32(29, ctx->GetS32(29) + 192);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
