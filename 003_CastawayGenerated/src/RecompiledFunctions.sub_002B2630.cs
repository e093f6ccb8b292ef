/*
 * Runs one command: the first argument (r4, kept in r16) is a base pointer whose fields are read
 * and written, and the second (r5, kept in r17) points at a record whose first word picks a
 * handler through an 11-entry jump table in guest memory. The method saves r16 through r21 as full
 * 128-bit values plus r31 in a 160-byte stack frame, then dispatches on the table entry. Each
 * handler calls helper routines and writes fields at offsets from r16, then falls into a shared
 * epilogue that restores the saved registers and reports the return through OnReturn. Most
 * handlers return 1 in r2; codes of 11 or more and one table target return 0, and one handler
 * returns whatever its callee leaves in r2. A table entry that matches no known label is handed to
 * JumpIndirect.
 */
namespace Castaway.Generated;
using static Castaway.Core.RuntimeDispatcher;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.CpuContext;
using Castaway.Core;
using System.Numerics;
public static partial class RecompiledFunctions
{
/// <summary>
/// Works directly on the shared CpuContext registers and the guest RAM block: arguments arrive in
/// r4 and r5 and the result leaves in r2, as the register numbers used throughout follow the MIPS
/// calling convention.
/// </summary>
public static unsafe void sub_002B2630(CpuContext* ctx, byte* ram)
{
    // 2827824 is 0x2B2630, the guest address in this method's name; when CheckEntry returns true
    // the body is skipped and no frame is pushed.
    if (CheckEntry(2827824u, ctx, ram)) return;
    // Reserves 160 bytes on the guest stack (r29). Layout used below: sp+0..15 a 16-byte record
    // being built, sp+16 and sp+32 8-byte scratch buffers, sp+48 the saved r31, sp+64..159 the six
    // saved 128-bit registers.
    ctx->SetS32(29, ctx->GetS32(29) + -160);
    // r16 to r21 are stored as whole 128-bit values so their upper halves come back intact; each
    // is reloaded from the same slot at the end.
    Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
    Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
    Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
    // r17 keeps the second argument, the record pointer, for the whole method; register 0 reads as
    // zero, so adding it is a plain copy.
    ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
    Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
    Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
    Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
    // Only the low 64 bits of r31 are kept; r31 is overwritten before every call below and
    // reloaded at the end for OnReturn.
    Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
    // The first word of the record is the command code.
    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17)));
    // Unsigned compare, so codes 0 to 10 are in range and any word with its top bit set counts as
    // out of range. r2 becomes 1 when in range.
    ctx->SetU64(2, ctx->GetU64(3) < 11UL ? 1UL : 0UL);
    // Evaluated now because r2 is reused for the table address right after; when false, control
    // drops to L15 and returns 0.
    bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
    // r16 keeps the first argument; every handler uses it as the base for its field offsets.
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    if (!outOfRange)
    {
        // The table base is built as 5046272 + (-10768) = 5035504. For code 3 the entry is read
        // from 5035504 + 3*4 = 5035516.
        ctx->SetS32(2, 5046272);
        // Each table entry is a 4-byte guest code address, hence the shift by 2.
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + -10768);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3)));
        // The loaded entry is a guest code address; the nine cases map the targets this method
        // knows to local labels.
        switch (ctx->GetU32(4))
        {
        case 2827904:
            goto L0;
        case 2827976:
            goto L1;
        case 2828032:
            goto L2;
        case 2828204:
            goto L4;
        case 2828228:
            goto L5;
        case 2829344:
            goto L12;
        case 2829360:
            goto L13;
        case 2829480:
            goto L14;
        case 2829496:
            goto L15;
        default:
        {
            // An unknown target is run through the runtime dispatcher, and this method returns
            // straight away without the register restore below.
            JumpIndirect(ctx->GetU32(4), ctx, ram);
            return;
        }
        }

