using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Builds a 48-byte block at sp+0x00..0x2F. If the index read back from block word +4 has
        /// its bit clear in byte +0x3C of the object from sub_00177FC8, it sets that bit, copies
        /// the block to a new destination and writes an 8-byte entry into that object's table. $2
        /// is 0x4B16D8 on every return path. Frame layout: 0x00-0x2F block, 0x30 scratch word,
        /// 0x40-0x57 entry pair, 0x60 $31, and 0x70/0x80/0x90 saved $18/$17/$16.
        /// </summary>
        public static unsafe void sub_002CD5D8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped, and this routine changes no
            // register or memory.
            if (RuntimeDispatcher.CheckEntry(0x2CD5D8, ctx, ram)) return;
            // $002CD5D8: addiu $29, $29, -0xA0
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -0xA0));
            // $002CD5DC: daddu $5, $0, $0
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // $002CD5E0: sq $16, 0x90 ( $29 )
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(16));
            // $002CD5E4: daddu $6, $0, $0
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // $002CD5E8: daddu $16, $4, $0
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // $002CD5EC: sq $18, 0x70 ( $29 )
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(18));
            // $002CD5F0: addiu $7, $0, 2
            ctx->SetS32(7, (int)(0 + 0x2));
            // $002CD5F4: daddu $8, $0, $0
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            // $002CD5F8: sq $17, 0x80 ( $29 )
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(17));
            // $002CD5FC: sd $31, 0x60 ( $29 )
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetU64(31));
            // $002CD600: jal $002E48D0
            ctx->SetU64(31, 0x2CD608);
            // $002CD604: addiu $18, $0, 1
            ctx->SetS32(18, (int)(0 + 0x1));
            // Each C# call comes after its delay-slot instruction, so $18 = 1 and the arguments
            // are set before the callee starts: $4 = incoming $4, $5/$6/$8 = 0, $7 = 2. The same
            // order holds for every jal below.
            sub_002E48D0(ctx, ram);
            // $002CD608: jal $00178E30
            ctx->SetU64(31, 0x2CD610);
            // $002CD60C: daddu $4, $29, $0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // $4 points at sp, so sub_00178E30 works on the stack block. The stores after it set
            // words +4, +8, +0xC and +0x18 of that block, so they must stay after this call.
            sub_00178E30(ctx, ram);
            // $002CD610: lui $3, 0x2E
            ctx->SetS32(3, (int)((3014656 & 0xFFFF0000)));
            // $002CD614: sw $16, 8 ( $29 )
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x8, ctx->GetU32(16));
            // $002CD618: addiu $3, $3, 0x4940
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 0x4940));
            // $002CD61C: sw $0, 4 ( $29 )
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4, ctx->GetU32(0));
            // $002CD620: sw $3, 0xc ( $29 )
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xc, ctx->GetU32(3));
            // $002CD624: jal $00177FC8
            ctx->SetU64(31, 0x2CD62C);
            // $002CD628: sw $18, 0x18 ( $29 )
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x18, ctx->GetU32(18));
            // Word +0xC gets 0x2E4940 (0x2E0000 from lui plus 0x4940), and word +8 gets the
            // incoming $4. The delay slot stores 1 at +0x18 before this call runs.
            sub_00177FC8(ctx, ram);
            // $002CD62C: daddu $4, $2, $0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // $002CD630: daddu $5, $0, $0
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // $002CD634: jal $00177F18
            ctx->SetU64(31, 0x2CD63C);
            // $002CD638: addiu $6, $0, 7
            ctx->SetS32(6, (int)(0 + 0x7));
            // The result of sub_00177FC8 is passed in $4, with $5 = 0 and $6 = 7.
            sub_00177F18(ctx, ram);
            // $002CD63C: beq $2, $0, $002CD664
            bool skipCopy = ctx->GetU64(2) == ctx->GetU64(0);
            // $002CD640: daddu $4, $2, $0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // The zero test on $2 is taken before the delay-slot move into $4. When sub_00177F18
            // returns zero, words +0x20..+0x2F of the block are not written here.
            if (!skipCopy)
            {
                // $002CD644: jal $00177530
                ctx->SetU64(31, 0x2CD64C);
                // $002CD648: sw $18, 0x20 ( $29 )
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetU32(18));
                // Copies 12 bytes from the block returned by sub_00177530 to sp+0x24. sp+0x24 is
                // not 8-byte aligned, so the first 8 bytes go through ldl/ldr and sdl/sdr pairs,
                // and the source word at +8 lands at sp+0x2C.
                sub_00177530(ctx, ram);
                // $002CD64C: ldl $3, 7 ( $2 )
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7);
                // $002CD650: ldr $3, 0 ( $2 )
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                // $002CD654: lw $4, 8 ( $2 )
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                // $002CD658: sdl $3, 0x2b ( $29 )
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 0x2b);
                // $002CD65C: sdr $3, 0x24 ( $29 )
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0x24);
                // $002CD660: sw $4, 0x2c ( $29 )
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x2c, ctx->GetU32(4));
            }
            // $002CD664: jal $00177FC8
            ctx->SetU64(31, 0x2CD66C);
            // $17 keeps this call's result across the next call. $16 is read back from block word
            // +4 rather than from a register, so whatever that word holds after the calls above
            // becomes both the bit index and the table index.
            sub_00177FC8(ctx, ram);
            // $002CD66C: lw $16, 4 ( $29 )
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4));
            // $002CD670: daddu $17, $2, $0
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // $002CD674: daddu $4, $17, $0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // $002CD678: jal $00178038
            ctx->SetU64(31, 0x2CD680);
            // $002CD67C: daddu $5, $16, $0
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // $4 = the object from sub_00177FC8, $5 = the index.
            sub_00178038(ctx, ram);
            // $002CD680: beq $2, $0, $002CD754
            bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
            // $002CD684: sllv $3, $18, $16
            ctx->SetS32(3, (int)((int)ctx->GetU32(18) << (int)(ctx->GetU32(16) & 0x1F)));
            // A zero return skips to the epilogue. The delay-slot sllv runs on both paths: $3 = 1
            // << (index & 31), e.g. index 3 gives 8.
            if (!noEntry)
            {
                // $002CD688: lbu $4, 0x3c ( $17 )
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 0x3c));
                // $002CD68C: andi $3, $3, 0xff
                ctx->SetU64(3, ctx->GetU64(3) & 0xFF);
                // $002CD690: and $2, $4, $3
                ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(3));
                // $002CD694: bne $2, $0, $002CD758
                bool alreadySet = !(ctx->GetU64(2) == ctx->GetU64(0));
                // $002CD698: lui $2, 0x4B
                ctx->SetS32(2, (int)((4915200 & 0xFFFF0000)));
                // alreadySet is captured before the delay-slot lui replaces $2 with 0x4B0000, the
                // value the epilogue builds on for both exits. The mask is cut to 0xFF, so an
                // index from 8 to 31 gives mask 0. For example, index 9 gives 0x200 & 0xFF = 0:
                // the test finds no bit set and the OR leaves byte +0x3C unchanged.
                if (!alreadySet)
                {
                    // $002CD69C: or $2, $3, $4
                    ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
                    // $002CD6A0: addiu $4, $0, 0x30
                    ctx->SetS32(4, (int)(0 + 0x30));
                    // $002CD6A4: jal $003C03B0
                    ctx->SetU64(31, 0x2CD6AC);
                    // $002CD6A8: sb $2, 0x3c ( $17 )
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 0x3c, (byte)ctx->GetU32(2));
                    // The updated byte is stored in the delay slot, so byte +0x3C already has the
                    // bit set when sub_003C03B0 runs with $4 = 0x30.
                    sub_003C03B0(ctx, ram);
                    // $002CD6AC: jal $00178E30
                    ctx->SetU64(31, 0x2CD6B4);
                    // $002CD6B0: daddu $4, $2, $0
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    // The result of sub_003C03B0 goes to sub_00178E30, the routine called on the
                    // stack block earlier, and all writes below go through the $2 it returns. Word
                    // +0x10 of that destination is saved to sp+0x30 and written back after the
                    // 48-byte copy. The destination therefore keeps its own +0x10, while the other
                    // 44 bytes come from the stack block. $6 = index * 8 is the byte offset of an
                    // 8-byte table entry, e.g. index 3 gives 0x18. The entry at (word +0x2C of
                    // $17) + offset gets word 0 of the destination, then the destination address.
                    // The same pair is also written to sp+0x50.
                    sub_00178E30(ctx, ram);
                    // $002CD6B4: lw $3, 0x10 ( $2 )
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x10));
                    // $002CD6B8: sll $6, $16, 3
                    ctx->SetS32(6, (int)((int)ctx->GetU32(16) << 3));
                    // $002CD6BC: sw $3, 0x30 ( $29 )
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetU32(3));
                    // $002CD6C0: ldl $7, 7 ( $29 )
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
                    // $002CD6C4: ldr $7, 0 ( $29 )
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
                    // $002CD6C8: ldl $3, 0xf ( $29 )
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15);
                    // $002CD6CC: ldr $3, 8 ( $29 )
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8);
                    // $002CD6D0: ldl $4, 0x17 ( $29 )
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23);
                    // $002CD6D4: ldr $4, 0x10 ( $29 )
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16);
                    // $002CD6D8: ldl $5, 0x1f ( $29 )
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 31);
                    // $002CD6DC: ldr $5, 0x18 ( $29 )
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 24);
                    // $002CD6E0: sdl $7, 7 ( $2 )
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 7);
                    // $002CD6E4: sdr $7, 0 ( $2 )
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2));
                    // $002CD6E8: sdl $3, 0xf ( $2 )
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 15);
                    // $002CD6EC: sdr $3, 8 ( $2 )
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 8);
                    // $002CD6F0: sdl $4, 0x17 ( $2 )
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 23);
                    // $002CD6F4: sdr $4, 0x10 ( $2 )
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 16);
                    // $002CD6F8: sdl $5, 0x1f ( $2 )
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 31);
                    // $002CD6FC: sdr $5, 0x18 ( $2 )
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 24);
                    // $002CD700: ldl $7, 0x27 ( $29 )
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 39);
                    // $002CD704: ldr $7, 0x20 ( $29 )
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 32);
                    // $002CD708: ldl $3, 0x2f ( $29 )
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 47);
                    // $002CD70C: ldr $3, 0x28 ( $29 )
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 40);
                    // $002CD710: sdl $7, 0x27 ( $2 )
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 39);
                    // $002CD714: sdr $7, 0x20 ( $2 )
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 32);
                    // $002CD718: sdl $3, 0x2f ( $2 )
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 47);
                    // $002CD71C: sdr $3, 0x28 ( $2 )
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 40);
                    // $002CD720: lw $4, 0x30 ( $29 )
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30));
                    // $002CD724: lw $5, ( $2 )
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    // $002CD728: sw $4, 0x10 ( $2 )
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x10, ctx->GetU32(4));
                    // $002CD72C: lw $3, 0x2c ( $17 )
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x2c));
                    // $002CD730: sw $5, 0x40 ( $29 )
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetU32(5));
                    // $002CD734: addu $3, $3, $6
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(6)));
                    // $002CD738: sw $2, 0x44 ( $29 )
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x44, ctx->GetU32(2));
                    // $002CD73C: sw $5, 0x50 ( $29 )
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetU32(5));
                    // $002CD740: sw $2, 0x54 ( $29 )
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x54, ctx->GetU32(2));
                    // $002CD744: ldl $6, 0x47 ( $29 )
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 71);
                    // $002CD748: ldr $6, 0x40 ( $29 )
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 64);
                    // $002CD74C: sdl $6, 7 ( $3 )
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7);
                    // $002CD750: sdr $6, 0 ( $3 )
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(3));
                }
            }
            // $002CD754: lui $2, 0x4B
            ctx->SetS32(2, (int)((4915200 & 0xFFFF0000)));
            // $002CD758: lq $16, 0x90 ( $29 )
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
            // $002CD75C: addiu $2, $2, 0x16d8
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 0x16d8));
            // $002CD760: lq $17, 0x80 ( $29 )
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
            // $002CD764: lq $18, 0x70 ( $29 )
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
            // $002CD768: ld $31, 0x60 ( $29 )
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x60));
            // $002CD76C: sw $2, 0x10 ( $29 )
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(2));
            // $002CD770: jr $31
            // $002CD774: addiu $29, $29, 0xa0
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0xa0));
            // $31 was reloaded from sp+0x60, and the delay-slot add releases the 0xA0 frame, so
            // OnReturn resumes at the caller's saved return address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Dispatches on the word at $5. Codes 0..8 go through a nine-word jump table at 0x4D10D0.
        /// $2 returns 1 when a handler runs, and 0 for codes 9 and up or for target 0x2CD8E0. Frame
        /// layout: 0x00-0x0F argument block for one case, 0x10 $31, and 0x20/0x30/0x40 saved
        /// $18/$17/$16. $18 holds the incoming $4 throughout, and $17 holds the incoming $5 until
        /// one case replaces it.
        /// </summary>
        public static unsafe void sub_002CD778(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped, and this routine changes no
            // register or memory.
            if (RuntimeDispatcher.CheckEntry(0x2CD778, ctx, ram)) return;
            // $002CD778: addiu $29, $29, -0x50
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x50));
            // $002CD77C: sq $17, 0x30 ( $29 )
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(17));
            // $002CD780: sq $18, 0x20 ( $29 )
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(18));
            // $002CD784: daddu $17, $5, $0
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            // $002CD788: sq $16, 0x40 ( $29 )
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(16));
            // $002CD78C: sd $31, 0x10 ( $29 )
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(31));
            // $002CD790: lw $3, ( $17 )
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // $002CD794: sltiu $2, $3, 9
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 0x9) ? 1 : 0));
            // $002CD798: beq $2, $0, $002CD8E0
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            // $002CD79C: daddu $18, $4, $0
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            // The lw sign-extends and sltiu compares unsigned, so a negative code becomes a huge
            // value and also takes the zero-return path. $18 is set in the delay slot, so it holds
            // on both paths.
            if (!outOfRange)
            {
                // $002CD7A0: lui $2, 0x4D
                ctx->SetS32(2, (int)((5046272 & 0xFFFF0000)));
                // $002CD7A4: sll $3, $3, 2
                ctx->SetS32(3, (int)((int)ctx->GetU32(3) << 2));
                // $002CD7A8: addiu $2, $2, 0x10d0
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 0x10d0));
                // $002CD7AC: addu $3, $3, $2
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                // $002CD7B0: lw $4, ( $3 )
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // $002CD7B4: jr $4
                uint b = ctx->GetU32(4);
                // Entry address = 0x4D10D0 + code * 4, e.g. code 5 reads the word at 0x4D10E4. The
                // table is read from emulated RAM, so the case labels must equal the addresses
                // stored there; any other value goes to JumpIndirect.
                switch (b)
                {
                    // On the object at word +0x140 of $18, calls sub_002B98B8 with 0 and then
                    // sub_002B98D0 with -1. It then enters the shared tail with $5 = $6 = 0.
                    case 0x2CD7BC:
                        // $002CD7BC: lw $4, 0x140 ( $18 )
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x140));
                        // $002CD7C0: jal $002B98B8
                        ctx->SetU64(31, 0x2CD7C8);
                        // $002CD7C4: daddu $5, $0, $0
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_002B98B8(ctx, ram);
                        // $002CD7C8: lw $4, 0x140 ( $18 )
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x140));
                        // $002CD7CC: jal $002B98D0
                        ctx->SetU64(31, 0x2CD7D4);
                        // $002CD7D0: addiu $5, $0, -1
                        ctx->SetS32(5, (int)(0 + -1));
                        sub_002B98D0(ctx, ram);
                        // $002CD7D4: lw $4, 0x140 ( $18 )
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x140));
                        // $002CD7D8: daddu $5, $0, $0
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        // $002CD7DC: b $002CD864
                        // $002CD7E0: daddu $6, $0, $0
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        // Leads to the shared call at 0x2CD864 below, because this target is at or
                        // below 0x2CD80C.
                        break;
                    // Same steps as 0x2CD7BC, reached through a separate target address.
                    case 0x2CD7E4:
                        // $002CD7E4: lw $4, 0x140 ( $18 )
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x140));
                        // $002CD7E8: jal $002B98B8
                        ctx->SetU64(31, 0x2CD7F0);
                        // $002CD7EC: daddu $5, $0, $0
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_002B98B8(ctx, ram);
                        // $002CD7F0: lw $4, 0x140 ( $18 )
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x140));
                        // $002CD7F4: jal $002B98D0
                        ctx->SetU64(31, 0x2CD7FC);
                        // $002CD7F8: addiu $5, $0, -1
                        ctx->SetS32(5, (int)(0 + -1));
                        sub_002B98D0(ctx, ram);
                        // $002CD7FC: lw $4, 0x140 ( $18 )
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x140));
                        // $002CD800: daddu $5, $0, $0
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        // $002CD804: b $002CD864
                        // $002CD808: daddu $6, $0, $0
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        break;
                    // Builds a 16-byte block at sp: word 0 = result of sub_002E8C28, +4 = 1, +8 =
                    // -1, +0xC = 1. Words 0 and +0xC are zeroed before sub_002E8C28 and only
                    // filled after it.
                    case 0x2CD80C:
                        // $002CD80C: lw $4, 0x10 ( $17 )
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x10));
                        // $002CD810: jal $002DB9E8
                        ctx->SetU64(31, 0x2CD818);
                        // $002CD814: addiu $16, $0, 1
                        ctx->SetS32(16, (int)(0 + 0x1));
                        // $4 is reloaded from word +0x10 of $17 before $17 takes this call's
                        // result, so sub_002E8C28 gets the same event word.
                        sub_002DB9E8(ctx, ram);
                        // $002CD818: lw $4, 0x10 ( $17 )
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x10));
                        // $002CD81C: addiu $3, $0, -1
                        ctx->SetS32(3, (int)(0 + -1));
                        // $002CD820: sw $3, 8 ( $29 )
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x8, ctx->GetU32(3));
                        // $002CD824: daddu $17, $2, $0
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        // $002CD828: sw $0, ( $29 )
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                        // $002CD82C: sw $0, 0xc ( $29 )
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xc, ctx->GetU32(0));
                        // $002CD830: jal $002E8C28
                        ctx->SetU64(31, 0x2CD838);
                        // $002CD834: sw $16, 4 ( $29 )
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4, ctx->GetU32(16));
                        sub_002E8C28(ctx, ram);
                        // $002CD838: lw $4, 0x140 ( $18 )
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x140));
                        // $002CD83C: daddu $5, $0, $0
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        // $002CD840: sw $2, ( $29 )
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                        // $002CD844: jal $002B98B8
                        ctx->SetU64(31, 0x2CD84C);
                        // $002CD848: sw $16, 0xc ( $29 )
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xc, ctx->GetU32(16));
                        sub_002B98B8(ctx, ram);
                        // $002CD84C: lw $4, 0x140 ( $18 )
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x140));
                        // $002CD850: jal $002B98D0
                        ctx->SetU64(31, 0x2CD858);
                        // $002CD854: addiu $5, $0, 2
                        ctx->SetS32(5, (int)(0 + 0x2));
                        // $5 = 2 here, where the first two cases pass -1.
                        sub_002B98D0(ctx, ram);
                        // $002CD858: lw $4, 0x140 ( $18 )
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x140));
                        // $002CD85C: daddu $6, $17, $0
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        // $002CD860: daddu $5, $29, $0
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        // No branch: this falls into the shared tail with $4 = word +0x140 of $18,
                        // $5 = the stack block, and $6 = the result of sub_002DB9E8.
                        break;
                    // Calls sub_002CD900 with the incoming $4 and word +0x10 of the event, then
                    // returns 1.
                    case 0x2CD874:
                        // $002CD874: lw $5, 0x10 ( $17 )
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x10));
                        // $002CD878: jal $002CD900
                        ctx->SetU64(31, 0x2CD880);
                        // $002CD87C: daddu $4, $18, $0
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_002CD900(ctx, ram);
                        // $002CD880: b $002CD8E4
                        // $002CD884: addiu $2, $0, 1
                        ctx->SetS32(2, (int)(0 + 0x1));
                        break;
                    // Reads the word at 0x514C04 (0x510000 + 0x4C04). The delay slot sets $2 = 1
                    // on both paths, so a zero word still returns 1, just without calling
                    // sub_002BBF50.
                    case 0x2CD888:
                        // $002CD888: lui $2, 0x51
                        ctx->SetS32(2, (int)((5308416 & 0xFFFF0000)));
                        // $002CD88C: lw $4, 0x4c04 ( $2 )
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4c04));
                        // $002CD890: beq $4, $0, $002CD8E4
                        bool noHandler = ctx->GetU64(4) == ctx->GetU64(0);
                        // $002CD894: addiu $2, $0, 1
                        ctx->SetS32(2, (int)(0 + 0x1));
                        if (!noHandler)
                        {
                            // $002CD898: jal $002BBF50
                            ctx->SetU64(31, 0x2CD8A0);
                            // $4 still holds the nonzero word from 0x514C04.
                            sub_002BBF50(ctx, ram);
                            // $002CD8A0: b $002CD8E4
                            // $002CD8A4: addiu $2, $0, 1
                            ctx->SetS32(2, (int)(0 + 0x1));
                        }
                        break;
                    // sub_002E92C8 and sub_002E8CD0 get no argument set here; $4 still holds the
                    // jump target read from the table. The later calls take words +0x13C or +0x140
                    // of $18, loaded in their delay slots.
                    case 0x2CD8A8:
                        // $002CD8A8: jal $002E92C8
                        ctx->SetU64(31, 0x2CD8B0);
                        sub_002E92C8(ctx, ram);
                        // $002CD8B0: jal $002E8CD0
                        ctx->SetU64(31, 0x2CD8B8);
                        sub_002E8CD0(ctx, ram);
                        // $002CD8B8: jal $002D0240
                        ctx->SetU64(31, 0x2CD8C0);
                        // $002CD8BC: lw $4, 0x13c ( $18 )
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x13c));
                        sub_002D0240(ctx, ram);
                        // $002CD8C0: jal $002B9788
                        ctx->SetU64(31, 0x2CD8C8);
                        // $002CD8C4: lw $4, 0x140 ( $18 )
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x140));
                        // The word at 0x514C74 is cleared after sub_002B9788 returns and before
                        // sub_002E4D60 runs.
                        sub_002B9788(ctx, ram);
                        // $002CD8C8: lui $2, 0x51
                        ctx->SetS32(2, (int)((5308416 & 0xFFFF0000)));
                        // $002CD8CC: sw $0, 0x4c74 ( $2 )
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x4c74, ctx->GetU32(0));
                        // $002CD8D0: jal $002E4D60
                        ctx->SetU64(31, 0x2CD8D8);
                        // $002CD8D4: lw $4, 0x13c ( $18 )
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x13c));
                        sub_002E4D60(ctx, ram);
                        // $002CD8D8: b $002CD8E4
                        // $002CD8DC: addiu $2, $0, 1
                        ctx->SetS32(2, (int)(0 + 0x1));
                        break;
                    // Same result as the out-of-range path: $2 = 0 and no handler runs.
                    case 0x2CD8E0:
                        // $002CD8E0: daddu $2, $0, $0
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        break;
                    default:
                        // When the target matches no case, control passes to JumpIndirect. The
                        // epilogue here is skipped, so this routine restores no register and
                        // releases no frame itself.
                        RuntimeDispatcher.JumpIndirect(b, ctx, ram);
                        return;
                }
                // Only the first three targets (0x2CD7BC, 0x2CD7E4, 0x2CD80C) are at or below
                // 0x2CD80C and share the call to sub_002974B8. Every other case has already set $2
                // and goes straight to the epilogue. This test depends on those addresses keeping
                // that order.
                if (b <= 0x2CD80C)
                {
                    // $002CD864: jal $002974B8
                    ctx->SetU64(31, 0x2CD86C);
                    // Takes the $4, $5 and $6 set by the case, and the delay slot then sets the
                    // return value to 1.
                    sub_002974B8(ctx, ram);
                    // $002CD86C: b $002CD8E4
                    // $002CD870: addiu $2, $0, 1
                    ctx->SetS32(2, (int)(0 + 0x1));
                }
            }
            else
            {
                // $002CD8E0: daddu $2, $0, $0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // $002CD8E4: lq $16, 0x40 ( $29 )
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
            // $002CD8E8: lq $17, 0x30 ( $29 )
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
            // $002CD8EC: lq $18, 0x20 ( $29 )
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
            // $002CD8F0: ld $31, 0x10 ( $29 )
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));
            // $002CD8F4: jr $31
            // $002CD8F8: addiu $29, $29, 0x50
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x50));
            // $31 was reloaded from sp+0x10, and the delay-slot add releases the 0x50 frame, so
            // OnReturn resumes at the caller's saved return address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
