/*
 * Runs one guest routine over a CpuContext and guest RAM, using register 29 as the stack pointer
 * for a 224-byte frame that holds the registers it saves. It makes a chain of indirect calls
 * through a function pointer found in an object reached from the incoming register 5, each given a
 * target address and a length. If the first call leaves a zero stack word, the same pattern fills
 * a 128-byte block and five words (+128 to +144) of the structure passed in register 4. When the
 * word at +144 is at least 2, two word tables are set up at +148 and +164, the first filled with
 * sub_0043B018 results, then nested loops bounded by the words at +132, +136 and +140 store scaled
 * values from sub_003DE338 as 16-bit triples. It ends with another sub_0043B018 result at +152,
 * calls sub_0043B1E0 and sub_0043B7C8, restores every saved register and returns through
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_0043A520(CpuContext* ctx, byte* ram)
        {
            // If the dispatcher reports it has handled entry at this address, the body is skipped,
            // so no frame is built and nothing needs undoing.
            if (RuntimeDispatcher.CheckEntry(0x0043a520, ctx, ram))
                return;
            // The frame is 224 bytes, and every save slot written below (registers 16 to 23, 30
            // and 31 at offsets 48 to 192, F20 at 208) is read back from the same slot before the
            // frame is released at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -224);
            // Register 6 = 4 is the length argument for the first indirect call and is not touched
            // by the saves that follow.
            ctx->SetS32(6, 4);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(30));
            // Register 16 keeps the incoming register 4 and register 30 the incoming register 5
            // for the rest of the routine; their old values were saved just before, so both can be
            // given back on return.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
            ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
            // Register 5 points at the stack word at sp+16, which the first call receives as its
            // target and which is tested right after it.
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(23));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetFpuBits(20));
            // The object pointer sits at +24 of the register-30 structure; its halfword at +48 is
            // sign-extended and added to register 30 to form register 4, and its word at +52 is
            // the call target. These three loads are repeated before every indirect call, so a
            // change to that object between calls is picked up.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 24u)));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u)));
            uint entryAddress = ctx->GetU32(2);
            // Register 31 gets the address just past this call site, in the register the prologue
            // saved; every call below sets it the same way.
            ctx->SetU64(31, 0x0043a574);
            ctx->SetS32(4, ctx->GetS32(30) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(entryAddress, ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
            // A nonzero word at sp+16 ends the routine here, reloading register 16 on this branch
            // and the rest in the shared epilogue.
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            }
            else
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 24u)));
                // On the zero path the indirect call targets the start of the register-16
                // structure with length 128, then five more calls target +128, +132, +136, +140
                // and +144 with length 4 each, in that order.
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(6, 128);
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u)));
                uint entryAddress1 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0043a59c);
                ctx->SetS32(4, ctx->GetS32(30) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(entryAddress1, ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 24u)));
                ctx->SetS32(5, ctx->GetS32(16) + 128);
                ctx->SetS32(6, 4);
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u)));
                uint entryAddress2 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0043a5b8);
                ctx->SetS32(4, ctx->GetS32(30) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(entryAddress2, ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 24u)));
                ctx->SetS32(5, ctx->GetS32(16) + 132);
                ctx->SetS32(6, 4);
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u)));
                uint entryAddress3 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0043a5d4);
                ctx->SetS32(4, ctx->GetS32(30) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(entryAddress3, ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 24u)));
                ctx->SetS32(5, ctx->GetS32(16) + 136);
                ctx->SetS32(6, 4);
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u)));
                uint entryAddress4 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0043a5f0);
                ctx->SetS32(4, ctx->GetS32(30) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(entryAddress4, ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 24u)));
                ctx->SetS32(5, ctx->GetS32(16) + 140);
                ctx->SetS32(6, 4);
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u)));
                uint entryAddress5 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0043a60c);
                ctx->SetS32(4, ctx->GetS32(30) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(entryAddress5, ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 24u)));
                ctx->SetS32(5, ctx->GetS32(16) + 144);
                ctx->SetS32(6, 4);
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u)));
                uint entryAddress6 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0043a628);
                ctx->SetS32(4, ctx->GetS32(30) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(entryAddress6, ctx, ram);
                // The word at +144 serves as the count for both tables; the comparison is signed,
                // so 1, 0 and negative values all skip the table work.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u)));
                ctx->SetU64(3, ctx->GetS64(3) < 2L ? 1u : 0);
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
                }
                else
                {
                    ctx->SetU64(31, 0x0043a640);
                    // Register 17 starts at 0 and serves as the entry index for the first fill
                    // loop below.
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003BD250(ctx, ram);
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u)));
                    ctx->SetS32(6, 16);
                    // Whatever sub_003BD250 left in register 2 becomes the first argument to
                    // sub_003BFC60, together with count*4 in register 5, 16 in register 6 and
                    // zeros in registers 7 and 8; for example count 5 passes 20.
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    // Shifting left by 2 multiplies by 4 because every table entry is a 32-bit
                    // word.
                    ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                    ctx->SetU64(31, 0x0043a65c);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003BFC60(ctx, ram);
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u)));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    // The result of sub_003BFC60 is kept at +148 as the base of the count-entry
                    // word table and is also handed, with zero and the same count*4 size, to
                    // sub_0047C480.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(2));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0043a674);
                    ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
                    sub_0047C480(ctx, ram);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u)));
                    // Each pass calls sub_0043B018 with the structure, its words at +132, +136 and
                    // +140, and 6, then stores the returned word into entry index of the +148
                    // table; index 2 writes at base+8. The count is reread from +144 every pass.
                    if (ctx->GetS64(3) > 0L)
                    {
                        // Register 5 is loaded before entry and again at the end of each pass, so
                        // every call, including the first, gets the current +132 word.
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u)));
                        while (true)
                        {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u)));
                            ctx->SetS32(8, 6);
                            ctx->SetU64(31, 0x0043a69c);
                            ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u)));
                            sub_0043B018(ctx, ram);
                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u)));
                            ctx->SetS32(3, (int)ctx->GetU32(17) << 2);
                            ctx->SetS32(17, ctx->GetS32(17) + 1);
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u)));
                            ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1u : 0);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                                break;
                            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u)));
                        }
                    }

                    ctx->SetU64(31, 0x0043a6c8);
                    sub_003BD250(ctx, ram);
                    // The word at sp+20 is the outer index i, starting at 0; its next value i+1
                    // lives at sp+24 while the inner loops run, since those loops reuse the
                    // registers.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
                    ctx->SetS32(6, 16);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u)));
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    // The second table has count-1 entries, so count 5 gives (5-1)*4 = 16; its
                    // base is stored at +164.
                    ctx->SetS32(5, ctx->GetS32(5) + -1);
                    ctx->SetU64(31, 0x0043a6ec);
                    ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                    sub_003BFC60(ctx, ram);
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u)));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetU32(2));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // The same count-1 word size is passed to sub_0047C480 with zero, matching the
                    // size used for the +164 table.
                    ctx->SetS32(6, ctx->GetS32(6) + -1);
                    ctx->SetU64(31, 0x0043a708);
                    ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
                    sub_0047C480(ctx, ram);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u)));
                    // Both branches leave the +132 word in register 5 for the closing sub_0043B018
                    // call.
                    if (!(ctx->GetS64(3) > 0L))
                    {
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u)));
                    }
                    else
                    {
                        bool flag4;
                        do
                        {
                            // The outer loop runs i from 0 while i+1 < count, so count 5 visits i
                            // = 0 to 3, four passes.
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)));
                            // Register 22 is the middle index j, bounded by the +132 word;
                            // register 3 is k, bounded by +136; register 20 counts records,
                            // bounded by +140. Each level checks its bound before entering, so a
                            // bound of zero or less skips that level and everything inside it.
                            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u)));
                            ctx->SetS32(3, ctx->GetS32(3) + 1);
                            bool flag = ctx->GetS64(2) <= 0L;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(3));
                            if (!flag)
                            {
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u)));
                                while (true)
                                {
                                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                    bool flag1 = ctx->GetS64(2) <= 0L;
                                    // j+1 is computed into register 6 here and only written back
                                    // into register 22 after the k loop finishes.
                                    ctx->SetS32(6, ctx->GetS32(22) + 1);
                                    if (!flag1)
                                    {
                                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u)));
                                        while (true)
                                        {
                                            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                                            bool flag2 = ctx->GetS64(2) <= 0L;
                                            // k+1 is kept in register 23 because register 3 is
                                            // reused as scratch inside the record loop.
                                            ctx->SetS32(23, ctx->GetS32(3) + 1);
                                            if (!flag2)
                                            {
                                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)));
                                                // Per-k setup: register 19 = k*4, 17 = j*4 and 18 =
                                                // i*4 are byte offsets into the table levels,
                                                // register 21 = 0 is the byte offset of the current
                                                // 6-byte record, and F20 receives a fixed raw bit
                                                // pattern used as the scale factor.
                                                ctx->SetS32(19, (int)ctx->GetU32(3) << 2);
                                                ctx->SetS32(1, 1166016512);
                                                ctx->SetFpuBits(20, ctx->GetU32(1));
                                                ctx->SetS32(17, (int)ctx->GetU32(22) << 2);
                                                ctx->SetS32(18, (int)ctx->GetU32(2) << 2);
                                                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                                                bool flag3;
                                                do
                                                {
                                                    ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                                                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                                    // Register 6, holding j+1, is kept in the 128-bit
                                                    // slot at sp+32 across sub_003DE338 and reloaded at
                                                    // the end of each pass, as the call may change it.
                                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(6));
                                                    ctx->SetU64(31, 0x0043a784);
                                                    ctx->SetS32(20, ctx->GetS32(20) + 1);
                                                    // sub_003DE338 receives the register-30 pointer and
                                                    // the stack pointer; the three words at sp, sp+4 and
                                                    // sp+8 are read as floats right after.
                                                    sub_003DE338(ctx, ram);
                                                    // Each component walks four pointer levels: the word
                                                    // at +148, then entry i, entry j and entry k, to
                                                    // reach a record buffer, then adds the record
                                                    // offset. For i=1, j=2, k=0 and the fourth record:
                                                    // table+4, then +8, then +0, then buffer+18.
                                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u)));
                                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                                    ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                                                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                                    // The float is multiplied by F20 and converted to a
                                                    // 32-bit integer by CvtWS; only its low 16 bits are
                                                    // stored, so values outside the 16-bit range wrap.
                                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                                                    ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
                                                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                                                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                                                    ctx->SetS32(5, unchecked((int)ctx->GetFpuBits(1)));
                                                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                                                    ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
                                                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(5));
                                                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u)));
                                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                                                    ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                                                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                                                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                                                    ctx->SetS32(4, unchecked((int)ctx->GetFpuBits(1)));
                                                    ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
                                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                                                    ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
                                                    // The second and third components go to +2 and +4 of
                                                    // the same record, and the table chain is walked
                                                    // anew from +148 for each.
                                                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 2u, (ushort)ctx->GetU32(4));
                                                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u)));
                                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                                                    ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                                                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                                                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                                                    ctx->SetS32(4, unchecked((int)ctx->GetFpuBits(1)));
                                                    ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
                                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                                                    ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
                                                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4u, (ushort)ctx->GetU32(4));
                                                    // The record offset grows by 6 bytes (three
                                                    // halfwords) per pass; the pass counter was bumped
                                                    // before the call, so with a positive, unchanged
                                                    // +140 word the loop runs exactly that many times.
                                                    ctx->SetS32(21, ctx->GetS32(21) + 6);
                                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u)));
                                                    ctx->SetU64(2, ctx->GetS64(20) < ctx->GetS64(2) ? 1u : 0);
                                                    flag3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                    ctx->SetVec(6, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                                                }
                                                while (flag3);
                                            }

                                            // The k loop continues while k+1 is below the +136
                                            // word, reread from the structure each time.
                                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u)));
                                            ctx->SetU64(3, ctx->GetU64(23) + ctx->GetU64(0));
                                            ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0);
                                            if (ctx->GetU64(2) == ctx->GetU64(0))
                                                break;
                                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u)));
                                        }
                                    }

                                    // The j loop moves j to j+1 and continues while it is below
                                    // the +132 word, likewise reread.
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u)));
                                    ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
                                    ctx->SetU64(2, ctx->GetS64(22) < ctx->GetS64(2) ? 1u : 0);
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                        break;
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u)));
                                }
                            }

                            // Outer loop test compares i+1 from sp+24 with the count at +144; i+1
                            // is stored back into sp+20 even on the final pass.
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u)));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u)));
                            ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0);
                            flag4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(3));
                        }
                        while (flag4);
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u)));
                    }

                    // The closing sub_0043B018 call uses the same arguments as in the fill loop,
                    // and its result is stored at +152 before sub_0043B1E0 runs.
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u)));
                    ctx->SetS32(8, 6);
                    ctx->SetU64(31, 0x0043a888);
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u)));
                    sub_0043B018(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0043a894);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(2));
                    // sub_0043B1E0 and then sub_0043B7C8 each receive only the structure pointer
                    // in register 4, in this order.
                    sub_0043B1E0(ctx, ram);
                    ctx->SetU64(31, 0x0043a89c);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0043B7C8(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
                }
            }

            // The epilogue reloads the saved registers from their slots, frees the 224-byte frame
            // and passes the saved register 31 to OnReturn; register 16 was already reloaded on
            // each branch before reaching here.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetS32(29, ctx->GetS32(29) + 224);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