// L0 handler: calls sub_002E8CD0, clears r16+832, then calls sub_002E92C8, sub_00279D38 with a
// fixed r4 and r5 to r8 zero, sub_0032BD38 with zero and sub_002E90C0 with a constant, and returns
// 1.
L0:
        ctx->SetU64(31, 2827912u);
        sub_002E8CD0(ctx, ram);
        ctx->SetU64(31, 2827920u);
        // The clear of r16+832 happens before sub_002E92C8 is entered, even though r31 is already
        // set for that call.
        Write32(ctx, ram, ctx->GetU32(16) + 832u, (uint)(ctx->GetU64(0) & 0xFFFFFFFF));
        sub_002E92C8(ctx, ram);
        ctx->SetS32(4, 5046272);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2827948u);
        // r4 = 5046272 - 18312; the L13 handler passes the same argument pattern to sub_00279D38.
        ctx->SetS32(4, ctx->GetS32(4) + -18312);
        sub_00279D38(ctx, ram);
        ctx->SetU64(31, 2827956u);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0032BD38(ctx, ram);
        ctx->SetS32(4, 76152832);
        ctx->SetU64(31, 2827968u);
        // r4 is built from an upper half with a low half OR-ed in: 76152832 | 59727. The L13
        // handler passes the same value.
        ctx->SetU64(4, ctx->GetU64(4) | 59727UL);
        sub_002E90C0(ctx, ram);
        {
            // Always taken: this and the similar blocks below are unconditional jumps, with r2 = 1
            // set first as the return value.
            bool _cond = 1 != 0;
            ctx->SetS32(2, 1);
            if (_cond)
                goto L16;
        }

// L1 handler: reads a pointer from r16+576; when it is null the pointer steps are skipped and
// control goes to L3.
L1:
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 576u));
        {
            bool _cond = ctx->GetU64(3) == ctx->GetU64(0);
            // r2 = 2 is set after the test; on the non-null path it is the value stored at +184.
            ctx->SetS32(2, 2);
            if (_cond)
                goto L3;
        }
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // Stores 2 into the pointed-to structure at offset 184 before the call.
        Write32(ctx, ram, ctx->GetU32(3) + 184u, (uint)(ctx->GetU64(2) & 0xFFFFFFFF));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2828008u);
        // r4 is reloaded from r16+576 as the call argument, with r5 and r6 zero.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 576u));
        sub_002974B8(ctx, ram);
        // The pointer is read again after the call instead of reusing r3, which the callee is free
        // to overwrite.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 576u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 172u));
        // A nonzero word at +172 is cleared; both branches continue at L3.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            Write32(ctx, ram, ctx->GetU32(3) + 172u, (uint)(ctx->GetU64(0) & 0xFFFFFFFF));
            goto L3;
        }
        goto L3;

// L2 handler: 5308416 + 4294944436 wraps in 32-bit arithmetic to 5308416 - 22860 = 5285556, the
// address whose word is passed to sub_001F5058.
L2:
        ctx->SetS32(2, 5308416);
        ctx->SetU64(31, 2828044u);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294944436u));
        sub_001F5058(ctx, ram);
        // Repeats the L1 steps inline: if r16+576 holds a pointer, set its +184 to 2, call
        // sub_002974B8 and clear a nonzero +172.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 576u));
        {
            bool _cond = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (!_cond)
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                Write32(ctx, ram, ctx->GetU32(3) + 184u, (uint)(ctx->GetU64(2) & 0xFFFFFFFF));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2828076u);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 576u));
                sub_002974B8(ctx, ram);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 576u));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 172u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    Write32(ctx, ram, ctx->GetU32(3) + 172u, (uint)(ctx->GetU64(0) & 0xFFFFFFFF));
                }
            }
        }
        // The second stage runs whatever the pointer step did and depends on the record word at
        // r17+12.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 12u));
        {
            // The test uses the loaded word before r2 is replaced by the 5308416 base on the next
            // line.
            bool _cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!_cond)
            {
                // A nonzero word at 5308416 + 20792 skips the four-call update, but the final
                // sub_002E90C0 call still runs.
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 20792u));
                bool skipUpdate = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!skipUpdate)
                {
                    // The record word at +16 is a pointer; its field at +236 goes to sub_002C0138
                    // as r5, with r16 as r4.
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 16u));
                    ctx->SetU64(31, 2828128u);
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2) + 236u));
                    sub_002C0138(ctx, ram);
                    // The +16 word is read again after the call; its +236 field is the sole
                    // argument of sub_002E8AE0.
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 16u));
                    ctx->SetU64(31, 2828140u);
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 236u));
                    sub_002E8AE0(ctx, ram);
                    ctx->SetU64(31, 2828148u);
                    // r16 is overwritten with the result of sub_002E8AE0; from here this path only
                    // reaches L3 and the epilogue, where r16 is restored from the stack.
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_0034B3F8(ctx, ram);
                    ctx->SetU64(31, 2828156u);
                    // The argument is the result of sub_0034B3F8 minus the earlier result held in
                    // r16, for example 30 - 12 = 18.
                    ctx->SetS32(4, ctx->GetS32(2) - ctx->GetS32(16));
                    sub_0034B430(ctx, ram);
                }
                // Both branches end with the same sub_002E90C0 call using r4 = -2132738048 |
                // 43469; they differ only in the r31 value.
                ctx->SetS32(4, -2132738048);
                ctx->SetU64(31, 2828168u);
                ctx->SetU64(4, ctx->GetU64(4) | 43469UL);
                sub_002E90C0(ctx, ram);
            }
            else
            {
                ctx->SetS32(4, -2132738048);
                ctx->SetU64(31, 2828188u);
                ctx->SetU64(4, ctx->GetU64(4) | 43469UL);
                sub_002E90C0(ctx, ram);
            }
        }

