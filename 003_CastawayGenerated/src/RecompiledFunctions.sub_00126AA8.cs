/*
 * Runs one guest routine against the emulated CPU context and RAM. After the dispatcher entry
 * check, it saves callee-saved registers in a 336-byte stack frame, gets a count from an indirect
 * call on a global object, and reads a field of the object whose address arrives in r4. If that
 * field is zero, it releases two stack blocks and returns 0; otherwise it runs an index from 1 up
 * to the count. Each pass obtains a per-index object and continues only when sub_00143580 returns
 * nonzero; it then fills a stack block, walks a pointer list with indirect calls, runs two rounds
 * ending in sub_004600D0, and updates a sticky flag at sp+132. Every pass releases its blocks and
 * object before the next, and the routine restores the saved registers and returns through the
 * dispatcher.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Guest registers live in ctx by MIPS number: r0 reads as zero, r2 carries results, r4 to r10
    /// carry arguments, r29 is the stack pointer and r31 the return address. ram is the emulated
    /// memory that every Ps2Memory access indexes.
    /// </summary>
    public static unsafe void sub_00126AA8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped entirely and
        // registers and stack are left untouched.
        if (RuntimeDispatcher.CheckEntry(1206952u, ctx, ram)) return;
        ctx->SetS32(2, 4784128);
        // Reserves a 336-byte frame. Every sp-relative offset below (0 to 320) lies inside it, and
        // the matching +336 just before returning releases it.
        ctx->SetS32(29, ctx->GetS32(29) + -336);
        // r6 becomes a pointer loaded from a fixed global address (base in r2 plus 9400); it is
        // the object used for the first indirect call below.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9400u));
        ctx->SetS32(5, 1433600000);
        ctx->SetS32(2, 1);
        // Callee-saved registers r16 to r23 and r30 are stored as full 128-bit values and r31 as
        // 64 bits, so their upper halves survive. They are restored from the same slots at the
        // end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(19));
        ctx->SetU64(5, (ctx->GetU64(5) | 25970ul));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(17));
        // r19 keeps the caller's first argument for the whole routine, because r4 is reused for
        // every call below.
        ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU64(31));
        // sp+132 starts at 1 and acts as a sticky flag. Each pass rewrites it, and once it becomes
        // 0 it stays 0 for all later passes.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(2));
        // Indirect-call pattern used throughout: the object's word at +12 points to a table, a
        // signed 16-bit entry at +120 is added to the object pointer to form r4, and the word at
        // +124 is the function address.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
        uint funcAddr1 = ctx->GetU32(2);
        ctx->SetU64(31, 1207044ul);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(funcAddr1, ctx, ram);
        // The returned value is kept at sp+128 as the upper bound of the loop index.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(2));
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetU64(31, 1207064ul);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
        sub_003DE498(ctx, ram);
        // Fills fields of the block at sp+4: byte 2 at sp+6, byte 8 at sp+23, byte 32 at sp+22,
        // and zeros in the remaining byte and halfword fields up to sp+20. The words at sp+24,
        // sp+28 and sp+32 are zeroed as well.
        ctx->SetS32(2, (ctx->GetS32(29) + 4));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 4u, (byte)ctx->GetU32(0));
        ctx->SetS32(4, 2);
        ctx->SetS32(5, 32);
        ctx->SetS32(3, 8);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 2u, (byte)ctx->GetU32(4));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 19u, (byte)ctx->GetU32(3));
        ctx->SetS32(4, (ctx->GetS32(29) + 48));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 18u, (byte)ctx->GetU32(5));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 1u, (byte)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 6u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 8u, (byte)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 10u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 12u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 14u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 16u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(0));
        ctx->SetU64(31, 1207148ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
        // A second block at sp+48 is set up through the same call and is released together with sp
        // in every path that follows.
        sub_003DE498(ctx, ram);
        // A zero word at (*r19)+20 takes the short path: both blocks are released and the routine
        // returns 0 in r2.
        bool v1 = ctx->GetU64(16) != ctx->GetU64(0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        if (!v1)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(31, 1207168ul);
            ctx->SetS32(4, (ctx->GetS32(29) + 48));
            // Each sub_003DE4A8 call receives the block address in r4 and the word stored at that
            // address in r5. The same pairing is used for every release below.
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(31, 1207180ul);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_003DE4A8(ctx, ram);
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        else
        {
            // r3 still holds the bound from sp+128. A bound of zero or less skips the loop; the
            // routine then releases sp+48 and sp and returns 1.
            bool v3 = ctx->GetS64(3) <= ctx->GetS64(0);
            ctx->SetS32(16, 1);
            if (!v3)
            {
                ctx->SetS32(5, (ctx->GetS32(29) + 96));
                ctx->SetS32(20, (ctx->GetS32(29) + 80));
                // sp+136 keeps the address sp+96 so later steps can reload it after calls
                // overwrite r5.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(5));
                ctx->SetS32(2, 4915200);
                bool v12;
                do
                {
                    // At the start of each pass, sp+64 is cleared for sub_00143580 to fill, and
                    // the word at sp+72 is set to a fixed address derived from the base in r2.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
                    ctx->SetS32(2, (ctx->GetS32(2) + -14072));
                    ctx->SetS32(4, 820);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(2));
                    ctx->SetU64(31, 1207240ul);
                    // r22 starts each pass at 0. It only becomes nonzero inside the r18 != 0
                    // branch, so a pass that skips that branch clears the flag at sp+132.
                    ctx->SetU64(22, (ctx->GetU64(0) + ctx->GetU64(0)));
                    // sub_003C03B0 is called with 820 in r4. Its result becomes r4 for
                    // sub_0012A6B8 with r5 = 0, and that call's result is kept at sp+68 for the
                    // rest of the pass.
                    sub_003C03B0(ctx, ram);
                    ctx->SetS32(3, (ctx->GetS32(16) + 1));
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1207260ul);
                    // sp+160 holds index + 1. It is reloaded at the end of the pass as the next
                    // index, since r16 is reused inside the pass.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(3));
                    sub_0012A6B8(ctx, ram);
                    ctx->SetS32(4, (ctx->GetS32(29) + 80));
                    ctx->SetU64(31, 1207272ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(2));
                    sub_003DE498(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1207288ul);
                    ctx->SetS32(6, (ctx->GetS32(29) + 64));
                    sub_00143580(ctx, ram);
                    bool v4 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(5, (ctx->GetS32(19) + 24));
                    if (v4)
                    {
                        // Stores the current index into the caller's object at +16.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 16u, ctx->GetU32(16));
                        ctx->SetS32(6, 32);
                        // r30 and r23 keep r19+24 and r19+56 for the later sub_003D1FB8 calls.
                        // Each is passed with 32 to sub_003DFFA0: the first paired with the object
                        // from sp+68, the second with that object's address plus 64.
                        ctx->SetU64(30, (ctx->GetU64(5) + ctx->GetU64(0)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                        ctx->SetS32(23, (ctx->GetS32(19) + 56));
                        ctx->SetU64(31, 1207324ul);
                        ctx->SetS32(18, 4915200);
                        sub_003DFFA0(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                        ctx->SetS32(6, 32);
                        ctx->SetU64(5, (ctx->GetU64(23) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1207344ul);
                        ctx->SetS32(4, (ctx->GetS32(4) + 64));
                        sub_003DFFA0(ctx, ram);
                        ctx->SetS32(2, 4915200);
                        // r17 is the first word of the caller's object; the words at its +0 and +4
                        // serve below as the begin and end of a pointer list.
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        ctx->SetS32(2, (ctx->GetS32(2) + -13944));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                        // The block at sp+96 gets its table pointer at sp+100, zeros at sp+96,
                        // sp+104 and sp+112, and 1 at sp+108 and sp+116. The 1s are written
                        // through r5 = sp+96, so +12 and +20 land on sp+108 and sp+116.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(2));
                        ctx->SetS32(4, 820);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                        ctx->SetS32(2, 1);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 20u, ctx->GetU32(2));
                        // The word that sub_00143580 wrote at sp+64 is copied into the caller's
                        // object at +12.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetU32(3));
                        ctx->SetU64(31, 1207408ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(0));
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1207420ul);
                        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                        // A second sub_003C03B0(820) result is passed to sub_0012A998 with r5 =
                        // the object from sp+68. Its result is stored at sp+104, inside the block.
                        sub_0012A998(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                        // Indirect call through the table whose pointer sits at sp+100 (entries
                        // +16/+20), with r4 = sp+96 plus the signed adjustment and r5 = sp+96.
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                        uint funcAddr2 = ctx->GetU32(3);
                        ctx->SetU64(31, 1207448ul);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(funcAddr2, ctx, ram);
                        ctx->SetS32(2, (ctx->GetS32(29) + 104));
                        ctx->SetS32(3, (ctx->GetS32(29) + 112));
                        // sp+144, sp+148, sp+152 and sp+156 keep the addresses sp+104, sp+108,
                        // sp+112 and sp+116, so they can be reloaded as arguments for the releases
                        // at the end.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(2));
                        ctx->SetS32(5, (ctx->GetS32(29) + 116));
                        ctx->SetS32(2, (ctx->GetS32(29) + 108));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 156u, ctx->GetU32(5));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        // Walks pointer words from begin to end, 4 bytes at a time; equal begin
                        // and end skip the walk. For example, begin 0x100 and end 0x108 visit the
                        // elements stored at 0x100 and 0x104.
                        bool v5 = ctx->GetU64(16) != ctx->GetU64(2);
                        ctx->SetS32(21, (ctx->GetS32(29) + 96));
                        if (v5)
                        {
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            // Each element's table pointer is at +4 and its entry at +16/+20, with
                            // r5 = sp+96 every time. End is reloaded after every call, so a call
                            // that changes the word at r17+4 changes where the walk stops.
                            while (true)
                            {
                                ctx->SetS32(5, (ctx->GetS32(29) + 96));
                                ctx->SetS32(16, (ctx->GetS32(16) + 4));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                                uint funcAddr3 = ctx->GetU32(3);
                                ctx->SetU64(31, 1207532ul);
                                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(funcAddr3, ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                                bool v6 = ctx->GetU64(16) != ctx->GetU64(2);
                                if (!v6) break;
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            }
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        ctx->SetS32(2, (ctx->GetS32(18) + -3168));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 140u, ctx->GetU32(0));
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                        ctx->SetU64(31, 1207572ul);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00130D10(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
                        // sub_00126FE0 is called (with r19 and the sp+68 object) only while the
                        // flag at sp+132 is still nonzero. sp+140 becomes 1 on a nonzero result
                        // and 0 otherwise; when the flag is 0, sp+140 stays 0.
                        bool v7 = ctx->GetU64(3) != ctx->GetU64(0);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                        if (v7)
                        {
                            ctx->SetU64(31, 1207592ul);
                            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                            sub_00126FE0(ctx, ram);
                            ctx->SetS32(5, 1);
                            // Branchless select: r5 stays 1 unless the result in r2 is zero.
                            if (ctx->GetU64(2) == 0ul) ctx->SetU64(5, 0ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 140u, ctx->GetU32(5));
                        }
                        ctx->SetS32(4, (ctx->GetS32(29) + 104));
                        // The block at sp+96 is cleared, and its four fields are set up with
                        // sub_003DE498 in the order sp+104, sp+108, sp+112, sp+116.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(0));
                        ctx->SetU64(31, 1207620ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(0));
                        sub_003DE498(ctx, ram);
                        ctx->SetU64(31, 1207628ul);
                        ctx->SetS32(4, (ctx->GetS32(29) + 108));
                        sub_003DE498(ctx, ram);
                        ctx->SetU64(31, 1207636ul);
                        ctx->SetS32(4, (ctx->GetS32(29) + 112));
                        sub_003DE498(ctx, ram);
                        ctx->SetU64(31, 1207644ul);
                        ctx->SetS32(4, (ctx->GetS32(29) + 116));
                        sub_003DE498(ctx, ram);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetS32(6, 64);
                        ctx->SetS32(7, 64);
                        ctx->SetS32(8, 32);
                        ctx->SetU64(31, 1207672ul);
                        ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_00144C68(ctx, ram);
                        ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
                        bool v8 = ctx->GetU64(18) != ctx->GetU64(0);
                        ctx->SetS32(2, 64);
                        if (v8)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
                            ctx->SetS32(5, 4915200);
                            // The words at sp+96 and sp+100 are set to 64, then sub_003DE5E0 is
                            // applied to sp+104 and to sp+112, each with a fixed address in r5.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(2));
                            ctx->SetU64(31, 1207708ul);
                            ctx->SetS32(5, (ctx->GetS32(5) + -27808));
                            sub_003DE5E0(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152u));
                            ctx->SetS32(5, 4915200);
                            ctx->SetU64(31, 1207724ul);
                            ctx->SetS32(5, (ctx->GetS32(5) + -27792));
                            sub_003DE5E0(ctx, ram);
                            ctx->SetS32(2, 4915200);
                            // sub_003D1FB8 writes into sp+80 from a fixed address and the field
                            // addresses in r30 and r23, and sub_003DED30 then processes sp+80. A
                            // second sub_003D1FB8 builds sp+48 from the word at r19+92 and the
                            // word at sp+80, and sub_003DE700 finishes it.
                            ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
                            ctx->SetS32(5, (ctx->GetS32(2) + -27784));
                            ctx->SetU64(7, (ctx->GetU64(23) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1207748ul);
                            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                            sub_003D1FB8(ctx, ram);
                            ctx->SetU64(31, 1207756ul);
                            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                            sub_003DED30(ctx, ram);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                            ctx->SetS32(4, (ctx->GetS32(29) + 48));
                            ctx->SetS32(5, 4915200);
                            ctx->SetS32(5, (ctx->GetS32(5) + -27760));
                            ctx->SetU64(31, 1207780ul);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 92u));
                            sub_003D1FB8(ctx, ram);
                            ctx->SetU64(31, 1207788ul);
                            ctx->SetS32(4, (ctx->GetS32(29) + 48));
                            sub_003DE700(ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                            ctx->SetS32(8, 1);
                            ctx->SetU64(9, (ctx->GetU64(21) + ctx->GetU64(0)));
                            ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
                            ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1207820ul);
                            ctx->SetS32(7, 1);
                            sub_004600D0(ctx, ram);
                            ctx->SetS32(3, 32);
                            ctx->SetS32(5, 4915200);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(3));
                            ctx->SetS32(5, (ctx->GetS32(5) + -27752));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(3));
                            ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
                            ctx->SetU64(7, (ctx->GetU64(23) + ctx->GetU64(0)));
                            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1207860ul);
                            ctx->SetU64(22, (ctx->GetU64(2) + ctx->GetU64(0)));
                            sub_003D1FB8(ctx, ram);
                            ctx->SetU64(31, 1207868ul);
                            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                            sub_003DED30(ctx, ram);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 92u));
                            ctx->SetS32(4, (ctx->GetS32(29) + 48));
                            ctx->SetS32(5, 4915200);
                            ctx->SetS32(5, (ctx->GetS32(5) + -27760));
                            ctx->SetU64(31, 1207892ul);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                            sub_003D1FB8(ctx, ram);
                            ctx->SetU64(31, 1207900ul);
                            ctx->SetS32(4, (ctx->GetS32(29) + 48));
                            sub_003DE700(ctx, ram);
                            // r22 ends up 1 only when both sub_004600D0 calls return nonzero; a
                            // zero first result skips the second call. For example, results 5 and
                            // 0 give 0.
                            bool v9 = ctx->GetU64(22) != ctx->GetU64(0);
                            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                            if (v9)
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                ctx->SetU64(9, (ctx->GetU64(21) + ctx->GetU64(0)));
                                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                                ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
                                ctx->SetS32(7, 1);
                                ctx->SetS32(8, 1);
                                ctx->SetU64(31, 1207940ul);
                                ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
                                sub_004600D0(ctx, ram);
                                ctx->SetS32(3, 1);
                                if (ctx->GetU64(2) == 0ul) ctx->SetU64(3, 0ul);
                                ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
                            }
                            ctx->SetU64(22, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetS32(17, 4849664);
                            // r6 is an object read from another fixed global (base 4849664 plus
                            // 1832). It is reloaded before each call because calls overwrite r6,
                            // and its table entries +216/+220 and +208/+212 are called with r5 =
                            // r18.
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1832u));
                            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 216u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 220u));
                            uint funcAddr4 = ctx->GetU32(2);
                            ctx->SetU64(31, 1207988ul);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(funcAddr4, ctx, ram);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1832u));
                            // The first of these calls' results, held in r16, gates a third call
                            // through table entries +64/+68.
                            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 208u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212u));
                            uint funcAddr5 = ctx->GetU32(3);
                            ctx->SetU64(31, 1208020ul);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(funcAddr5, ctx, ram);
                            bool v10 = ctx->GetU64(16) != ctx->GetU64(0);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 140u));
                            if (v10)
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1832u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64u));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
                                uint funcAddr6 = ctx->GetU32(5);
                                ctx->SetU64(31, 1208052ul);
                                ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(3)));
                                RuntimeDispatcher.CallIndirect(funcAddr6, ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 140u));
                            }
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 140u));
                        }
                        ctx->SetS32(2, 1);
                        if (ctx->GetU64(22) == 0ul) ctx->SetU64(2, 0ul);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 156u));
                        if (ctx->GetU64(3) == 0ul) ctx->SetU64(2, 0ul);
                        ctx->SetU64(31, 1208088ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(2));
                        // Releases the four fields in reverse order (sp+116, sp+112, sp+108,
                        // sp+104), each with its stored word in r5.
                        sub_003DE4A8(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
                        ctx->SetU64(31, 1208100ul);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152u));
                        sub_003DE4A8(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 108u));
                        ctx->SetU64(31, 1208112ul);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 148u));
                        sub_003DE4A8(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                        ctx->SetU64(31, 1208124ul);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
                        sub_003DE4A8(ctx, ram);
                    }
                    // The release of sp+80 runs on every pass, whether or not sub_00143580
                    // returned nonzero.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                    ctx->SetU64(31, 1208136ul);
                    ctx->SetS32(4, ctx->GetS32(29) + 80);
                    sub_003DE4A8(ctx, ram);
                    ctx->SetS32(5, 4915200);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                    ctx->SetS32(5, (ctx->GetS32(5) + -14072));
                    // If the object at sp+68 is nonzero, it is passed to its own table at +816
                    // (entries +8/+12) with r5 = 3. sp+68 is then cleared.
                    bool v11 = ctx->GetU64(6) != ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(5));
                    if (v11)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816u));
                        ctx->SetS32(5, 3);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                        uint funcAddr7 = ctx->GetU32(3);
                        ctx->SetU64(31, 1208180ul);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(funcAddr7, ctx, ram);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(0));
                    // The next index is the low 16 bits of sp+160, sign-extended by the shift
                    // pair: 4 stays 4, while 0x18000 becomes -32768.
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(2) << (int)16u));
                    ctx->SetS32(16, ctx->GetS32(3) >> (int)16u);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                    // The loop continues while index <= bound. With a bound of 3, passes run for
                    // indices 1, 2 and 3 and stop at 4.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(16)) ? 1 : 0));
                    v12 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 4915200);
                } while (v12);
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(31, 1208224ul);
            ctx->SetS32(4, (ctx->GetS32(29) + 48));
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(31, 1208236ul);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_003DE4A8(ctx, ram);
            // This branch returns 1 in r2 after releasing sp+48 and sp; the flag at sp+132 does
            // not affect the returned value.
            ctx->SetS32(2, 1);
        }
        // Restores the saved registers from the same slots used at entry, then pops the 336-byte
        // frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetS32(29, ctx->GetS32(29) + 336);
        // Control goes back through the dispatcher at the address held in the restored r31.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
