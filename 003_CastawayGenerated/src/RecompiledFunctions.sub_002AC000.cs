/*
 * Initialises an object whose guest address arrives in A0 and returns that same address in V0. It
 * clears and seeds many fields, sets up two sub-blocks with the same layout 148 bytes apart, and
 * builds five 16-byte records on the stack that it copies into the object at offsets 40 to 119. It
 * then fills nine pointer slots at offsets 4 to 36 from global words under 0x00490000, creating
 * each global object the first time it is found empty. Most of the body is long series of calls
 * that pass one of those slot values, an address formed from 0x004D0000 plus a negative offset,
 * and a record or the word at offset 124. Each call in those series is skipped while the word at
 * offset 0 reads zero. The saved registers and Ra are spilled to a 224-byte frame on entry and
 * reloaded before RuntimeDispatcher.OnReturn resumes the guest.
 */
namespace Castaway.Generated;
using System.Runtime.Intrinsics;
using System.Numerics;
using Castaway.Core;

public static partial class RecompiledFunctions {
/// <summary>
/// ctx holds the emulated register file indexed by the constants below, and ram is the base of
/// guest memory that every Ps2Memory call addresses. The method takes its one argument in A0 and
/// leaves its result in V0, so callers see it only through those registers and the memory it
/// writes.
/// </summary>
public static unsafe void sub_002AC000(CpuContext* ctx, byte* ram) {
    // The indices follow the MIPS register numbering. 0 always reads as zero, 2–3 carry results,
    // 4–7 carry arguments and 8 is a temporary that also serves as a fifth argument below.
    const int Zero = 0, V0 = 2, V1 = 3, A0 = 4, A1 = 5, A2 = 6, A3 = 7, T0 = 8;
    // Registers 16–23 and 30 are the ones this method spills on entry and reloads on exit. That is
    // why it can keep the object pointer, field pointers and address bases in them across the many
    // calls that follow.
    const int S0 = 16, S1 = 17, S2 = 18, S3 = 19, S4 = 20, S5 = 21, S6 = 22, S7 = 23;
    // 29 is the stack pointer, lowered by 224 below, and 31 is the return address, set before
    // every call.
    const int Sp = 29, S8 = 30, Ra = 31;

    // When the dispatcher reports this entry address as handled, the method returns at once. In
    // that case no frame is built and no register or memory is touched here.
    if (RuntimeDispatcher.CheckEntry(0x002AC000u, ctx, ram)) return;

    // isZero is reused by every test in the body and always holds the result of the most recent
    // comparison with the zero register.
    bool isZero;
    // skipped records that the outer guard of a two-level block passed but its inner slot test
    // failed. The code after such a block uses it to decide whether V0 and V1 need reloading.
    bool skipped;

    // Reserves a 224-byte frame. The register save slots use sp+64 to sp+223. The bytes below them
    // hold the stack records (sp+0..15), the staged source bytes (sp+16 and sp+32) and three field
    // addresses parked at sp+48..59.
    ctx->SetS32(Sp, ctx->GetS32(Sp) + -224);
    // V1 becomes 0x004D0000 − 7720 = 0x004CE1D8: the high half is loaded first and the signed
    // offset added next. Every 0x004D0000-based address in this method is formed in the same two
    // steps.
    ctx->SetS32(V1, 0x004D0000);
    // Each saved register is written as a full 128-bit vector, so the reload at the end restores
    // all of its bits and not just the low 64.
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 80u, ctx->GetVec(S8));
    ctx->SetS32(V1, ctx->GetS32(V1) + -7720);
    // S8 takes the object address from A0; adding the zero register makes this a plain copy. Every
    // field offset below is relative to S8, and S8 is also copied to V0 as the result.
    ctx->SetU64(S8, ctx->GetU64(A0) + ctx->GetU64(Zero));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 208u, ctx->GetVec(S0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 192u, ctx->GetVec(S1));
    // V0, A1 and later V1 hold S8+368, S8+376 and S8+372. They are parked at sp+48, sp+56 and
    // sp+52 because these registers are overwritten before the second group of initialiser calls
    // needs the addresses again.
    ctx->SetS32(V0, ctx->GetS32(S8) + 368);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 176u, ctx->GetVec(S2));
    // S8+376 is the last of the five words S8+360..376 that the second group of sub_00261588 calls
    // receives.
    ctx->SetS32(A1, ctx->GetS32(S8) + 376);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 160u, ctx->GetVec(S3));
    ctx->SetS32(A2, 0x004D0000);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 144u, ctx->GetVec(S4));
    // A2 becomes 0x004D0000 − 6512 = 0x004CE690, written below to offset 144 of the first
    // sub-block.
    ctx->SetS32(A2, ctx->GetS32(A2) + -6512);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 128u, ctx->GetVec(S5));
    // S0 points at the first sub-block at S8+168. A second block seeded the same way starts at S1
    // = S8+316, 148 bytes further on; its word ranges (S8+408..448 versus S8+260..300) keep the
    // same 148-byte distance.
    ctx->SetS32(S0, ctx->GetS32(S8) + 168);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 112u, ctx->GetVec(S6));
    // A3 = 1 and T0 = −1 (line after next) are the values written to offsets 20 and 24 of the
    // first sub-block.
    ctx->SetS32(A3, 1);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(Sp) + 96u, ctx->GetVec(S7));
    ctx->SetS32(T0, -1);
    // Only the low 64 bits of Ra are saved, and only those are reloaded at the end.
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(Sp) + 64u, ctx->GetU64(Ra));
    // S4..S7 hold S8+212, 220, 224 and 228, the arguments for the first group of sub_00261588 and
    // sub_00261738 calls. S4 is copied into A0 straight away so the first sub_00261588 call needs
    // no further setup.
    ctx->SetS32(S4, ctx->GetS32(S8) + 212);
    // The 0x004CE1D8 address built in V1 is stored in the word at S8+132.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 132u, ctx->GetU32(V1));
    ctx->SetU64(A0, ctx->GetU64(S4) + ctx->GetU64(Zero));
    // This run of zero stores clears S8+0..24 and the first word of each 8-byte half of the five
    // record slots at S8+40..119. It also clears S8+120 and S8+128..164. S8+124 and S8+132 are not
    // zeroed here because they receive addresses instead.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8), ctx->GetU32(Zero));
    ctx->SetS32(V1, ctx->GetS32(S8) + 372);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 4u, ctx->GetU32(Zero));
    ctx->SetS32(S5, ctx->GetS32(S8) + 220);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 8u, ctx->GetU32(Zero));
    ctx->SetS32(S6, ctx->GetS32(S8) + 224);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 12u, ctx->GetU32(Zero));
    ctx->SetS32(S7, ctx->GetS32(S8) + 228);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 16u, ctx->GetU32(Zero));
    // S1 = S8+316 is the start of the second sub-block, and S3 = S8+360 (next assignment) is the
    // first argument of its initialiser group.
    ctx->SetS32(S1, ctx->GetS32(S8) + 316);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 20u, ctx->GetU32(Zero));
    ctx->SetS32(S3, ctx->GetS32(S8) + 360);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 24u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 48u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 40u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 64u, ctx->GetU32(Zero));
    // sp+48 receives S8+368. It is read back twice: once as A0 for sub_00261588 and once for
    // sub_00261738.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 48u, ctx->GetU32(V0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 56u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 52u, ctx->GetU32(V1));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 80u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 56u, ctx->GetU32(A1));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 72u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 96u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 88u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 112u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 104u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 120u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 128u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 136u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 140u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 144u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 148u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 152u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 156u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 160u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 164u, ctx->GetU32(Zero));
    // Offset 144 of the first sub-block gets the 0x004CE690 address. The second sub-block later
    // receives the same value at its own offset 144.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 144u, ctx->GetU32(A2));
    // S8+168 is offset 0 of the sub-block, so this clears its first word. Offsets 4..40 follow,
    // with 20 set to 1, 24 set to −1 and the rest cleared.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 168u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 4u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 8u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 12u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 20u, ctx->GetU32(A3));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 24u, ctx->GetU32(T0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 16u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 28u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 32u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 36u, ctx->GetU32(Zero));
    // Ra is loaded before every call with a return address inside this function. The first one is
    // 0x002AC000 + 292, and consecutive calls without code between them differ by 8, as in 2801956
    // then 2801964.
    ctx->SetU64(Ra, 2801956ul);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 40u, ctx->GetU32(Zero));
    // sub_00261588 runs five times on the consecutive words S8+212, 216, 220, 224 and 228. A0
    // already holds S8+212 from the earlier copy of S4, and the other four addresses come from S8
    // or S5..S7.
    sub_00261588(ctx, ram);
    ctx->SetU64(Ra, 2801964ul);
    ctx->SetS32(A0, ctx->GetS32(S8) + 216);
    sub_00261588(ctx, ram);
    ctx->SetU64(Ra, 2801972ul);
    ctx->SetU64(A0, ctx->GetU64(S5) + ctx->GetU64(Zero));
    sub_00261588(ctx, ram);
    ctx->SetU64(Ra, 2801980ul);
    ctx->SetU64(A0, ctx->GetU64(S6) + ctx->GetU64(Zero));
    sub_00261588(ctx, ram);
    ctx->SetU64(Ra, 2801988ul);
    ctx->SetU64(A0, ctx->GetU64(S7) + ctx->GetU64(Zero));
    sub_00261588(ctx, ram);
    // Offsets 64..90 of the first sub-block are cleared. The writes at 88 and 90 are 16-bit, so
    // bytes 64 through 91 end up zero.
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(S0) + 90u, (ushort)ctx->GetU32(Zero));
    ctx->SetS32(S2, 0x004D0000);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 64u, ctx->GetU32(Zero));
    // S2 = 0x004D0000 − 28464 is the second argument to every sub_00261738 call in both groups.
    // Keeping it in S2 lets all eight calls reuse it without recomputing the address.
    ctx->SetS32(S2, ctx->GetS32(S2) + -28464);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 68u, ctx->GetU32(Zero));
    ctx->SetU64(A0, ctx->GetU64(S4) + ctx->GetU64(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 72u, ctx->GetU32(Zero));
    ctx->SetU64(A1, ctx->GetU64(S2) + ctx->GetU64(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 76u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 80u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 84u, ctx->GetU32(Zero));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(S0) + 88u, (ushort)ctx->GetU32(Zero));
    // The words at S8+260..300, in steps of 8, are cleared before the first sub_00261738 call.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 268u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 260u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 284u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 276u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 300u, ctx->GetU32(Zero));
    ctx->SetU64(Ra, 2802064ul);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 292u, ctx->GetU32(Zero));
    // sub_00261738 runs on S8+212, 220, 224 and 228 with A1 = S2. S8+216, which did get a
    // sub_00261588 call, is not passed to it.
    sub_00261738(ctx, ram);
    ctx->SetU64(A0, ctx->GetU64(S5) + ctx->GetU64(Zero));
    ctx->SetU64(Ra, 2802076ul);
    ctx->SetU64(A1, ctx->GetU64(S2) + ctx->GetU64(Zero));
    sub_00261738(ctx, ram);
    ctx->SetU64(A0, ctx->GetU64(S6) + ctx->GetU64(Zero));
    ctx->SetU64(Ra, 2802088ul);
    ctx->SetU64(A1, ctx->GetU64(S2) + ctx->GetU64(Zero));
    sub_00261738(ctx, ram);
    ctx->SetU64(A1, ctx->GetU64(S2) + ctx->GetU64(Zero));
    ctx->SetU64(Ra, 2802100ul);
    ctx->SetU64(A0, ctx->GetU64(S7) + ctx->GetU64(Zero));
    sub_00261738(ctx, ram);
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, 1);
    ctx->SetS32(V0, ctx->GetS32(V0) + -6512);
    ctx->SetS32(A1, -1);
    // The second sub-block at S1 = S8+316 is seeded exactly like the first. Offset 144 gets the
    // 0x004CE690 address, 20 gets 1 and 24 gets −1, and the write to S8+316 clears its offset 0.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 144u, ctx->GetU32(V0));
    ctx->SetU64(A0, ctx->GetU64(S3) + ctx->GetU64(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 316u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 20u, ctx->GetU32(V1));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 24u, ctx->GetU32(A1));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 4u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 8u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 12u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 16u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 28u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 32u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 36u, ctx->GetU32(Zero));
    ctx->SetU64(Ra, 2802172ul);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 40u, ctx->GetU32(Zero));
    // The first call takes S3 = S8+360. The next four take S8+364 and the three parked addresses
    // S8+368, 372 and 376. Both groups therefore begin 44 bytes past their block start (212 − 168
    // = 360 − 316).
    sub_00261588(ctx, ram);
    ctx->SetU64(Ra, 2802180ul);
    ctx->SetS32(A0, ctx->GetS32(S8) + 364);
    sub_00261588(ctx, ram);
    ctx->SetU64(Ra, 2802188ul);
    // The parked value is reloaded because V0, V1 and A1 have been overwritten since they were
    // computed.
    ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 48u));
    sub_00261588(ctx, ram);
    ctx->SetU64(Ra, 2802196ul);
    ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 52u));
    sub_00261588(ctx, ram);
    ctx->SetU64(Ra, 2802204ul);
    ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 56u));
    sub_00261588(ctx, ram);
    // Offsets 64..91 of the second sub-block are cleared just as in the first.
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(S1) + 90u, (ushort)ctx->GetU32(Zero));
    ctx->SetU64(A0, ctx->GetU64(S3) + ctx->GetU64(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 64u, ctx->GetU32(Zero));
    ctx->SetU64(A1, ctx->GetU64(S2) + ctx->GetU64(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 68u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 72u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 76u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 80u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S1) + 84u, ctx->GetU32(Zero));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(S1) + 88u, (ushort)ctx->GetU32(Zero));
    // The words at S8+408..448 in steps of 8 are cleared, 148 bytes past the matching range of the
    // first sub-block.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 416u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 408u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 432u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 424u, ctx->GetU32(Zero));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 448u, ctx->GetU32(Zero));
    ctx->SetU64(Ra, 2802272ul);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 440u, ctx->GetU32(Zero));
    // Second sub_00261738 group: S8+360, 368, 372 and 376 with A1 = S2. As in the first group, the
    // +4 word of the range (S8+364) is left out.
    sub_00261738(ctx, ram);
    ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 48u));
    ctx->SetU64(Ra, 2802284ul);
    ctx->SetU64(A1, ctx->GetU64(S2) + ctx->GetU64(Zero));
    sub_00261738(ctx, ram);
    ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 52u));
    ctx->SetU64(Ra, 2802296ul);
    ctx->SetU64(A1, ctx->GetU64(S2) + ctx->GetU64(Zero));
    sub_00261738(ctx, ram);
    ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Sp) + 56u));
    ctx->SetU64(Ra, 2802308ul);
    ctx->SetU64(A1, ctx->GetU64(S2) + ctx->GetU64(Zero));
    sub_00261738(ctx, ram);
    ctx->SetU64(Ra, 2802316ul);
    ctx->SetS32(A0, ctx->GetS32(S8) + 468);
    // sub_00272230 is called with S8+468 as its only visible argument.
    sub_00272230(ctx, ram);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 628u, ctx->GetU32(Zero));
    // sub_003C03B0 is called with one value in A0 (3488 here, and 16, 20, 32 or 140 below). Its V0
    // result goes straight into A0 of a second routine, and that routine's V0 is what gets stored,
    // here at S8+640.
    ctx->SetS32(A0, 3488);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 632u, ctx->GetU32(Zero));
    ctx->SetU64(Ra, 2802336ul);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 636u, ctx->GetU32(Zero));
    sub_003C03B0(ctx, ram);
    ctx->SetU64(Ra, 2802344ul);
    ctx->SetU64(A0, ctx->GetU64(V0) + ctx->GetU64(Zero));
    sub_002CC038(ctx, ram);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 640u, ctx->GetU32(V0));
    ctx->SetS32(A0, 0x004D0000);
    ctx->SetS32(V0, 0x002C0000);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 644u, ctx->GetU32(Zero));
    // S1 = 0x002C0000 − 5480 becomes the last word (sp+12) of the first stack record. Each later
    // record uses a value 120 higher: −5360, −5240, −5120 and −5000.
    ctx->SetS32(S1, ctx->GetS32(V0) + -5480);
    ctx->SetS32(V1, 0x004A0000);
    ctx->SetS32(V0, ctx->GetS32(A0) + -13680);
    // LoadDoubleLeft at +7 and LoadDoubleRight at +0 together read the 8 bytes at 0x004D0000 −
    // 13680 into register 6 without needing 8-byte alignment. The StoreDouble pair then writes
    // them to sp+16..23 the same way.
    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(V0) + 7u);
    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(V0));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(Sp) + 23u);
    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(Sp) + 16u);
    // S0 = sp+16 is the staging slot whose address is passed as A1 to sub_00463750. The third to
    // fifth records stage their bytes there too.
    ctx->SetS32(S0, ctx->GetS32(Sp) + 16);
    // 4294940720 is −26576 as an unsigned 32-bit value. The target is therefore 0x004A0000 − 26576
    // = 0x00499830, a global word that receives the object address.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(V1) + 4294940720u, ctx->GetU32(S8));
    isZero = ctx->GetU64(S8) == ctx->GetU64(Zero);
    // sp+8 gets the object address on both paths, and the test before it compares all 64 bits of
    // S8 with zero.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 8u, ctx->GetU32(S8));
    // In the non-zero branch sub_00463750 gets A0 = sp, A1 = sp+16 and A2 = 8, and sp+12 is set
    // afterwards. In the zero branch only sp+0 is cleared before sp+12 is set. Either way the
    // record ends with S8 at +8 and S1 at +12.
    if (!isZero) {
        ctx->SetU64(A0, ctx->GetU64(Sp) + ctx->GetU64(Zero));
        ctx->SetU64(A1, ctx->GetU64(S0) + ctx->GetU64(Zero));
        ctx->SetU64(Ra, 2802420ul);
        ctx->SetS32(A2, 8);
        sub_00463750(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 12u, ctx->GetU32(S1));
    } else {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp), ctx->GetU32(Zero));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 12u, ctx->GetU32(S1));
    }

    ctx->SetS32(V0, 0x002C0000);
    ctx->SetS32(V1, 0x004D0000);
    ctx->SetS32(S1, ctx->GetS32(V0) + -5360);
    // The 16-byte record at sp..sp+15 is copied through registers 4 and 6 into S8+40..55. This
    // must happen before the next record writes sp+8 and sp+12 again.
    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(Sp) + 7u);
    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(Sp));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(Sp) + 15u);
    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(Sp) + 8u);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(S8) + 47u);
    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(S8) + 40u);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(S8) + 55u);
    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(S8) + 48u);
    // This record stages its source bytes, read from 0x004D0000 − 13672, at sp+32 instead of
    // sp+16. A1 is pointed there, and A0 and A2 are still set inside the branch.
    ctx->SetS32(A1, ctx->GetS32(Sp) + 32);
    ctx->SetS32(A3, ctx->GetS32(V1) + -13672);
    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(A3) + 7u);
    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(A3));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(Sp) + 39u);
    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(Sp) + 32u);
    // The same zero test and record build repeat for the second record, with S1 = 0x002C0000 −
    // 5360 as its last word.
    isZero = ctx->GetU64(S8) == ctx->GetU64(Zero);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 8u, ctx->GetU32(S8));
    if (!isZero) {
        ctx->SetU64(A0, ctx->GetU64(Sp) + ctx->GetU64(Zero));
        ctx->SetU64(Ra, 2802524ul);
        ctx->SetS32(A2, 8);
        sub_00463750(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 12u, ctx->GetU32(S1));
    } else {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp), ctx->GetU32(Zero));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 12u, ctx->GetU32(S1));
    }

    ctx->SetS32(V0, 0x002C0000);
    ctx->SetS32(V1, 0x004D0000);
    ctx->SetS32(S1, ctx->GetS32(V0) + -5240);
    // The second record is copied into S8+56..71 through registers 8 and 4.
    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(Sp) + 7u);
    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(Sp));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(Sp) + 15u);
    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(Sp) + 8u);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(S8) + 63u);
    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(S8) + 56u);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(S8) + 71u);
    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(S8) + 64u);
    // The source bytes for the third record come from 0x004D0000 − 13664 and are staged at sp+16,
    // whose address S0 still holds.
    ctx->SetS32(A0, ctx->GetS32(V1) + -13664);
    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(A0) + 7u);
    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(A0));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(Sp) + 23u);
    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(Sp) + 16u);
    isZero = ctx->GetU64(S8) == ctx->GetU64(Zero);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 8u, ctx->GetU32(S8));
    if (!isZero) {
        ctx->SetU64(A0, ctx->GetU64(Sp) + ctx->GetU64(Zero));
        ctx->SetU64(A1, ctx->GetU64(S0) + ctx->GetU64(Zero));
        ctx->SetU64(Ra, 2802628ul);
        ctx->SetS32(A2, 8);
        sub_00463750(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 12u, ctx->GetU32(S1));
    } else {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp), ctx->GetU32(Zero));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 12u, ctx->GetU32(S1));
    }

    ctx->SetS32(V0, 0x002C0000);
    ctx->SetS32(V1, 0x004D0000);
    ctx->SetS32(S1, ctx->GetS32(V0) + -5120);
    // The third record is copied into S8+72..87 through registers 5 and 6.
    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(Sp) + 7u);
    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(Sp));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(Sp) + 15u);
    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(Sp) + 8u);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(S8) + 79u);
    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(S8) + 72u);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(S8) + 87u);
    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(S8) + 80u);
    // A2 briefly holds 0x004D0000 − 24880 as the source of the staged bytes. In the non-zero
    // branch it is then overwritten with 8 before the call.
    ctx->SetS32(A2, ctx->GetS32(V1) + -24880);
    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(A2) + 7u);
    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(A2));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(Sp) + 23u);
    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(Sp) + 16u);
    isZero = ctx->GetU64(S8) == ctx->GetU64(Zero);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 8u, ctx->GetU32(S8));
    if (!isZero) {
        ctx->SetU64(A0, ctx->GetU64(Sp) + ctx->GetU64(Zero));
        ctx->SetU64(A1, ctx->GetU64(S0) + ctx->GetU64(Zero));
        ctx->SetU64(Ra, 2802732ul);
        ctx->SetS32(A2, 8);
        sub_00463750(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 12u, ctx->GetU32(S1));
    } else {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp), ctx->GetU32(Zero));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 12u, ctx->GetU32(S1));
    }

    ctx->SetS32(V0, 0x002C0000);
    ctx->SetS32(V1, 0x004D0000);
    ctx->SetS32(S1, ctx->GetS32(V0) + -5000);
    // The fourth record is copied into S8+88..103 through registers 7 and 8. Its second half
    // places the object address at S8+96.
    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(Sp) + 7u);
    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(Sp));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(Sp) + 15u);
    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(Sp) + 8u);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(S8) + 95u);
    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(S8) + 88u);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(S8) + 103u);
    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(S8) + 96u);
    // The fifth record's source bytes come from 0x004D0000 − 28408 and are staged at sp+16.
    ctx->SetS32(V0, ctx->GetS32(V1) + -28408);
    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(V0) + 7u);
    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(V0));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(Sp) + 23u);
    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(Sp) + 16u);
    isZero = ctx->GetU64(S8) == ctx->GetU64(Zero);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 8u, ctx->GetU32(S8));
    if (!isZero) {
        // A1 is set before A0 here, but both are ready before the call, so the order has no
        // effect.
        ctx->SetU64(A1, ctx->GetU64(S0) + ctx->GetU64(Zero));
        ctx->SetU64(A0, ctx->GetU64(Sp) + ctx->GetU64(Zero));
        ctx->SetU64(Ra, 2802836ul);
        ctx->SetS32(A2, 8);
        sub_00463750(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 12u, ctx->GetU32(S1));
    } else {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp), ctx->GetU32(Zero));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Sp) + 12u, ctx->GetU32(S1));
    }

    ctx->SetS32(V0, 0x004D0000);
    // S0 switches to 0x00490000, the base of the nine global words read below. The fifth record is
    // copied into S8+104..119 by the pairs that follow.
    ctx->SetS32(S0, 0x00490000);
    ctx->SetS32(V0, ctx->GetS32(V0) + -13656);
    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(Sp) + 7u);
    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(Sp));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(Sp) + 15u);
    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(Sp) + 8u);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(S8) + 111u);
    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(S8) + 104u);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(S8) + 119u);
    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(S8) + 112u);
    // S8+124 gets 0x004D0000 − 13656, the same address later passed to sub_00279B18. Many calls
    // below pass the word read back from S8+124 as A3.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 124u, ctx->GetU32(V0));
    // Each global word is created on first use. When it reads 0, sub_003C03B0 and a second routine
    // run and the result is stored back, so a later run of this method reuses the stored object.
    // Global 10544 is handled first.
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 10544u));
    // This first slot tests V1 directly instead of through isZero. Both branches reload S0 with
    // 0x00490000 and leave the slot's current value in V1.
    if (ctx->GetU64(V1) != ctx->GetU64(Zero)) {
        ctx->SetS32(S0, 0x00490000);
    } else {
        ctx->SetU64(Ra, 2802920ul);
        ctx->SetS32(A0, 16);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(Ra, 2802928ul);
        ctx->SetU64(A0, ctx->GetU64(V0) + ctx->GetU64(Zero));
        sub_0027B220(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 10544u, ctx->GetU32(V0));
        ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 10544u));
        ctx->SetS32(S0, 0x00490000);
    }
    // Each slot value reaches the object one step late, after the next global has been read. S8+4
    // gets global 10544 here, S8+8 gets 10548 in the next block, and so on up to S8+36.
    ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 10548u));
    isZero = ctx->GetU64(V0) == ctx->GetU64(Zero);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 4u, ctx->GetU32(V1));
    if (isZero) {
        ctx->SetU64(Ra, 2802960ul);
        ctx->SetS32(A0, 16);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(Ra, 2802968ul);
        ctx->SetU64(A0, ctx->GetU64(V0) + ctx->GetU64(Zero));
        sub_0027B500(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 10548u, ctx->GetU32(V0));
    }
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 10548u));
    ctx->SetS32(S0, 0x00490000);
    // Global 10552 follows the same create-if-zero pattern with a 16 passed to sub_003C03B0.
    // Global 10548 is stored into S8+8 in this block.
    ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 10552u));
    isZero = ctx->GetU64(V0) == ctx->GetU64(Zero);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 8u, ctx->GetU32(V1));
    if (isZero) {
        ctx->SetU64(Ra, 2803000ul);
        ctx->SetS32(A0, 16);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(Ra, 2803008ul);
        ctx->SetU64(A0, ctx->GetU64(V0) + ctx->GetU64(Zero));
        sub_0027B8D8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 10552u, ctx->GetU32(V0));
    }
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 10552u));
    ctx->SetS32(S0, 0x00490000);
    // Global 12096 comes next and later reaches S8+16; sub_002806D8 uses that slot.
    ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 12096u));
    isZero = ctx->GetU64(V0) == ctx->GetU64(Zero);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 12u, ctx->GetU32(V1));
    if (isZero) {
        ctx->SetU64(Ra, 2803040ul);
        ctx->SetS32(A0, 16);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(Ra, 2803048ul);
        ctx->SetU64(A0, ctx->GetU64(V0) + ctx->GetU64(Zero));
        sub_00280568(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 12096u, ctx->GetU32(V0));
    }
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 12096u));
    ctx->SetS32(S0, 0x00490000);
    // Global 10560 is checked here, and global 12096 is stored into S8+16.
    ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 10560u));
    isZero = ctx->GetU64(V0) == ctx->GetU64(Zero);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 16u, ctx->GetU32(V1));
    if (isZero) {
        ctx->SetU64(Ra, 2803080ul);
        ctx->SetS32(A0, 16);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(Ra, 2803088ul);
        ctx->SetU64(A0, ctx->GetU64(V0) + ctx->GetU64(Zero));
        sub_0027C2A8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 10560u, ctx->GetU32(V0));
    }
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 10560u));
    ctx->SetS32(S0, 0x00490000);
    // Global 12100 is checked here, and global 10560 is stored into S8+20.
    ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 12100u));
    isZero = ctx->GetU64(V0) == ctx->GetU64(Zero);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 20u, ctx->GetU32(V1));
    if (isZero) {
        ctx->SetU64(Ra, 2803120ul);
        ctx->SetS32(A0, 16);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(Ra, 2803128ul);
        ctx->SetU64(A0, ctx->GetU64(V0) + ctx->GetU64(Zero));
        sub_00280950(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 12100u, ctx->GetU32(V0));
    }
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 12100u));
    ctx->SetS32(S0, 0x00490000);
    // Global 10520 is checked here, and global 12100 is stored into S8+24. When 10520 is empty, 20
    // rather than 16 is passed to sub_003C03B0.
    ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 10520u));
    isZero = ctx->GetU64(V0) == ctx->GetU64(Zero);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 24u, ctx->GetU32(V1));
    if (isZero) {
        ctx->SetU64(Ra, 2803160ul);
        ctx->SetS32(A0, 20);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(Ra, 2803168ul);
        ctx->SetU64(A0, ctx->GetU64(V0) + ctx->GetU64(Zero));
        sub_0027A020(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 10520u, ctx->GetU32(V0));
    }
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 10520u));
    ctx->SetS32(S0, 0x00490000);
    // Global 10524 is checked here and gets 32 when empty. Global 10520 is stored into S8+28, the
    // slot the sub_0027A1D0 calls test.
    ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 10524u));
    isZero = ctx->GetU64(V0) == ctx->GetU64(Zero);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 28u, ctx->GetU32(V1));
    if (isZero) {
        ctx->SetU64(Ra, 2803200ul);
        ctx->SetS32(A0, 32);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(Ra, 2803208ul);
        ctx->SetU64(A0, ctx->GetU64(V0) + ctx->GetU64(Zero));
        sub_00272B68(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 10524u, ctx->GetU32(V0));
    }
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 10524u));
    ctx->SetS32(S0, 0x00490000);
    // Global 10540 is checked here and gets 140 when empty. Global 10524 is stored into S8+32.
    ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 10540u));
    isZero = ctx->GetU64(V0) == ctx->GetU64(Zero);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 32u, ctx->GetU32(V1));
    if (isZero) {
        ctx->SetU64(Ra, 2803240ul);
        ctx->SetS32(A0, 140);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(Ra, 2803248ul);
        ctx->SetU64(A0, ctx->GetU64(V0) + ctx->GetU64(Zero));
        sub_00273678(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0) + 10540u, ctx->GetU32(V0));
    }
    // The last cached value, global 10540, goes to S8+36 through A0. The sub_0027ADE8 calls use
    // that slot.
    ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 10540u));
    ctx->SetS32(V0, 1);
    // S8+0, cleared at the start, becomes 1 here. Every block in the call series below reads it
    // again and skips its call when it is 0.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8), ctx->GetU32(V0));
    // A0 ends as 1 when the word at S8+96 or the one at S8+88 of the fourth record is non-zero,
    // and stays 0 when both are zero. S8+96 holds the low word of the object address copied with
    // that record.
    ctx->SetS32(V1, ctx->GetS32(S8) + 88);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 36u, ctx->GetU32(A0));
    ctx->SetU64(A2, ctx->GetU64(V1) + ctx->GetU64(Zero));
    ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V1) + 8u));
    bool hasValue = ctx->GetU64(V0) != ctx->GetU64(Zero);
    ctx->SetU64(A0, ctx->GetU64(Zero) + ctx->GetU64(Zero));
    if (!hasValue) {
        ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 88u));
        hasValue = ctx->GetU64(V0) != ctx->GetU64(Zero);
    }
    if (hasValue) {
        ctx->SetS32(A0, 1);
    }
    isZero = ctx->GetU64(A0) == ctx->GetU64(Zero);
    ctx->SetS32(V0, 0x004D0000);
    // When A0 is set, sub_002806D8 receives the slot S8+16 value, the constant 25, A2 = S8+88
    // (still in A2 from the record check) and A3 = the word at S8+124.
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 16u));
        ctx->SetS32(A1, 25);
        ctx->SetU64(Ra, 2803328ul);
        ctx->SetS32(A3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 124u));
        sub_002806D8(ctx, ram);
        ctx->SetS32(V0, 0x004D0000);
    }

    // First series: 22 calls to sub_0027B380. Each passes A0 = slot S8+4, A1 = 0x004D0000 plus an
    // offset from −13640 up to −13224, and A2 = S8+40, the first record. The flag and the slot are
    // read again for each call.
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    // For example, 0x004D0000 + (−13640) = 0x004CCAB8 is the address passed to the first call.
    ctx->SetS32(A1, ctx->GetS32(V0) + -13640);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 4u));
        ctx->SetU64(Ra, 2803356ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 40);
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13624);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 4u));
        ctx->SetU64(Ra, 2803384ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 40);
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13608);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 4u));
        ctx->SetU64(Ra, 2803412ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 40);
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13592);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 4u));
        ctx->SetU64(Ra, 2803440ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 40);
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13576);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 4u));
        ctx->SetU64(Ra, 2803468ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 40);
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    // S7 keeps 0x004D0000 so the second series can rebuild 0x004D0000 − 13560 without loading the
    // high half again. S6, S5, S3, S1, S0, S2 and S4 are loaded the same way below, for −13520,
    // −13344, −13304, −13288, −13272, −13248 and −13224.
    ctx->SetU64(S7, ctx->GetU64(V0) + ctx->GetU64(Zero));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13560);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 4u));
        ctx->SetU64(Ra, 2803500ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 40);
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13544);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 4u));
        ctx->SetU64(Ra, 2803528ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 40);
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    // S6 = 0x004D0000 pairs with offset −13520, which the second series passes again.
    ctx->SetU64(S6, ctx->GetU64(V0) + ctx->GetU64(Zero));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13520);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 4u));
        ctx->SetU64(Ra, 2803560ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 40);
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13504);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 4u));
        ctx->SetU64(Ra, 2803588ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 40);
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13480);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 4u));
        ctx->SetU64(Ra, 2803616ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 40);
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13464);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 4u));
        ctx->SetU64(Ra, 2803644ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 40);
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13440);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 4u));
        ctx->SetU64(Ra, 2803672ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 40);
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13416);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 4u));
        ctx->SetU64(Ra, 2803700ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 40);
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13392);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 4u));
        ctx->SetU64(Ra, 2803728ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 40);
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13368);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 4u));
        ctx->SetU64(Ra, 2803756ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 40);
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    // S5 = 0x004D0000 pairs with offset −13344, reused in the second series.
    ctx->SetU64(S5, ctx->GetU64(V0) + ctx->GetU64(Zero));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13344);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 4u));
        ctx->SetU64(Ra, 2803788ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 40);
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13320);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 4u));
        ctx->SetU64(Ra, 2803816ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 40);
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    // S3, S1, S0, S2 and S4 in the next blocks each keep 0x004D0000 for an offset that the second
    // series repeats.
    ctx->SetU64(S3, ctx->GetU64(V0) + ctx->GetU64(Zero));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13304);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 4u));
        ctx->SetU64(Ra, 2803848ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 40);
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    ctx->SetU64(S1, ctx->GetU64(V0) + ctx->GetU64(Zero));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13288);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 4u));
        ctx->SetU64(Ra, 2803880ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 40);
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    ctx->SetU64(S0, ctx->GetU64(V0) + ctx->GetU64(Zero));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13272);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 4u));
        ctx->SetU64(Ra, 2803912ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 40);
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    ctx->SetU64(S2, ctx->GetU64(V0) + ctx->GetU64(Zero));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13248);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 4u));
        ctx->SetU64(Ra, 2803944ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 40);
        sub_0027B380(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    ctx->SetU64(S4, ctx->GetU64(V0) + ctx->GetU64(Zero));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13224);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 4u));
        ctx->SetU64(Ra, 2803976ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 40);
        sub_0027B380(ctx, ram);
    }

    // Second series: 21 calls to sub_0027B660, with A0 = slot S8+8 and A2 = S8+56, the second
    // record. Twelve of its addresses repeat ones from the first series, and nine are new.
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13208);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 8u));
        ctx->SetU64(Ra, 2804004ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 56);
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13184);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 8u));
        ctx->SetU64(Ra, 2804032ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 56);
        sub_0027B660(ctx, ram);
    }
    // A3 and T0 only hold 0x004D0000 to form the address. In this series they do not carry the
    // S8+124 word or a fifth argument.
    ctx->SetS32(A3, 0x004D0000);
    ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V0) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(A3) + -13624);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 8u));
        ctx->SetU64(Ra, 2804060ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 56);
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(T0, 0x004D0000);
    ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V0) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(T0) + -13592);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 8u));
        ctx->SetU64(Ra, 2804088ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 56);
        sub_0027B660(ctx, ram);
        // The flag is read again only after a call. When the call was skipped, V0 already holds 0,
        // so the next test still skips without another read.
        ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    }
    isZero = ctx->GetU64(V0) == ctx->GetU64(Zero);
    // A1 reuses S7 = 0x004D0000 and so gets the same address as the sixth call of the first
    // series.
    ctx->SetS32(A1, ctx->GetS32(S7) + -13560);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 8u));
        ctx->SetU64(Ra, 2804112ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 56);
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V0) == ctx->GetU64(Zero);
    // S6 rebuilds the −13520 address, matching the eighth call of the first series.
    ctx->SetS32(A1, ctx->GetS32(S6) + -13520);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 8u));
        ctx->SetU64(Ra, 2804136ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 56);
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13160);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 8u));
        ctx->SetU64(Ra, 2804164ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 56);
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13144);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 8u));
        ctx->SetU64(Ra, 2804192ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 56);
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13128);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 8u));
        ctx->SetU64(Ra, 2804220ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 56);
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V0) == ctx->GetU64(Zero);
    // S0, still 0x004D0000 from the first series, rebuilds the −13272 address.
    ctx->SetS32(A1, ctx->GetS32(S0) + -13272);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 8u));
        ctx->SetU64(Ra, 2804244ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 56);
        sub_0027B660(ctx, ram);
        ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    }
    isZero = ctx->GetU64(V0) == ctx->GetU64(Zero);
    // S1 gives −13288; the order of these repeated addresses differs from the first series.
    ctx->SetS32(A1, ctx->GetS32(S1) + -13288);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 8u));
        ctx->SetU64(Ra, 2804268ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 56);
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(V1, 0x004D0000);
    ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V0) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V1) + -13480);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 8u));
        ctx->SetU64(Ra, 2804296ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 56);
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(A0, 0x004D0000);
    ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V0) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(A0) + -13464);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 8u));
        ctx->SetU64(Ra, 2804324ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 56);
        sub_0027B660(ctx, ram);
        ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    }
    isZero = ctx->GetU64(V0) == ctx->GetU64(Zero);
    // S3 and, in the next block, S5 rebuild −13304 and −13344. The flag is again carried in V0
    // across those two blocks.
    ctx->SetS32(A1, ctx->GetS32(S3) + -13304);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 8u));
        ctx->SetU64(Ra, 2804348ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 56);
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V0) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(S5) + -13344);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 8u));
        ctx->SetU64(Ra, 2804372ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 56);
        sub_0027B660(ctx, ram);
        ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    }
    isZero = ctx->GetU64(V0) == ctx->GetU64(Zero);
    // S2 gives −13248, a repeat of the twenty-first call of the first series.
    ctx->SetS32(A1, ctx->GetS32(S2) + -13248);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 8u));
        ctx->SetU64(Ra, 2804396ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 56);
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    // S0 is loaded with 0x004D0000 again, and the sub_0027A1D0 block reuses it for the −13112
    // address.
    ctx->SetU64(S0, ctx->GetU64(V0) + ctx->GetU64(Zero));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13112);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 8u));
        ctx->SetU64(Ra, 2804428ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 56);
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13088);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 8u));
        ctx->SetU64(Ra, 2804456ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 56);
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13064);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 8u));
        ctx->SetU64(Ra, 2804484ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 56);
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13048);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 8u));
        ctx->SetU64(Ra, 2804512ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 56);
        sub_0027B660(ctx, ram);
    }
    ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V0) == ctx->GetU64(Zero);
    // S4 gives −13224, the last address of the first series, which closes the second series.
    ctx->SetS32(A1, ctx->GetS32(S4) + -13224);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 8u));
        ctx->SetU64(Ra, 2804536ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 56);
        sub_0027B660(ctx, ram);
    }

    // Third series: 10 calls to sub_0027BA38, with A0 = slot S8+12, A2 = S8+72 (the third record)
    // and addresses from −13024 to −12808. Each block loads its base into V0 afresh.
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13024);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 12u));
        ctx->SetU64(Ra, 2804564ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 72);
        sub_0027BA38(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -13008);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 12u));
        ctx->SetU64(Ra, 2804592ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 72);
        sub_0027BA38(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -12984);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 12u));
        ctx->SetU64(Ra, 2804620ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 72);
        sub_0027BA38(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -12960);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 12u));
        ctx->SetU64(Ra, 2804648ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 72);
        sub_0027BA38(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -12936);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 12u));
        ctx->SetU64(Ra, 2804676ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 72);
        sub_0027BA38(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -12912);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 12u));
        ctx->SetU64(Ra, 2804704ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 72);
        sub_0027BA38(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -12888);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 12u));
        ctx->SetU64(Ra, 2804732ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 72);
        sub_0027BA38(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -12864);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 12u));
        ctx->SetU64(Ra, 2804760ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 72);
        sub_0027BA38(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -12840);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 12u));
        ctx->SetU64(Ra, 2804788ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 72);
        sub_0027BA38(ctx, ram);
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -12808);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 12u));
        ctx->SetU64(Ra, 2804816ul);
        ctx->SetS32(A2, ctx->GetS32(S8) + 72);
        sub_0027BA38(ctx, ram);
    }

    // Three calls to sub_0027A1D0 run only when both S8+0 and slot S8+28 are non-zero. They pass
    // A3 = the word at S8+124 and T0 = 0.
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -12792);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 28u));
        bool handlerMissing = ctx->GetU64(A0) == ctx->GetU64(Zero);
        // A2 is a 32-bit constant built in two steps. 593952768 is 9063 × 65536, so its low 16
        // bits are zero and OR-ing in 20662 fills them. Every constant in these series has a zero
        // low half before its OR.
        ctx->SetS32(A2, 593952768);
        if (!handlerMissing) {
            ctx->SetS32(A3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 124u));
            ctx->SetU64(A2, ctx->GetU64(A2) | 20662ul);
            ctx->SetU64(Ra, 2804860ul);
            // T0 is cleared by adding the zero register to itself and serves as a fifth argument.
            ctx->SetU64(T0, ctx->GetU64(Zero) + ctx->GetU64(Zero));
            sub_0027A1D0(ctx, ram);
        }
    }
    ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V0) == ctx->GetU64(Zero);
    // S0 = 0x004D0000 gives −13112, an address also passed in the second series.
    ctx->SetS32(A1, ctx->GetS32(S0) + -13112);
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 28u));
        bool handlerMissing = ctx->GetU64(A0) == ctx->GetU64(Zero);
        ctx->SetS32(A2, 2022506496);
        if (!handlerMissing) {
            ctx->SetS32(A3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 124u));
            ctx->SetU64(A2, ctx->GetU64(A2) | 17952ul);
            ctx->SetU64(Ra, 2804900ul);
            ctx->SetU64(T0, ctx->GetU64(Zero) + ctx->GetU64(Zero));
            sub_0027A1D0(ctx, ram);
        }
    }
    ctx->SetS32(V0, 0x004D0000);
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -12776);
    // skipped becomes true only when the flag was non-zero but slot S8+28 was zero. In that case
    // V0 has just been reset to 0x004D0000 and V1 still holds the flag, so no refresh is needed.
    skipped = false;
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 28u));
        skipped = ctx->GetU64(A0) == ctx->GetU64(Zero);
        ctx->SetS32(V0, 0x004D0000);
        if (!skipped) {
            // This constant is negative, so it is sign-extended to 64 bits when set. The later OR
            // changes only the low 16 bits.
            ctx->SetS32(A2, -1925840896);
            ctx->SetS32(A3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 124u));
            ctx->SetU64(A2, ctx->GetU64(A2) | 25734ul);
            ctx->SetU64(Ra, 2804948ul);
            ctx->SetU64(T0, ctx->GetU64(Zero) + ctx->GetU64(Zero));
            sub_0027A1D0(ctx, ram);
        }
    }
    // After an executed call, or when the flag was zero, V0 and V1 are reloaded. The next test
    // therefore sees the same kind of inputs on every path.
    if (!skipped) {
        ctx->SetS32(V0, 0x004D0000);
        ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    }

    // Eight calls to sub_0027ADE8 run only when S8+0 and slot S8+36 are non-zero. Each passes an
    // address from −12752 to −12576, a constant in A2 and the word at S8+124 in A3, but does not
    // set T0.
    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -12752);
    skipped = false;
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 36u));
        skipped = ctx->GetU64(A0) == ctx->GetU64(Zero);
        ctx->SetS32(V0, 0x004D0000);
        if (!skipped) {
            ctx->SetS32(A2, -886112256);
            ctx->SetS32(A3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 124u));
            ctx->SetU64(Ra, 2804992ul);
            ctx->SetU64(A2, ctx->GetU64(A2) | 42957ul);
            sub_0027ADE8(ctx, ram);
        }
    }
    if (!skipped) {
        ctx->SetS32(V0, 0x004D0000);
    }
    // Here V1 is read again unconditionally after the block. That gives the same result as the
    // guarded reload used by the neighbouring blocks.
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));

    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -12720);
    skipped = false;
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 36u));
        skipped = ctx->GetU64(A0) == ctx->GetU64(Zero);
        ctx->SetS32(V0, 0x004D0000);
        if (!skipped) {
            ctx->SetS32(A2, -1204355072);
            ctx->SetS32(A3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 124u));
            ctx->SetU64(Ra, 2805036ul);
            ctx->SetU64(A2, ctx->GetU64(A2) | 60148ul);
            sub_0027ADE8(ctx, ram);
        }
    }
    if (!skipped) {
        ctx->SetS32(V0, 0x004D0000);
        ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    }

    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -12688);
    skipped = false;
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 36u));
        skipped = ctx->GetU64(A0) == ctx->GetU64(Zero);
        ctx->SetS32(V0, 0x004D0000);
        if (!skipped) {
            ctx->SetS32(A2, 716111872);
            ctx->SetS32(A3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 124u));
            ctx->SetU64(Ra, 2805080ul);
            ctx->SetU64(A2, ctx->GetU64(A2) | 62296ul);
            sub_0027ADE8(ctx, ram);
        }
    }
    if (!skipped) {
        ctx->SetS32(V0, 0x004D0000);
    }
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));

    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -12664);
    skipped = false;
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 36u));
        skipped = ctx->GetU64(A0) == ctx->GetU64(Zero);
        ctx->SetS32(V0, 0x004D0000);
        if (!skipped) {
            ctx->SetS32(A2, 927662080);
            ctx->SetS32(A3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 124u));
            ctx->SetU64(Ra, 2805124ul);
            ctx->SetU64(A2, ctx->GetU64(A2) | 56554ul);
            sub_0027ADE8(ctx, ram);
        }
    }
    if (!skipped) {
        ctx->SetS32(V0, 0x004D0000);
        ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    }

    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -12640);
    skipped = false;
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 36u));
        skipped = ctx->GetU64(A0) == ctx->GetU64(Zero);
        ctx->SetS32(V0, 0x004D0000);
        if (!skipped) {
            ctx->SetS32(A2, 76152832);
            ctx->SetS32(A3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 124u));
            ctx->SetU64(Ra, 2805168ul);
            ctx->SetU64(A2, ctx->GetU64(A2) | 59727ul);
            sub_0027ADE8(ctx, ram);
        }
    }
    if (!skipped) {
        ctx->SetS32(V0, 0x004D0000);
    }
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));

    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -12616);
    skipped = false;
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 36u));
        skipped = ctx->GetU64(A0) == ctx->GetU64(Zero);
        ctx->SetS32(V0, 0x004D0000);
        if (!skipped) {
            ctx->SetS32(A2, -1819213824);
            ctx->SetS32(A3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 124u));
            ctx->SetU64(Ra, 2805212ul);
            ctx->SetU64(A2, ctx->GetU64(A2) | 18569ul);
            sub_0027ADE8(ctx, ram);
        }
    }
    if (!skipped) {
        ctx->SetS32(V0, 0x004D0000);
        ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));
    }

    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -12592);
    skipped = false;
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 36u));
        skipped = ctx->GetU64(A0) == ctx->GetU64(Zero);
        ctx->SetS32(V0, 0x004D0000);
        if (!skipped) {
            // The A2 constant equals the one passed with the −12688 address; only A1 differs
            // between the two calls.
            ctx->SetS32(A2, 716111872);
            ctx->SetS32(A3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 124u));
            ctx->SetU64(Ra, 2805256ul);
            ctx->SetU64(A2, ctx->GetU64(A2) | 62296ul);
            sub_0027ADE8(ctx, ram);
        }
    }
    if (!skipped) {
        ctx->SetS32(V0, 0x004D0000);
    }
    ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8)));

    isZero = ctx->GetU64(V1) == ctx->GetU64(Zero);
    ctx->SetS32(A1, ctx->GetS32(V0) + -12576);
    skipped = false;
    if (!isZero) {
        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 36u));
        skipped = ctx->GetU64(A0) == ctx->GetU64(Zero);
        // V0 ends as 0x00510000 on every path, because it is set here and again below when nothing
        // skipped. It serves as the base for the global read that follows.
        ctx->SetS32(V0, 0x00510000);
        if (!skipped) {
            ctx->SetS32(A2, 1688076288);
            ctx->SetS32(A3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S8) + 124u));
            ctx->SetU64(Ra, 2805300ul);
            ctx->SetU64(A2, ctx->GetU64(A2) | 8438ul);
            sub_0027ADE8(ctx, ram);
        }
    }
    if (!skipped) {
        ctx->SetS32(V0, 0x00510000);
    }

    // sub_00277070 receives the word at 0x00510000 + 20256 and the value 40.
    ctx->SetS32(A1, 40);
    ctx->SetU64(Ra, 2805316ul);
    ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V0) + 20256u));
    sub_00277070(ctx, ram);
    ctx->SetU64(Ra, 2805324ul);
    // sub_002BEF88 and then sub_002BEFC8 are each called with the object address in A0.
    ctx->SetU64(A0, ctx->GetU64(S8) + ctx->GetU64(Zero));
    sub_002BEF88(ctx, ram);
    ctx->SetU64(Ra, 2805332ul);
    ctx->SetU64(A0, ctx->GetU64(S8) + ctx->GetU64(Zero));
    sub_002BEFC8(ctx, ram);
    ctx->SetS32(A1, 0x004D0000);
    ctx->SetU64(Ra, 2805344ul);
    // sub_00279B18 gets the same 0x004D0000 − 13656 address held at S8+124. Its V0 result is
    // stored at S8+464 before sub_002800F0 overwrites V0.
    ctx->SetS32(A0, ctx->GetS32(A1) + -13656);
    sub_00279B18(ctx, ram);
    ctx->SetU64(Ra, 2805352ul);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(S8) + 464u, ctx->GetU32(V0));
    sub_002800F0(ctx, ram);
    ctx->SetS32(A2, 0x004D0000);
    // The V0 from sub_002800F0 becomes A0 of sub_00280418, with A1 = S8+128 (cleared at the start)
    // and A2 = 0x004D0000 − 12560.
    ctx->SetU64(A0, ctx->GetU64(V0) + ctx->GetU64(Zero));
    ctx->SetS32(A1, ctx->GetS32(S8) + 128);
    ctx->SetU64(Ra, 2805372ul);
    ctx->SetS32(A2, ctx->GetS32(A2) + -12560);
    sub_00280418(ctx, ram);
    // V0 receives the object address as the result. This has to happen before S8 is reloaded from
    // the stack on the next lines.
    ctx->SetU64(V0, ctx->GetU64(S8) + ctx->GetU64(Zero));
    // The saved registers are reloaded from the same slots used on entry, so callers get back the
    // values they had before the call.
    ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 208u));
    ctx->SetVec(S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 192u));
    ctx->SetVec(S2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 176u));
    ctx->SetVec(S3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 160u));
    ctx->SetVec(S4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 144u));
    ctx->SetVec(S5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 128u));
    ctx->SetVec(S6, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 112u));
    ctx->SetVec(S7, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 96u));
    ctx->SetVec(S8, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Sp) + 80u));
    ctx->SetU64(Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Sp) + 64u));
    // Releases the 224-byte frame, returning Sp to its value on entry.
    ctx->SetS32(Sp, ctx->GetS32(Sp) + 224);
    // Execution continues at the guest return address just reloaded into Ra, handed to the
    // dispatcher.
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Ra));
}

}