// L3: shared tail for L1 and L2; calls sub_0032BD38 with a zero argument and returns 1.
L3:
        ctx->SetU64(31, 2828196u);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0032BD38(ctx, ram);
        {
            bool _cond = 1 != 0;
            ctx->SetS32(2, 1);
            if (_cond)
                goto L16;
        }

// L4 handler: passes r16 and the record words at +16 and +12 as r4, r5 and r6 to sub_002C0060 and
// returns 1.
L4:
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2828220u);
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17) + 16u));
        sub_002C0060(ctx, ram);
        {
            bool _cond = 1 != 0;
            ctx->SetS32(2, 1);
            if (_cond)
                goto L16;
        }

// L5 handler: a zero word at record+16 returns 1 at once; otherwise that word is the argument of
// sub_00253C68.
L5:
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 16u));
        {
            bool _cond = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (_cond)
                goto L16;
        }
        ctx->SetU64(31, 2828248u);
        sub_00253C68(ctx, ram);
        ctx->SetS32(3, 5308416);
        ctx->SetS32(6, 1);
        // r18 = 5308416 + 19760 = 5328176, the base passed to every lookup below; r21 keeps
        // 5308416 so L11 can rebuild the same base after the calls.
        ctx->SetS32(18, ctx->GetS32(3) + 19760);
        ctx->SetU64(21, ctx->GetU64(3) + ctx->GetU64(0));
        // Selects a flag: 1 when the word at r18+1032 is nonzero, else the result of sub_00253C68
        // still in r2. A zero word and a result of 0 give a zero flag and take the second branch
        // further down.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(18) + 1032u));
        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
        // r16+268 is set to 1 on both branches.
        Write32(ctx, ram, ctx->GetU32(16) + 268u, (uint)(ctx->GetU64(6) & 0xFFFFFFFF));
        if (ctx->GetU64(4) == 0UL)
        {
            ctx->SetU64(3, ctx->GetU64(2));
        }
        bool disabled = ctx->GetU64(3) == ctx->GetU64(0);
        // r16+276 is cleared on both branches.
        Write32(ctx, ram, ctx->GetU32(16) + 276u, (uint)(ctx->GetU64(0) & 0xFFFFFFFF));
        if (!disabled)
        {
            // Nonzero-flag branch: r16+256 = 3 and r16+260 = 2.
            ctx->SetS32(2, 3);
            ctx->SetS32(3, 2);
            ctx->SetS32(5, 5046272);
            Write32(ctx, ram, ctx->GetU32(16) + 256u, (uint)(ctx->GetU64(2) & 0xFFFFFFFF));
            ctx->SetS32(5, ctx->GetS32(5) + -10936);
            Write32(ctx, ram, ctx->GetU32(16) + 260u, (uint)(ctx->GetU64(3) & 0xFFFFFFFF));
            // Five lookups follow, each passing r18 and a fixed key address; sub_0034A8F8 serves
            // the first two and sub_0034A810, with r6 = 0, the other three.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2828324u);
            // r17 is callee-saved, so the field address set here still holds after the lookup
            // returns.
            ctx->SetS32(17, ctx->GetS32(16) + 304);
            sub_0034A8F8(ctx, ram);
            {
                // A null lookup result yields 0; otherwise the word it points to is passed on.
                bool _cond = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!_cond)
                {
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2)));
                }
            }
            ctx->SetU64(31, 2828344u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_00261738 receives the destination field address (r16+304 here) and the looked-up
            // word; the next lookups fill +300, +308, +312 and +316 the same way.
            sub_00261738(ctx, ram);
            ctx->SetS32(17, ctx->GetS32(16) + 300);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2828364u);
            ctx->SetS32(5, ctx->GetS32(5) + -10912);
            sub_0034A8F8(ctx, ram);
            {
                bool _cond = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!_cond)
                {
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2)));
                }
            }
            ctx->SetU64(31, 2828384u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00261738(ctx, ram);
            ctx->SetS32(17, ctx->GetS32(16) + 308);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -18376);
            ctx->SetU64(31, 2828408u);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0034A810(ctx, ram);
            {
                bool _cond = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!_cond)
                {
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2)));
                }
            }
            ctx->SetU64(31, 2828428u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00261738(ctx, ram);
            ctx->SetS32(17, ctx->GetS32(16) + 312);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -10888);
            ctx->SetU64(31, 2828452u);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0034A810(ctx, ram);
            {
                bool _cond = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!_cond)
                {
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2)));
                }
            }
            ctx->SetU64(31, 2828472u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00261738(ctx, ram);
            ctx->SetS32(17, ctx->GetS32(16) + 316);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -18368);
            ctx->SetU64(31, 2828496u);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0034A810(ctx, ram);
            {
                bool _cond = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!_cond)
                {
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2)));
                }
            }
            ctx->SetU64(31, 2828516u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00261738(ctx, ram);
            // Builds three 16-byte records on the stack and copies them to r16+348, r16+364 and
            // r16+380. Each record holds a pointer at +8 and a fixed address at +12; its first
            // word is zeroed on the path that skips sub_00463750, which is given sp as r4.
            ctx->SetS32(2, 2883584);
            ctx->SetS32(3, 5046272);
            ctx->SetS32(17, ctx->GetS32(2) + -344);
            ctx->SetS32(18, ctx->GetS32(29) + 16);
            ctx->SetS32(6, ctx->GetS32(3) + -10864);
            // Each LoadDoubleLeft/Right and StoreDoubleLeft/Right pair moves 8 bytes without an
            // alignment requirement, here from 5046272 - 10864 to sp+16.
            LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7u);
            LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6));
            StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
            StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
            {
                // The test is on r16; the write of r16 to sp+8 happens on both paths.
                bool _cond = ctx->GetU64(16) == ctx->GetU64(0);
                Write32(ctx, ram, ctx->GetU32(29) + 8u, (uint)(ctx->GetU64(16) & 0xFFFFFFFF));
                if (!_cond)
                {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 2828576u);
                    ctx->SetS32(6, 8);
                    // Called with r4 = sp, r5 = sp+16 and r6 = 8.
                    sub_00463750(ctx, ram);
                    bool taken = true;
                    Write32(ctx, ram, ctx->GetU32(29) + 12u, (uint)(ctx->GetU64(17) & 0xFFFFFFFF));
                    if (taken)
                        goto L6;
                }
            }
            // Null path: the first word of the record is zeroed instead of calling.
            Write32(ctx, ram, ctx->GetU32(29), (uint)(ctx->GetU64(0) & 0xFFFFFFFF));
            Write32(ctx, ram, ctx->GetU32(29) + 12u, (uint)(ctx->GetU64(17) & 0xFFFFFFFF));

