/*
 * Reads a flag byte and picks two signed 16-bit values from the records at $4, $5 and $6. It then
 * gets an object pointer from sub_0021FD00 followed by sub_002010F8, trying a second key when the
 * first result is null, and keeps that pointer in a stack slot at sp+0. Each store into that slot
 * follows a fixed order: a table call on the new pointer (table slot +20), then a table call on
 * any pointer already held (slot +28), and only then the overwrite. With a non-null object, it may
 * fill a 28-byte record with the two values, a float from a table call and constants, and link it
 * into a list whose sentinel is 24 bytes into a structure reached through a global word. It ends
 * with the +28 call on the held pointer and returns 1 in $2 on every path past the entry check.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS at 0x00234CF8
    /// </summary>
    public static unsafe void sub_00234CF8(CpuContext* ctx, byte* ram)
    {
        // If the entry check returns true, nothing below runs, not even the frame setup. Otherwise
        // a 144-byte frame is built: sp+0 holds the current object pointer, sp+16..sp+35 stage the
        // record, sp+48 keeps $31, and sp+64..sp+143 keep $vf20..$vf16.
        if (RuntimeDispatcher.CheckEntry(0x00234CF8, ctx, ram))
            return;

        // addiu $29, $29, $ffff_ff70 (-144)
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        // sqc2 $vf16, $0080($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        // sqc2 $vf17, $0070($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        // sqc2 $vf18, $0060($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        // sqc2 $vf19, $0050($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        // sqc2 $vf20, $0040($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        // sd $31, $0030($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        // lbu $3, $0004($6)
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 4));
        // srl $2, $3, 7
        ctx->SetS32(2, (int)(ctx->GetU32(3) >> 7));
        // $3 is the unsigned byte at $6+4, so shifting it right by 7 leaves only bit 7; the flag
        // is true when that bit is clear. Example: byte 0x82 gives $2 = 1 and the flag false.
        bool highBitClear = ctx->GetU64(2) == ctx->GetU64(0);
        // lh $17, 0000($6)
        ctx->SetS32(17, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        // $17 defaults to the signed halfword at $6+0 and is replaced by the one at $4+0x72 only
        // when bit 7 is set; it becomes the $5 argument of both sub_002010F8 calls.
        if (!highBitClear)
        {
            // lh $17, 0072($4)
            ctx->SetS32(17, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 0x72));
        }
        // addiu $2, $0, $00ff
        ctx->SetS32(2, 255);
        // This tests only for the value 255. $2 is then overwritten with the byte shifted right
        // once, which moves bit 1 into bit 0.
        bool isAllSet = ctx->GetU64(3) == ctx->GetU64(2);
        // srl $2, $3, 1
        ctx->SetS32(2, (int)(ctx->GetU32(3) >> 1));
        // The value 255 always takes $4+0xC0 even though its bit 1 is set. Any other byte takes
        // $4+0xC0 when bit 1 is clear and $5+4 when it is set. Example: 0x82 reads $5+4, while
        // 0x05 reads $4+0xC0.
        if (isAllSet)
        {
            // lh $19, 00c0($4)
            ctx->SetS32(19, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 0xC0));
        }
        else
        {
            // andi $2, $2, $0001
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            // After the mask, $2 holds bit 1 of the original byte; equality with $0 means that bit
            // is clear.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // lh $19, 00c0($4)
                ctx->SetS32(19, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 0xC0));
            }
            else
            {
                // lh $19, 0004($5)
                ctx->SetS32(19, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
            }
        }
        // lw $5, 0010($5)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16));
        // lui $3, $0051
        ctx->SetS32(3, 5308416);
        // lw $4, a69c($3)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944412u));
        // addu $18, $3, $0
        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
        // lw $2, 0004($5)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        // lw $5, 0004($2)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        // jal 0021fd00
        ctx->SetU64(31, 0x00234D6CUL);
        // sw $0, 0000($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // $4 is the word at 0x0050A69C, because 0x00510000 plus the sign-extended 0xA69C wraps in
        // 32 bits. $5 is reached from the caller's $5 by reading the word at +16, then the word at
        // +4 of that, then the word at +4 again. sp+0 is zeroed just before the call, so the held
        // slot starts empty.
        sub_0021FD00(ctx, ram);
        // addu $4, $2, $0
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // lui $7, 6bf1
        ctx->SetS32(7, 1810956288);
        // addu $5, $17, $0
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // addiu $6, $4, 0020
        ctx->SetS32(6, ctx->GetS32(4) + 32);
        // ori $7, $7, 7876
        ctx->SetU64(7, ctx->GetU64(7) | 0x00007876UL);
        // jal 002010f8
        ctx->SetU64(31, 0x00234D88UL);
        // addiu $8, $0, 0001
        ctx->SetS32(8, 1);
        // The pointer returned by sub_0021FD00 goes into $4, and that pointer plus 32 goes into
        // $6. $5 carries $17, $7 holds 0x6BF17876 assembled by lui and ori, and $8 is 1.
        sub_002010F8(ctx, ram);
        // addu $16, $2, $0
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // lw $2, 0000($29)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // The slot update is skipped when the result equals what sp+0 holds. While sp+0 still
        // holds the zero written before the call, a null result is skipped as well.
        if (ctx->GetU64(16) != ctx->GetU64(2))
        {
            bool newIsNull = ctx->GetU64(16) == ctx->GetU64(0);
            // lw $5, 0000($29)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // A null new pointer gets no call of its own, but any old pointer is still handled and
            // the slot still overwritten. $5 is read from sp+0 again after the call because the
            // call may change $5.
            if (!newIsNull)
            {
                // lw $3, 0000($16)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // lh $4, 0010($3)
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                // lw $2, 0014($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                // jalr $2
                {
                    // The target is read from $2 first and $4 is set afterwards from $16 plus the
                    // halfword at table+16, which mirrors a jalr followed by its delay-slot addu.
                    uint target = ctx->GetU32(2);
                    // $31 gets the address after the jalr's delay slot, the value the jalr itself
                    // would write.
                    ctx->SetU64(31, 0x00234DB4UL);
                    // addu $4, $16, $4
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // The target address is known only at run time, so the dispatcher runs
                    // whatever code is at that address.
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                // lw $5, 0000($29)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
            // When the old pointer is non-null, the call on it comes before the slot takes $16. It
            // uses the signed halfword at table+24 as the offset and the word at table+28 as the
            // target.
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                // sw $16, 0000($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
            }
            else
            {
                // lw $3, 0000($5)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                // lh $4, 0018($3)
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                // lw $2, 001c($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                // jalr $2
                {
                    // Same table-call shape as the one above on the new pointer, but with the +24
                    // offset and +28 target, applied to the pointer previously held at sp+0.
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00234DD4UL);
                    // addu $4, $5, $4
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                // sw $16, 0000($29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
            }
            // lw $2, 0000($29)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        // On the skip path $2 still holds the sp+0 value read after the lookup, so this flag
        // reflects the slot on both paths.
        bool hasCurrent = ctx->GetU64(2) != ctx->GetU64(0);
        // lw $5, 0000($29)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // Fallback when the slot is still null. $4 again comes from 0x0050A69C, now through $18,
        // which still holds 0x00510000. $5 is the word at 0x00492898 instead of the chain from the
        // caller's $5.
        if (!hasCurrent)
        {
            // lui $2, $0049
            ctx->SetS32(2, 4784128);
            // lw $4, a69c($18)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294944412u));
            // jal 0021fd00
            ctx->SetU64(31, 0x00234DF4UL);
            // lw $5, 2898($2)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10392));
            // $5 is loaded in the jal's delay slot, so it is already set when the call runs.
            sub_0021FD00(ctx, ram);
            // addu $4, $2, $0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // lui $7, 6bf1
            ctx->SetS32(7, 1810956288);
            // addu $5, $17, $0
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // addiu $6, $4, 0020
            ctx->SetS32(6, ctx->GetS32(4) + 32);
            // ori $7, $7, 7876
            ctx->SetU64(7, ctx->GetU64(7) | 0x00007876UL);
            // jal 002010f8
            ctx->SetU64(31, 0x00234E10UL);
            // addiu $8, $0, 0001
            ctx->SetS32(8, 1);
            // Arguments are built exactly as for the first sub_002010F8 call, and $17 still holds
            // the halfword chosen at the start.
            sub_002010F8(ctx, ram);
            // addu $16, $2, $0
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // lw $2, 0000($29)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // Same replace-the-slot sequence as the first lookup. $5 is reloaded from sp+0 on each
            // path so the null check after this block sees the slot's current value.
            bool sameAsCurrent = ctx->GetU64(16) == ctx->GetU64(2);
            // lw $5, 0000($29)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!sameAsCurrent)
            {
                // Table call through +16/+20 on the new non-null pointer.
                if (ctx->GetU64(16) != ctx->GetU64(0))
                {
                    // lw $3, 0000($16)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    // lh $4, 0010($3)
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                    // lw $2, 0014($3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                    // jalr $2
                    {
                        uint target = ctx->GetU32(2);
                        ctx->SetU64(31, 0x00234E3CUL);
                        // addu $4, $16, $4
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    // lw $5, 0000($29)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                }
                // The old pointer is handled through +24/+28 before the slot is overwritten.
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    // sw $16, 0000($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
                }
                else
                {
                    // lw $3, 0000($5)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    // lh $4, 0018($3)
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                    // lw $2, 001c($3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                    // jalr $2
                    {
                        uint target = ctx->GetU32(2);
                        ctx->SetU64(31, 0x00234E5CUL);
                        // addu $4, $5, $4
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    // sw $16, 0000($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
                }
                // lw $5, 0000($29)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
        }
        // On every path into this point, $5 holds sp+0. A null slot skips all record work and
        // returns 1 with no further calls.
        bool currentIsNull = ctx->GetU64(5) == ctx->GetU64(0);
        // lui $2, $0051
        ctx->SetS32(2, 5308416);
        // $17 and $18 are reused here. $17 becomes the word at object+76, and $18 becomes the
        // pointer stored at 0x0050A694.
        if (!currentIsNull)
        {
            // lw $17, 004c($5)
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 76));
            // lw $18, a694($2)
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944404u));
            // lw $2, 0000($18)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            // Both the word at $18+0 and the word at $18+8 must be nonzero for a record to be
            // added. $20 is set to sp+16 either way and serves as a base into the staging area.
            bool listDisabled = ctx->GetU64(2) == ctx->GetU64(0);
            // addiu $20, $29, $0010
            ctx->SetS32(20, ctx->GetS32(29) + 16);
            if (!listDisabled)
            {
                // lw $2, 0008($18)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // A zero word at object+76 means no record is added.
                    bool noSource = ctx->GetU64(17) == ctx->GetU64(0);
                    // addiu $2, $0, fffe
                    ctx->SetS32(2, -2);
                    if (!noSource)
                    {
                        // A $19 equal to -2 means no record is added; any other value, including
                        // other negatives read from the halfword, goes on.
                        bool skipEntry = ctx->GetU64(19) == ctx->GetU64(2);
                        // lui $4, $0059
                        ctx->SetS32(4, 5832704);
                        if (!skipEntry)
                        {
                            // addu $5, $17, $0
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            // addiu $4, $4, 0180
                            ctx->SetS32(4, ctx->GetS32(4) + 384);
                            // jal 004128a0
                            ctx->SetU64(31, 0x00234EACUL);
                            // addiu $16, $18, 0018
                            ctx->SetS32(16, ctx->GetS32(18) + 24);
                            // Called with $4 = 0x00590180 and $5 = the object+76 word. $16 is set
                            // to $18+24 in the delay slot, and the linking steps below rely on it
                            // as the list sentinel.
                            sub_004128A0(ctx, ram);
                            // lui $3, $004a
                            ctx->SetS32(3, 4849664);
                            // sw $17, 0014($29)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(17));
                            // sw $19, 0010($29)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(19));
                            // lui $5, $0058
                            ctx->SetS32(5, 5767168);
                            // lw $6, 0678($3)
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1656));
                            // addiu $5, $5, b2e8
                            ctx->SetS32(5, ctx->GetS32(5) + -19736);
                            // sw $0, 0018($29)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
                            // sw $0, 001c($29)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(0));
                            // sw $0, 0020($29)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
                            // lw $2, 0000($6)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            // lh $4, 0028($2)
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
                            // lw $3, 002c($2)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
                            // jalr $3
                            {
                                // Staging before this call: sp+16 = $19, sp+20 = the object+76
                                // word, and sp+24, sp+28 and sp+32 zeroed. $6 is the pointer
                                // stored at 0x004A0678, the call uses its table's +40 offset and
                                // +44 target, and $5 = 0x0057B2E8 (0x00580000 - 19736).
                                uint target = ctx->GetU32(3);
                                ctx->SetU64(31, 0x00234EE4UL);
                                // addu $4, $6, $4
                                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                // The float result in $f0 is stored as raw bits into sp+24,
                                // replacing the zero written there.
                                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            }
                            // sw $f0, 0018($29)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(0));
                            // addiu $2, $0, fe70
                            ctx->SetS32(2, -400);
                            // sw $2, 000c($20)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12, ctx->GetU32(2));
                            // addiu $4, $18, 0020
                            ctx->SetS32(4, ctx->GetS32(18) + 32);
                            // addiu $5, $0, 001c
                            ctx->SetS32(5, 28);
                            // addiu $6, $0, 0004
                            ctx->SetS32(6, 4);
                            // sw $0, 0020($29)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
                            // jal 001249b0
                            ctx->SetU64(31, 0x00234F08UL);
                            // addu $7, $0, $0
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            // Before the call, sp+28 is set to -400 through $20 plus 12 and sp+32
                            // is zeroed; arguments are $4 = $18+32, $5 = 28, $6 = 4, $7 = 0. The
                            // returned $2 is the record. ldl/ldr pairs copy the staged bytes
                            // sp+16..sp+31 to $2+8..$2+23 without needing alignment, and sp+32
                            // goes to $2+24. Linking sets record word 0 to the sentinel and word 4
                            // to the sentinel's old word 4. It then points that old node's word 0
                            // at the record and sets the sentinel's word 4 to it, so the record
                            // sits just before the sentinel.
                            sub_001249B0(ctx, ram);
                            // ldl $f3, 0017($29)
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23);
                            // ldr $f3, 0010($29)
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16);
                            // ldl $f4, 001f($29)
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 31);
                            // ldr $f4, 0018($29)
                            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 24);
                            // lw $5, 0020($29)
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                            // sdl $f3, 000f($2)
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 15);
                            // sdr $f3, 0008($2)
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 8);
                            // sdl $f4, 0017($2)
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 23);
                            // sdr $f4, 0010($2)
                            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 16);
                            // sw $5, 0018($2)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(5));
                            // sw $16, 0000($2)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                            // lw $3, 0004($16)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            // sw $3, 0004($2)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(3));
                            // lw $3, 0004($16)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            // sw $2, 0000($3)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                            // sw $2, 0004($16)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
                        }
                    }
                }
            }
            // lw $5, 0000($29)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // This last call on the held pointer, through +24/+28, is made whether or not a record
            // was added. sp+0 is not cleared; the whole frame is dropped on return.
            bool releaseIsNull = ctx->GetU64(5) == ctx->GetU64(0);
            // addiu $2, $0, 0001
            ctx->SetS32(2, 1);
            if (!releaseIsNull)
            {
                // lw $3, 0000($5)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                // lh $4, 0018($3)
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                // lw $2, 001c($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                // jalr $2
                {
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00234F68UL);
                    // addu $4, $5, $4
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    // $2 is set to 1 again after the call because the call may change $2. The
                    // result is 1 on every path past the entry check.
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                // addiu $2, $0, 0001
                ctx->SetS32(2, 1);
            }
        }
        else
        {
            // addiu $2, $0, 0001
            ctx->SetS32(2, 1);
        }
        // lqc2 $vf16, 0080($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        // lqc2 $vf17, 0070($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        // lqc2 $vf18, 0060($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // lqc2 $vf19, 0050($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // lqc2 $vf20, 0040($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // ld $31, 0030($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        // addiu $29, $29, 0090
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        // jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
