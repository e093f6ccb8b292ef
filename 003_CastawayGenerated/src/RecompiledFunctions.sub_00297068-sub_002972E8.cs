/*
 * Three routines that work on an emulated register set (ctx) and a flat memory image (ram). Each
 * one saves the registers it keeps, plus return register 31, on a stack addressed by register 29,
 * and restores them before handing the return address to RuntimeDispatcher.OnReturn. sub_00297068
 * takes an object in register 4 and calls through a pointer at its offset 188. It then runs a
 * fixed series of calls on its fields, stores a new constant at offset 132, and passes the object
 * to sub_003C0480 when bit 0 of register 5 is set. sub_002971E8 fills a 16384-byte stack buffer
 * according to the results of sub_0047C808, copies it into a block from sub_00344028 and returns
 * that block. sub_002972E8 tests flags on an object, configures the structure at its offset 192 on
 * one of two paths, and sets offset 144 so that later calls return early.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    /// <summary>
    /// Register 4 holds the object, kept in s0 (register 16), and register 5 holds a flag word,
    /// kept in s1 (register 17), so both survive every call below.
    /// </summary>
    public static unsafe void sub_00297068(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true the whole body is skipped before the stack pointer moves,
        // so there is nothing to restore.
        if (RuntimeDispatcher.CheckEntry(0x297068, ctx, ram)) return;
        // Reserves a 48-byte frame: ra at sp+0, s1 at sp+16 and s0 at sp+32. The registers are
        // stored as full 128-bit values so their upper halves survive the calls.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        // Register 2 is built in two steps, 5046272 plus -6880, giving 5039392. That value is
        // stored at object offset 132 before anything else touches the object.
        ctx->SetS32(2, (int)5046272);
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -6880));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Register 0 always reads zero, so adding it is a plain copy: s0 becomes the object
        // address.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29) + 0, (ulong)(ctx->GetU64(31)));
        Write32(ctx, ram, ctx->GetU32(16) + 132, (uint)(ctx->GetU32(2)));
        // Offset 188 holds a pointer to a second object; when it is zero the indirect call is
        // skipped.
        ctx->SetS32(6, (int)(Read32(ctx, ram, ctx->GetU32(16) + 188)));
        bool switchTmp0 = ctx->GetU64(6) == ctx->GetU64(0);
        // The flag word is copied into s1 ahead of the branch, so the copy holds on both paths.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if(!switchTmp0) {
            // The call goes through the second object. Its word at +132 points to an entry whose
            // signed halfword at +8 is added to the object pointer and whose word at +12 is the
            // target that CallIndirect resolves. For example, pointer 1000 with halfword -8 passes
            // 992 in register 4, with 3 in register 5.
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(6) + 132)));
            ctx->SetS32(5, (int)3);
            ctx->SetS32(4, (int)((short)Read16(ctx, ram, ctx->GetU32(2) + 8)));
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(2) + 12)));
            uint jmpTmp0_addr = (uint)(ctx->GetU32(3));
            // Register 31 gets the address that the callee hands to OnReturn; every call below
            // sets its own value the same way.
            ctx->SetU64(31, (ulong)(2715820));
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(jmpTmp0_addr, ctx, ram);
        }

        // The pointer at 188 is cleared after the call, so a later pass over the same object finds
        // zero there and skips the indirect call.
        Write32(ctx, ram, ctx->GetU32(16) + 188, (uint)(ctx->GetU32(0)));
        ctx->SetS32(2, (int)5308416);
        ctx->SetS32(5, (int)46);
        ctx->SetU64(31, (ulong)(2715840));
        // Register 4 is the word stored at 5308416+20256 = 5328672, passed to sub_00277398
        // together with 46.
        ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(2) + 20256)));
        sub_00277398(ctx, ram);
        // A zero word at object offset 0 skips all the per-field calls and goes straight to
        // sub_0027CA60.
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(16) + 0)));
        bool switchTmp1 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 192));
        if(!switchTmp1) {
            // Three calls each pair a pointer word with the address of an embedded block: (+4,
            // +40), (+8, +56) and (+12, +72).
            ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(16) + 4)));
            ctx->SetU64(31, (ulong)(2715864));
            ctx->SetS32(5, (int)(ctx->GetS32(16) + 40));
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(16) + 8)));
            ctx->SetU64(31, (ulong)(2715876));
            ctx->SetS32(5, (int)(ctx->GetS32(16) + 56));
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(16) + 12)));
            ctx->SetU64(31, (ulong)(2715888));
            ctx->SetS32(5, (int)(ctx->GetS32(16) + 72));
            sub_0027BB08(ctx, ram);
            // The test on the block at +88 sets register 4 to 1 when either its word at +8 (object
            // +96) or its first word (object +88) is non-zero, and to 0 when both are zero.
            // Register 5 keeps the block address for the call.
            ctx->SetS32(3, (int)(ctx->GetS32(16) + 88));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(3) + 8)));
            bool switchTmp2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if(!switchTmp2) {
                ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(16) + 88)));
                if(ctx->GetU64(2) == ctx->GetU64(0)) {
                    goto L0;
                }
            }
            ctx->SetS32(4, (int)1);
        L0: ;
            bool switchTmp3 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, (int)(ctx->GetS32(16) + 104));
            // With the flag set, sub_002807D8 gets the word at +16 in register 4 and the block
            // address +88 in register 5.
            if(!switchTmp3) {
                ctx->SetU64(31, (ulong)(2715940));
                ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(16) + 16)));
                sub_002807D8(ctx, ram);
                ctx->SetS32(3, (int)(ctx->GetS32(16) + 104));
            }

            // The same two-word test is applied to the block at +104. When either word is
            // non-zero, sub_0027C518 gets the word at +20 and that block address.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(3) + 8)));
            bool switchTmp4 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if(!switchTmp4) {
                ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(16) + 104)));
                if(ctx->GetU64(2) == ctx->GetU64(0)) {
                    goto L1;
                }
            }
            ctx->SetS32(4, (int)1);
        L1: ;
            if(ctx->GetU64(4) == ctx->GetU64(0)) {
                ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(16) + 24)));
            } else {
                ctx->SetU64(31, (ulong)(2715992));
                ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(16) + 20)));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(16) + 24)));
            }

            // Each of the words at +24, +28, +32 and +36 is loaded into register 4 and tested. A
            // non-zero word is passed, with the word at +124, to its own routine, and the next
            // word is loaded on both paths.
            if(ctx->GetU64(4) == ctx->GetU64(0)) {
                ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(16) + 28)));
            } else {
                ctx->SetU64(31, (ulong)(2716012));
                ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(16) + 124)));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(16) + 28)));
            }

            if(ctx->GetU64(4) == ctx->GetU64(0)) {
                ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(16) + 32)));
            } else {
                ctx->SetU64(31, (ulong)(2716032));
                ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(16) + 124)));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(16) + 32)));
            }

            if(ctx->GetU64(4) == ctx->GetU64(0)) {
                ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(16) + 36)));
            } else {
                ctx->SetU64(31, (ulong)(2716052));
                ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(16) + 124)));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(16) + 36)));
            }

            if(ctx->GetU64(4) == ctx->GetU64(0)) {
                ctx->SetS32(4, (int)(ctx->GetS32(16) + 192));
            } else {
                ctx->SetU64(31, (ulong)(2716072));
                ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(16) + 124)));
                sub_0027B058(ctx, ram);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + 192));
            }
        }

        // Register 4 holds the object address plus 192 on every path, whether or not the field
        // calls ran, and goes to sub_0027CA60 with 2.
        ctx->SetU64(31, (ulong)(2716084));
        ctx->SetS32(5, (int)2);
        sub_0027CA60(ctx, ram);
        // The word at offset 132 is replaced with 4980736-2192 = 4978544, overwriting the value
        // stored at the start.
        ctx->SetS32(2, (int)4980736);
        // Only bit 0 of the saved flags is tested. When it is set, sub_003C0480 receives the
        // object address; an even flag value skips the call.
        ctx->SetU64(3, ctx->GetU64(17) & 1);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -2192));
        bool switchTmp5 = ctx->GetU64(3) == ctx->GetU64(0);
        Write32(ctx, ram, ctx->GetU32(16) + 132, (uint)(ctx->GetU32(2)));
        if(!switchTmp5) {
            ctx->SetU64(31, (ulong)(2716112));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }

        // Restores s0, s1 and ra from the frame and releases the 48 bytes before returning through
        // OnReturn.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 4 is kept in s1 and register 5 in s0. The block address from sub_00344028 comes
    /// back in register 2.
    /// </summary>
    public static unsafe void sub_002971E8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x2971E8, ctx, ram)) return;
        // The 16432-byte frame holds a 16384-byte buffer at sp+0, ra at sp+16384, s1 at sp+16400
        // and s0 at sp+16416.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16432));
        ctx->SetS32(6, (int)16384);
        Write128(ctx, ram, ctx->GetU32(29) + 16416, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 16400, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29) + 16384, (ulong)(ctx->GetU64(31)));
        // sub_0047C480 gets the buffer address, 0 and the size 16384 in registers 4, 5 and 6,
        // before either branch writes to the buffer.
        ctx->SetU64(31, (ulong)(2716176));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0047C480(ctx, ram);
        // The first comparison passes the second argument in register 4 and 5046272-26216 =
        // 5020056 in register 5. A zero result in register 2 selects the first branch.
        ctx->SetS32(5, (int)5046272);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)(2716192));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + -26216));
        sub_0047C808(ctx, ram);
        bool switchTmp0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, (int)5046272);
        if(!switchTmp0) {
            // On a zero result, sub_00297A18 is called with the first argument. If its result is
            // non-null, the word it points to (otherwise 0) goes to sub_003DFCA0 along with the
            // buffer. sub_002B95B8 then gets the first argument and the buffer.
            ctx->SetU64(31, (ulong)(2716208));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00297A18(ctx, ram);
            bool switchTmp1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if(!switchTmp1) {
                ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(2) + 0)));
            }

            ctx->SetU64(31, (ulong)(2716228));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(2716240));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_002B95B8(ctx, ram);
        } else {
            // Otherwise a second comparison runs with the operands swapped: 5046272-26200 =
            // 5020072 in register 4 and the second argument in register 5. A non-zero result
            // leaves the buffer as sub_0047C480 left it.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(2716260));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + -26200));
            sub_0047C808(ctx, ram);
            bool switchTmp2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, (int)5308416);
            if(!switchTmp2) {
                // On a zero result, sub_0034A810 gets 5328176 (5308416+19760), 5020224
                // (5046272-26048) and 0. Its result is dereferenced with the same null check
                // before sub_003DFCA0 writes to the buffer.
                ctx->SetS32(5, (int)5046272);
                ctx->SetS32(5, (int)(ctx->GetS32(5) + -26048));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 19760));
                ctx->SetU64(31, (ulong)(2716288));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0034A810(ctx, ram);
                bool switchTmp3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if(!switchTmp3) {
                    ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(2) + 0)));
                }

                ctx->SetU64(31, (ulong)(2716308));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003DFCA0(ctx, ram);
            }
        }

        // Both branches join here for a fixed run of calls on the buffer; only the register 2
        // result of the last sub_003DFC40 call is used.
        ctx->SetU64(31, (ulong)(2716316));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, (ulong)(2716324));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_002753B8(ctx, ram);
        ctx->SetU64(31, (ulong)(2716332));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, (ulong)(2716340));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        // The size request is (result + 1) * 2; for example, a result of 10 asks sub_00344028 for
        // 22.
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
        ctx->SetU64(31, (ulong)(2716352));
        ctx->SetS32(4, (int)(ctx->GetU32(2) << 1));
        sub_00344028(ctx, ram);
        // The new block is kept in s0 across sub_003DFCA0, which gets the block in register 4 and
        // the buffer in register 5. The block is then returned in register 2.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)(2716368));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Restores s1, s0 and ra and releases the whole 16432-byte frame, buffer included.
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16400));
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16416));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16384));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16432));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_002972E8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x2972E8, ctx, ram)) return;
        // The 96-byte frame saves s0 to s4 as 128-bit values at sp+80, +64, +48, +32 and +16, with
        // ra at sp+0; s2 keeps the object.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -96));
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        Write64(ctx, ram, ctx->GetU32(29) + 0, (ulong)(ctx->GetU64(31)));
        // A zero word at +136 skips everything. s0 and s1 are reloaded before their tests; nothing
        // has changed them yet, so on the early exits this is a plain restore.
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(18) + 136)));
        bool switchTmp0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80));
        if(!switchTmp0) {
            // A non-zero word at +144 also exits at once. Both setup paths below set it to 1, so a
            // later call that still finds 1 there returns here.
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(18) + 144)));
            bool switchTmp1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 64));
            if(switchTmp1) {
                goto L3;
            }
            // The L0 setup runs when +148 is non-zero and +140 is zero, or when the words at +180
            // and +184 differ. Otherwise control goes to L1 with register 4 still holding the +148
            // word.
            ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(18) + 148)));
            if(ctx->GetU64(4) == ctx->GetU64(0)) {
                ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(18) + 180)));
            } else {
                ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(18) + 140)));
                if(ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetS32(16, (int)(ctx->GetS32(18) + 192));
                    goto L0;
                }
                ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(18) + 180)));
            }

            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(18) + 184)));
            bool switchTmp2 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(16, (int)(ctx->GetS32(18) + 192));
            if(switchTmp2) {
                goto L1;
            }
        L0: ;
            // s1 and s4 keep the base 5046272 and s3 keeps the +192 address so they survive the
            // calls; each constant argument is that base minus an offset.
            ctx->SetS32(17, (int)5046272);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(2716504));
            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027D850(ctx, ram);
            ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(2716520));
            // 5046272-26456 = 5019816; the same address is later passed to sub_00275C98 on both
            // paths.
            ctx->SetS32(5, (int)(ctx->GetS32(17) + -26456));
            sub_0027DA00(ctx, ram);
            ctx->SetS32(5, (int)1);
            ctx->SetU64(31, (ulong)(2716532));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00276758(ctx, ram);
            ctx->SetS32(5, (int)5046272);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(2716548));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -26248));
            sub_0027DA00(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(2716560));
            ctx->SetS32(5, (int)12);
            sub_0027E458(ctx, ram);
            // The two arms differ only in the second argument to sub_00276758: 1 when +180 holds
            // 2, and 0 for any other value. Both arms first pass 5020072 to sub_0027DA00, the
            // address sub_002971E8 also uses in its second comparison.
            ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(18) + 180)));
            ctx->SetS32(2, (int)2);
            bool switchTmp3 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(5, (int)5046272);
            if(!switchTmp3) {
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)(2716588));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + -26200));
                sub_0027DA00(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)(2716600));
                ctx->SetS32(5, (int)1);
                sub_00276758(ctx, ram);
            } else {
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)(2716620));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + -26200));
                sub_0027DA00(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)(2716632));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00276758(ctx, ram);
            }

            ctx->SetU64(31, (ulong)(2716640));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0027D910(ctx, ram);
            // sub_00275C98 gets the +192 address, 5019816, 100, 0 and, in register 8, 5019840
            // (5046272-26432).
            ctx->SetS32(8, (int)5046272);
            ctx->SetS32(6, (int)100);
            ctx->SetS32(8, (int)(ctx->GetS32(8) + -26432));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, (int)(ctx->GetS32(20) + -26456));
            ctx->SetU64(31, (ulong)(2716668));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00275C98(ctx, ram);
            // This path passes 255 to sub_00276218, while the L1 path passes 0.
            ctx->SetS32(5, (int)255);
            ctx->SetU64(31, (ulong)(2716680));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00276218(ctx, ram);
            ctx->SetU64(31, (ulong)(2716688));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0027D190(ctx, ram);
            ctx->SetS32(2, (int)1);
            // Register 4 is loaded with the word at +188 before the stores, which clear +172 and
            // set +144 to 1. That word then goes to sub_0029B320, followed by sub_002B98E8 and
            // sub_00297630 with the object itself.
            ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(18) + 188)));
            Write32(ctx, ram, ctx->GetU32(18) + 172, (uint)(ctx->GetU32(0)));
            ctx->SetU64(31, (ulong)(2716708));
            Write32(ctx, ram, ctx->GetU32(18) + 144, (uint)(ctx->GetU32(2)));
            sub_0029B320(ctx, ram);
            ctx->SetU64(31, (ulong)(2716716));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002B98E8(ctx, ram);
            ctx->SetU64(31, (ulong)(2716724));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00297630(ctx, ram);
            // The constant test always jumps to L2, so the L1 code is reached only by the jump
            // from the path choice.
            int switchTmp4 = (int)1;
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80));
            if(switchTmp4 != 0) {
                goto L2;
            }
        L1: ;
            // At L1, work is done only when +148 was zero and +140 is non-zero. sub_00275C98 then
            // gets 5046272-26408 = 5019864 in register 8 in place of 5019840.
            bool switchTmp5 = !(ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80));
            if(!switchTmp5) {
                ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(18) + 140)));
                bool switchTmp6 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(16, (int)(ctx->GetS32(18) + 192));
                if(!switchTmp6) {
                    ctx->SetS32(5, (int)5046272);
                    ctx->SetS32(8, (int)5046272);
                    ctx->SetS32(6, (int)100);
                    ctx->SetS32(8, (int)(ctx->GetS32(8) + -26408));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + -26456));
                    ctx->SetU64(31, (ulong)(2716784));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00275C98(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)(2716796));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00276218(ctx, ram);
                    ctx->SetU64(31, (ulong)(2716804));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0027D190(ctx, ram);
                    // As on the first path, +144 is set to 1, but the word at +188 goes to
                    // sub_002BAE08 instead of sub_0029B320, and +172 is not cleared here.
                    ctx->SetS32(2, (int)1);
                    ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(18) + 188)));
                    ctx->SetU64(31, (ulong)(2716820));
                    Write32(ctx, ram, ctx->GetU32(18) + 144, (uint)(ctx->GetU32(2)));
                    sub_002BAE08(ctx, ram);
                }

                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80));
            }
        }

    // L2 restores s1 for the paths that changed it or skipped it. The early exit on +144 jumps
    // past it to L3 because s1 was already reloaded there.
    L2: ;
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 64));
    L3: ;
        // Restores s2, s3, s4 and ra, then releases the 96-byte frame.
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