// r20 keeps 1638400 so the same r19 value, 1638400 + 32320 = 1670720, can be rebuilt at L7 after
// the call.
L6:
            ctx->SetS32(2, 1638400);
            ctx->SetS32(4, 5046272);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
            LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
            LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15u);
            LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8u);
            // The 16 bytes at sp..sp+15 are copied to r16+348..363.
            StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 355u);
            StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 348u);
            StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 363u);
            StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 356u);
            ctx->SetS32(19, ctx->GetS32(2) + 32320);
            ctx->SetS32(3, ctx->GetS32(16) + 256);
            ctx->SetS32(5, ctx->GetS32(4) + -18352);
            LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(5) + 7u);
            LoadDoubleRight(ctx, ram, 7, ctx->GetU32(5));
            StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 39u);
            StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 32u);
            // r17 = r16+256; the next two records carry it at +8 instead of r16, and L11 passes it
            // to sub_0029C9E0.
            ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(29) + 32);
            {
                bool _cond = ctx->GetU64(17) == ctx->GetU64(0);
                Write32(ctx, ram, ctx->GetU32(29) + 8u, (uint)(ctx->GetU64(3) & 0xFFFFFFFF));
                if (!_cond)
                {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2828692u);
                    ctx->SetS32(6, 8);
                    sub_00463750(ctx, ram);
                    bool taken = true;
                    Write32(ctx, ram, ctx->GetU32(29) + 12u, (uint)(ctx->GetU64(19) & 0xFFFFFFFF));
                    if (taken)
                        goto L7;
                }
            }
            Write32(ctx, ram, ctx->GetU32(29), (uint)(ctx->GetU64(0) & 0xFFFFFFFF));
            Write32(ctx, ram, ctx->GetU32(29) + 12u, (uint)(ctx->GetU64(19) & 0xFFFFFFFF));

