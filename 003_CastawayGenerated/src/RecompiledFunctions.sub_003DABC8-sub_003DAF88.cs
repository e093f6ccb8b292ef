using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_003DABC8 @ 003DABC8
    public static unsafe void sub_003DABC8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as handled, the routine returns without touching
        // registers or memory. Otherwise it zeroes the bucket array of the table in r4. The table
        // holds the first node at +0, the last node at +4, the bucket array at +8 and the bucket
        // count at +12. The node list itself is left alone.
        if (RuntimeDispatcher.CheckEntry(0x003DABC8, ctx, ram)) return;

        // 003DABC8: addiu r29, r29, 0xFFF0  ->  r29, r29, -16
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -16)));

        // 003DABCC: addu r5, r0, r0  ->  r5, r0, r0
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));

        // 003DABD0: sd r31, 0x0000(r29)  ->  r31, 0(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        // 003DABD4: lw r6, 0x0C(r4)  ->  r6, 12(r4)
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12))));

        // 003DABD8: lw r4, 0x08(r4)  ->  r4, 8(r4)
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8))));

        // 003DABDC: jal 0x0047C480  ->  jal 0x0047C480
        ctx->SetU64(31, 4041700ul);  // return address: 003DABE4
        // 003DABE0: sll r6, r6, 2  ->  r6, r6, 2
        ctx->SetS32(6, unchecked((int)(ctx->GetU32(6) << 2)));
        // The call receives r4 = bucket array, r5 = 0 and r6 = count * 4 bytes, so 16 buckets give
        // 64 bytes. The shift sits in the delay slot and must run before the call, or r6 would
        // still hold the bucket count.
        sub_0047C480(ctx, ram);

        // 003DABE4: ld r31, 0x0000(r29)  ->  r31, 0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        // 003DABE8: jr r31  ->  jr r31
        // 003DABEC: addiu r29, r29, 0x0010  ->  r29, r29, 16
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 16)));
        // r31 is reloaded from the frame first, because the jal above overwrote it.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003DABF0 @ 003DABF0
    public static unsafe void sub_003DABF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DABF0, ctx, ram)) return;

        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 64)));
        // Continues into sub_003DABF8 with r4 to r7 untouched, so the table, key, value and flag
        // reach it unchanged. Its OnReturn goes to this caller's r31.
        sub_003DABF8(ctx, ram);
    }

    // sub_003DABF8 @ 003DABF8
    public static unsafe void sub_003DABF8(CpuContext* ctx, byte* ram)
    {
        // Adds key r5 with value r6 to the table in r4. A nonzero r7 skips the duplicate check.
        // With r7 zero, an existing key leaves the table unchanged and r2 = 0. Otherwise r2 is the
        // new node, or 0 when sub_003DAC90 returns 0.
        if (RuntimeDispatcher.CheckEntry(0x003DABF8, ctx, ram)) return;

        // 003DABF8: addiu r29, r29, 0xFFB0  ->  r29, r29, -80
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -80)));

        // 003DABFC: sq r16, 0x0040(r29)  ->  r16, 64(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));

        // 003DAC00: sq r17, 0x0030(r29)  ->  r17, 48(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));

        // 003DAC04: daddu r16, r4, r0  ->  r16, r4, r0
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));

        // 003DAC08: sq r18, 0x0020(r29)  ->  r18, 32(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));

        // 003DAC0C: daddu r17, r5, r0  ->  r17, r5, r0
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));

        // 003DAC10: sq r19, 0x0010(r29)  ->  r19, 16(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));

        // 003DAC14: sd r31, 0x0000(r29)  ->  r31, 0(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        // 003DAC18: daddu r19, r6, r0  ->  r19, r6, r0
        ctx->SetU64(19, (ctx->GetU64(6) + ctx->GetU64(0)));

        // 003DAC1C: lw r2, 0x000C(r16)  ->  r2, 12(r16)
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12))));

        // 003DAC24: divu r17, r2  ->  r17, r2
        uint num3 = (ctx->GetU32(17));
        {
            uint num0 = (uint)(num3); uint den0 = (uint)(ctx->GetU32(2));
            // With a zero bucket count, HI keeps the key itself, so the break below must fire
            // before HI is used as a bucket index.
            if (den0 == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)num0; }  // MIPS: /0
            else { ctx->LO = (ulong)(int)(num0 / den0); ctx->HI = (ulong)(int)(num0 % den0); }
        }

        // 003DAC28: break 0x07  ->  break 0x7
        if (ctx->GetU64(2) == (ctx->GetU64(0)))
        {
            // This traps on a zero bucket count. Every bucket index is key % count; key 37 with 16
            // buckets lands in bucket 5.
            RuntimeDispatcher.Break(ctx, ram, 7);  // div-by-zero (MIPS break 0x7)
        }

        // 003DAC2C: mfhi r18  ->  r18, hi
        ctx->SetU64(18, (ctx->HI));

        // 003DAC30: beq r7, r0, 3DAC4Ch  ->  r7, r0, 003DAC4Ch
        bool noFlag = ctx->GetU64(7) == (ctx->GetU64(0));
        // delay slot: 003DAC34: daddu r5, r18, r0  ->  r5, r18, r0
        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));

        // r5 already holds the bucket index on both paths, because the delay slot ran before the
        // branch.
        if (!noFlag)
        {
            // 003DAC38: daddu r6, r17, r0  ->  r6, r17, r0
            ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
            // 003DAC3C: jal 0x003DAC90  ->  jal 0x003DAC90
            ctx->SetU64(31, 4041796ul);  // return address: 003DAC44
            // 003DAC40: daddu r7, r19, r0  ->  r7, r19, r0
            ctx->SetU64(7, (ctx->GetU64(19) + ctx->GetU64(0)));
            // Duplicate keys can coexist in one chain on this path. r2 is returned as sub_003DAC90
            // left it.
            sub_003DAC90(ctx, ram);

            // delay slot: 003DAC48: lq r16, 0x0040(r29)  ->  r16, 64(r29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        }
        else
        {
            // 003DAC4C: daddu r4, r16, r0  ->  r4, r16, r0
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            // 003DAC50: jal 0x003DAED8  ->  jal 0x003DAED8
            ctx->SetU64(31, 4041816ul);  // return address: 003DAC58
            // 003DAC54: daddu r6, r17, r0  ->  r6, r17, r0
            ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
            // The lookup gets r4 = table, r5 = bucket and r6 = key. r2 is nonzero when the key is
            // already in that bucket.
            sub_003DAED8(ctx, ram);

            // 003DAC58: bne r2, r0, 3DAC74h  ->  r2, r0, 003DAC74h
            bool found = !(ctx->GetU64(2) == (ctx->GetU64(0)));
            // delay slot: 003DAC5C: daddu r2, r0, r0  ->  r2, r0, r0
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            // The delay slot clears r2 in both outcomes, so a key that is already present returns
            // 0 and its stored value is not replaced.
            if (!found)
            {
                // 003DAC60: daddu r4, r16, r0  ->  r4, r16, r0
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                // 003DAC64: daddu r5, r18, r0  ->  r5, r18, r0
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                // 003DAC68: daddu r6, r17, r0  ->  r6, r17, r0
                ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
                // 003DAC6C: jal 0x003DAC90  ->  jal 0x003DAC90
                ctx->SetU64(31, 4041844ul);  // return address: 003DAC74
                // 003DAC70: daddu r7, r19, r0  ->  r7, r19, r0
                ctx->SetU64(7, (ctx->GetU64(19) + ctx->GetU64(0)));
                sub_003DAC90(ctx, ram);
            }

            // 003DAC74: lq r16, 0x0040(r29)  ->  r16, 0x40(r29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        }

        // 003DAC78: lq r17, 0x0030(r29)  ->  r17, 0x30(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));

        // 003DAC7C: lq r18, 0x0020(r29)  ->  r18, 0x20(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));

        // 003DAC80: lq r19, 0x0010(r29)  ->  r19, 0x10(r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));

        // 003DAC84: ld r31, 0x0000(r29)  ->  r31, 0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        // 003DAC88: jr r31  ->  jr r31
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 80)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003DAC90 @ 003DAC90
    public static unsafe void sub_003DAC90(CpuContext* ctx, byte* ram)
    {
        // Links a new 20-byte node for table r4, bucket r5, key r6 and value r7, and returns it in
        // r2, or 0. The node words are prev +0, next +4, chain +8, key +12 and value +16.
        if (RuntimeDispatcher.CheckEntry(0x003DAC90, ctx, ram)) return;

        // 003DAC90: addiu r29, r29, 0xFFB0  ->  r29, r29, -80
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -80)));

        // 003DAC94: sq r16, 0x0040(r29)  ->  r16, 64(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));

        // 003DAC98: sq r17, 0x0030(r29)  ->  r17, 48(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));

        // 003DAC9C: daddu r16, r4, r0  ->  r16, r4, r0
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));

        // 003DACA0: sq r18, 0x0020(r29)  ->  r18, 32(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));

        // 003DACA4: daddu r17, r6, r0  ->  r17, r6, r0
        ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0)));

        // 003DACA8: sq r19, 0x0010(r29)  ->  r19, 16(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));

        // 003DACAC: daddu r18, r7, r0  ->  r18, r7, r0
        ctx->SetU64(18, (ctx->GetU64(7) + ctx->GetU64(0)));

        // 003DACB0: sd r31, 0x0000(r29)  ->  r31, 0(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        // 003DACB4: jal 0x003BD250  ->  jal 0x003BD250
        ctx->SetU64(31, 4041916ul);  // return address: 003DACBC
        // 003DACB8: daddu r19, r5, r0  ->  r19, r5, r0
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        // r19 takes the bucket in the delay slot, before the call can reuse r5. The key and value
        // were moved to r17 and r18 for the same reason.
        sub_003BD250(ctx, ram);

        // 003DACBC: daddu r6, r0, r0  ->  r6, r0, r0
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));

        // 003DACC0: daddu r4, r2, r0  ->  r4, r2, r0
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));

        // 003DACC4: jal 0x003BFB58  ->  jal 0x003BFB58
        ctx->SetU64(31, 4041932ul);  // return address: 003DACCC
        // 003DACC8: daddiu r5, r0, 0x0014  ->  r5, r0, 20
        ctx->SetS32(5, unchecked((int)(20ul)));
        // This call gets r4 = the result of sub_003BD250, r5 = 20 and r6 = 0. A zero r2 makes this
        // routine return 0 without touching the table. Otherwise the node is pushed onto the front
        // of its bucket chain, so the bucket slot sits at buckets + bucket * 4. It is then
        // appended as the list's last node, and it becomes the first node as well when the list
        // was empty.
        sub_003BFB58(ctx, ram);

        // 003DACCC: daddu r6, r2, r0  ->  r6, r2, r0
        ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));

        // 003DACD0: beq r6, r0, 3DAD1Ch  ->  r6, r0, 003DAD1Ch
        if (!(ctx->GetU64(6) == (ctx->GetU64(0))))
        {
            // 003DACD8: sw r17, 0x000C(r6)  ->  r17, 12(r6)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, (ctx->GetU32(17)));

            // 003DACDC: sll r4, r19, 2  ->  r4, r19, 2
            ctx->SetS32(4, unchecked((int)(ctx->GetU32(19) << 2)));

            // 003DACE0: sw r18, 0x0010(r6)  ->  r18, 16(r6)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 16, (ctx->GetU32(18)));

            // 003DACE4: lw r2, 0x0008(r16)  ->  r2, 8(r16)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8))));

            // 003DACE8: addu r2, r2, r4  ->  r2, r2, r4
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(4))));

            // 003DACEC: lw r3, 0x0000(r2)  ->  r3, 0(r2)
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))));

            // 003DACF0: sw r3, 0x0008(r6)  ->  r3, 8(r6)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, (ctx->GetU32(3)));

            // 003DACF4: sw r6, 0x0000(r2)  ->  r6, 0(r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), (ctx->GetU32(6)));

            // 003DACF8: lw r3, 0x0004(r16)  ->  r3, 4(r16)
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4))));

            // 003DACFC: sw r3, 0x0000(r6)  ->  r3, 0(r6)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), (ctx->GetU32(3)));

            // 003DAD00: lw r2, 0x0004(r16)  ->  r2, 4(r16)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4))));

            // 003DAD04: beq r2, r0, 3DAD18h  ->  r2, r0, 003DAD18h
            if (ctx->GetU64(2) == (ctx->GetU64(0)))
            {
                // 003DAD08: sw r6, 0x0000(r16)  ->  r6, 0(r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (ctx->GetU32(6)));
            }
            else
            {
                // 003DAD0C: sw r6, 0x0004(r2)  ->  r6, 4(r2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, (ctx->GetU32(6)));
            }

            // 003DAD10: sw r0, 0x0004(r6)  ->  r0, 4(r6)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, (ctx->GetU32(0)));

            // 003DAD14: daddu r2, r6, r0  ->  r2, r6, r0
            ctx->SetU64(2, (ctx->GetU64(6) + ctx->GetU64(0)));

            // 003DAD18: sw r6, 0x0004(r16)  ->  r6, 4(r16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, (ctx->GetU32(6)));
        }
        else
        {
            // delay slot: 003DACD4: daddu r2, r0, r0  ->  r2, r0, r0
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }

        // 003DAD1C: lq r16, 0x0040(r29)  ->  r16, 0x40(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));

        // 003DAD20: lq r17, 0x0030(r29)  ->  r17, 0x30(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));

        // 003DAD24: lq r18, 0x0020(r29)  ->  r18, 0x20(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));

        // 003DAD28: lq r19, 0x0010(r29)  ->  r19, 0x10(r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));

        // 003DAD2C: ld r31, 0x0000(r29)  ->  r31, 0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        // 003DAD30: jr r31  ->  jr r31
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 80)));
        // r16 to r19 are restored from the frame, because callers rely on these registers keeping
        // their values.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003DAD40 @ 003DAD40
    public static unsafe void sub_003DAD40(CpuContext* ctx, byte* ram)
    {
        // Removes node r5 from the table r4. The bucket is recomputed from the node's key at +12,
        // so the key must not have changed since the node was added.
        if (RuntimeDispatcher.CheckEntry(0x003DAD40, ctx, ram)) return;

        // 003DAD40: addiu r29, r29, 0xFFF0  ->  r29, r29, -16
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -16)));

        // 003DAD44: daddu r6, r5, r0  ->  r6, r5, r0
        ctx->SetU64(6, (ctx->GetU64(5) + ctx->GetU64(0)));

        // 003DAD48: sd r31, 0x0000(r29)  ->  r31, 0(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        // 003DAD4C: lw r2, 0x000C(r4)  ->  r2, 12(r4)
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12))));

        // 003DAD50: lw r3, 0x000C(r5)  ->  r3, 12(r5)
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12))));

        // The zero count is trapped here before the divide, unlike the other routines, which
        // divide first.
        if (ctx->GetU64(2) == (ctx->GetU64(0)))
        {
            RuntimeDispatcher.Break(ctx, ram, 7);  // div-by-zero (MIPS break 0x7)
        }

        // divu r3, r2  ->  r3, r2
        {
            uint num0 = (uint)(ctx->GetU32(3)); uint den0 = (uint)(ctx->GetU32(2));
            // HI = key % count. A node with key 37 in a 16-bucket table is looked for in bucket 5.
            if (den0 == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)num0; }  // MIPS: /0
            else { ctx->LO = (ulong)(int)(num0 / den0); ctx->HI = (ulong)(int)(num0 % den0); }
        }

        // mfhi r5  ->  r5, hi
        ctx->SetU64(5, (ctx->HI));

        // jal 0x003DAD78  ->  jal 0x003DAD78
        ctx->SetU64(31, 4042092ul);  // return address: 003DAD6C
        // The unlink gets r4 = table, r5 = bucket and r6 = node.
        sub_003DAD78(ctx, ram);

        // 003DAD6C: ld r31, 0x0000(r29)  ->  r31, 0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        // 003DAD70: jr r31  ->  jr r31
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003DAD78 @ 003DAD78
    public static unsafe void sub_003DAD78(CpuContext* ctx, byte* ram)
    {
        // Unlinks node r6 from bucket r5 of table r4 and from the node list, then passes it to
        // sub_003BFF60. Throughout the chain walk, r3 holds the address of the link that points at
        // r16, so the store after the walk splices the node out.
        if (RuntimeDispatcher.CheckEntry(0x003DAD78, ctx, ram)) return;

        // 003DAD78: addiu r29, r29, 0xFFE0  ->  r29, r29, -32
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -32)));

        // 003DAD7C: sll r5, r5, 2  ->  r5, r5, 2
        ctx->SetS32(5, unchecked((int)(ctx->GetU32(5) << 2)));

        // 003DAD80: sq r16, 0x0010(r29)  ->  r16, 0x10(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, (ctx->GetVec(16)));

        // 003DAD84: sd r31, 0x0000(r29)  ->  r31, 0(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        // 003DAD88: lw r2, 0x0008(r4)  ->  r2, 8(r4)
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8))));

        // 003DAD8C: addu r3, r2, r5  ->  r3, r2, r5
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(5))));

        // 003DAD90: lw r16, 0x0000(r3)  ->  r16, 0(r3)
        ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)))));

        if (ctx->GetU64(16) == (ctx->GetU64(0)))
        {
            // lw r2, 0x0008(r16)  ->  r2, 8(r16)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8))));
        }
        else if (ctx->GetU64(16) == (ctx->GetU64(6)))
        {
            // lw r2, 0x0008(r16)  ->  r2, 8(r16)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8))));
        }
        else
        {
            // addiu r3, r16, 0x0008  ->  r3, r16, 8
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(16) + 8)));

            // Follows chain links at +8 and moves r3 to the link field of each node passed over.
            while (true)
            {
                // lw r16, 0x0008(r16)  ->  r16, 8(r16)
                ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8))));

                // End of chain.
                if (ctx->GetU64(16) == (ctx->GetU64(0))) break;
                // Found the node; r3 now addresses the link field that names it.
                if (ctx->GetU64(16) == (ctx->GetU64(6))) break;

                // addiu r3, r16, 0x0008  ->  r3, r16, 8
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(16) + 8)));
            }

            // lw r2, 0x0008(r16)  ->  r2, 8(r16)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8))));
        }

        // sw r2, 0x0000(r3)  ->  r2, 0(r3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (ctx->GetU32(2)));

        // lw r3, 0x0000(r4)  ->  r3, 0(r4)
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)))));

        // When the node is not the first in the list, its prev's next (+4) takes the node's next.
        // Otherwise the table's first pointer does.
        if (!(ctx->GetU64(3) == (ctx->GetU64(16))))
        {
            // lw r3, 0x0000(r16)  ->  r3, 0(r16)
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));

            // lw r2, 0x0004(r16)  ->  r2, 4(r16)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4))));

            // sw r2, 0x0004(r3)  ->  r2, 4(r3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, (ctx->GetU32(2)));
        }
        else
        {
            // lw r2, 0x0004(r16)  ->  r2, 4(r16)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4))));

            // sw r2, 0x0000(r4)  ->  r2, 0(r4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (ctx->GetU32(2)));
        }

        // lw r2, 0x0004(r4)  ->  r2, 4(r4)
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4))));

        // Likewise at the tail: the next node's prev (+0) takes the node's prev, or the table's
        // last pointer does when the node was last.
        if (!(ctx->GetU64(2) == (ctx->GetU64(16))))
        {
            // lw r3, 0x0004(r16)  ->  r3, 4(r16)
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4))));

            // lw r2, 0x0000(r16)  ->  r2, 0(r16)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));

            // sw r2, 0x0000(r3)  ->  r2, 0(r3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (ctx->GetU32(2)));
        }
        else
        {
            // lw r2, 0x0000(r16)  ->  r2, 0(r16)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));

            // sw r2, 0x0004(r4)  ->  r2, 4(r4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, (ctx->GetU32(2)));
        }

        // 003DAE08: jal 0x003BD250  ->  jal 0x003BD250
        ctx->SetU64(31, 4042256ul);  // return address: 003DAE10
        // The unlink finishes before the node is handed on, so no list or chain still points at
        // it.
        sub_003BD250(ctx, ram);

        // 003DAE10: daddu r5, r16, r0  ->  r5, r16, r0
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));

        // 003DAE14: jal 0x003BFF60  ->  jal 0x003BFF60
        ctx->SetU64(31, 4042268ul);  // return address: 003DAE1C
        // 003DAE18: daddu r4, r2, r0  ->  r4, r2, r0
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        // sub_003BFF60 gets the result of sub_003BD250 in r4 and the node in r5, the same pairing
        // sub_003DAC90 used with sub_003BFB58.
        sub_003BFF60(ctx, ram);

        // 003DAE1C: lq r16, 0x0010(r29)  ->  r16, 0x10(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));

        // 003DAE20: ld r31, 0x0000(r29)  ->  r31, 0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        // 003DAE24: jr r31  ->  jr r31
        // 003DAE28: addiu r29, r29, 0x0020  ->  r29, r29, 32
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003DAE30 @ 003DAE30
    public static unsafe void sub_003DAE30(CpuContext* ctx, byte* ram)
    {
        // Looks up key r5 in table r4 and returns the first matching node in r2, or 0. When r6 is
        // nonzero, the node's value (+16) is also stored at r6. This is a leaf routine with no
        // stack frame, so r31 is never saved.
        if (RuntimeDispatcher.CheckEntry(0x003DAE30, ctx, ram)) return;

        // 003DAE30: lw r2, 0x000C(r4)  ->  r2, 12(r4)
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12))));

        // 003DAE34: daddu r7, r5, r0  ->  r7, r5, r0
        ctx->SetU64(7, (ctx->GetU64(5) + ctx->GetU64(0)));

        // divu r7, r2  ->  r7, r2
        {
            uint num0 = (uint)(ctx->GetU32(7)); uint den0 = (uint)(ctx->GetU32(2));
            if (den0 == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)num0; }  // MIPS: /0
            else { ctx->LO = (ulong)(int)(num0 / den0); ctx->HI = (ulong)(int)(num0 % den0); }
        }

        // The break is checked after the divide; HI is read only below it.
        if (ctx->GetU64(2) == (ctx->GetU64(0)))
        {
            RuntimeDispatcher.Break(ctx, ram, 7);  // div-by-zero (MIPS break 0x7)
        }

        // lw r5, 0x0008(r4)  ->  r5, 8(r4)
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8))));

        // mfhi r3  ->  r3, hi
        ctx->SetU64(3, (ctx->HI));

        // sll r3, r3, 2  ->  r3, r3, 2
        ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));

        // addu r3, r3, r5  ->  r3, r3, r5
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(5))));

        // lw r3, 0x0000(r3)  ->  r3, 0(r3)
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)))));

        // An empty bucket returns 0 without reading any node.
        if (!(ctx->GetU64(3) == (ctx->GetU64(0))))
        {
            // lw r2, 0x000C(r3)  ->  r2, 12(r3)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12))));

            while (true)
            {
                if (!(ctx->GetU64(2) == (ctx->GetU64(7))))
                {
                    // lw r3, 0x0008(r3)  ->  r3, 8(r3)
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8))));
                }
                else
                {
                    // r6 is an optional out-pointer, and zero means the caller wants only the
                    // node.
                    if (!(ctx->GetU64(6) == (ctx->GetU64(0))))
                    {
                        // lw r2, 0x0010(r3)  ->  r2, 16(r3)
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16))));

                        // sw r2, 0x0000(r6)  ->  r2, 0(r6)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), (ctx->GetU32(2)));
                    }

                    // daddu r2, r3, r0  ->  r2, r3, r0
                    ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));

                    // jr r31  ->  jr r31
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }

                // The chain ended without a match.
                if (ctx->GetU64(3) == (ctx->GetU64(0))) break;

                // lw r2, 0x000C(r3)  ->  r2, 12(r3)
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12))));
            }
        }
        // addu r2, r0, r0  ->  r2, r0, r0
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));

        // jr r31  ->  jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003DAE98 @ 003DAE98
    public static unsafe void sub_003DAE98(CpuContext* ctx, byte* ram)
    {
        // Starting after node r5, searches the rest of its chain for another node with the same
        // key. This walks the duplicates that the unchecked add allows. r4 is not read. As in the
        // lookup, a nonzero r6 receives the value. The result is r2 = node or 0.
        if (RuntimeDispatcher.CheckEntry(0x003DAE98, ctx, ram)) return;

        // 003DAE98: lw r3, 0x000C(r5)  ->  r3, 12(r5)
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12))));

        // 003DAE9C: lw r5, 0x0008(r5)  ->  r5, 8(r5)
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8))));

        // The search begins at the node's chain successor, so the starting node itself is never
        // returned.
        while (!(ctx->GetU64(5) == (ctx->GetU64(0))))
        {
            // lw r2, 0x000C(r5)  ->  r2, 12(r5)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12))));

            if (ctx->GetU64(2) == (ctx->GetU64(3)))
            {
                // The value is written only through a nonzero r6.
                if (!(ctx->GetU64(6) == (ctx->GetU64(0))))
                {
                    // lw r2, 0x0010(r5)  ->  r2, 16(r5)
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16))));

                    // sw r2, 0x0000(r6)  ->  r2, 0(r6)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), (ctx->GetU32(2)));
                }

                // daddu r2, r5, r0  ->  r2, r5, r0
                ctx->SetU64(2, (ctx->GetU64(5) + ctx->GetU64(0)));

                // jr r31  ->  jr r31
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }

            // lw r5, 0x0008(r5)  ->  r5, 8(r5)
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8))));
        }
        // addu r2, r0, r0  ->  r2, r0, r0
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));

        // jr r31  ->  jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003DAED8 @ 003DAED8
    public static unsafe void sub_003DAED8(CpuContext* ctx, byte* ram)
    {
        // Searches bucket r5 of table r4 for key r6 and returns the node in r2, or 0. The caller
        // supplies the bucket index, so it must already be key % count; bucket 5 reads its slot at
        // buckets + 20.
        if (RuntimeDispatcher.CheckEntry(0x003DAED8, ctx, ram)) return;

        // 003DAED8: lw r2, 0x0008(r4)  ->  r2, 8(r4)
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8))));

        // 003DAEDC: sll r5, r5, 2  ->  r5, r5, 2
        ctx->SetS32(5, unchecked((int)(ctx->GetU32(5) << 2)));

        // 003DAEE0: addu r5, r5, r2  ->  r5, r5, r2
        ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + ctx->GetS32(2))));

        // 003DAEE4: lw r5, 0x0000(r5)  ->  r5, 0(r5)
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))));

        // An empty bucket returns 0.
        if (!(ctx->GetU64(5) == (ctx->GetU64(0))))
        {
            // lw r2, 0x000C(r5)  ->  r2, 12(r5)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12))));

            while (true)
            {
                if (!(ctx->GetU64(2) == (ctx->GetU64(6))))
                {
                    // lw r5, 0x0008(r5)  ->  r5, 8(r5)
                    ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8))));
                }
                else
                {
                    // daddu r2, r5, r0  ->  r2, r5, r0
                    ctx->SetU64(2, (ctx->GetU64(5) + ctx->GetU64(0)));

                    // jr r31  ->  jr r31
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }

                // The chain ended without a match.
                if (ctx->GetU64(5) == (ctx->GetU64(0))) break;

                // lw r2, 0x000C(r5)  ->  r2, 12(r5)
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12))));
            }
        }
        // addu r2, r0, r0  ->  r2, r0, r0
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));

        // jr r31  ->  jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003DAF18 @ 003DAF18
    public static unsafe void sub_003DAF18(CpuContext* ctx, byte* ram)
    {
        // Hands every node in the table r4 to sub_003C0480, walking from the last node back
        // through the prev links. It then clears the first and last pointers and zeroes the bucket
        // array.
        if (RuntimeDispatcher.CheckEntry(0x003DAF18, ctx, ram)) return;

        // 003DAF18: addiu r29, r29, 0xFFD0  ->  r29, r29, -48
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -48)));

        // 003DAF1C: sq r17, 0x0010(r29)  ->  r17, 0x10(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, (ctx->GetVec(17)));

        // 003DAF20: sd r31, 0x0000(r29)  ->  r31, 0(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        // 003DAF24: daddu r17, r4, r0  ->  r17, r4, r0
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));

        // 003DAF28: sq r16, 0x0020(r29)  ->  r16, 0x20(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, (ctx->GetVec(16)));

        // 003DAF2C: lw r16, 0x0004(r17)  ->  r16, 4(r17)
        ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4))));

        // With no last node there is nothing to hand over, and only the count is loaded for the
        // zeroing.
        if (ctx->GetU64(16) == (ctx->GetU64(0)))
        {
            // lw r6, 0x000C(r17)  ->  r6, 12(r17)
            ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12))));
        }
        else
        {
            // daddu r4, r16, r0  ->  r4, r16, r0
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));

            bool more;
            do
            {
                // jal 0x003C0480  ->  jal 0x003C0480
                ctx->SetU64(31, 4042568ul);  // return address: 003DAF48
                // lw r16, 0x0000(r16)  ->  r16, 0(r16)
                ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
                // r16 takes the prev link in the delay slot, before the node goes to the call, so
                // the node is not read afterwards. r16 is callee-saved under the MIPS calling
                // convention, so it survives the call.
                sub_003C0480(ctx, ram);

                // bne r16, r0  ->  r16, r0
                more = !(ctx->GetU64(16) == (ctx->GetU64(0)));

                // daddu r4, r16, r0  ->  r4, r16, r0
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            } while (more);

            // lw r6, 0x000C(r17)  ->  r6, 12(r17)
            ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12))));
        }

        // daddu r5, r0, r0  ->  r5, r0, r0
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));

        // lw r4, 0x0008(r17)  ->  r4, 8(r17)
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8))));

        // sw r0, 0x0004(r17)  ->  r0, 4(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, (ctx->GetU32(0)));

        // sll r6, r6, 2  ->  r6, r6, 2
        ctx->SetS32(6, unchecked((int)(ctx->GetU32(6) << 2)));

        // 003DAF6C: jal 0x0047C480  ->  jal 0x0047C480
        ctx->SetU64(31, 4042612ul);  // return address: 003DAF74

        // 003DAF70: sw r0, 0x0000(r17)  ->  r0, 0(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (ctx->GetU32(0)));
        // The first pointer is cleared in the delay slot, before the call. The call gets r4 =
        // buckets, r5 = 0 and r6 = count * 4.
        sub_0047C480(ctx, ram);

        // 003DAF74: lq r16, 0x0020(r29)  ->  r16, 0x20(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));

        // 003DAF78: lq r17, 0x0010(r29)  ->  r17, 0x10(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));

        // 003DAF7C: ld r31, 0x0000(r29)  ->  r31, 0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        // 003DAF80: jr r31  ->  jr r31
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003DAF88 @ 003DAF88
    public static unsafe void sub_003DAF88(CpuContext* ctx, byte* ram)
    {
        // Counts the nodes of the list whose first-node pointer is at r4 + 0, following next links
        // at +4. The result is r2, and it is 0 for an empty list.
        if (RuntimeDispatcher.CheckEntry(0x003DAF88, ctx, ram)) return;

        // 003DAF88: lw r4, 0x0000(r4)  ->  r4, 0(r4)
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)))));

        // 003DAF8C: beq r4, r0, 3DAFA0h  ->  r4, r0, 003DAFA0h
        bool empty = ctx->GetU64(4) == (ctx->GetU64(0));

        // 003DAF90: daddu r2, r0, r0  ->  r2, r0, r0
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));

        // r2 was already cleared in the delay slot, so an empty list returns 0.
        if (!empty)
        {
            bool more;
            // The count is incremented once per node visited; three nodes give 3.
            do
            {
                // 003DAF94: lw r4, 0x0004(r4)  ->  r4, 4(r4)
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4))));

                // 003DAF98: bne r4, r0, 3DAF94h  ->  r4, r0, 003DAF94h
                more = !(ctx->GetU64(4) == (ctx->GetU64(0)));

                // 003DAF9C: addiu r2, r2, 1  ->  r2, r2, 1
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 1)));
            } while (more);
        }
        // 003DAFA0: jr r31  ->  jr r31
        // 003DAFA4: nop  ->  nop
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
