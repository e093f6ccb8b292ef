/*
 * Runs an emulated routine on the ctx registers and ram: it takes an object pointer in $4 and a
 * key in $5 and returns its result in $2. It returns 0 when either argument is zero, or when a
 * search started by sub_00254C50 and stepped by sub_00220208 finds a node whose word at +0xec
 * equals the key. Otherwise it passes the key to sub_002215D0 and uses the nonzero result as a
 * 1-based index into a pointer table held by a global object. It then makes up to two indirect
 * calls on the selected entry and returns 1 only when both run. The 0x90-byte frame holds saved
 * $16–$20 and $31, the search state at sp, a 3-byte key at sp+0x10 and an 8-byte buffer at
 * sp+0x20, while $16–$20 carry values across the calls.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// All arguments and the result pass through ctx registers rather than C# parameters; ram
        /// is the emulated memory base given to every access and every callee.
        /// </summary>
        public static void sub_0022A090(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped entirely, so no frame is pushed and
            // no register is changed here.
            if (RuntimeDispatcher.CheckEntry(0x0022A090, ctx, ram)) return;
            // 0022a090: daddiu $29, $29, -0x90
            ctx->SetS32(29, ctx->GetS32(29) + -144);
            // 0022a094: sq $16, 0x80($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
            // 0022a098: sq $17, 0x70($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
            // 0022a09c: daddu $16, $4, $0
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // 0022a0a0: sq $18, 0x60($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
            // 0022a0a4: daddu $17, $5, $0
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            // 0022a0a8: sq $19, 0x50($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
            // 0022a0ac: sq $20, 0x40($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
            // 0022a0b0: beq $16, $0, 0x0022a314
            bool bc0022a0b0 = ctx->GetU64(16) == ctx->GetU64(0);
            // 0022a0b4: sd $31, 0x30($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
            // proceed becomes true only when both arguments are nonzero, no node matched the key,
            // and sub_002215D0 returned nonzero; every other path ends with the zero result below.
            bool proceed = false;
            // A zero object pointer in $16 skips all the work and falls through to the zero
            // result.
            if (!bc0022a0b0)
            {
                // 0022a0b8: beq $17, $0, 0x0022a2fc
                bool bc0022a0b8 = ctx->GetU64(17) == ctx->GetU64(0);
                // 0022a0bc: daddu $2, $0, $0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                // A zero key also ends with 0; $2 was already cleared by the instruction placed
                // just before this test.
                if (!bc0022a0b8)
                {
                    // 0022a0c0: lw $2, 0xc4($16)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
                    // 0022a0c4: lw $4, 0xc8($16)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
                    // 0022a0c8: sra $2, $2, 4
                    ctx->SetS32(2, ctx->GetS32(2) >> 4);
                    // 0022a0cc: lw $5, 0xe0($16)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 224u));
                    // 0022a0d0: sra $4, $4, 4
                    ctx->SetS32(4, ctx->GetS32(4) >> 4);
                    // 0022a0d4: sll $3, $2, 24
                    ctx->SetS32(3, (int)(uint)ctx->GetU32(2) << 24);
                    // 0022a0d8: sra $3, $3, 24
                    ctx->SetS32(3, ctx->GetS32(3) >> 24);
                    // 0022a0dc: sb $2, 0x10($29)
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 16u, (byte)ctx->GetU32(2));
                    // 0022a0e0: beq $3, $2, 0x0022a0f0
                    bool bc0022a0e0 = ctx->GetU64(3) == ctx->GetU64(2);
                    // 0022a0e4: sb $4, 0x11($29)
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 17u, (byte)ctx->GetU32(4));
                    // The byte is kept only when the shifted value survives sign extension, that
                    // is, when it fits in -128..127. For example, 0x7F is kept, but 0x80 becomes
                    // -128 after the shift pair, which differs from 128, so 0 is written instead.
                    if (!bc0022a0e0)
                    {
                        // 0022a0e8: sb $0, 0x10($29)
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 16u, (byte)ctx->GetU32(0));
                    }
                    // 0022a0f0: lb $2, 0x11($29)
                    ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 17u));
                    // 0022a0f4: beq $2, $4, 0x0022a100
                    bool bc0022a0f4 = ctx->GetU64(2) == ctx->GetU64(4);
                    // Applies the same range check to the second value by reading the stored byte
                    // back sign-extended with lb. The third byte at sp+0x12 is stored with no
                    // check.
                    if (!bc0022a0f4)
                    {
                        // 0022a0f8: sb $0, 0x11($29)
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 17u, (byte)ctx->GetU32(0));
                    }
                    // 0022a100: sb $5, 0x12($29)
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 18u, (byte)ctx->GetU32(5));
                    // 0022a104: daddu $4, $29, $0
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // 0022a108: daddiu $5, $29, 0x10
                    ctx->SetS32(5, ctx->GetS32(29) + 16);
                    // 0022a10c: jal 0x254c50
                    ctx->SetU64(31, 0x0022A10Cul);
                    // 0022a110: daddu $6, $0, $0
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    // Called with $4 = sp as the state to fill, $5 = sp+0x10 as the three-byte key
                    // and $6 = 0. Afterwards the word at sp+4 is read as the current node, where
                    // zero means there is none.
                    sub_00254C50(ctx, ram);
                    // 0022a114: lw $2, 0x4($29)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    // 0022a118: beq $2, $0, 0x0022a140
                    bool bc0022a118 = ctx->GetU64(2) == ctx->GetU64(0);
                    // 0022a11c: lui $2, 0x51
                    ctx->SetS32(2, 5308416);
                    // matched records that a node's word at +0xec equalled the key in $17; that
                    // path returns 0 without calling sub_002215D0.
                    bool matched = false;
                    // An empty first result skips the loop, and $2 already holds 0x510000 from the
                    // lui just above.
                    if (!bc0022a118)
                    {
                        // 0022a120: lw $2, 0x4($29)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        // The loop condition is the word at sp+4 after each step; zero ends the
                        // walk.
                        bool bc0022a124;
                        // Each pass compares the node's word at +0xec with the key, calls
                        // sub_00220208 with $4 = sp to update the state, and then reloads the node
                        // from sp+4.
                        do
                        {
                            // 0022a124: lw $3, 0xec($2)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236u));
                            // 0022a128: beq $3, $17, 0x0022a2fc
                            bool bc0022a128 = ctx->GetU64(3) == ctx->GetU64(17);
                            // 0022a12c: daddu $2, $0, $0
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            // On a match $2 was cleared just before this test, so the function
                            // returns 0.
                            if (bc0022a128)
                            {
                                matched = true;
                                break;
                            }
                            // 0022a130: jal 0x220208
                            ctx->SetU64(31, 0x0022A134ul);
                            // 0022a134: daddu $4, $29, $0
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            // Only $4 = sp is set for this call, and $2 is overwritten by the
                            // reload after it.
                            sub_00220208(ctx, ram);
                            // 0022a138: lw $3, 0x4($29)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                            // 0022a13c: bne $3, $0, 0x0022a124
                            bc0022a124 = !(ctx->GetU64(3) == ctx->GetU64(0));
                            // 0022a140: lw $2, 0x4($29)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        }
                        while (bc0022a124);
                        // After an exhausted walk $2 holds the zero node word, so 0x510000 is
                        // loaded again before it is used as a base.
                        if (!matched)
                        {
                            // 0022a144: lui $2, 0x51
                            ctx->SetS32(2, 5308416);
                        }
                    }
                    // This point is reached both when no first node existed and when the walk
                    // ended without a match. $20 keeps the 0x510000 base so that later code can
                    // reload the same global word at offset -0x597c.
                    if (!matched)
                    {
                        // 0022a148: daddu $5, $17, $0
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        // 0022a14c: lw $4, -0x597c($2)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
                        // 0022a154: daddu $20, $2, $0
                        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                        // 0022a150: jal 0x2215d0
                        ctx->SetU64(31, 0x0022A158ul);
                        // sub_002215D0 receives $4 = global word, $5 = key and $6 = 0.
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_002215D0(ctx, ram);
                        // 0022a158: daddu $17, $2, $0
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        // Zero from sub_002215D0 gives the result 0. Any other value continues,
                        // including a negative one, and from here $17 holds that value instead of
                        // the key.
                        proceed = !(ctx->GetU64(17) == ctx->GetU64(0));
                    }
                }
            }
            // This is the shared zero result for a zero object, a zero key, a found match, or a
            // zero from sub_002215D0.
            if (!proceed)
            {
                // $2 = 0 is the return value.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // 0022a160: blez $17, 0x0022a1e8
                bool bc0022a160 = ctx->GetS64(17) <= 0L;
                // 0022a164: lw $2, -0x597c($20)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944388u));
                // inRange means 1 <= $17 <= the number of 4-byte entries between the words at
                // +0x2088 (start) and +0x208c (end) of the global object.
                bool inRange = false;
                // A $17 that is zero or negative as a signed 64-bit value skips the bounds check
                // and leaves $18 at 0.
                if (!bc0022a160)
                {
                    // 0022a168: lw $3, 0x2088($2)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8328u));
                    // 0022a16c: lw $2, 0x208c($2)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332u));
                    // 0022a170: subu $2, $2, $3
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                    // 0022a174: sra $2, $2, 2
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    // 0022a178: slt $2, $2, $17
                    ctx->SetU64(2, (ctx->GetS64(2) < (ctx->GetS64(17)) ? 1u : 0u));
                    // 0022a17c: beq $2, $0, 0x0022a1f4
                    bool bc0022a17c = ctx->GetU64(2) == ctx->GetU64(0);
                    // 0022a180: addiu $2, $17, -0x1
                    ctx->SetS32(2, ctx->GetS32(17) + -1);
                    // bc0022a17c is true when slt gave 0, meaning count >= $17. For example, start
                    // 0x1000 and end 0x1010 give a count of 4, so $17 = 4 is in range and reads
                    // the entry at 0x100C, while $17 = 5 is not.
                    inRange = bc0022a17c;
                }
                // $2 holds $17 - 1 from the addiu above, which makes the index 1-based; $3 still
                // holds the table start.
                if (inRange)
                {
                    // 0022a184: sll $2, $2, 2
                    ctx->SetS32(2, (int)(uint)ctx->GetU32(2) << 2);
                    // 0022a188: addu $2, $3, $2
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                    // 0022a18c: lw $18, 0($2)
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                else
                {
                    // $18 = 0 whenever the index is not in range.
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // 0022a190: ldl $2, 0xcb($16)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 203u);
                // 0022a194: ldr $2, 0xc4($16)
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 196u);
                // 0022a198: sdl $2, 0x27($29)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
                // 0022a19c: sdr $2, 0x20($29)
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
                // 0022a1a0: daddiu $19, $29, 0x20
                ctx->SetS32(19, ctx->GetS32(29) + 32);
                // 0022a1a4: daddiu $4, $0, -0x10
                ctx->SetS32(4, -16);
                // 0022a1a8: daddu $5, $19, $0
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                // 0022a1ac: lw $3, 0x20($29)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                // 0022a1b0: daddu $7, $0, $0
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                // 0022a1b4: lw $2, 0x24($29)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                // 0022a1b8: daddu $8, $0, $0
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                // 0022a1bc: and $3, $3, $4
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                // 0022a1c0: lw $6, 0xe0($16)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 224u));
                // 0022a1c4: and $2, $2, $4
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                // 0022a1c8: ori $3, $3, 0x8
                ctx->SetU64(3, ctx->GetU64(3) | 8ul);
                // 0022a1cc: ori $2, $2, 0x8
                ctx->SetU64(2, ctx->GetU64(2) | 8ul);
                // 0022a1d0: sw $3, 0x20($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, (uint)ctx->GetU32(3));
                // 0022a1d4: sw $2, 0x24($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, (uint)ctx->GetU32(2));
                // 0022a1d8: lw $3, 0x50($18)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));
                // 0022a1dc: lh $4, 0x130($3)
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 304u));
                // 0022a1e0: lw $2, 0x134($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 308u));
                // 0022a1e4: jalr $2
                var calltargetRegister0022a1e4 = (uint)ctx->GetU32(2);
                // The return address is set before the call, as for every call here. The arguments
                // are $4 = $18 plus the signed halfword at +0x130 of the table at $18+0x50, and $5
                // = sp+0x20. That buffer holds the 8 bytes copied from object+0xc4..0xcb, with
                // each word ANDed with -16 and ORed with 8, so 0x123 becomes 0x128. The other
                // arguments are $6 = object word at +0xe0 and $7 = $8 = 0.
                ctx->SetU64(31, 0x0022A200ul);
                // 0022a1e8: addu $4, $18, $4
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                // Dispatches to the function address read from +0x134 of the same table.
                RuntimeDispatcher.CallIndirect(calltargetRegister0022a1e4, ctx, ram);
                // 0022a1ec: beq $2, $0, 0x0022a1f8
                bool bc0022a1ec = ctx->GetU64(2) == ctx->GetU64(0);
                // A nonzero return leads to a second call and a result of 1; a zero return calls
                // sub_00221E70 instead and yields 0.
                if (!bc0022a1ec)
                {
                    // 0022a1f0: lw $3, 0x50($18)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));
                    // 0022a204: daddu $5, $19, $0
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    // 0022a208: lw $6, 0xe0($16)
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 224u));
                    // 0022a20c: daddu $7, $0, $0
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    // 0022a210: lh $4, 0x138($3)
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 312u));
                    // 0022a214: daddu $8, $0, $0
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    // 0022a218: lw $2, 0x13c($3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316u));
                    // 0022a21c: jalr $2
                    var calltargetRegister0022a21c = (uint)ctx->GetU32(2);
                    // This call follows the first one's pattern: $4 = $18 plus the signed halfword
                    // at +0x138, with the function address taken from +0x13c. $5 and $6 are
                    // reloaded from $19 and the object because the first call may have changed
                    // them.
                    ctx->SetU64(31, 0x0022A23Cul);
                    // 0022a220: addu $4, $18, $4
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    // Whatever this callee leaves in $2 is replaced, so the result is 1.
                    RuntimeDispatcher.CallIndirect(calltargetRegister0022a21c, ctx, ram);
                    // 0022a224: daddiu $2, $0, 0x1
                    ctx->SetS32(2, 1);
                }
                else
                {
                    // 0022a1f4: lw $4, -0x597c($20)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944388u));
                    // 0022a1f8: jal 0x221e70
                    ctx->SetU64(31, 0x0022A214ul);
                    // 0022a1fc: daddu $5, $17, $0
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // The call receives $4 = global word reloaded through $20 and $5 = $17, the
                    // value that sub_002215D0 returned.
                    sub_00221E70(ctx, ram);
                    // The result is 0 whatever sub_00221E70 returned.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
            // 0022a228: lq $16, 0x80($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            // 0022a22c: lq $17, 0x70($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            // 0022a230: lq $18, 0x60($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            // 0022a234: lq $19, 0x50($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            // 0022a238: lq $20, 0x40($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            // 0022a23c: ld $31, 0x30($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            // 0022a240: daddiu $29, $29, 0x90
            ctx->SetS32(29, ctx->GetS32(29) + 144);
            // 0022a244: jr $31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