// The second record goes to r16+364..379; the next source bytes come from 5046272 - 18344.
L7:
            ctx->SetS32(2, 5046272);
            ctx->SetS32(19, ctx->GetS32(20) + 32320);
            LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
            LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
            LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15u);
            LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8u);
            StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 371u);
            StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 364u);
            StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 379u);
            StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 372u);
            ctx->SetS32(7, ctx->GetS32(2) + -18344);
            LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7u);
            LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));
            StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23u);
            StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16u);
            {
                bool _cond = ctx->GetU64(17) == ctx->GetU64(0);
                Write32(ctx, ram, ctx->GetU32(29) + 8u, (uint)(ctx->GetU64(17) & 0xFFFFFFFF));
                if (!_cond)
                {
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2828792u);
                    ctx->SetS32(6, 8);
                    sub_00463750(ctx, ram);
                    bool taken = true;
                    Write32(ctx, ram, ctx->GetU32(29) + 12u, (uint)(ctx->GetU64(19) & 0xFFFFFFFF));
                    // Both paths of the third record continue at L11.
                    if (taken)
                        goto L11;
                }
            }
            Write32(ctx, ram, ctx->GetU32(29), (uint)(ctx->GetU64(0) & 0xFFFFFFFF));
            {
                bool _cond = 1 != 0;
                Write32(ctx, ram, ctx->GetU32(29) + 12u, (uint)(ctx->GetU64(19) & 0xFFFFFFFF));
                if (_cond)
                    goto L11;
            }
        }
        // Zero-flag branch: r16+256 = 2 and r16+260 = r6, which still holds 1 from the flag setup.
        // Only four lookups follow, filling +304, +300, +308 and +312, with other key addresses
        // for the first two.
        ctx->SetS32(2, 2);
        ctx->SetS32(5, 5046272);
        ctx->SetS32(5, ctx->GetS32(5) + -10856);
        Write32(ctx, ram, ctx->GetU32(16) + 256u, (uint)(ctx->GetU64(2) & 0xFFFFFFFF));
        Write32(ctx, ram, ctx->GetU32(16) + 260u, (uint)(ctx->GetU64(6) & 0xFFFFFFFF));
        ctx->SetU64(31, 2828840u);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0034A8F8(ctx, ram);
        // Set after the call here; since r17 survives calls, the order makes no difference.
        ctx->SetS32(17, ctx->GetS32(16) + 304);
        {
            bool _cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_cond)
            {
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2)));
            }
        }
        ctx->SetU64(31, 2828864u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 300);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 2828884u);
        ctx->SetS32(5, ctx->GetS32(5) + -10824);
        sub_0034A8F8(ctx, ram);
        {
            bool _cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_cond)
            {
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2)));
            }
        }
        ctx->SetU64(31, 2828904u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 308);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + -18376);
        ctx->SetU64(31, 2828928u);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        {
            bool _cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_cond)
            {
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2)));
            }
        }
        ctx->SetU64(31, 2828948u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 312);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + -18368);
        ctx->SetU64(31, 2828972u);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        {
            bool _cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_cond)
            {
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2)));
            }
        }
        ctx->SetU64(31, 2828992u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // The three records of this branch all carry r16 at +8; the +12 word is 2883584 - 344 =
        // 2883240 for the first and 2883584 - 1328 = 2882256 for the next two.
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, 2883584);
        ctx->SetS32(8, ctx->GetS32(3) + -10792);
        LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7u);
        LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
        StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23u);
        StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16u);
        ctx->SetS32(17, ctx->GetS32(2) + -344);
        Write32(ctx, ram, ctx->GetU32(29) + 8u, (uint)(ctx->GetU64(16) & 0xFFFFFFFF));
        ctx->SetS32(18, ctx->GetS32(29) + 16);
        {
            bool _cond = ctx->GetU64(16) == ctx->GetU64(0);
            if (!_cond)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 2829052u);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                bool taken = true;
                Write32(ctx, ram, ctx->GetU32(29) + 12u, (uint)(ctx->GetU64(17) & 0xFFFFFFFF));
                if (taken)
                    goto L8;
            }
        }
        Write32(ctx, ram, ctx->GetU32(29), (uint)(ctx->GetU64(0) & 0xFFFFFFFF));
        Write32(ctx, ram, ctx->GetU32(29) + 12u, (uint)(ctx->GetU64(17) & 0xFFFFFFFF));

