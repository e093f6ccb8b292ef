/*
 * Runs one routine on a MIPS-style register set held in ctx, with memory reached through
 * Ps2Memory. It builds a 160-byte stack frame, has sub_0046B008 work on that frame, and looks up
 * an object with sub_00438E38; later steps reach that object through register 17. For a nonzero
 * object and a word at sp+12 below 2, it calls sub_003DC988 on object+188 and then picks a path
 * from the object's fields. One path queries the objects at +244 and +248. The other checks an
 * entry in a table indexed by the word at +4, moves a position in the record at +88 against a
 * limit read from a second table, passes lengths to sub_00463750, and calls the object at +92
 * through its table. Each of those paths calls sub_003DC9A8 on object+188 before leaving, and
 * every exit after the frame is built shares one epilogue that restores the saved registers and
 * leaves a status in register 2.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments and results travel through ctx registers rather than C# parameters: register
        /// 29 is the stack pointer, register 31 the return address, registers 4 to 7 carry call
        /// arguments and register 2 carries results. Register 0 reads as zero, so adding it to a
        /// register is a plain copy.
        /// </summary>
        public static unsafe void sub_0042E088(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the method returns at once, before
            // the frame exists, so nothing needs restoring and OnReturn is not reached from here.
            if (RuntimeDispatcher.CheckEntry(0x0042E088, ctx, ram))
            {
                return;
            };
            // The saves below use sp+48 and sp+64 through sp+159. The words at sp+8, sp+12, sp+32
            // and sp+40 are read later but never written by this method.
            ctx->SetS32(29, (int)((long)(int)ctx->GetS32(29) + (long)(int)-160));
            // Stores the full 128-bit contents of registers 16 to 21, which hold values across the
            // calls below; L9 reloads each one from the same offset.
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 128), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 144), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetVec(21));
            // Only the 64-bit return address is saved here, because every call below overwrites
            // register 31 with a constant and L9 needs this copy for OnReturn.
            Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetU64(31));
            // Each constant written to register 31 before a call is the return address that the
            // callee receives.
            ctx->SetU64(31, 4382896UL);
            // Passes the frame base in register 4, so sub_0046B008 gets the address of the locals
            // that later steps read at sp+8, sp+12, sp+32 and sp+40.
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29)) + ((ulong)ctx->GetU64(0)));
            sub_0046B008(ctx, ram);
            // Register 4 is built in two steps, 5832704 plus 28304 giving 5861008, and is passed
            // with the word at sp+40 in register 5.
            ctx->SetS32(4, 5832704);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 40)));
            ctx->SetU64(31, 4382912UL);
            ctx->SetS32(4, (int)((long)(int)ctx->GetS32(4) + (long)(int)28304));
            sub_00438E38(ctx, ram);
            // The result of sub_00438E38 stays in register 17, the base of most field accesses
            // below, until L0 replaces it.
            ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(2)) + ((ulong)ctx->GetU64(0)));
            bool v0 = ((ulong)ctx->GetU64(17)) == ((ulong)ctx->GetU64(0));
            // A zero result skips the whole body with register 2 already 2, so the method returns
            // 2.
            ctx->SetS32(2, 2);
            if (!(v0))
            {
                // The word is compared as an unsigned 64-bit value: 0 and 1 continue, while 2, 5
                // or a negative word such as -1 take the else branch and return 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 12)));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 2UL ? 1UL : 0UL));
                if (!(((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0))))
                {
                    // Register 4 becomes r17+188. This address is copied into register 20 and is
                    // the argument of the sub_003DC988 call and of every later sub_003DC9A8 call.
                    ctx->SetS32(4, (int)((long)(int)ctx->GetS32(17) + (long)(int)188));
                }
                else
                {
                    // The condition is the constant 1, so after register 2 is zeroed, control
                    // always jumps to L9. The same constant-true pattern recurs below, where the
                    // line between the flag and its jump still runs first.
                    bool bbr = ((((ulong)(1)) & 0x1UL) != 0);
                    ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(0)) + ((ulong)ctx->GetU64(0)));
                    if (bbr)
                        goto L9;
                }
                // Writing -65536 and then OR-ing in 65535 leaves the low 32 bits of register 5 as
                // 0xFFFFFFFF, which is -1.
                ctx->SetS32(5, -65536);
                // Register 20 keeps r17+188 across the calls below, so each exit path can pass it
                // to sub_003DC9A8.
                ctx->SetU64(20, (ulong)((ulong)ctx->GetU64(4)) + ((ulong)ctx->GetU64(0)));
                ctx->SetU64(31, 4382964UL);
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(5)) | ((ulong)(ushort)65535));
                // Every path from here to L9 calls sub_003DC9A8 with register 20 before leaving,
                // pairing with this call.
                sub_003DC988(ctx, ram);
                // A nonzero word at r17+232 selects the branch built on the object at r17+244. A
                // zero word falls through to the r17+228 checks.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 232)));
                bool v2 = ((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(0));
                // The sp+8 word is the second argument of sub_00439F40 when that branch runs.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 8)));
                if (!(v2))
                {
                    ctx->SetU64(31, 4382984UL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 244)));
                    sub_00439F40(ctx, ram);
                    // A nonzero word at sp+12 stores 1 at r17+236 and sets the result to 2 without
                    // calling sub_00439F80. A zero word goes on to test sub_00439F80.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 12)));
                    bool v3 = ((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0));
                    ctx->SetS32(2, 1);
                    if (!(v3))
                    {
                        bool bbr0 = ((((ulong)(1)) & 0x1UL) != 0);
                        ctx->SetS32(18, 2);
                        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 236), (uint)ctx->GetU32(2));
                        if (bbr0) goto L0;
                    }
                    ctx->SetU64(31, 4383016UL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 244)));
                    sub_00439F80(ctx, ram);
                    // A nonzero result from sub_00439F80 leads to sub_00439F38. A zero result
                    // stores 1 at r17+240 and leaves 2 as the result.
                    bool v4 = ((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0));
                    ctx->SetS32(2, 1);
                    if (!(v4))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 244)));
                        ctx->SetU64(31, 4383032UL);
                        sub_00439F38(ctx, ram);
                        bool bbr1 = ((((ulong)(1)) & 0x1UL) != 0);
                        // The value returned by sub_00439F38 is OR-ed with 4 to form the status,
                        // so 3 gives 7.
                        ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(2)) | ((ulong)(ushort)4));
                        if (bbr1) goto L0;
                    }
                    ctx->SetS32(18, 2);
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 240), (uint)ctx->GetU32(2));
                    // From L0, register 18 holds the status to return, and register 17 is replaced
                    // by the word at r17+248. Only that object is used until the return.
                    L0:;
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 248)));
                    ctx->SetU64(31, 4383060UL);
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17)) + ((ulong)ctx->GetU64(0)));
                    sub_003E2080(ctx, ram);
                    // The first result is saved in register 16 because the second call overwrites
                    // register 2.
                    ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(2)) + ((ulong)ctx->GetU64(0)));
                    ctx->SetU64(31, 4383072UL);
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17)) + ((ulong)ctx->GetU64(0)));
                    sub_003E2090(ctx, ram);
                    // The two results are compared as signed 64-bit values, and sub_003E1F98 runs
                    // only when the first is smaller: 3 and 5 call it, 5 and 5 do not.
                    ctx->SetU64(16, (ulong)((long)ctx->GetS64(16) < (long)ctx->GetS64(2) ? 1UL : 0UL));
                    bool v5 = ((ulong)ctx->GetU64(16)) == ((ulong)ctx->GetU64(0));
                    if (!(v5))
                    {
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17)) + ((ulong)ctx->GetU64(0)));
                        ctx->SetU64(31, 4383092UL);
                        sub_003E1F98(ctx, ram);
                    }
                    ctx->SetU64(31, 4383100UL);
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(20)) + ((ulong)ctx->GetU64(0)));
                    // After the paired sub_003DC9A8 call, register 18 is copied to register 2 and
                    // returned.
                    sub_003DC9A8(ctx, ram);
                    bool bbr2 = ((((ulong)(1)) & 0x1UL) != 0);
                    ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(18)) + ((ulong)ctx->GetU64(0)));
                    if (bbr2)
                        goto L9;
                }
                // A zero word at r17+228 goes straight to the block that stores the sp+12 flag and
                // returns 4.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 228)));
                bool v7 = ((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0));
                // Register 21 holds 12, the entry size used to index the table below, and is used
                // again as the multiplier in the copy block.
                ctx->SetS32(21, 12);
                long b;
                if (!(v7))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 4)));
                    ctx->SetS32(2, 5898240);
                    // The word at r17+4 indexes 12-byte entries. The product also goes to LO and
                    // HI, and only its low word forms the address. For index 3, 3 * 12 = 36, and
                    // 5898240 - 32640 = 5865600, so the entry is at 5865636.
                    b = (long)((int)ctx->GetS32(3)) * (long)((int)ctx->GetS32(21));
                    ctx->LO = (ulong)((int)b);
                    ctx->HI = (ulong)((int)(b >> 32));
                    ctx->SetS32(3, (int)b);
                    ctx->SetS32(2, (int)((long)(int)ctx->GetS32(2) + (long)(int)-32640));
                    ctx->SetS32(3, (int)((long)(int)ctx->GetS32(3) + (long)(int)ctx->GetS32(2)));
                    // The r17+88 checks run only when the entry's first word equals r17. On a
                    // mismatch, the sp+12 flag is stored at r17+84 and control goes to L3.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(3))));
                    bool v8 = ((ulong)ctx->GetU64(17)) == ((ulong)ctx->GetU64(4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 12)));
                    if (!(v8))
                    {
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(20)) + ((ulong)ctx->GetU64(0)));
                        // XOR with 1 followed by an unsigned test for less than 1 sets register 2
                        // to 1 exactly when the sp+12 word equals 1: 1 gives 0 then 1, 0 gives 1
                        // then 0, and 3 gives 2 then 0.
                        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2)) ^ ((ulong)(ushort)1));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1UL ? 1UL : 0UL));
                        bool bbr3 = ((((ulong)(1)) & 0x1UL) != 0);
                        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 84), (uint)ctx->GetU32(2));
                        if (bbr3) goto L3;
                    }
                    // A nonzero pointer at r17+88 sends control to L1 with the object at r17+92 in
                    // register 6. A zero pointer falls into the block that returns 4.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 88)));
                    if (!(((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0))))
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 92)));
                        goto L1;
                    }
                }
                // This block is reached when r17+228 is zero or the r17+88 pointer is zero. It
                // stores the equals-1 flag of sp+12 at r17+84, calls sub_003DC9A8 and returns 4.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 12)));
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(20)) + ((ulong)ctx->GetU64(0)));
                ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2)) ^ ((ulong)(ushort)1));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1UL ? 1UL : 0UL));
                ctx->SetU64(31, 4383208UL);
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 84), (uint)ctx->GetU32(2));
                sub_003DC9A8(ctx, ram);
                bool bbr4 = ((((ulong)(1)) & 0x1UL) != 0);
                ctx->SetS32(2, 4);
                if (bbr4)
                    goto L9;
                // L1 calls through a table whose address is the first word of the object in
                // register 6. The signed halfword at table+16 is added to the object address to
                // form register 4, the word at table+20 is the target, and register 5 is -1.
                L1:;
                ctx->SetS32(5, -65536);
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(5)) | ((ulong)(ushort)65535));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(6))));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(3) + 16)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 20)));
                uint tmp2 = (uint)ctx->GetU32(2);
                ctx->SetU64(31, 4383244UL);
                ctx->SetS32(4, (int)((long)(int)ctx->GetS32(6) + (long)(int)ctx->GetS32(4)));
                // The target address comes from memory, so it is run through the dispatcher.
                // Register 31 was set just before, as for a direct call.
                RuntimeDispatcher.CallIndirect(tmp2, ctx, ram);
                // When the second word of the r17+88 record equals the sp+32 word, control goes to
                // L4 with that second word in register 4 and the sp+8 word in register 3.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 88)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 4)));
                bool v9 = ((ulong)ctx->GetU64(4)) == ((ulong)ctx->GetU64(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 8)));
                if (v9)
                {
                    bool bbr5 = ((((ulong)(1)) & 0x1UL) != 0);
                    if (bbr5)
                        goto L4;
                }
                // A nonzero word at r17+76 enables the counter at r17+252. A zero word skips to
                // the table call on the r17+92 object.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 76)));
                bool v10 = ((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 12)));
                if (!(v10))
                {
                    ctx->SetS32(2, 1);
                    // When sp+12 equals 1, the counter is first raised to at least 6 by an
                    // unsigned test, so 2 becomes 6 while 9 stays 9, and the increment below can
                    // then reach 7.
                    bool v11 = !((((ulong)ctx->GetU64(3))) == ((ulong)ctx->GetU64(2)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 252)));
                    if (!(v11))
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 6UL ? 1UL : 0UL));
                        bool v12 = (((ulong)ctx->GetU64(2))) == ((ulong)ctx->GetU64(0));
                        ctx->SetS32(2, 6);
                        if (!(v12))
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 252), (uint)ctx->GetU32(2));
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 252)));
                    }
                    // The counter is incremented and stored. Only a result of exactly 7 runs the
                    // sequence on r17+168, so 6 triggers it, while 7 becomes 8 and does not.
                    ctx->SetS32(3, 7);
                    ctx->SetS32(2, (int)((long)(int)ctx->GetS32(2) + (long)(int)1));
                    bool v13 = !((((ulong)ctx->GetU64(2))) == ((ulong)ctx->GetU64(3)));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 252), (uint)ctx->GetU32(2));
                    if (!(v13))
                    {
                        // Register 18 holds r17+168 so both calls get the same argument. As at L0,
                        // sub_003E1F98 runs only when the first result is smaller.
                        ctx->SetS32(18, (int)((long)(int)ctx->GetS32(17) + (long)(int)168));
                        ctx->SetU64(31, 4383336UL);
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18)) + ((ulong)ctx->GetU64(0)));
                        sub_003E2080(ctx, ram);
                        ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(2)) + ((ulong)ctx->GetU64(0)));
                        ctx->SetU64(31, 4383348UL);
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18)) + ((ulong)ctx->GetU64(0)));
                        sub_003E2090(ctx, ram);
                        ctx->SetU64(16, (ulong)((long)ctx->GetS64(16) < (long)ctx->GetS64(2) ? 1UL : 0UL));
                        if (((ulong)ctx->GetU64(16)) == ((ulong)ctx->GetU64(0)))
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 92)));
                            goto L2;
                        }
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18)) + ((ulong)ctx->GetU64(0)));
                        ctx->SetU64(31, 4383368UL);
                        sub_003E1F98(ctx, ram);
                    }
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 92)));
                // At L2, register 5 holds the r17+92 object. The call uses the halfword at
                // table+24 as the adjustment and the word at table+28 as the target, the same
                // pattern as L1 with the next pair of slots.
                L2:;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(5))));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(3) + 24)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 28)));
                uint tmp3 = (uint)ctx->GetU32(2);
                ctx->SetU64(31, 4383392UL);
                ctx->SetS32(4, (int)((long)(int)ctx->GetS32(5) + (long)(int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(tmp3, ctx, ram);
                // L3 is also entered from the entry-mismatch branch, which set register 4 from
                // register 20 in the same way, so sub_003DC9A8 gets r17+188 on both routes.
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(20)) + ((ulong)ctx->GetU64(0)));
                L3:;
                ctx->SetU64(31, 4383404UL);
                sub_003DC9A8(ctx, ram);
                // The status is 5898240 - 32576 = 5865664 with 4 OR-ed in, which gives 5865668.
                ctx->SetS32(2, 5898240);
                bool bbr6 = ((((ulong)(1)) & 0x1UL) != 0);
                ctx->SetS32(2, (int)((long)(int)ctx->GetS32(2) + (long)(int)-32576));
                ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2)) | ((ulong)(ushort)4));
                if (bbr6)
                    goto L9;
                // At L4, register 19 becomes the record's second word plus the sp+8 word, a new
                // position, and register 18 becomes the record's first word. Register 7 starts at
                // 0 and is set to 1 only on the paths that must run the r17+168 sequence after L5.
                L4:;
                ctx->SetU64(7, (ulong)((ulong)ctx->GetU64(0)) + ((ulong)ctx->GetU64(0)));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 72)));
                ctx->SetS32(2, 1);
                ctx->SetS32(19, (int)((long)(int)ctx->GetS32(4) + (long)(int)ctx->GetS32(3)));
                // Only a word of exactly 1 at r17+72 enters this block; any other value goes to
                // L5.
                bool v14 = !((((ulong)ctx->GetU64(6))) == ((ulong)ctx->GetU64(2)));
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(5))));
                long c;
                if (!(v14))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 56)));
                    // Register 16 is the distance from the first word to the new position,
                    // compared signed with the word at r17+56.
                    ctx->SetS32(16, unchecked((int)((long)(int)ctx->GetS32(19) - (long)(int)ctx->GetS32(18))));
                    ctx->SetU64(2, (ulong)((long)ctx->GetS64(16) < (long)ctx->GetS64(3) ? 1UL : 0UL));
                    bool v15 = (((ulong)ctx->GetU64(2))) == ((ulong)ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 12)));
                    // When the distance is at least r17+56, or sp+12 equals 1 (register 6 is 1
                    // here), the length is capped at r17+56. Then r17+72 is cleared, r17+80 grows
                    // by the length, and control goes to L5 with register 7 set. A distance of 100
                    // with 40 at r17+56 gives a length of 40.
                    if (v15 || ((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(6)))
                    {
                        ctx->SetU64(2, (ulong)((long)ctx->GetS64(3) < (long)ctx->GetS64(16) ? 1UL : 0UL));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 52)));
                        if (!(((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0))))
                            ctx->SetU64(16, (ulong)ctx->GetU64(3));
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(18)) + ((ulong)ctx->GetU64(0)));
                        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(16)) + ((ulong)ctx->GetU64(0)));
                        ctx->SetU64(31, 4383500UL);
                        ctx->SetS32(18, unchecked((int)((long)(int)ctx->GetS32(18) + (long)(int)ctx->GetS32(16))));
                        // sub_00463750 receives the r17+52 word in register 4, the old first word
                        // in register 5 and the length in register 6. Register 18 was already
                        // advanced by the length.
                        sub_00463750(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 80)));
                        ctx->SetS32(7, 1);
                        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 72), (uint)ctx->GetU32(0));
                        ctx->SetS32(3, (int)((long)(int)ctx->GetS32(3) + (long)(int)ctx->GetS32(16)));
                        bool bbr7 = ((((ulong)(1)) & 0x1UL) != 0);
                        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 80), (uint)ctx->GetU32(3));
                        if (bbr7) goto L5;
                    }
                    // Otherwise, a positive distance is passed to sub_00463750 the same way. Then
                    // r17+52 and r17+80 grow by it and r17+56 shrinks by it, so a distance of 10
                    // turns 40 into 30. Zero or a negative distance skips the call and all three
                    // updates.
                    bool v16 = ctx->GetS64(16) <= 0;
                    ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(18)) + ((ulong)ctx->GetU64(0)));
                    if (!(v16))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 52)));
                        ctx->SetU64(31, 4383544UL);
                        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(16)) + ((ulong)ctx->GetU64(0)));
                        sub_00463750(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 80)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 52)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 56)));
                        ctx->SetS32(3, (int)((long)(int)ctx->GetS32(3) + (long)(int)ctx->GetS32(16)));
                        ctx->SetS32(2, (int)((long)(int)ctx->GetS32(2) + (long)(int)ctx->GetS32(16)));
                        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 80), (uint)ctx->GetU32(3));
                        ctx->SetS32(4, (int)((long)(int)ctx->GetS32(4) - (long)(int)ctx->GetS32(16)));
                        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 52), (uint)ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 56), (uint)ctx->GetU32(4));
                    }
                    // The limit is the record's third word plus the word at offset 8 of an entry
                    // in the table at 4849664 + 16632 = 4866296, indexed by r17+4 times 12. With
                    // 1000 in the third word and 500 in the entry, the limit is 1500.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 4)));
                    ctx->SetS32(3, 4849664);
                    ctx->SetS32(3, (int)((long)(int)ctx->GetS32(3) + (long)(int)16632));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 88)));
                    c = ((long)(int)ctx->GetS32(4)) * ((long)(int)ctx->GetS32(21));
                    ctx->LO = (ulong)((int)c);
                    ctx->HI = (ulong)((int)(c >> 32));
                    ctx->SetS32(4, (int)c);
                    // Because this path never caps the distance, register 18 ends equal to
                    // register 19, the new position.
                    ctx->SetS32(18, (int)((long)(int)ctx->GetS32(18) + (long)(int)ctx->GetS32(16)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 8)));
                    ctx->SetS32(3, (int)((long)(int)ctx->GetS32(3) + (long)(int)ctx->GetS32(4)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 8)));
                    ctx->SetS32(2, (int)((long)(int)ctx->GetS32(6) + (long)(int)ctx->GetS32(2)));
                    // Positions are compared unsigned against the limit. A position below it is
                    // stored and control goes to L7. A position at or past it resets both record
                    // words to the third word, calls the r17+92 object, and returns the third word
                    // with 4 OR-ed in.
                    ctx->SetU64(2, (ulong)((((ulong)ctx->GetU64(18))) < ((ulong)ctx->GetU64(2)) ? 1UL : 0UL));
                    bool v17 = !((((ulong)ctx->GetU64(2))) == ((ulong)ctx->GetU64(0)));
                    if (v17)
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(5) + 4), (uint)ctx->GetU32(19));
                    }
                    else
                    {
                        // Register 19 takes the third word first, so both record words written
                        // next get the same value.
                        ctx->SetU64(19, (ulong)((ulong)ctx->GetU64(6)) + ((ulong)ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(5) + 4), (uint)ctx->GetU32(19));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 88)));
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3)), (uint)ctx->GetU32(19));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 12)));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 92)));
                        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2)) ^ ((ulong)(ushort)1));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1UL ? 1UL : 0UL));
                        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 84), (uint)ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(5))));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(3) + 24)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 28)));
                        uint tmp6 = (uint)ctx->GetU32(2);
                        ctx->SetU64(31, 4383688UL);
                        ctx->SetS32(4, (int)((long)(int)ctx->GetS32(5) + (long)(int)ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(tmp6, ctx, ram);
                        ctx->SetU64(31, 4383696UL);
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(20)) + ((ulong)ctx->GetU64(0)));
                        sub_003DC9A8(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 88)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 8)));
                        bool bbr8 = ((((ulong)(1)) & 0x1UL) != 0);
                        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2)) | ((ulong)(ushort)4));
                        if (bbr8) goto L9;
                    }
                    // Stores the new first word and the sp+12 equals-1 flag, loads the r17+92
                    // object into register 5, and goes to L7, which returns register 19 with 4
                    // OR-ed in.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 88)));
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU64(3)), (uint)ctx->GetU32(18));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 12)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 92)));
                    ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2)) ^ ((ulong)(ushort)1));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1UL ? 1UL : 0UL));
                    bool bbr10 = ((((ulong)(1)) & 0x1UL) != 0);
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 84), (uint)ctx->GetU32(2));
                    if (bbr10)
                        goto L7;
                }
                // L5 writes registers 19 and 18 into the record's second and first words. Coming
                // from L4 with r17+72 not equal to 1, register 18 still holds the first word read
                // there, so only the second word changes.
                L5:;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 88)));
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(2) + 4), (uint)ctx->GetU32(19));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 88)));
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(3)), (uint)ctx->GetU32(18));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 12)));
                // A nonzero word at r17+212 is cleared once the record's second word reaches the
                // r17+216 word (unsigned), and that also sets register 7.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 212)));
                ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(2)) ^ ((ulong)(ushort)1));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1UL ? 1UL : 0UL));
                bool v18 = ((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 84), (uint)ctx->GetU32(2));
                if (!(v18))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 88)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 216)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(2) + 4)));
                    ctx->SetU64(3, (ulong)((((ulong)ctx->GetU64(3))) < ((ulong)ctx->GetU64(4)) ? 1UL : 0UL));
                    if (((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(0)))
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 212), (uint)ctx->GetU32(0));
                        ctx->SetS32(7, 1);
                    }
                }
                // Register 7 is 1 after the capped copy or the r17+212 reset, and 0 otherwise.
                // Only when it is 1 does the sequence on r17+168 run, as at L0.
                bool v20 = ((ulong)ctx->GetU64(7)) == ((ulong)ctx->GetU64(0));
                ctx->SetS32(18, (int)((long)(int)ctx->GetS32(17) + (long)(int)168));
                if (!(v20))
                {
                    ctx->SetU64(31, 4383832UL);
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18)) + ((ulong)ctx->GetU64(0)));
                    sub_003E2080(ctx, ram);
                    ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(2)) + ((ulong)ctx->GetU64(0)));
                    ctx->SetU64(31, 4383844UL);
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18)) + ((ulong)ctx->GetU64(0)));
                    sub_003E2090(ctx, ram);
                    ctx->SetU64(16, (ulong)((long)ctx->GetS64(16) < (long)ctx->GetS64(2) ? 1UL : 0UL));
                    if (((ulong)ctx->GetU64(16)) == ((ulong)ctx->GetU64(0)))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 4)));
                        goto L6;
                    }
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18)) + ((ulong)ctx->GetU64(0)));
                    ctx->SetU64(31, 4383864UL);
                    sub_003E1F98(ctx, ram);
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 4)));
                // L6 recomputes the limit as in the copy block, this time with a literal 12 in
                // register 2, and compares register 19 against it unsigned: a position below the
                // limit goes to L7, and one at or past it goes to L8.
                L6:;
                ctx->SetS32(2, 12);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 88)));
                ctx->SetS32(3, 4849664);
                long d = ((long)(int)ctx->GetS32(5)) * ((long)(int)ctx->GetS32(2));
                ctx->LO = (ulong)((int)d);
                ctx->HI = (ulong)((int)(d >> 32));
                ctx->SetS32(5, (int)d);
                ctx->SetS32(3, (int)((long)(int)ctx->GetS32(3) + (long)(int)16632));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 8)));
                ctx->SetS32(3, (int)((long)(int)ctx->GetS32(3) + (long)(int)ctx->GetS32(5)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 8)));
                ctx->SetS32(2, (int)((long)(int)ctx->GetS32(2) + (long)(int)ctx->GetS32(4)));
                ctx->SetU64(2, (ulong)((((ulong)ctx->GetU64(19))) < ((ulong)ctx->GetU64(2)) ? 1UL : 0UL));
                bool v21 = ((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 92)));
                if (v21)
                {
                    goto L8;
                }
                // L7 and L8 make the same call through slot +24/+28 of the r17+92 object and the
                // same sub_003DC9A8 call. They differ only in the status: L7 returns register 19
                // with 4 OR-ed in (a position of 1200 returns 1204), and L8 returns 2.
                L7:;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(5))));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(3) + 24)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 28)));
                uint tmp4 = (uint)ctx->GetU32(2);
                ctx->SetU64(31, 4383936UL);
                ctx->SetS32(4, (int)((long)(int)ctx->GetS32(5) + (long)(int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(tmp4, ctx, ram);
                ctx->SetU64(31, 4383944UL);
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(20)) + ((ulong)ctx->GetU64(0)));
                sub_003DC9A8(ctx, ram);
                bool bbr11 = ((((ulong)(1)) & 0x1UL) != 0);
                ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(19)) | ((ulong)(ushort)4));
                if (bbr11)
                    goto L9;
                // L8 is reached only when the position is at or past the limit computed at L6.
                L8:;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU64(5))));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(3) + 24)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 28)));
                uint tmp5 = (uint)ctx->GetU32(2);
                ctx->SetU64(31, 4383972UL);
                ctx->SetS32(4, (int)((long)(int)ctx->GetS32(5) + (long)(int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(tmp5, ctx, ram);
                ctx->SetU64(31, 4383980UL);
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(20)) + ((ulong)ctx->GetU64(0)));
                sub_003DC9A8(ctx, ram);
                ctx->SetS32(2, 2);
            }
            // L9 is the one exit after the frame is built. It reloads registers 16 to 21 and 31
            // from their save offsets, frees the 160 bytes and passes the saved return address to
            // the dispatcher, leaving the status in register 2.
            L9:;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 144)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 128)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
            ctx->SetS32(29, (int)((long)(int)ctx->GetS32(29) + (long)(int)160));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
