/*
 * Sets up an object whose address arrives in r4, working directly on the CpuContext registers and
 * the memory in ram through Ps2Memory. It clears most of the object's early fields and runs two
 * setup routines over a run of word-sized slots. It writes several constant addresses into the
 * object and fills eight 16-byte records, each built in a scratch area on the stack and then
 * copied in. It then copies nine global words into the object, creating any global that still
 * reads zero and storing it for later runs. Finally it passes 0x005311B0 to three small query
 * calls and uses the results to store a state code at obj+0x11C and call one state routine, then
 * returns the object address in r2 and stores 1 at offset 0x3A8 of a pointer read from 0x00514E9C.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments and results travel in ctx registers as MIPS code expects: r4 holds the object
    /// address on entry, r29 is the stack pointer, r31 the return address, and on exit r2 holds the
    /// same object address. Every load and store goes through Ps2Memory against ram, so nothing
    /// here touches host memory directly.
    /// </summary>
    public static unsafe void sub_002C3250(CpuContext* ctx, byte* ram)
    {
        // Passes this routine's own address, 0x002C3250, to RuntimeDispatcher; when that returns
        // true nothing below runs, so no frame is built and no register or memory changes happen
        // here.
        if (RuntimeDispatcher.CheckEntry(2896464, ctx, ram)) return;
        // Opens a 176-byte frame. sp+0x00..0x27 is scratch for the records and their 8-byte
        // sources, sp+0x30 holds r31 and sp+0x40..0xAF the seven 128-bit saved registers; the
        // matching +176 is applied just before return.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        ctx->SetS32(2, 4980736);
        // Saves the full 128 bits of r16..r22 with sq, because every one of them is overwritten
        // below; the lq loads at exit must use the same offsets or a caller's registers come back
        // wrong.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(22));  /* sq r22, 0x40(r29) */
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        // r22 becomes the working copy of the object pointer (r0 always reads zero, so adding it
        // is a plain move); r4 is reused as the argument register for every call, so every later
        // field access goes through r22.
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(16));  /* sq r16, 0xa0(r29) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(17));  /* sq r17, 0x90(r29) */
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(18));  /* sq r18, 0x80(r29) */
        // r16 = obj+0x88, so offsets through r16 land 0x88 further on: r16+0x90 is obj+0x118 and
        // r16+0x14 is obj+0x9C.
        ctx->SetS32(16, ctx->GetS32(22) + 136);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(19));  /* sq r19, 0x70(r29) */
        ctx->SetS32(3, ctx->GetS32(3) + -6512);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(20));  /* sq r20, 0x60(r29) */
        ctx->SetS32(5, 1);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(21));  /* sq r21, 0x50(r29) */
        // r18..r21 end up as obj+0xB4, 0xBC, 0xC0 and 0xC4; they sit in saved registers, so they
        // still hold these addresses after the calls below and can be copied into r4 for each one.
        ctx->SetS32(18, ctx->GetS32(22) + 180);
        // Only the low 64 bits of r31 are saved (sd), which is enough for the return address
        // restored at exit.
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU64(31));  /* sd r31, 0x30(r29) */
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // obj+0x84 first gets 0x004BF770 (0x4C0000 − 2192); the same word is overwritten with
        // 0x004D3A10 after the slot setup, so that later value is what the object holds on return.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 132), ctx->GetU32(2));  /* sw r2, 0x84(r22) */
        ctx->SetS32(19, ctx->GetS32(22) + 188);
        // Zeros obj+0x00..0x18 and every eighth byte offset from 0x28 to 0x88. obj+0x00 is set to
        // 1 only after the nine global values are copied in, and the words from 0x28 to 0x77 are
        // later overwritten by the copied records.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(22), ctx->GetU32(0));  /* sw r0, 0x0(r22) */
        ctx->SetS32(2, -1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 4), ctx->GetU32(0));  /* sw r0, 0x4(r22) */
        ctx->SetS32(20, ctx->GetS32(22) + 192);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 8), ctx->GetU32(0));  /* sw r0, 0x8(r22) */
        ctx->SetS32(21, ctx->GetS32(22) + 196);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 12), ctx->GetU32(0));  /* sw r0, 0xc(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 16), ctx->GetU32(0));  /* sw r0, 0x10(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 20), ctx->GetU32(0));  /* sw r0, 0x14(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 24), ctx->GetU32(0));  /* sw r0, 0x18(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 48), ctx->GetU32(0));  /* sw r0, 0x30(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 40), ctx->GetU32(0));  /* sw r0, 0x28(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 64), ctx->GetU32(0));  /* sw r0, 0x40(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 56), ctx->GetU32(0));  /* sw r0, 0x38(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 80), ctx->GetU32(0));  /* sw r0, 0x50(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 72), ctx->GetU32(0));  /* sw r0, 0x48(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 96), ctx->GetU32(0));  /* sw r0, 0x60(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 88), ctx->GetU32(0));  /* sw r0, 0x58(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 112), ctx->GetU32(0));  /* sw r0, 0x70(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 104), ctx->GetU32(0));  /* sw r0, 0x68(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 120), ctx->GetU32(0));  /* sw r0, 0x78(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 128), ctx->GetU32(0));  /* sw r0, 0x80(r22) */
        // obj+0x118 (r16+0x90) receives 0x004CE690 (0x4D0000 − 6512) here; like obj+0x84, it is
        // replaced before return, by 0x004D39E0.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 144), ctx->GetU32(3));  /* sw r3, 0x90(r16) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 136), ctx->GetU32(0));  /* sw r0, 0x88(r22) */
        // Clears obj+0x8C..0x98 and obj+0xA4..0xB0; the two words between them, obj+0x9C and
        // obj+0xA0, get 1 and −1 just after.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(0));  /* sw r0, 0x4(r16) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(0));  /* sw r0, 0x8(r16) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(0));  /* sw r0, 0xc(r16) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), ctx->GetU32(0));  /* sw r0, 0x10(r16) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 28), ctx->GetU32(0));  /* sw r0, 0x1c(r16) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 32), ctx->GetU32(0));  /* sw r0, 0x20(r16) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 36), ctx->GetU32(0));  /* sw r0, 0x24(r16) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 40), ctx->GetU32(0));  /* sw r0, 0x28(r16) */
        // r5 was set to 1 earlier, so obj+0x9C = 1.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(5));  /* sw r5, 0x14(r16) */
        // Before each call r31 is loaded with the address that execution resumes at, here
        // 0x002C332C, just as a MIPS jal links it; the same pattern precedes every call below.
        ctx->SetU64(31, (ulong)(2896684));  /* 0x002C332C */
        // r2 was set to −1 above, so obj+0xA0 = 0xFFFFFFFF.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(2));  /* sw r2, 0x18(r16) */
        // sub_00261588 runs on five consecutive words in turn: obj+0xB4 (r4 taken from r18
        // earlier), then obj+0xB8, 0xBC, 0xC0 and 0xC4. Each call receives only r4.
        sub_00261588(ctx, ram);
        ctx->SetU64(31, (ulong)(2896692));  /* 0x002C3334 */
        ctx->SetS32(4, ctx->GetS32(22) + 184);
        sub_00261588(ctx, ram);
        ctx->SetU64(31, (ulong)(2896700));  /* 0x002C333C */
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        ctx->SetU64(31, (ulong)(2896708));  /* 0x002C3344 */
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        ctx->SetU64(31, (ulong)(2896716));  /* 0x002C334C */
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        // Clears obj+0xC8..0xDF as words and obj+0xE0 and 0xE2 as halfwords, finishing the region
        // after the five slots.
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(16) + 90), (ushort)ctx->GetU32(0));  /* sh r0, 0x5a(r16) */
        ctx->SetS32(17, 5046272);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 64), ctx->GetU32(0));  /* sw r0, 0x40(r16) */
        // r17 = 0x004CF898 (0x4D0000 − 1896) is the second argument for all four sub_00261738
        // calls. r17 is a saved register, but r5 is an argument register that a callee may change,
        // so r5 is reloaded from r17 before each call.
        ctx->SetS32(17, ctx->GetS32(17) + -1896);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 68), ctx->GetU32(0));  /* sw r0, 0x44(r16) */
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 72), ctx->GetU32(0));  /* sw r0, 0x48(r16) */
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 76), ctx->GetU32(0));  /* sw r0, 0x4c(r16) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 80), ctx->GetU32(0));  /* sw r0, 0x50(r16) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 84), ctx->GetU32(0));  /* sw r0, 0x54(r16) */
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(16) + 88), (ushort)ctx->GetU32(0));  /* sh r0, 0x58(r16) */
        // Zeros obj+0xE4, 0xEC, 0xF4, 0xFC, 0x104 and 0x10C; the sixth to eighth records later
        // overwrite these.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 236), ctx->GetU32(0));  /* sw r0, 0xec(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 228), ctx->GetU32(0));  /* sw r0, 0xe4(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 252), ctx->GetU32(0));  /* sw r0, 0xfc(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 244), ctx->GetU32(0));  /* sw r0, 0xf4(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 268), ctx->GetU32(0));  /* sw r0, 0x10c(r22) */
        ctx->SetU64(31, (ulong)(2896792));  /* 0x002C3398 */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 260), ctx->GetU32(0));  /* sw r0, 0x104(r22) */
        // sub_00261738 runs on obj+0xB4, 0xBC, 0xC0 and 0xC4 with r5 = 0x004CF898; obj+0xB8, which
        // sub_00261588 handled, is not passed here.
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)(2896804));  /* 0x002C33A4 */
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)(2896816));  /* 0x002C33B0 */
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)(2896828));  /* 0x002C33BC */
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // Two bases recur from here on. 0x002E0000 (in r2, later kept in r18) plus a small offset
        // gives word 3 of each record, and 0x004D0000 (in r3..r5, later r19) minus a small offset
        // gives each record's 8-byte source and two pointer constants.
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(4, 5046272);
        ctx->SetS32(5, 5046272);
        // r16 = 0x002E0538 becomes word 3 (sp+0xC) of the first record.
        ctx->SetS32(16, ctx->GetS32(2) + 1336);
        ctx->SetS32(3, ctx->GetS32(3) + 14816);
        // r9 = 0x004CFD00, the source of the first record's 8 bytes.
        ctx->SetS32(9, ctx->GetS32(5) + -768);
        // An ldl/ldr pair followed by sdl/sdr moves 8 bytes with no need for 8-byte alignment;
        // here the bytes at 0x004CFD00 are copied to sp+0x10, which r17 will point to.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(9) + 7));  /* ldl $2, 0x7($9) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(9));  /* ldr $2, 0x0($9) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 23));  /* sdl $2, 0x17($29) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 16));  /* sdr $2, 0x10($29) */
        ctx->SetS32(4, ctx->GetS32(4) + 14864);
        ctx->SetS32(6, 4);
        // obj+0x118 and obj+0x84 are overwritten with 0x004D39E0 (0x4D0000 + 14816) and 0x004D3A10
        // (0x4D0000 + 14864), replacing the values written at entry.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 280), ctx->GetU32(3));  /* sw r3, 0x118(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 132), ctx->GetU32(4));  /* sw r4, 0x84(r22) */
        // From here r17 = sp+0x10 serves as the source pointer for the record builds; it no longer
        // holds 0x004CF898.
        ctx->SetS32(17, ctx->GetS32(29) + 16);
        // obj+0x11C starts at 4. The state logic at the end replaces it with 0, 1, 2, 3 or 10. It
        // stays 4 only on the sub_002E0CF8 path, or when sub_002E0E08 returns zero.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 284), ctx->GetU32(6));  /* sw r6, 0x11c(r22) */
        // Clears obj+0x120, 0x124, 0x128 and 0x130; obj+0x120 and 0x124 are the two words tested
        // at the end to decide on code 10.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 288), ctx->GetU32(0));  /* sw r0, 0x120(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 292), ctx->GetU32(0));  /* sw r0, 0x124(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 296), ctx->GetU32(0));  /* sw r0, 0x128(r22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 304), ctx->GetU32(0));  /* sw r0, 0x130(r22) */
        // Builds the first 16-byte record at sp. Word +8 gets the object pointer before the
        // branch, and word +0xC gets r16 on both paths. The first 8 bytes come from sub_00463750
        // when the object pointer is non-zero; otherwise only the word at sp+0 is zeroed.
        bool cond_2897772 = ctx->GetU64(22) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(22));  /* sw r22, 0x8(r29) */
        if (!cond_2897772)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(2896936));  /* 0x002C3428 */
            ctx->SetS32(6, 8);
            // sub_00463750 receives r4 = sp, r5 = sp+0x10 (holding the 8 bytes from 0x004CFD00)
            // and r6 = 8.
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(16));  /* sw r16, 0xc(r29) */
            goto L0;
        }
        // Null-object path: no call is made, so sp+0 is zeroed here and word 3 is stored as in the
        // other branch.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(0));  /* sw r0, 0x0(r29) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(16));  /* sw r16, 0xc(r29) */
        L0:
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        // r16 = 0x002E05B0 for the second record.
        ctx->SetS32(16, ctx->GetS32(2) + 1456);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 7));  /* ldl $4, 0x7($29) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(29));  /* ldr $4, 0x0($29) */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 15));  /* ldl $6, 0xf($29) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 8));  /* ldr $6, 0x8($29) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(22) + 47));  /* sdl $4, 0x2f($22) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(22) + 40));  /* sdr $4, 0x28($22) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(22) + 55));  /* sdl $6, 0x37($22) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(22) + 48));  /* sdr $6, 0x30($22) */
        // For the second record the 8-byte source 0x004CFD08 is staged at sp+0x20 rather than
        // sp+0x10, and r5 points there now. The call below does not reload r5, so this assignment
        // must stay ahead of it.
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        ctx->SetS32(6, ctx->GetS32(3) + -760);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(6) + 7));  /* ldl $9, 0x7($6) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)ctx->GetU32(6));  /* ldr $9, 0x0($6) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + 39));  /* sdl $9, 0x27($29) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(29) + 32));  /* sdr $9, 0x20($29) */
        bool cond_2897888 = ctx->GetU64(22) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(22));  /* sw r22, 0x8(r29) */
        if (!cond_2897888)
        {
            // r5 still holds sp+0x20 from the staging step above.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(2897040));  /* 0x002C3490 */
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(16));  /* sw r16, 0xc(r29) */
            goto L1;
        }
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(0));  /* sw r0, 0x0(r29) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(16));  /* sw r16, 0xc(r29) */
        L1:
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, 3014656);
        // Copies the second record into obj+0x38..0x47.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 7));  /* ldl $7, 0x7($29) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)ctx->GetU32(29));  /* ldr $7, 0x0($29) */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 15));  /* ldl $8, 0xf($29) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(29) + 8));  /* ldr $8, 0x8($29) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(22) + 63));  /* sdl $7, 0x3f($22) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(22) + 56));  /* sdr $7, 0x38($22) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(22) + 71));  /* sdl $8, 0x47($22) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(22) + 64));  /* sdr $8, 0x40($22) */
        // Third record: r16 = 0x002E0628, and the source 0x004CFD10 (0x4D0000 − 752) is staged at
        // sp+0x10.
        ctx->SetS32(16, ctx->GetS32(2) + 1576);
        ctx->SetS32(8, ctx->GetS32(3) + -752);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(8) + 7));  /* ldl $5, 0x7($8) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(8));  /* ldr $5, 0x0($8) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 23));  /* sdl $5, 0x17($29) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 16));  /* sdr $5, 0x10($29) */
        bool cond_2898011 = ctx->GetU64(22) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(22));  /* sw r22, 0x8(r29) */
        if (!cond_2898011)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(2897144));  /* 0x002C34F8 */
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(16));  /* sw r16, 0xc(r29) */
            goto L2;
        }
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(0));  /* sw r0, 0x0(r29) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(16));  /* sw r16, 0xc(r29) */
        L2:
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        // r18 keeps 0x002E0000 so the seventh and eighth records can derive r16 from it after the
        // intervening calls.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        // Copies the third record into obj+0x48..0x57.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + 7));  /* ldl $9, 0x7($29) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)ctx->GetU32(29));  /* ldr $9, 0x0($29) */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 15));  /* ldl $4, 0xf($29) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 8));  /* ldr $4, 0x8($29) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(22) + 79));  /* sdl $9, 0x4f($22) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(22) + 72));  /* sdr $9, 0x48($22) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(22) + 87));  /* sdl $4, 0x57($22) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(22) + 80));  /* sdr $4, 0x50($22) */
        // Fourth record: r16 = 0x002E06A0, with the source 0x004CFD18 (0x4D0000 − 744).
        ctx->SetS32(16, ctx->GetS32(2) + 1696);
        ctx->SetS32(2, ctx->GetS32(3) + -744);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(2) + 7));  /* ldl $7, 0x7($2) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)ctx->GetU32(2));  /* ldr $7, 0x0($2) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 23));  /* sdl $7, 0x17($29) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29) + 16));  /* sdr $7, 0x10($29) */
        bool cond_2898129 = ctx->GetU64(22) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(22));  /* sw r22, 0x8(r29) */
        if (!cond_2898129)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(2897252));  /* 0x002C3564 */
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(16));  /* sw r16, 0xc(r29) */
            goto L3;
        }
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(0));  /* sw r0, 0x0(r29) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(16));  /* sw r16, 0xc(r29) */
        L3:
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(16, ctx->GetS32(2) + 1816);
        // Copies the fourth record into obj+0x58..0x67. Its first word (obj+0x58) and its pointer
        // word (obj+0x60) are the two values tested before sub_002806D8.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 7));  /* ldl $4, 0x7($29) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(29));  /* ldr $4, 0x0($29) */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 15));  /* ldl $5, 0xf($29) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 8));  /* ldr $5, 0x8($29) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(22) + 95));  /* sdl $4, 0x5f($22) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(22) + 88));  /* sdr $4, 0x58($22) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(22) + 103));  /* sdl $5, 0x67($22) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(22) + 96));  /* sdr $5, 0x60($22) */
        // Fifth record: r16 = 0x002E0718. Its source, 0x004CFA78 (0x4D0000 − 1416), lies outside
        // the 0x004CFD00..0x004CFD40 run the other records use.
        ctx->SetS32(4, ctx->GetS32(3) + -1416);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(4) + 7));  /* ldl $8, 0x7($4) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)ctx->GetU32(4));  /* ldr $8, 0x0($4) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 23));  /* sdl $8, 0x17($29) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(29) + 16));  /* sdr $8, 0x10($29) */
        bool cond_2898327 = ctx->GetU64(22) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(22));  /* sw r22, 0x8(r29) */
        if (!cond_2898327)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(2897356));  /* 0x002C35CC */
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(16));  /* sw r16, 0xc(r29) */
            goto L4;
        }
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(0));  /* sw r0, 0x0(r29) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(16));  /* sw r16, 0xc(r29) */
        L4:
        ctx->SetS32(2, 5046272);
        // r19 keeps 0x004D0000 for obj+0x114 later, and r16 switches to 0x00490000, the base of
        // the global slots read below.
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(16, 4784128);
        // Copies the fifth record into obj+0x68..0x77.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 7));  /* ldl $5, 0x7($29) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(29));  /* ldr $5, 0x0($29) */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 15));  /* ldl $6, 0xf($29) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 8));  /* ldr $6, 0x8($29) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(22) + 111));  /* sdl $5, 0x6f($22) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(22) + 104));  /* sdr $5, 0x68($22) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(22) + 119));  /* sdl $6, 0x77($22) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(22) + 112));  /* sdr $6, 0x70($22) */
        ctx->SetS32(2, ctx->GetS32(2) + -736);
        // obj+0x7C = 0x004CFD20; this word is passed in r7 to sub_002806D8 below, and obj+0x114
        // gets the same value.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 124), ctx->GetU32(2));  /* sw r2, 0x7c(r22) */
        // Nine global words at 0x00490000 plus 0x2930, 0x2934, 0x2938, 0x2F40, 0x2940, 0x2F44,
        // 0x2918, 0x291C and 0x292C are handled alike. A slot that reads zero is filled by calling
        // sub_003C03B0 with a number in r4, passing its r2 to a second routine, and storing that
        // routine's r2 in the slot. A non-zero slot is left as it is, so each is created once and
        // reused by later runs.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10544)));  /* lw $3, 0x2930($16) */
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            // Slot already set: r3 already holds its value, and r16 is set back to the base.
            ctx->SetS32(16, 4784128);
        }
        else
        {
            // r4 = 16 for this slot; the nine slots pass 16, 16, 16, 16, 16, 16, 20, 32 and 140 in
            // order.
            ctx->SetU64(31, (ulong)(2897444));  /* 0x002C3624 */
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(2897452));  /* 0x002C362C */
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            // The value is stored and then reread, so r3 holds the slot's value on both paths
            // before it is copied into the object.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 10544), ctx->GetU32(2));  /* sw r2, 0x2930($16) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10544)));  /* lw $3, 0x2930($16) */
            ctx->SetS32(16, 4784128);
        }
        // The object stores run one slot behind the checks: obj+0x04 receives the 0x2930 value
        // while the 0x2934 slot is being tested.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10548)));  /* lw $2, 0x2934($16) */
        bool cond_2898450 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 4), ctx->GetU32(3));  /* sw r3, 0x4(r22) */
        if (!cond_2898450)
        {
            ctx->SetU64(31, (ulong)(2897484));  /* 0x002C364C */
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(2897492));  /* 0x002C3654 */
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // The value sub_003C03B0 returned in r2 is passed in r4 to this slot's own routine;
            // each slot uses a different routine, and its r2 is what gets stored.
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 10548), ctx->GetU32(2));  /* sw r2, 0x2934($16) */
        }
        // Rereads the 0x2934 slot whether or not it was just filled; obj+0x08 gets it next.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10548)));  /* lw $3, 0x2934($16) */
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10552)));  /* lw $2, 0x2938($16) */
        bool cond_2898540 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 8), ctx->GetU32(3));  /* sw r3, 0x8(r22) */
        if (!cond_2898540)
        {
            ctx->SetU64(31, (ulong)(2897524));  /* 0x002C3674 */
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(2897532));  /* 0x002C367C */
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 10552), ctx->GetU32(2));  /* sw r2, 0x2938($16) */
        }
        // The 0x2938 slot goes to obj+0x0C.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10552)));  /* lw $3, 0x2938($16) */
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12096)));  /* lw $2, 0x2f40($16) */
        bool cond_2898630 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 12), ctx->GetU32(3));  /* sw r3, 0xc(r22) */
        if (!cond_2898630)
        {
            ctx->SetU64(31, (ulong)(2897564));  /* 0x002C369C */
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(2897572));  /* 0x002C36A4 */
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12096), ctx->GetU32(2));  /* sw r2, 0x2f40($16) */
        }
        // The 0x2F40 slot goes to obj+0x10; that word is passed later in r4 to sub_002806D8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12096)));  /* lw $3, 0x2f40($16) */
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10560)));  /* lw $2, 0x2940($16) */
        bool cond_2898724 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 16), ctx->GetU32(3));  /* sw r3, 0x10($22) */
        if (!cond_2898724)
        {
            ctx->SetU64(31, (ulong)(2897604));  /* 0x002C36C4 */
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(2897612));  /* 0x002C36CC */
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 10560), ctx->GetU32(2));  /* sw r2, 0x2940($16) */
        }
        // The 0x2940 slot goes to obj+0x14.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10560)));  /* lw $3, 0x2940($16) */
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12100)));  /* lw $2, 0x2f44($16) */
        bool cond_2898818 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 20), ctx->GetU32(3));  /* sw r3, 0x14($22) */
        if (!cond_2898818)
        {
            ctx->SetU64(31, (ulong)(2897644));  /* 0x002C36EC */
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(2897652));  /* 0x002C36F4 */
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12100), ctx->GetU32(2));  /* sw r2, 0x2f44($16) */
        }
        // The 0x2F44 slot goes to obj+0x18.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12100)));  /* lw $3, 0x2f44($16) */
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10520)));  /* lw $2, 0x2918($16) */
        bool cond_2898912 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 24), ctx->GetU32(3));  /* sw r3, 0x18($22) */
        if (!cond_2898912)
        {
            ctx->SetU64(31, (ulong)(2897684));  /* 0x002C3714 */
            // This slot (0x2918) passes 20 instead of the 16 used by the first six.
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(2897692));  /* 0x002C371C */
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 10520), ctx->GetU32(2));  /* sw r2, 0x2918($16) */
        }
        // The 0x2918 slot goes to obj+0x1C.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10520)));  /* lw $3, 0x2918($16) */
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10524)));  /* lw $2, 0x291c($16) */
        bool cond_2899006 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 28), ctx->GetU32(3));  /* sw r3, 0x1c($22) */
        if (!cond_2899006)
        {
            ctx->SetU64(31, (ulong)(2897724));  /* 0x002C373C */
            // The 0x291C slot passes 32.
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(2897732));  /* 0x002C3744 */
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 10524), ctx->GetU32(2));  /* sw r2, 0x291c($16) */
        }
        // The 0x291C slot goes to obj+0x20.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10524)));  /* lw $3, 0x291c($16) */
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10540)));  /* lw $2, 0x292c($16) */
        bool cond_2899100 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 32), ctx->GetU32(3));  /* sw r3, 0x20($22) */
        if (!cond_2899100)
        {
            ctx->SetU64(31, (ulong)(2897764));  /* 0x002C3764 */
            // The last slot (0x292C) passes 140.
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(2897772));  /* 0x002C376C */
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 10540), ctx->GetU32(2));  /* sw r2, 0x292c($16) */
        }
        // r5 takes the 0x292C slot, which is stored at obj+0x24.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10540)));  /* lw $5, 0x292c($16) */
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        // Sixth record: r16 = 0x002E0790, with the source 0x004CFD30 (0x4D0000 − 720).
        ctx->SetS32(16, ctx->GetS32(2) + 1936);
        ctx->SetS32(7, ctx->GetS32(3) + -720);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(7) + 7));  /* ldl $9, 0x7($7) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)ctx->GetU32(7));  /* ldr $9, 0x0($7) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + 23));  /* sdl $9, 0x17($29) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(29) + 16));  /* sdr $9, 0x10($29) */
        ctx->SetS32(4, 1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 36), ctx->GetU32(5));  /* sw r5, 0x24(r22) */
        // obj+0x00 becomes 1 only now, after all nine global values are in the object; the test
        // before sub_002806D8 reads this word.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(22), ctx->GetU32(4));  /* sw r4, 0x0(r22) */
        bool cond_2899256 = ctx->GetU64(22) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(22));  /* sw r22, 0x8(r29) */
        if (!cond_2899256)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(2897848));  /* 0x002C37B8 */
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(16));  /* sw r16, 0xc(r29) */
            goto L5;
        }
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(0));  /* sw r0, 0x0(r29) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(16));  /* sw r16, 0xc(r29) */
        L5:
        ctx->SetS32(2, 5046272);
        // Seventh record: r16 = r18 + 1696 = 0x002E06A0, the same word 3 as the fourth record,
        // with the source 0x004CFD38. Meanwhile the sixth record is copied to obj+0xE4..0xF3.
        ctx->SetS32(16, ctx->GetS32(18) + 1696);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 7));  /* ldl $8, 0x7($29) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)ctx->GetU32(29));  /* ldr $8, 0x0($29) */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + 15));  /* ldl $9, 0xf($29) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(29) + 8));  /* ldr $9, 0x8($29) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(22) + 235));  /* sdl $8, 0xeb($22) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(22) + 228));  /* sdr $8, 0xe4($22) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(22) + 243));  /* sdl $9, 0xf3($22) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(22) + 236));  /* sdr $9, 0xec($22) */
        ctx->SetS32(8, ctx->GetS32(2) + -712);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(8) + 7));  /* ldl $5, 0x7($8) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(8));  /* ldr $5, 0x0($8) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 23));  /* sdl $5, 0x17($29) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 16));  /* sdr $5, 0x10($29) */
        bool cond_2899397 = ctx->GetU64(22) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(22));  /* sw r22, 0x8(r29) */
        if (!cond_2899397)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(2897948));  /* 0x002C381C */
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(16));  /* sw r16, 0xc(r29) */
            goto L6;
        }
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(0));  /* sw r0, 0x0(r29) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(16));  /* sw r16, 0xc(r29) */
        L6:
        ctx->SetS32(2, 5046272);
        // Eighth record: again r16 = 0x002E06A0, with the source 0x004CFD40; the seventh record is
        // copied to obj+0xF4..0x103.
        ctx->SetS32(16, ctx->GetS32(18) + 1696);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + 7));  /* ldl $9, 0x7($29) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)ctx->GetU32(29));  /* ldr $9, 0x0($29) */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 15));  /* ldl $3, 0xf($29) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 8));  /* ldr $3, 0x8($29) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(22) + 251));  /* sdl $9, 0xfb($22) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(22) + 244));  /* sdr $9, 0xf4($22) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(22) + 259));  /* sdl $3, 0x103($22) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(22) + 252));  /* sdr $3, 0xfc($22) */
        ctx->SetS32(9, ctx->GetS32(2) + -704);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(9) + 7));  /* ldl $6, 0x7($9) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)ctx->GetU32(9));  /* ldr $6, 0x0($9) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 23));  /* sdl $6, 0x17($29) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 16));  /* sdr $6, 0x10($29) */
        bool cond_2899537 = ctx->GetU64(22) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(22));  /* sw r22, 0x8(r29) */
        if (!cond_2899537)
        {
            // The same argument setup as the other record builds; r5 and r4 are only set in the
            // other order.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(2898048));  /* 0x002C3880 */
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(16));  /* sw r16, 0xc(r29) */
            goto L7;
        }
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(0));  /* sw r0, 0x0(r29) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(16));  /* sw r16, 0xc(r29) */
        L7:
        ctx->SetS32(3, ctx->GetS32(19) + -736);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7));  /* ldl $2, 0x7($29) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29));  /* ldr $2, 0x0($29) */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 15));  /* ldl $4, 0xf($29) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 8));  /* ldr $4, 0x8($29) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(22) + 267));  /* sdl $2, 0x10b($22) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(22) + 260));  /* sdr $2, 0x104($22) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(22) + 275));  /* sdl $4, 0x113($22) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(22) + 268));  /* sdr $4, 0x10c($22) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 276), ctx->GetU32(3));  /* sw r3, 0x114(r22) */
        // The sub_002806D8 step runs only when obj+0x00 is non-zero. r3 = obj+0x58 is set on both
        // paths and is used as r6 inside.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(22)));  /* lw $2, 0x0($22) */
        bool cond_2899627 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(22) + 88);
        if (!cond_2899627)
        {
            // r4 ends as 1 when obj+0x60 or obj+0x58 is non-zero, else 0. For example, with both
            // words zero the code jumps to L8 with r4 still 0 and skips the call.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));  /* lw $2, 0x8($3) */
            bool cond_2899603 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            if (!cond_2899603)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 88)));  /* lw $2, 0x58($22) */
                bool cond_2899608 = ctx->GetU64(2) == ctx->GetU64(0);
                if (cond_2899608)
                {
                    goto L8;
                }
            }
            ctx->SetS32(4, 1);
            L8:
            bool cond_2899621 = ctx->GetU64(4) == ctx->GetU64(0);
            // r5 = 75 is loaded before the test, so it is in place as the second argument when the
            // call runs.
            ctx->SetS32(5, 75);
            if (!cond_2899621)
            {
                // sub_002806D8 receives r4 = obj+0x10 (the 0x2F40 global), r5 = 75, r6 = obj+0x58
                // and r7 = obj+0x7C (0x004CFD20).
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 16)));  /* lw $4, 0x10($22) */
                ctx->SetU64(31, (ulong)(2898168));  /* 0x002C38F8 */
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 124)));  /* lw $7, 0x7c($22) */
                sub_002806D8(ctx, ram);
            }
        }
        // r16 = 0x005311B0 (0x530000 + 4528) is passed in turn to sub_003DA158, sub_003DA180 and
        // sub_003DA168; r17 starts at 0.
        ctx->SetS32(2, 5439488);
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(2) + 4528);
        ctx->SetU64(31, (ulong)(2898188));  /* 0x002C390C */
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DA158(ctx, ram);
        bool cond_2899672 = !(ctx->GetU64(2) == ctx->GetU64(0));
        if (cond_2899672)
        {
            ctx->SetU64(31, (ulong)(2898204));  /* 0x002C391C */
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DA180(ctx, ram);
            // The unsigned test 0 < r2 gives 1 for any non-zero r2. So r17 = 1 only when both
            // sub_003DA158 and sub_003DA180 returned non-zero.
            ctx->SetU64(17, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
        }
        bool cond_2899681 = ctx->GetU64(17) == ctx->GetU64(0);
        if (!cond_2899681)
        {
            ctx->SetU64(31, (ulong)(2898224));  /* 0x002C3930 */
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            // On this path a non-zero result from sub_002E0E08 stores 10 at obj+0x11C, while zero
            // leaves the earlier 4; both continue at L15 and skip the state routines.
            sub_002E0E08(ctx, ram);
            bool cond_2899692 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 10);
            if (cond_2899692) goto L15;
            // delaySlot_taken is fixed at 1: the store runs as the delay slot of an unconditional
            // MIPS jump, and then control goes to L15.
            int delaySlot_taken_2899700 = 1;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 284), ctx->GetU32(2));  /* sw r2, 0x11c(r22) */
            if (delaySlot_taken_2899700 != 0) { goto L15; }
        }
        ctx->SetU64(31, (ulong)(2898248));  /* 0x002C3948 */
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The result of sub_003DA168 in r3 picks the state. 1 uses the block after this if; 0 goes
        // to L9, 2 to L10 and 3 to the sub_002E0A70 block. A negative value or one above 3 goes to
        // L14.
        sub_003DA168(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, 1);
        bool cond_2899710 = ctx->GetU64(3) == ctx->GetU64(2);
        // A signed test, so a negative r3 also counts as below 2 and, not being 0, reaches L14.
        ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 2) ? 1 : 0));
        if (!cond_2899710)
        {
            bool cond_2899718 = ctx->GetU64(2) == ctx->GetU64(0);
            // r2 is loaded with 2 and then 3 as the comparands for the next two equality tests.
            ctx->SetS32(2, 2);
            if (!cond_2899718)
            {
                bool cond_2899724 = ctx->GetU64(3) == ctx->GetU64(0);
                if (cond_2899724) goto L9;
                goto L14;
            }
            bool cond_2899730 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 3);
            if (cond_2899730) goto L10;
            bool cond_2899737 = ctx->GetU64(3) == ctx->GetU64(2);
            if (!cond_2899737)
            {
                goto L14;
            }
            // State 3: sub_002C40B8 decides whether obj+0x120 and obj+0x124 are checked.
            ctx->SetU64(31, (ulong)(2898312));  /* 0x002C3988 */
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            sub_002C40B8(ctx, ram);
            bool cond_2899744 = ctx->GetU64(2) == ctx->GetU64(0);
            // A zero result stores code 0. A non-zero result stores 10 through L11 if either flag
            // word is non-zero, skipping sub_002E0A70; with both flag words zero it stores 0.
            if (cond_2899744)
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 284), ctx->GetU32(0));  /* sw r0, 0x11c(r22) */
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 288)));  /* lw $2, 0x120($22) */
                bool cond_2899756 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 10);
                if (cond_2899756) goto L11;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 292)));  /* lw $2, 0x124($22) */
                bool cond_2899761 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 10);
                if (cond_2899761) goto L11;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 284), ctx->GetU32(0));  /* sw r0, 0x11c(r22) */
            }
            ctx->SetU64(31, (ulong)(2898356));  /* 0x002C39B4 */
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            sub_002E0A70(ctx, ram);
            int delaySlot_taken_2899773 = 1;
            // r2 = 0x00510000 is loaded before jumping to L16, because L16 comes after L15, where
            // the other paths load it.
            ctx->SetS32(2, 5308416);
            if (delaySlot_taken_2899773 != 0) { goto L16; }
        }
        // State 1 follows the same shape: code 1 and sub_002E0B48, or code 10 through L11 when
        // sub_002C40B8 is non-zero and either flag word is set.
        ctx->SetU64(31, (ulong)(2898372));  /* 0x002C39C4 */
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        sub_002C40B8(ctx, ram);
        bool cond_2899780 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!cond_2899780)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 288)));  /* lw $2, 0x120($22) */
            bool cond_2899784 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 10);
            if (cond_2899784) goto L11;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 292)));  /* lw $2, 0x124($22) */
            bool cond_2899788 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 10);
            if (cond_2899788) goto L11;
            ctx->SetS32(2, 1);
        }
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)(2898420));  /* 0x002C39F4 */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 284), ctx->GetU32(2));  /* sw r2, 0x11c(r22) */
        sub_002E0B48(ctx, ram);
        int delaySlot_taken_2899795 = 1;
        ctx->SetS32(2, 5308416);
        if (delaySlot_taken_2899795 != 0) { goto L16; }
        // State 0: code 2 and sub_002E0C20, with the same code-10 escape through L11.
        L9:
        ctx->SetU64(31, (ulong)(2898436));  /* 0x002C3A04 */
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        sub_002C40B8(ctx, ram);
        bool cond_2899798 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 2);
        if (!cond_2899798)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 288)));  /* lw $2, 0x120($22) */
            bool cond_2899802 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 10);
            if (cond_2899802) goto L11;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 292)));  /* lw $2, 0x124($22) */
            bool cond_2899806 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 10);
            if (cond_2899806) goto L11;
            ctx->SetS32(2, 2);
        }
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)(2898484));  /* 0x002C3A34 */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 284), ctx->GetU32(2));  /* sw r2, 0x11c(r22) */
        sub_002E0C20(ctx, ram);
        int delaySlot_taken_2899813 = 1;
        ctx->SetS32(2, 5308416);
        if (delaySlot_taken_2899813 != 0) { goto L16; }
        // State 2: code 3 and sub_002E0998 through L13. A zero result from sub_002C40B8 goes
        // straight to L13 with r2 = 3, and with both flag words zero the path reaches L13 through
        // L12.
        L10:
        ctx->SetU64(31, (ulong)(2898500));  /* 0x002C3A44 */
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        sub_002C40B8(ctx, ram);
        bool cond_2899819 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 3);
        if (cond_2899819) goto L13;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 288)));  /* lw $2, 0x120($22) */
        bool cond_2899825 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 10);
        if (!cond_2899825)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 292)));  /* lw $2, 0x124($22) */
            bool cond_2899829 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 10);
            if (cond_2899829) goto L12;
        }
        // L11 stores code 10, held in r2, at obj+0x11C and goes to L15 without calling any state
        // routine.
        L11:
        int delaySlot_taken_2899834 = 1;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 284), ctx->GetU32(2));  /* sw r2, 0x11c(r22) */
        if (delaySlot_taken_2899834 != 0) { goto L15; }
        L12:
        ctx->SetS32(2, 3);
        L13:
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)(2898556));  /* 0x002C3A7C */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 284), ctx->GetU32(2));  /* sw r2, 0x11c(r22) */
        sub_002E0998(ctx, ram);
        int delaySlot_taken_2899848 = 1;
        ctx->SetS32(2, 5308416);
        if (delaySlot_taken_2899848 != 0) { goto L16; }
        // L14 handles the other states. It stores no code, calls sub_002E0CF8, and then writes
        // 0x3F800000, the single-precision bit pattern of 1.0, to obj+0x12C through FPU register
        // 0.
        L14:
        ctx->SetU64(31, (ulong)(2898572));  /* 0x002C3A8C */
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        sub_002E0CF8(ctx, ram);
        ctx->SetS32(1, unchecked((int)(1065353216)));
        ctx->SetFpuBits(0, ctx->GetU32(1));  /* mtc1 r1, $0 */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 300), ctx->GetFpuBits(0));  /* swc1 $0, 0x12c(r22) */
        // Paths ending at L15 load the 0x00510000 base here; the others loaded it before jumping
        // to L16.
        L15:
        ctx->SetS32(2, 5308416);
        L16:
        ctx->SetS32(4, 1);
        // Reads a pointer from 0x00514E9C (0x510000 + 20124) into r3 while r2 still holds the
        // base. r2 is then replaced by the object pointer as the return value.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20124)));  /* lw $3, 0x4e9c($2) */
        ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
        // Restores r16..r22 and r31 from the frame. r3 and r4 are not restored, so the store that
        // follows still uses the pointer just read and the value 1.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));  /* lq r16, 0xa0(r29) */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));  /* lq r17, 0x90(r29) */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));  /* lq r18, 0x80(r29) */
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));  /* lq r19, 0x70(r29) */
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));  /* lq r20, 0x60(r29) */
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));  /* lq r21, 0x50(r29) */
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));  /* lq r22, 0x40(r29) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));  /* ld r31, 0x30(r29) */
        // Stores 1 at offset 0x3A8 of the pointer read from 0x00514E9C.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 936), ctx->GetU32(4));  /* sw r4, 0x3a8(r3) */
        // Releases the 176-byte frame opened at entry.
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        // Hands the restored r31 to RuntimeDispatcher.OnReturn, standing for the jr $31 that ends
        // the routine.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  /* jr $31 */
        return;
    }

}
