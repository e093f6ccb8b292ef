/*
 * Two routines that work on one large structure through a CPU register context and a flat RAM
 * buffer, with register 4 as the first argument, register 2 as the result, registers 16–23 as
 * callee-saved values, register 29 as the stack pointer and register 31 as the return address.
 * sub_0018F048 fills a structure: it stores arguments and constants in it, sets four fields
 * through sub_00261738, and builds three 16-byte records at offsets 176, 192 and 208. It then
 * passes the field at offset 84 to sub_002BB5B8. sub_0018F2C0 prepares the per-index slot at
 * offset 524 once and returns 1 on success, or 0 if a lookup fails.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Statically recompiled PS2 functions.
    /// Each function is a 1:1 translation of the MIPS code.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        // Recompiled from PS2 address 0x0018F048
        public static unsafe void sub_0018F048(CpuContext* ctx, byte* ram)
        {
            // CheckEntry receives this routine's own address in decimal (0x0018F048). When it
            // returns true, the whole body is skipped.
            if (RuntimeDispatcher.CheckEntry(1634376, ctx, ram)) return;
            // Reserves a 192-byte frame. Registers 16–23 are saved as 128-bit values at offsets
            // 64–176 and register 31 at 48. Offsets 0–47 hold the scratch records built below.
            ctx->SetS32(29, ctx->GetS32(29) + -192);
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(176), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(96), ctx->GetVec(21));
            // Argument registers 4–9 are copied into callee-saved registers: 16 holds the target
            // structure, 23, 22 and 20 hold the second to fourth arguments, and 18 and 19 hold the
            // fifth and sixth. They must survive the calls below.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(64), ctx->GetVec(23));
            ctx->SetS32(21, ctx->GetS32(2) + 19760);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(160), ctx->GetVec(17));
            ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(144), ctx->GetVec(18));
            ctx->SetS32(2, 2);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(128), ctx->GetVec(19));
            ctx->SetS32(5, 4915200);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(112), ctx->GetVec(20));
            ctx->SetS32(5, ctx->GetS32(5) + 8224);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(80), ctx->GetVec(22));
            ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(48), ctx->GetU64(31));
            ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
            // Offset 96 of the structure is cleared and offset 84 is set to 2 before any call
            // runs.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(96), ctx->GetU32(0));
            ctx->SetU64(18, ctx->GetU64(8) + ctx->GetU64(0));
            ctx->SetU64(19, ctx->GetU64(9) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(84), ctx->GetU32(2));
            // sub_0034A810 is called with a constant in register 4, a constant formed from two
            // parts in register 5, and 0. Register 17 is set to the destination field (structure +
            // 136) before the result is tested.
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 1634480);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0034A810(ctx, ram);
            ctx->SetS32(17, ctx->GetS32(16) + 136);
            // A zero result gives sub_00261738 a value of 0. Otherwise the word the result points
            // to is passed. For example, if the result is nonzero, register 5 receives the 32-bit
            // word at that address.
            bool b = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 1634504);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00261738(ctx, ram);
            // The same lookup and store are repeated for field 140, using a different constant
            // offset (8232 instead of 8224).
            ctx->SetS32(17, ctx->GetS32(16) + 140);
            ctx->SetS32(5, 4915200);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + 8232);
            ctx->SetU64(31, 1634528);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0034A810(ctx, ram);
            bool c = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!c)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 1634548);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00261738(ctx, ram);
            // The fifth argument is stored at offset 88. The third and fourth arguments are then
            // passed to sub_00261738 for fields 128 and 132.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(88), ctx->GetU32(18));
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(31, 1634564);
            ctx->SetS32(4, ctx->GetS32(16) + 128);
            sub_00261738(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 1634576);
            ctx->SetS32(4, ctx->GetS32(16) + 132);
            sub_00261738(ctx, ram);
            // Offsets 116 and 104 are zeroed before the first 16-byte record at offset 176 is
            // chosen.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(116), ctx->GetU32(0));
            bool d = ctx->GetU64(19) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(104), ctx->GetU32(0));
            // When the sixth argument is non-null, 16 bytes are copied from it to offset 176.
            // Paired left/right loads and stores are used, so neither address has to be 8-byte
            // aligned.
            if (!d)
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + (uint)(7));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(19));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(19) + (uint)(15));
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(19) + (uint)(8));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + (uint)(183));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + (uint)(176));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + (uint)(191));
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + (uint)(184));
                // Register 18 must hold the stack address plus 16 on both paths, because the third
                // record reuses it as a source.
                ctx->SetS32(18, ctx->GetS32(29) + 16);
            }
            else
            {
                // Otherwise a default record is built on the stack. Bytes 16–23 are staged from a
                // constant address, the word at 8 is the structure pointer, and the word at 12 is
                // a constant.
                ctx->SetS32(2, 1638400);
                ctx->SetS32(3, 4915200);
                ctx->SetS32(17, ctx->GetS32(2) + 32280);
                ctx->SetS32(18, ctx->GetS32(29) + 16);
                ctx->SetS32(4, ctx->GetS32(3) + 8240);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + (uint)(7));
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(4));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + (uint)(23));
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + (uint)(16));
                // The test is on the structure pointer itself. Only a non-null pointer triggers
                // the sub_00463750 call with arguments (stack + 0, stack + 16, 8).
                bool f = ctx->GetU64(16) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(8), ctx->GetU32(16));
                if (!f)
                {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 1634688);
                    ctx->SetS32(6, 8);
                    sub_00463750(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(12), ctx->GetU32(17));
                }
                else
                {
                    // If the pointer is null, only the first word at the stack pointer is zeroed,
                    // and no call is made.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(12), ctx->GetU32(17));
                }
                // The 16 assembled bytes at stack offsets 0–15 are copied to structure offset 176.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + (uint)(7));
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + (uint)(15));
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + (uint)(8));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + (uint)(183));
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + (uint)(176));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + (uint)(191));
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + (uint)(184));
            }
            // The second record uses the address of field 84 (register 17) as its word at 8 and
            // 1638400 + 32320 as its word at 12. Its 8 staged bytes go to stack offset 32.
            ctx->SetS32(2, 1638400);
            ctx->SetS32(4, 4915200);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(19, ctx->GetS32(2) + 32320);
            ctx->SetS32(3, ctx->GetS32(16) + 84);
            ctx->SetS32(2, ctx->GetS32(4) + 8248);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + (uint)(7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + (uint)(39));
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + (uint)(32));
            ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(29) + 32);
            bool h = ctx->GetU64(17) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(8), ctx->GetU32(3));
            // As above, sub_00463750 runs only when the field address is nonzero. Here the source
            // is stack + 32, and register 5 already holds it.
            if (!h)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 1634804);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(12), ctx->GetU32(19));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(12), ctx->GetU32(19));
            }
            // The result is written to offsets 192–207. Register 19 is rebuilt from the saved high
            // part in register 20 before the third record is made.
            ctx->SetS32(2, 4915200);
            ctx->SetS32(19, ctx->GetS32(20) + 32320);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + (uint)(7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + (uint)(15));
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + (uint)(8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + (uint)(199));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + (uint)(192));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + (uint)(207));
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + (uint)(200));
            ctx->SetS32(5, ctx->GetS32(2) + 8256);
            // The third record stages 8 bytes from another constant address at stack + 16. It
            // reuses the field 84 pointer and the same word-12 value.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(5) + (uint)(7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(5));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + (uint)(23));
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + (uint)(16));
            bool j = ctx->GetU64(17) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(8), ctx->GetU32(17));
            if (!j)
            {
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 1634904);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(12), ctx->GetU32(19));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(12), ctx->GetU32(19));
            }
            // The third record is copied to offsets 208–223. The field 84 address becomes the
            // argument to sub_002BB5B8.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + (uint)(7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + (uint)(15));
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + (uint)(8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + (uint)(215));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + (uint)(208));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + (uint)(223));
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + (uint)(216));
            ctx->SetU64(31, 1634964);
            // The second argument is stored at offset 232 before the last call, so sub_002BB5B8
            // can already see it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(232), ctx->GetU32(23));
            sub_002BB5B8(ctx, ram);
            // The epilogue restores the saved registers and the return address from the offsets
            // used in the prologue, then releases the 192-byte frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(176)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(160)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(144)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(128)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(112)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(96)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(80)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(64)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(48)));
            ctx->SetS32(29, ctx->GetS32(29) + 192);
            // Control goes back through the dispatcher to the address restored into register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Recompiled from PS2 address 0x0018F2C0
        public static unsafe void sub_0018F2C0(CpuContext* ctx, byte* ram)
        {
            // CheckEntry receives this routine's address (0x0018F2C0). A true result skips the
            // body.
            if (RuntimeDispatcher.CheckEntry(1635008, ctx, ram)) return;
            // Reserves a 112-byte frame and saves registers 16–21 and the return address. Register
            // 16 keeps the structure pointer and register 19 keeps the index argument.
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(48), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(96), ctx->GetVec(16));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(80), ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(64), ctx->GetVec(18));
            // Register 17 is the index times 4 and addresses the per-index word arrays. For
            // example, index 1 gives 4, which selects offsets 528, 392, 384, 400 and 544.
            ctx->SetS32(17, (int)(ctx->GetU32(19)) << 2);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(32), ctx->GetVec(20));
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(16), ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // If the slot at 524 + index*4 is already nonzero, the routine returns 1 at once,
            // because register 2 is preset to 1.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(524)));
            bool d = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (!d)
            {
                ctx->SetS32(2, 60);
                ctx->SetS32(3, ctx->GetS32(16) + 448);
                // Each index also owns a 60-byte block. The product is written to LO and HI as a
                // 64-bit multiply. For index 1, the fields read are at offsets 500, 504 and 508.
                long b = (long)(ctx->GetS32(19)) * (long)(ctx->GetS32(2)); ctx->LO = (ulong)(int)b; ctx->HI = (ulong)(int)(b >> 32);
                ctx->SetS32(2, (int)b);
                // Register 20 keeps the address of the word at 448 + index*60, because it is read
                // again later.
                ctx->SetS32(20, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(2));
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(440)));
                ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                bool e = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(444)));
                // If the word at offset 440 is zero, the routine falls to label_ClearResult. If it
                // is nonzero but either of the other two words is zero, it exits directly. Both
                // paths return 0.
                if (!e)
                {
                    bool f = ctx->GetU64(21) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (f) { goto label_Exit; }
                    bool g = ctx->GetU64(18) == ctx->GetU64(0);
                    ctx->SetS32(4, 5767168);
                    if (g) { goto label_Exit; }
                    ctx->SetU64(31, 1635132);
                    ctx->SetS32(4, ctx->GetS32(4) + 32008);
                    // The word from offset 440 is looked up with sub_0040D9C0. The result is
                    // stored at 388 + index*4 even when it is zero, and a zero result ends with 0.
                    sub_0040D9C0(ctx, ram);
                    ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(17));
                    bool h = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)(388), ctx->GetU32(2));
                    if (!h)
                    {
                        ctx->SetS32(4, 5832704);
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 1635160);
                        ctx->SetS32(4, ctx->GetS32(4) + -16576);
                        // The second lookup uses the word from offset 444 and stores its result at
                        // 380 + index*4, again whether or not it is zero.
                        sub_0040D9C0(ctx, ram);
                        ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(17));
                        bool i = ctx->GetU64(2) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)(380), ctx->GetU32(2));
                        if (!i)
                        {
                            // The word at 448 + index*60 is read again for the test. The lookup
                            // passes the value read at entry, held in register 21.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                            bool j = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(4, 5767168);
                            if (!j)
                            {
                                // The third result is stored at 396 + index*4. A zero result
                                // clears the return value.
                                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                                ctx->SetU64(31, 1635196);
                                ctx->SetS32(4, ctx->GetS32(4) + 21856);
                                sub_0040D9C0(ctx, ram);
                                ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(17));
                                bool k = ctx->GetU64(2) == ctx->GetU64(0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)(396), ctx->GetU32(2));
                                if (k) { goto label_ClearResult; }
                            }
                            ctx->SetS32(17, 4784128);
                            // A word at a fixed address is filled on first use by calling
                            // sub_003C03B0(1) and storing its result. Later calls reuse the stored
                            // value.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(8524)));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(6, 60);
                            }
                            else
                            {
                                ctx->SetU64(31, 1635232);
                                ctx->SetS32(4, 1);
                                sub_003C03B0(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(8524), ctx->GetU32(2));
                                ctx->SetS32(6, 60);
                            }
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(8524)));
                            // sub_0018CB00 receives the stored word, the constant 13, and a
                            // pointer to offset 404 inside this index's 60-byte block. Register 17
                            // is rebuilt as index*4 after it held the fixed base.
                            long c = (long)(ctx->GetS32(19)) * (long)(ctx->GetS32(6)); ctx->LO = (ulong)(int)c; ctx->HI = (ulong)(int)(c >> 32);
                            ctx->SetS32(6, (int)c);
                            ctx->SetS32(5, 13);
                            ctx->SetS32(17, (int)(ctx->GetU32(19)) << 2);
                            ctx->SetS32(6, ctx->GetS32(6) + 404);
                            ctx->SetU64(31, 1635268);
                            ctx->SetS32(6, ctx->GetS32(16) + ctx->GetS32(6));
                            sub_0018CB00(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(17));
                            // The result is stored in the slot tested at entry. Once this slot is
                            // nonzero, later calls with the same index return 1 without redoing
                            // the lookups.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)(524), ctx->GetU32(4));
                            bool l = ctx->GetU64(4) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (l) { goto label_Exit; }
                            ctx->SetS32(2, 4849664);
                            // A pointer is read from a fixed address, and the word at +32 in that
                            // structure is read. If it is zero, the routine returns 0, even though
                            // the slot at 524 was already filled.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(1800)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(32)));
                            bool m = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            if (!m)
                            {
                                // That word is copied into offset 928 of the new object.
                                // sub_00198060 is then called with the structure and index.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)(928), ctx->GetU32(2));
                                ctx->SetU64(31, 1635320);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00198060(ctx, ram);
                                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(17));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                // The word at 540 + index*4 is cleared between the two calls.
                                // Register 2 is rebuilt because the first call overwrote it.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)(540), ctx->GetU32(0));
                                ctx->SetU64(31, 1635340);
                                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                sub_00198100(ctx, ram);
                                // Success returns 1, the same value as the early return for an
                                // already filled slot.
                                ctx->SetS32(2, 1);
                                goto label_Exit;
                            }
                        }
                    }
                }
                // Reached on the failed-lookup paths and when the word at offset 440 is zero. It
                // forces a return value of 0.
                label_ClearResult:
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // The shared exit restores registers 16–21 and the return address. It covers the early
            // return with 1 and every later outcome.
            label_Exit:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(96)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(80)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(64)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(48)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(32)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // Releases the 112-byte frame before control returns through the dispatcher.
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