// r19 keeps 2883584 so L9 can rebuild the +12 word after the call.
L8:
        ctx->SetS32(2, 2883584);
        ctx->SetS32(3, 5046272);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
        LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15u);
        LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8u);
        StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 355u);
        StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 348u);
        StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 363u);
        StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 356u);
        ctx->SetS32(17, ctx->GetS32(2) + -1328);
        ctx->SetS32(5, ctx->GetS32(3) + -10784);
        LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7u);
        LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
        StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23u);
        StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16u);
        {
            bool _cond = ctx->GetU64(16) == ctx->GetU64(0);
            Write32(ctx, ram, ctx->GetU32(29) + 8u, (uint)(ctx->GetU64(16) & 0xFFFFFFFF));
            if (!_cond)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 2829160u);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                bool taken = true;
                Write32(ctx, ram, ctx->GetU32(29) + 12u, (uint)(ctx->GetU64(17) & 0xFFFFFFFF));
                if (taken)
                    goto L9;
            }
        }
        Write32(ctx, ram, ctx->GetU32(29), (uint)(ctx->GetU64(0) & 0xFFFFFFFF));
        Write32(ctx, ram, ctx->GetU32(29) + 12u, (uint)(ctx->GetU64(17) & 0xFFFFFFFF));

L9:
        ctx->SetS32(2, 5046272);
        ctx->SetS32(17, ctx->GetS32(19) + -1328);
        LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
        LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15u);
        LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8u);
        StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 371u);
        StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 364u);
        StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 379u);
        StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 372u);
        ctx->SetS32(7, ctx->GetS32(2) + -10776);
        LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7u);
        LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));
        StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23u);
        StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16u);
        {
            bool _cond = ctx->GetU64(16) == ctx->GetU64(0);
            Write32(ctx, ram, ctx->GetU32(29) + 8u, (uint)(ctx->GetU64(16) & 0xFFFFFFFF));
            if (!_cond)
            {
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2829260u);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                bool taken = true;
                Write32(ctx, ram, ctx->GetU32(29) + 12u, (uint)(ctx->GetU64(17) & 0xFFFFFFFF));
                if (taken)
                    goto L10;
            }
        }
        Write32(ctx, ram, ctx->GetU32(29), (uint)(ctx->GetU64(0) & 0xFFFFFFFF));
        Write32(ctx, ram, ctx->GetU32(29) + 12u, (uint)(ctx->GetU64(17) & 0xFFFFFFFF));

// Only the zero-flag branch passes here; it sets r17 to r16+256 so both branches reach L11 with
// the same r17.
L10:
        ctx->SetS32(17, ctx->GetS32(16) + 256);

