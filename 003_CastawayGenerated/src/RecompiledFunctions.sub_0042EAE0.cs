/*
 * Finds a free 260-byte slot in a table reached through the first argument, fills it in from the
 * second argument, and returns the slot index in register 2, or 0 when no slot is set up.
 * Registers follow MIPS conventions: 4 and 5 carry the arguments, 29 is the stack pointer, 31 the
 * return address, 2 the result, and 16 to 22 are saved in a 416-byte frame and restored on exit.
 * The work runs in a fixed order: the slot search, three helper calls that fill a 12-byte record
 * at the frame base, the slot field setup, a name lookup in a table of 12-byte records, and a
 * final copy from a second table. Every run that gets past the entry check calls sub_003DC988
 * first and sub_003DC9A8 before returning, both with the first argument.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Works on the register file and guest RAM; arguments arrive in registers 4 and 5, the
        /// result leaves in register 2, and control goes back through RuntimeDispatcher.OnReturn
        /// instead of a host return value.
        /// </summary>
        public static unsafe void sub_0042EAE0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true the body is skipped entirely, so no frame is built and
            // nothing here is restored.
            if (RuntimeDispatcher.CheckEntry(4385504u, ctx, ram)) return;
            // Builds the 416-byte frame; the saved-register slots and the scratch buffers are all
            // addressed from this lowered stack pointer, and the epilogue adds the same 416 back.
            ctx->SetS32(29, (ctx->GetS32(29) + -416));
            // Callee-saved registers 16 to 22 are stored as full 128-bit values so their upper
            // halves survive too; each has its own 16-byte slot between frame offsets 304 and 400.
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 400)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 384)), ctx->GetVec(17));
            // Register 16 keeps the second argument and register 17 the first across the calls
            // below; adding register 0, which always reads zero under MIPS rules, is a plain move.
            ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            // Register 5 is built in two steps: the sign-extended -65536 is 0xFFFFFFFFFFFF0000,
            // and the OR with 65535 below fills the low half, so sub_003DC988 gets -1 as its
            // second argument.
            ctx->SetS32(5, -65536);
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 336)), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 368)), ctx->GetVec(18));
            ctx->SetU64(5, (ctx->GetU64(5) | 65535));
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 352)), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 320)), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 304)), ctx->GetVec(22));
            // The return address is saved as 64 bits at offset 288 because register 31 is
            // overwritten before every call below.
            Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 288)), ctx->GetU64(31));
            // Each call is preceded by loading register 31 with the point to resume at, as a MIPS
            // jal would.
            ctx->SetU64(31, 4385564);
            // Register 20 holds the chosen slot index for the rest of the method; it starts at -1,
            // meaning no slot found.
            ctx->SetS32(20, -1);
            sub_003DC988(ctx, ram);
            // Word +28 of the first argument is the slot count and word +24 the base address of
            // the 260-byte slots; with a count of 0 or 1 the search is skipped and register 20
            // stays -1.
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 28))))));
            ctx->SetS32(4, 1);
            ctx->SetU64(3, (ctx->GetS64(4) < ctx->GetS64(3) ? 1u : 0u));
            long product;
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                // The pre-check reads base+320, which is word +60 of slot 1 (260 + 60); slot 0 is
                // never considered.
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 320))))));
                bool headInUse = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, (ctx->GetU64(3) + ctx->GetU64(0)));
                // When slot 1's word +60 is zero, slot 1 is taken directly without entering the
                // loop.
                if (!headInUse)
                {
                    ctx->SetS32(20, 1);
                }
                else
                {
                    // The count is re-read from memory on each pass rather than kept in a
                    // register.
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 28))))));
                    while (true)
                    {
                        // The loop starts from index 2 since slot 1 was already tested; with count
                        // 4 it tests slots 2 and 3, and reaching index 4 ends the search with
                        // register 20 still -1.
                        ctx->SetS32(4, (ctx->GetS32(4) + 1));
                        ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2) ? 1u : 0u));
                        bool pastEnd = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 260);
                        if (pastEnd) break;
                        // The multiply mirrors MIPS mult: the 64-bit product is split into
                        // sign-extended LO and HI, and its low 32 bits give the slot's byte
                        // offset, e.g. index 3 gives 780.
                        product = ((long)(ctx->GetS32(4)) * (long)(ctx->GetS32(2)));
                        ctx->LO = (ulong)(int)(product);
                        ctx->HI = (ulong)(int)(product >> 32);
                        ctx->SetS32(3, ((int)(product)));
                        ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(5)));
                        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 60))))));
                        // A zero word +60 marks a free slot; its index becomes the result.
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
                            break;
                        }
                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 28))))));
                    }
                }
            }
            // Only a positive index goes on to the helper calls; the -1 left by a failed search
            // skips straight to the failure path.
            bool isNonPositive = ctx->GetS64(20) <= 0L;
            // Register 18 keeps the second argument plus 28 for the later calls that receive it.
            ctx->SetS32(18, (ctx->GetS32(16) + 28));
            bool hasResult = false;
            if (!isNonPositive)
            {
                ctx->SetU64(31, 4385668);
                // The three calls run in this order: sub_00467220 with the second argument plus
                // 28, sub_00466EC8 with 0, then sub_0046AB98 with the frame base, after which
                // words +0, +4 and +8 of the frame are read back.
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                sub_00467220(ctx, ram);
                ctx->SetU64(31, 4385676);
                ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00466EC8(ctx, ram);
                ctx->SetU64(31, 4385684);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                sub_0046AB98(ctx, ram);
                ctx->SetS32(6, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 4))))));
                // A zero in frame word +4 counts as no result and sends control to the failure
                // path even though a slot was found; the slot is left unmarked then.
                hasResult = !(ctx->GetU64(6) == ctx->GetU64(0));
                ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29)))))));
            }
            if (!hasResult)
            {
                // The failure path calls sub_003DC9A8 with the first argument, as the success path
                // does, and returns 0.
                ctx->SetU64(31, 4385704);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_003DC9A8(ctx, ram);
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else
            {
                // sub_004673A8 receives the slot index, the three frame words in registers 5 to 7,
                // and 0 in register 8.
                ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetS32(7, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 8))))));
                ctx->SetU64(31, 4385752);
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_004673A8(ctx, ram);
                ctx->SetU64(31, 4385760);
                ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00466EC8(ctx, ram);
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 8))))));
                bool hasExtra = !(ctx->GetU64(3) == ctx->GetU64(0));
                // Register 4 is set to the slot index before the branch so sub_00467678 receives
                // it together with the second argument plus 28; that call happens only when frame
                // word +8 is zero.
                ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                if (!hasExtra)
                {
                    ctx->SetU64(31, 4385780);
                    ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_00467678(ctx, ram);
                }
                ctx->SetU64(31, 4385788);
                ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00466EC8(ctx, ram);
                // From here register 16 holds slot index times 260, the slot's byte offset from
                // the base, e.g. index 2 gives 520; the second argument survives only as register
                // 18 plus 28.
                ctx->SetS32(16, 260);
                ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                product = ((long)(ctx->GetS32(20)) * (long)(ctx->GetS32(16)));
                ctx->LO = (ulong)(int)(product);
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(16, ((int)(product)));
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(6, 40);
                ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(16)));
                ctx->SetU64(31, 4385820);
                // sub_0047C480 is called with the address of slot field +20, 0 and 40.
                ctx->SetS32(4, (ctx->GetS32(4) + 20));
                sub_0047C480(ctx, ram);
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(9, 1);
                // The stores below re-read the base from word +24 of the first argument before
                // each one, and all of them address fields of the same slot.
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29)))))));
                ctx->SetS32(7, -1);
                ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(3)));
                ctx->SetS32(8, -65536);
                // Field +164 receives frame word +0, and field +0 receives frame word +4 a few
                // stores later.
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 164)), ((uint)(ctx->GetU32(2))));
                // Register 8 becomes all ones by the same two-step build used for register 5, so
                // field +216 receives -1.
                ctx->SetU64(8, (ctx->GetU64(8) | 65535));
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(6, 63);
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(2, (ctx->GetS32(16) + ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 80)), ((uint)(ctx->GetU32(0))));
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(3)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 84)), ((uint)(ctx->GetU32(0))));
                ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 4))))));
                ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4))), ((uint)(ctx->GetU32(3))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(2, (ctx->GetS32(16) + ctx->GetS32(2)));
                // Setting field +60 to 1 makes this slot non-free for the search at the top, which
                // tests that word for zero.
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 60)), ((uint)(ctx->GetU32(9))));
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(3)));
                // Register 7 is -1, so fields +4, +8, +12, +16, +64 and +68 start at -1; field +4
                // is overwritten again after the name lookup.
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ((uint)(ctx->GetU32(7))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(2, (ctx->GetS32(16) + ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 8)), ((uint)(ctx->GetU32(7))));
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(3)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 12)), ((uint)(ctx->GetU32(7))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(2, (ctx->GetS32(16) + ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 16)), ((uint)(ctx->GetU32(7))));
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(3)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 64)), ((uint)(ctx->GetU32(7))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(2, (ctx->GetS32(16) + ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 68)), ((uint)(ctx->GetU32(7))));
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(3)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 76)), ((uint)(ctx->GetU32(9))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(2, (ctx->GetS32(16) + ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 72)), ((uint)(ctx->GetU32(0))));
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(3)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 212)), ((uint)(ctx->GetU32(0))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(2, (ctx->GetS32(16) + ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 216)), ((uint)(ctx->GetU32(8))));
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(3)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 252)), ((uint)(ctx->GetU32(0))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(2, (ctx->GetS32(16) + ctx->GetS32(2)));
                // Field +228 is set to 1, while fields +232 through +248, +252 and +256 are
                // cleared around it.
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 228)), ((uint)(ctx->GetU32(9))));
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(3)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 232)), ((uint)(ctx->GetU32(0))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(2, (ctx->GetS32(16) + ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 236)), ((uint)(ctx->GetU32(0))));
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(3)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 240)), ((uint)(ctx->GetU32(0))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(2, (ctx->GetS32(16) + ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 244)), ((uint)(ctx->GetU32(0))));
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(3)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 248)), ((uint)(ctx->GetU32(0))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(2, (ctx->GetS32(16) + ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 256)), ((uint)(ctx->GetU32(0))));
                ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(16)));
                ctx->SetU64(31, 4386144);
                // sub_0047CD78 gets slot field +96, the second argument plus 28, and 63.
                ctx->SetS32(4, (ctx->GetS32(4) + 96));
                sub_0047CD78(ctx, ram);
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                // Register 10 points at a 256-byte buffer at frame +16 and register 21 at the word
                // just past it, frame +272.
                ctx->SetS32(10, (ctx->GetS32(29) + 16));
                ctx->SetS32(21, (ctx->GetS32(29) + 272));
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(2, (ctx->GetS32(16) + ctx->GetS32(2)));
                // Byte +159 is cleared after that call; 96 + 63 = 159, so it is the byte just past
                // the 63 passed above, ending the field with a zero.
                Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(2) + 159)), ((byte)(ctx->GetU32(0))));
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(16, (ctx->GetS32(16) + ctx->GetS32(3)));
                // Register 16 now points at slot field +96, the source for the copy loop.
                ctx->SetS32(16, (ctx->GetS32(16) + 96));
                // Registers 9 and 22 hold upper-half constants that serve as bases for the two
                // tables read further down.
                ctx->SetS32(9, 4849664);
                ctx->SetS32(22, 5898240);
                while (true)
                {
                    // Copies at most 256 bytes from field +96 into the frame buffer, one per pass,
                    // with register 8 as the index.
                    ctx->SetU64(2, (ctx->GetS64(8) < 256L ? 1u : 0u));
                    bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(6, (ctx->GetS32(16) + ctx->GetS32(8)));
                    if (outOfRange) break;
                    ctx->SetS32(3, 5308416);
                    // Each byte is read sign-extended and used to index a byte table; when that
                    // entry has bit value 2 set the stored byte is the character minus 32,
                    // otherwise it is copied unchanged, e.g. 97 becomes 65 only if table entry 97
                    // has the bit.
                    ctx->SetS32(5, (((sbyte)(Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetU32(6))))))));
                    ctx->SetS32(3, (ctx->GetS32(3) + -27607));
                    ctx->SetS32(7, (ctx->GetS32(10) + ctx->GetS32(8)));
                    ctx->SetS32(3, (ctx->GetS32(5) + ctx->GetS32(3)));
                    ctx->SetS32(4, (ctx->GetS32(5) + -32));
                    ctx->SetZ32(2, (byte)(Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetU32(3))))));
                    ctx->SetU64(2, (ctx->GetU64(2) & 2));
                    if (ctx->GetU64(2) == 0) ctx->SetU64(4, (ctx->GetU64(5)));
                    Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(7))), ((byte)(ctx->GetU32(4))));
                    // The source byte is read again to test for the terminator; on zero a zero is
                    // written over the same buffer position and the loop ends, while 256 bytes
                    // without a zero leave the buffer unterminated.
                    ctx->SetS32(2, (((sbyte)(Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetU32(6))))))));
                    bool moreChars = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(8, (ctx->GetS32(8) + 1));
                    if (!moreChars)
                    {
                        Ps2Memory.Write8(ctx, ram, ((uint)(ctx->GetU32(7))), ((byte)(ctx->GetU32(0))));
                        break;
                    }
                }
                // The lookup table is a run of 12-byte records at register 9 plus 16696: word +0
                // points to a name, words +4 and +8 hold two values, and a record whose name
                // begins with a zero byte ends the run.
                ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(9) + 16696))))));
                ctx->SetS32(2, 256);
                // Frame word +272 defaults to 256 and is replaced only when a record matches.
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(21))), ((uint)(ctx->GetU32(2))));
                ctx->SetS32(3, (((sbyte)(Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetU32(4))))))));
                // If the first record's name is empty the scan is skipped and both results keep
                // their defaults.
                bool isEmpty = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(19, (ctx->GetS32(9) + 16696));
                bool matched = false;
                if (!isEmpty)
                {
                    // Register 18 is the byte offset of the current record and register 16 its
                    // address; both advance by 12 per record.
                    ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(16, (ctx->GetU64(19) + ctx->GetU64(0)));
                    bool moreEntries;
                    do
                    {
                        ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)))))));
                        ctx->SetU64(31, 4386308);
                        ctx->SetS32(4, (ctx->GetS32(29) + 16));
                        // sub_0047E0A8 receives the frame buffer and the record's name; a nonzero
                        // register 2 on return is treated as a match.
                        sub_0047E0A8(ctx, ram);
                        bool found = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(16, (ctx->GetS32(16) + 12));
                        if (found)
                        {
                            // On a match, word +8 of the record goes to frame +272 and word +4
                            // becomes register 2; register 18 still holds the matched record's
                            // offset because it advances only on the no-match path.
                            ctx->SetS32(2, (ctx->GetS32(19) + ctx->GetS32(18)));
                            ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 8))))));
                            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 4))))));
                            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(21))), ((uint)(ctx->GetU32(4))));
                            matched = true;
                            break;
                        }
                        // Register 16 was already advanced, so this checks the next record's name
                        // before looping; after record 0 fails it reads the name pointer at table
                        // +12.
                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)))))));
                        ctx->SetS32(3, (((sbyte)(Ps2Memory.Read8(ctx, ram, ((uint)(ctx->GetU32(2))))))));
                        moreEntries = !(ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetS32(18, (ctx->GetS32(18) + 12));
                    } while (moreEntries);
                }
                if (!matched)
                {
                    // No match leaves register 2 at 0 and frame +272 at 256.
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
                ctx->SetS32(7, 260);
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                // The slot offset is recomputed from register 20 since register 16 was reused as
                // the copy pointer.
                product = ((long)(ctx->GetS32(20)) * (long)(ctx->GetS32(7)));
                ctx->LO = (ulong)(int)(product);
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(7, ((int)(product)));
                ctx->SetS32(9, 12);
                // Register 8 is the base of a second table of 12-byte records, indexed by the
                // value just looked up.
                ctx->SetS32(8, (ctx->GetS32(22) + -32640));
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetS32(3, (ctx->GetS32(7) + ctx->GetS32(3)));
                // Field +4 gets the looked-up value and field +160 the value left at frame +272.
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 4)), ((uint)(ctx->GetU32(2))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 272))))));
                ctx->SetS32(2, (ctx->GetS32(7) + ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 160)), ((uint)(ctx->GetU32(3))));
                ctx->SetS32(6, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(6, (ctx->GetS32(7) + ctx->GetS32(6)));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6) + 4))))));
                // Field +4 is read back and multiplied by 12 to pick a record in the second table,
                // e.g. value 5 selects offset 60; its word +4 goes to field +88 and its word +8 to
                // field +92.
                product = ((long)(ctx->GetS32(2)) * (long)(ctx->GetS32(9)));
                ctx->LO = (ulong)(int)(product);
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(2, ((int)(product)));
                ctx->SetS32(2, (ctx->GetS32(8) + ctx->GetS32(2)));
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 4))))));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(6) + 88)), ((uint)(ctx->GetU32(3))));
                ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 24))))));
                ctx->SetS32(7, (ctx->GetS32(7) + ctx->GetS32(5)));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(7) + 4))))));
                product = ((long)(ctx->GetS32(2)) * (long)(ctx->GetS32(9)));
                ctx->LO = (ulong)(int)(product);
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(3, ((int)(product)));
                ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(8)));
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 8))))));
                ctx->SetU64(31, 4386444);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(7) + 92)), ((uint)(ctx->GetU32(3))));
                // sub_003DC9A8 gets the first argument, loaded into register 4 earlier, and then
                // the slot index is placed in register 2 as the result.
                sub_003DC9A8(ctx, ram);
                ctx->SetU64(2, (ctx->GetU64(20) + ctx->GetU64(0)));
            }
            // Restores registers 16 to 22 and the return address from the same frame offsets they
            // were saved at, then pops the frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 400))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 384))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 368))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 352))));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 336))));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 320))));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 304))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 288))));
            ctx->SetS32(29, (ctx->GetS32(29) + 416));
            // Control returns through the dispatcher with the restored return address rather than
            // by a direct host-level jump.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
