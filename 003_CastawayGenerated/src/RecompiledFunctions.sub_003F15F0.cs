/*
 * Looks up a record by calling sub_004127D8 with a fixed address and the caller's r6, claims a
 * 208-byte slot in the table at [r4+76], fills that slot from the record and the caller's
 * arguments, and returns the slot address in r2. Returns zero when the lookup gives zero or the
 * chosen slot address is zero. The table scan takes the first entry that counts as free; if none
 * does, it reuses the entry with the lowest float weight at +96 below a starting threshold. After
 * filling the slot, it calls sub_003F0B48, sub_004525B8, sub_00403DB8 and sub_003F4828 in a fixed
 * order. It then picks one of four setup routines through a six-entry jump table indexed by the
 * caller's r7 plus one. r16–r22, r31 and f20–f22 are spilled to a 160-byte frame and restored
 * before returning.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled function at 0x3F15F0.
    /// </summary>
    public static void sub_003F15F0(CpuContext* ctx, byte* ram)
    {
        // Dispatch table entry check for indirect jumps/calls
        if (RuntimeDispatcher.CheckEntry(0x3f15f0u, ctx, ram)) return;

        // 0x3F15F0: addiu r29, r29, 0xff60  (i)
        ctx->SetS32(29, ctx->GetS32(29) + (-160));
        // 0x3F15F4: sq r17, 0x0060(r29)  (m)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(17));
        // 0x3F15F8: sq r19, 0x0040(r29)  (m)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(19));
        // 0x3F15FC: daddu r17, r4, r0  (r)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x3F1600: sq r20, 0x0030(r29)  (m)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(20));
        // 0x3F1604: daddu r19, r6, r0  (r)
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        // 0x3F1608: sq r21, 0x0020(r29)  (m)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(21));
        // 0x3F160C: daddu r20, r5, r0  (r)
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x3F1610: sq r22, 0x0010(r29)  (m)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(22));
        // 0x3F1614: daddu r21, r7, r0  (r)
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        // 0x3F1618: swc1 f22, 0x0090(r29)  (m)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetFpuBits(22));
        // 0x3F161C: lui r4, 0x58  (i)
        ctx->SetS32(4, (int)(0x58u << 16));
        // 0x3F1620: swc1 f21, 0x0088(r29)  (m)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 136u), ctx->GetFpuBits(21));
        // 0x3F1624: mov.s f22, f13  (-)
        ctx->SetFpuBits(22, ctx->GetFpuBits(13));
        // 0x3F1628: sq r16, 0x0070(r29)  (m)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(16));
        // 0x3F162C: mov.s f21, f12  (-)
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        // 0x3F1630: sq r18, 0x0050(r29)  (m)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(18));
        // 0x3F1634: daddu r22, r8, r0  (r)
        ctx->SetU64(22, ctx->GetU64(8) + ctx->GetU64(0));
        // 0x3F1638: sd r31, 0x0000(r29)  (m)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        // 0x3F163C: addiu r4, r4, 0x5560  (i)
        ctx->SetS32(4, ctx->GetS32(4) + (int)(0x5560u));
        // 0x3F1640: swc1 f20, 0x0080(r29)  (m)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetFpuBits(20));
        // 0x3F1644: daddu r5, r19, r0  (r)
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        // 0x3F1648: daddu r6, r0, r0  (r)
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x3F164C: jal 0x004127D8  (j)
        ctx->SetU64(31, 4134484ul);
        // 0x3F1650: daddu r7, r0, r0  (r)
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // r31 already holds 0x3F1654, the address after the delay slot, and the delay-slot clear
        // of r7 has run, so the callee sees r4 = 0x585560, r5 = caller's r6, r6 = r7 = 0.
        sub_004127D8(ctx, ram);
        // 0x3F1654: daddu r18, r2, r0  (r)
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));

        // r18 keeps the lookup result for the rest of the function. r16 is cleared first so that a
        // zero result falls straight to the epilogue and returns 0.
        bool noTemplate = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noTemplate)
        {
            // [r17+64] is the entry count. r9 = -1 marks that no best entry has been found yet, f1
            // gets the starting weight threshold, and r7 is the entry index.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 64u))));
            ctx->SetS32(9, -1);
            ctx->SetS32(1, (int)(0x4000u << 16));
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + (-1));
            // A count of zero or less makes count-1 negative, which skips the scan entirely and
            // goes to the reuse path with r9 still -1.
            bool emptyTable = ctx->GetS64(2) < 0;
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 76u))));
            bool reuseBestSlot = true;
            if (!emptyTable)
            {
                // r10 is the last index. r5 walks entry addresses and r8 holds the same position
                // as a byte offset from the base; both step by 208, so entry k sits at base +
                // 208*k.
                ctx->SetU64(10, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                bool keepScanning;
                do
                {
                    // [r17+8] is re-read on every pass. The entry whose index equals it is never
                    // picked, either as free or as best.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8u))));
                    bool skipEntry = ctx->GetU64(7) == ctx->GetU64(2);
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!skipEntry)
                    {
                        // r6 is the length of a byte list at [r17+120], and r4 counts through it
                        // looking for the current index.
                        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 116u))));
                        bool listed = false;
                        while (true)
                        {
                            // sltu is an unsigned compare, so the list is walked for r4 = 0 up to
                            // r6-1.
                            ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(6) ? 1 : 0));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                // If the list runs out with no match, r2 takes the entry's +196
                                // word for the free test below.
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 196u))));
                                break;
                            }
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 120u))));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                            // Each list byte is sign-extended, so bytes 0x80–0xFF become negative
                            // and can never equal an index of zero or more.
                            ctx->SetS32(3, (int)((sbyte)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2))))));
                            bool mismatch = ctx->GetU64(3) != ctx->GetU64(7);
                            ctx->SetS32(4, ctx->GetS32(4) + 1);
                            if (!mismatch)
                            {
                                listed = true;
                                break;
                            }
                        }

                        bool compareWeight;
                        // A listed entry is never treated as free; it only competes on its weight
                        // at +96.
                        if (listed)
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 96u)));
                            compareWeight = true;
                        }
                        else if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 196u), ctx->GetU32(0));
                            compareWeight = false;
                        }
                        else
                        {
                            // An unlisted entry whose +196 word is nonzero counts as free only
                            // when its +140 word is zero; otherwise it competes on weight.
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 140u))));
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 96u)));
                                compareWeight = true;
                            }
                            else
                            {
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 196u), ctx->GetU32(0));
                                compareWeight = false;
                            }
                        }

                        // On a free entry, the +56 word of that entry (base + r8, the same record
                        // as r5) is cleared. The scan then stops without advancing r7, so r7 stays
                        // as the free index.
                        if (!compareWeight)
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 76u))));
                            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 56u), ctx->GetU32(0));
                            break;
                        }

                        // c.lt.s is strict, so ties keep the earlier entry, and f1 tightens to
                        // each new minimum. Example: weights 5, 3, 3, all below the threshold,
                        // select index 1.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                            ctx->SetU64(9, ctx->GetU64(7) + ctx->GetU64(0));
                        }
                    }
                    ctx->SetS32(7, ctx->GetS32(7) + 1);
                    ctx->SetS32(5, ctx->GetS32(5) + 208);
                    // The loop runs while r7 <= r10 as signed values. With a count of 3 it visits
                    // indexes 0, 1 and 2, then stops at r7 = 3.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(10) < ctx->GetS64(7) ? 1 : 0));
                    keepScanning = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(8, ctx->GetS32(8) + 208);
                } while (keepScanning);

                // An early break leaves r7 at or below count-1, while a full pass leaves r7 equal
                // to count. Breaking at index 1 of 3 gives 1 <= 2, so the free slot is used. r2 =
                // 208 is the record size for the multiply below.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 64u))));
                ctx->SetS32(2, ctx->GetS32(2) + (-1));
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(7) ? 1 : 0));
                bool freeSlotFound = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 208);
                reuseBestSlot = !freeSlotFound;
            }

            if (reuseBestSlot)
            {
                ctx->SetS32(16, 208);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 76u))));
                // This emulates mult: the 64-bit product goes to LO and HI as sign-extended 32-bit
                // halves, and only the low word is used. Example: r9 = 2 gives an offset of 416.
                long bestOffset = (long)(ctx->GetS32(9)) * (long)(ctx->GetS32(16));
                ctx->LO = (ulong)(int)bestOffset; ctx->HI = (ulong)(int)(bestOffset >> 32);
                ctx->SetS32(16, (int)bestOffset);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 4134728ul);
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(16));
                // sub_003F0B48 receives (r17, the chosen entry). The base is then read again from
                // [r17+76] to form r16 rather than reusing r5.
                sub_003F0B48(ctx, ram);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 76u))));
                ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(16));
            }
            else
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 76u))));
                // The free slot address is base + r7*208; for example, r7 = 3 gives base + 624.
                long freeOffset = (long)(ctx->GetS32(7)) * (long)(ctx->GetS32(2));
                ctx->LO = (ulong)(int)freeOffset; ctx->HI = (ulong)(int)(freeOffset >> 32);
                ctx->SetS32(2, (int)freeOffset);
                ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2));
            }

            // A zero slot address skips all initialisation and returns 0.
            bool noSlot = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!noSlot)
            {
                ctx->SetU64(31, 4134768ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_003F0B48 runs on the slot in both paths, so a reused entry goes through it
                // twice.
                sub_003F0B48(ctx, ram);
                // A previous link at +140 is passed to sub_004525B8 in r4 and cleared before the
                // new record is stored there.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 140u))));
                bool noOldTemplate = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(0x400u << 16));
                if (!noOldTemplate)
                {
                    ctx->SetU64(31, 4134788ul);
                    sub_004525B8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 140u), ctx->GetU32(0));
                    ctx->SetS32(2, (int)(0x400u << 16));
                }
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 140u), ctx->GetU32(18));
                // The +56 word becomes the caller's r5 OR 0x04000000, and +196 is cleared. r3 =
                // 0x4A0000 is kept as the base for the global read further down.
                ctx->SetU64(2, ctx->GetU64(20) | ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 196u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 56u), ctx->GetU32(2));
                ctx->SetS32(3, (int)(0x4Au << 16));
                // Each ldl/ldr pair loads 8 bytes with no alignment assumed, and each sdl/sdr pair
                // stores them the same way. The five pairs copy bytes 112–151 of the record to
                // bytes 0–39 of the slot.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(18) + 119u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(18) + 112u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(18) + 127u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(18) + 120u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(18) + 135u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(18) + 128u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(18) + 143u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(18) + 136u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(16) + 7u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(16)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(16) + 15u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(16) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(16) + 23u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(16) + 16u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(16) + 31u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(16) + 24u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(18) + 151u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(18) + 144u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(16) + 39u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(16) + 32u));
                // f20 holds a constant that is written to +84 and +88 and later compared with the
                // caller's f13.
                ctx->SetS32(1, unchecked((int)(0xBF80u << 16)));
                ctx->SetFpuBits(20, ctx->GetU32(1));
                ctx->SetS32(4, -1);
                // The word at 0x49FDB8 (0x4A0000 - 584), minus one, is stored at +72.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) - 584u))));
                ctx->SetS32(1, (int)(0x3F80u << 16));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, ctx->GetS32(2) + (-1));
                // The +132 word is tested against the -1 in r4. Only when it differs is the extra
                // sub_00403DB8 call made.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 132u))));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 72u), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 92u), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 40u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 44u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 76u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 80u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 84u), ctx->GetFpuBits(20));
                bool noLink = ctx->GetU64(3) == ctx->GetU64(4);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 88u), ctx->GetFpuBits(20));
                if (!noLink)
                {
                    // f12 is loaded from +76, which was just zeroed, so the call receives (r17,
                    // r16, 0) with f12 equal to zero.
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 76u)));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 4134984ul);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00403DB8(ctx, ram);
                }
                // The caller's r6 goes to +200 and the low byte of the caller's r7 goes to +188.
                // Several other fields are cleared before sub_003F4828 runs.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 200u), ctx->GetU32(19));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 136u), ctx->GetU32(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 192u), ctx->GetU32(0));
                ctx->SetS32(6, 1);
                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(16) + 188u), (byte)ctx->GetU32(21));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 108u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 96u), ctx->GetU32(0));
                ctx->SetU64(31, 4135028ul);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 184u), ctx->GetU32(0));
                // sub_003F4828 is called with r4 = r17, r5 = slot and r6 = 1.
                sub_003F4828(ctx, ram);
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 4135048ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // The second sub_00403DB8 call passes the caller's r8 in r6, with f12 zero.
                sub_00403DB8(ctx, ram);
                // If the caller's f13 equals the f20 constant, f13 is loaded from the global at
                // 0x49FE30 (0x4A0000 - 464); otherwise the caller's value is kept. f13 is then
                // carried into whichever setup routine runs.
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[22], ctx->F[20]);
                bool useDefaultScale = ctx->Cop1Condition;
                ctx->SetS32(2, (int)(0x4Au << 16));
                if (useDefaultScale)
                {
                    ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) - 464u)));
                }
                else
                {
                    ctx->SetFpuBits(13, ctx->GetFpuBits(22));
                }
                // r7+1 compared unsigned below 6 accepts caller values -1 through 4. Any other
                // value, including large ones that wrap, keeps the 0x3F1908 handler.
                ctx->SetS32(3, ctx->GetS32(21) + 1);
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 6ul ? 1 : 0));
                bool kindOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(0x50u << 16));

                uint handler = 0x3F1908u;
                if (!kindOutOfRange)
                {
                    // The table starts at 0x4FFF10 (0x500000 - 240) with 4 bytes per entry.
                    // Example: r7 = 2 gives r3 = 3 and the word at 0x4FFF1C.
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + (-240));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))));
                    handler = ctx->GetU32(4);
                    // Only the six known targets are handled here. Any other loaded value is
                    // passed to JumpIndirect, and the function returns at once without running the
                    // register restores below.
                    switch (handler)
                    {
                        case 0x3F18CCu:
                        case 0x3F18ECu:
                        case 0x3F1908u:
                        case 0x3F1928u:
                        case 0x3F1940u:
                        case 0x3F1974u:
                            break;
                        default:
                            RuntimeDispatcher.JumpIndirect(handler, ctx, ram);
                            return;
                    }
                }

                bool plainSetup = false;
                // Handler 0x3F1908 checks the stored record's +8 word. If it is zero, sub_00403940
                // runs with r6 = 1 and f12 zero. Otherwise bit 0x400 of the slot's +8 word selects
                // 0x3F1928 when set and 0x3F1940 when clear.
                if (handler == 0x3F1908u)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 140u))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8u))));
                    bool noTemplateData = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (noTemplateData)
                    {
                        plainSetup = true;
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u))));
                        ctx->SetU64(2, ctx->GetU64(2) & 1024ul);
                        handler = ctx->GetU64(2) == ctx->GetU64(0) ? 0x3F1940u : 0x3F1928u;
                    }
                }

                if (plainSetup)
                {
                    ctx->SetFpuBits(12, ctx->GetU32(0));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 4135284ul);
                    ctx->SetS32(6, 1);
                    sub_00403940(ctx, ram);
                }
                else
                {
                    // Each case passes r17, the slot, and the caller's original f12 (kept in f21)
                    // in f12. 0x3F1974 has no case here, so no setup routine runs for it.
                    switch (handler)
                    {
                        case 0x3F18CCu:
                            // sub_00403C98 receives f14 and f15 both zero.
                            ctx->SetFpuBits(14, ctx->GetU32(0));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 4135140ul);
                            ctx->SetFpuBits(15, ctx->GetFpuBits(14));
                            sub_00403C98(ctx, ram);
                            break;
                        case 0x3F18ECu:
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 4135168ul);
                            ctx->SetS32(6, 1);
                            sub_00403940(ctx, ram);
                            break;
                        case 0x3F1928u:
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                            ctx->SetU64(31, 4135224ul);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00403B38(ctx, ram);
                            break;
                        case 0x3F1940u:
                            // f14 is built from the lui/ori pair as raw float bits for
                            // sub_00403C28.
                            ctx->SetS32(1, (int)(0x3C23u << 16));
                            ctx->SetU64(1, ctx->GetU64(1) | 0xD70Aul);
                            ctx->SetFpuBits(14, ctx->GetU32(1));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                            ctx->SetU64(31, 4135260ul);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00403C28(ctx, ram);
                            break;
                    }
                }
            }
        }

        // The slot address is returned in r2; it is still zero if the lookup failed.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));

        // Restore callee-saved registers
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        // Every register is reloaded from the same offset it was saved to. The order does not
        // matter because r29 stays unchanged until the frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 136u)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
        // The 160-byte frame is released only after all reloads, and control returns through the
        // restored r31.
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        // Function return with dispatch-aware target
        Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