// The third record goes to r16+380..395.
L11:
        LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7u);
        LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 15u);
        LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 8u);
        StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 387u);
        StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 380u);
        StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 395u);
        StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 388u);
        ctx->SetS32(2, 1);
        // r21 + 19760 rebuilds the 5328176 base; its word at +492 becomes r4 for sub_0029C9E0,
        // with r5 = r16+256.
        ctx->SetS32(3, ctx->GetS32(21) + 19760);
        // r16+252 is set to 1 on both branches.
        Write32(ctx, ram, ctx->GetU32(16) + 252u, (uint)(ctx->GetU64(2) & 0xFFFFFFFF));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2829336u);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3) + 492u));
        sub_0029C9E0(ctx, ram);
        {
            bool _cond = 1 != 0;
            ctx->SetS32(2, 1);
            if (_cond)
                goto L16;
        }

// L12 handler: calls sub_002C01F0 with r16 and returns 1.
L12:
        ctx->SetU64(31, 2829352u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002C01F0(ctx, ram);
        {
            bool _cond = 1 != 0;
            ctx->SetS32(2, 1);
            if (_cond)
                goto L16;
        }

// L13 handler: calls sub_002E90C0 with the same constant as L0, then sub_002E8CD0, then checks the
// word at r16+780.
L13:
        ctx->SetS32(4, 76152832);
        ctx->SetU64(31, 2829372u);
        ctx->SetU64(4, ctx->GetU64(4) | 59727UL);
        sub_002E90C0(ctx, ram);
        ctx->SetU64(31, 2829380u);
        sub_002E8CD0(ctx, ram);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 780u));
        ctx->SetS32(2, 100);
        {
            // When it equals 100: clears r16+832, calls sub_002E92C8 and sub_00279D38 as L0 does,
            // skips the remaining L0 calls and returns 1.
            bool _cond = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(2, 5046272);
            if (!_cond)
            {
                ctx->SetU64(31, 2829404u);
                Write32(ctx, ram, ctx->GetU32(16) + 832u, (uint)(ctx->GetU64(0) & 0xFFFFFFFF));
                sub_002E92C8(ctx, ram);
                ctx->SetS32(4, 5046272);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + -18312);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2829432u);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00279D38(ctx, ram);
                bool taken = true;
                ctx->SetS32(2, 1);
                if (taken)
                    goto L16;
            }
        }
        // Otherwise r16+780 becomes 600, r16+176 becomes 5046272 - 3976 = 5042296 (r2 was set
        // before the test), r16+180 becomes 10, and sub_002C01F0 is called with r16.
        ctx->SetS32(3, 600);
        ctx->SetS32(2, ctx->GetS32(2) + -3976);
        ctx->SetS32(5, 10);
        Write32(ctx, ram, ctx->GetU32(16) + 780u, (uint)(ctx->GetU64(3) & 0xFFFFFFFF));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(16) + 176u, (uint)(ctx->GetU64(2) & 0xFFFFFFFF));
        ctx->SetU64(31, 2829472u);
        Write32(ctx, ram, ctx->GetU32(16) + 180u, (uint)(ctx->GetU64(5) & 0xFFFFFFFF));
        sub_002C01F0(ctx, ram);
        {
            bool _cond = 1 != 0;
            ctx->SetS32(2, 1);
            if (_cond)
                goto L16;
        }

// L14 handler: returns whatever sub_002B5010 leaves in r2, restoring r16 here and joining the
// epilogue at L17.
L14:
        ctx->SetU64(31, 2829488u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002B5010(ctx, ram);
        {
            bool _cond = 1 != 0;
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 144u));
            if (_cond)
                goto L17;
        }
    }

// Reached for codes of 11 or more and for the table target 2829496; returns 0.
L15:
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));

// Shared epilogue: reloads the saved registers from the slots used at entry, pops the frame and
// passes the restored r31 to OnReturn.
L16:
    ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 144u));

L17:
    ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 128u));
    ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 112u));
    ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 96u));
    ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 80u));
    ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 64u));
    ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 48u));
    // Must come after all the reloads, since every one of them is addressed from the current r29.
    ctx->SetS32(29, ctx->GetS32(29) + 160);
    OnReturn(ctx, ctx->GetU32(31));
}

}
