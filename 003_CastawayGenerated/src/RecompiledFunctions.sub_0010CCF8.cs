/*
 * Runs one routine against a MIPS-style CPU context, with guest registers in ctx and guest memory
 * in ram; every call to another routine passes values only through those registers and the
 * 0x90-byte stack frame built here. The low 16 bits of $6 choose between two paths on the object
 * in $4, which is kept in $16. When those bits are zero, the path reads the pointer at offset
 * 0x184, may call sub_0010B348, and clears that pointer. Otherwise, sub_001038D8 runs first, and
 * its result decides between a short entry check and a longer chain of calls. That chain stores
 * the pointer at [$7] into offset 0x184. Every path looks up a 208-byte table entry through the
 * holder at [$16+0x94]+0x39C and writes whether it was found into that holder's word 0x404, before
 * the saved registers are restored and control returns through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments are kept as follows: $4 (object) moves to $16, $5 to $21 and $7 to $20, and $8
    /// moves into $5 for sub_001038D8. The status left in $2 is 1 on the zero-flag path and on the
    /// rescan path. On the remaining path it is either the result of sub_001038D8 or 2.
    /// </summary>
    public static unsafe void sub_0010CCF8(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true the body is skipped before any frame is built, so nothing
        // is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x0010CCF8u, ctx, ram)) { return; }
        // 0xFF70 read as a signed 16-bit value is -0x90, which reserves a 0x90-byte frame that the
        // final addiu of 0x90 releases; every save slot from 0x00 to 0x80 lies inside it.
        ctx->SetS32(29, ctx->GetS32(29) + (int)unchecked((short)0xFF70));
        // Shifting left by 16 keeps only the low 16 bits of $6, so w below is true exactly when
        // those bits are nonzero; e.g. 0x00010000 shifts to 0 and takes the zero-flag path.
        ctx->SetS32(6, ctx->GetS32(6) << 16);
        // $16–$21 are saved as full 128-bit values, interleaved with copying the arguments into
        // them; each save must come before its register is overwritten, e.g. $21 is saved here
        // before it takes $5.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(16));
        ctx->SetU64(21, ctx->GetU64(5));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(20));
        ctx->SetU64(16, ctx->GetU64(4));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(17));
        ctx->SetU64(20, ctx->GetU64(7));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(18));
        ctx->SetU64(5, ctx->GetU64(8));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(19));
        // $31 and $f20 are saved because the body makes further calls and loads $f20 itself.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetFpuBits(20));
        bool w = ctx->GetU64(6) != 0;
        // The zeroed word at sp+0 is passed by address as $8 to sub_001038D8, and is later read
        // back as the $6 argument of sub_00120F60.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw $0, 0x0($29)
        // rescan is set only on the nonzero-flag path when sub_001038D8 returned 1 and $6 stayed
        // 1; together with !w it selects the shared tail that writes word 0x404 and returns 1.
        bool rescan = false;
        if (!w) {
            // The holder address is rebuilt from offset 0x94 before each use instead of being
            // kept, because $4 is an argument register that callees need not preserve.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x94u)); // lw $4, 0x94($16)
            ctx->SetU64(5, ctx->GetU64(0) | 0x8000u); // ori $5, $0, 0x8000
            // Each write to $31 sets the return address the callee hands to OnReturn; the line
            // after it, here the +0x39C adjustment, still runs before the call, so argument setup
            // placed there must stay ahead of the call.
            ctx->SetU64(31, 0x0010CD48u); // jal sub_003ED7E8
            ctx->SetS32(4, ctx->GetS32(4) + 0x39C); // addiu $4, $4, 0x39C
            sub_003ED7E8(ctx, ram);
            // A nonzero $2 from sub_003ED7E8 leads to sub_003F2340 with $f12 zeroed and then sets
            // bit 0x20000 in the flag word at 0x6AC; a zero result skips both.
            bool f = ctx->GetU64(2) == 0;
            ctx->SetU64(5, ctx->GetU64(0) | 0x8000u); // ori $5, $0, 0x8000
            if (!f) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x94u)); // lw $4, 0x94($16)
                ctx->SetFpuBits(12, ctx->GetU32(0)); // mtc1 $0, $f12
                ctx->SetU64(31, 0x0010CD60u); // jal sub_003F2340
                ctx->SetS32(4, ctx->GetS32(4) + 0x39C); // addiu $4, $4, 0x39C
                sub_003F2340(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x6ACu)); // lw $2, 0x6AC($16)
                // lui $3, 0x2 builds 0x20000, and the OR sets that bit while leaving the rest of
                // the 0x6AC word unchanged.
                ctx->SetS32(3, 0x20000); // lui $3, 0x2
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x6ACu, ctx->GetU32(2));
            }
            // When the pointer at 0x184 is zero the lookup and the sub_0010B348 call are skipped;
            // the pointer is cleared afterwards in both cases.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x184u)); // lw $17, 0x184($16)
            bool g = ctx->GetU64(17) == 0;
            ctx->SetS32(4, 0x580000); // lui $4, 0x58
            if (!g) {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $5, 0x0($17)
                // $4 becomes 0x580000 + 0x5560 = 0x585560, the same fixed address later passed to
                // sub_0040D9C0, sub_00412A80 and sub_004128A0.
                ctx->SetS32(4, ctx->GetS32(4) + 0x5560); // addiu $4, $4, 0x5560
                ctx->SetU64(31, 0x0010CD8Cu); // jal sub_0040D9C0
                ctx->SetU64(18, ctx->GetU64(0)); // addu $18, $0, $0
                sub_0040D9C0(ctx, ram);
                // $18 defaults to 0 from the call setup and is replaced by word 0x14 of the
                // returned record only when sub_0040D9C0 returns nonzero.
                bool h3 = ctx->GetU64(2) == 0;
                if (!h3) { ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x14u)); } // lw $18, 0x14($2)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x174u)); // lw $2, 0x174($16)
                // The signed test lets sub_0010B348 run only when $18 >= the word at 0x174; e.g.
                // $18 = 5 with 5 stored there gives slt 0, so the call runs and 0x178 becomes 6.
                ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(2)) ? 1UL : 0);
                bool i = ctx->GetU64(2) == 0;
                if (i) {
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x6ACu)); // lw $8, 0x6AC($16)
                    ctx->SetU64(5, ctx->GetU64(17)); // move $5, $17
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x178u)); // lw $6, 0x178($16)
                    ctx->SetU64(4, ctx->GetU64(16)); // move $4, $16
                    // $8 becomes bit 8 of the 0x6AC flag word through sra 8 then AND 1; e.g.
                    // 0x00020100 gives 1.
                    ctx->SetS32(8, ctx->GetS32(8) >> 8); // sra $8, $8, 8
                    ctx->SetS32(7, -1); // li $7, -1
                    ctx->SetU64(8, ctx->GetU64(8) & 0x1u);
                    ctx->SetU64(31, 0x0010CDC8u); // jal sub_0010B348
                    ctx->SetU64(9, ctx->GetU64(0)); // addu $9, $0, $0
                    // sub_0010B348 gets the object in $4, the 0x184 pointer in $5, word 0x178 in
                    // $6, -1 in $7, that flag bit in $8 and 0 in $9.
                    sub_0010B348(ctx, ram);
                    // $18 + 1 is valid after the call because $16–$21 are callee-saved under the
                    // MIPS convention this routine itself follows in its prologue.
                    ctx->SetS32(2, ctx->GetS32(18) + 1); // addiu $2, $18, 0x1
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x178u, ctx->GetU32(2));
                }
            }
            // After 0x184 is cleared, $3 holds the holder address, $4 its index word at offset 8,
            // and $5 = 1, which is what the shared tail expects.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x94u)); // lw $2, 0x94($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x184u, ctx->GetU32(0)); // sw $0, 0x184($16)
            ctx->SetS32(3, ctx->GetS32(2) + 0x39C); // addiu $3, $2, 0x39C
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x8u)); // lw $4, 0x8($3)
            ctx->SetS32(5, 1); // li $5, 1
        } else {
            // sub_001038D8 gets the object, the original $8 (in $5), the original $5 (from $21),
            // the original $7 (from $20) and the address sp+0.
            ctx->SetU64(6, ctx->GetU64(21)); // move $6, $21
            ctx->SetU64(4, ctx->GetU64(16)); // move $4, $16
            ctx->SetU64(7, ctx->GetU64(20)); // move $7, $20
            ctx->SetU64(31, 0x0010CE04u); // jal sub_001038D8
            ctx->SetU64(8, ctx->GetU64(29)); // move $8, $29
            sub_001038D8(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(2)); // move $6, $2
            ctx->SetS32(2, 1); // li $2, 1
            // Any result other than 1 goes straight to the entry check below with $6 still holding
            // it, so it becomes the return value.
            if (ctx->GetU64(6) != ctx->GetU64(2)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x94u)); // lw $2, 0x94($16)
            } else {
                // [$20] yields $18 and [$18] yields $17; if either is zero, $6 stays 1 and rescan
                // becomes true.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))); // lw $18, 0x0($20)
                if (ctx->GetU64(18) != 0) {
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))); // lw $17, 0x0($18)
                    bool j = ctx->GetU64(17) == 0;
                    ctx->SetS32(2, 0x580000); // lui $2, 0x58
                    if (!j) {
                        ctx->SetU64(5, ctx->GetU64(17)); // move $5, $17
                        ctx->SetS32(19, ctx->GetS32(2) + 0x5560); // addiu $19, $2, 0x5560
                        ctx->SetU64(31, 0x0010CE3Cu); // jal sub_00412A80
                        ctx->SetU64(4, ctx->GetU64(19)); // move $4, $19
                        sub_00412A80(ctx, ram);
                        // $6 ends as 1 when sub_00412A80 returns nonzero, and as 2 when it returns
                        // zero and the calls below run; only 1 leads to rescan.
                        bool k = ctx->GetU64(2) != 0;
                        ctx->SetS32(6, 1); // li $6, 1
                        if (!k) {
                            // On a zero result $17 is stored at 0xB8, sub_0010B6F8 runs with the
                            // object and $18, sub_004128A0 with the fixed address and $17, and the
                            // counter at 0xC0 grows by one.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xB8u, ctx->GetU32(17)); // sw $17, 0xB8($16)
                            ctx->SetU64(5, ctx->GetU64(18)); // move $5, $18
                            ctx->SetU64(31, 0x0010CE54u); // jal sub_0010B6F8
                            ctx->SetU64(4, ctx->GetU64(16)); // move $4, $16
                            sub_0010B6F8(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(19)); // move $4, $19
                            ctx->SetU64(31, 0x0010CE60u); // jal sub_004128A0
                            ctx->SetU64(5, ctx->GetU64(17)); // move $5, $17
                            sub_004128A0(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xC0u)); // lw $3, 0xC0($16)
                            ctx->SetS32(6, 2); // li $6, 2
                            ctx->SetS32(3, ctx->GetS32(3) + 1); // addiu $3, $3, 1
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xC0u, ctx->GetU32(3)); // sw $3, 0xC0($16)
                        }
                    } else {
                        ctx->SetS32(6, 1); // li $6, 1
                    }
                    // $2 is reset to 1 because sub_00412A80 overwrote it, so the rescan test
                    // compares $6 against 1.
                    ctx->SetS32(2, 1); // li $2, 1
                }
                rescan = ctx->GetU64(6) == ctx->GetU64(2);
                if (rescan) {
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x184u)); // lw $17, 0x184($16)
                } else {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x94u)); // lw $2, 0x94($16)
                }
            }
            if (!rescan) {
                // $7 starts at 1 and is cleared only when the entry address comes out 0, i.e. for
                // a negative index or when base plus index*208 is zero.
                ctx->SetS32(7, 1); // li $7, 1
                ctx->SetS32(4, ctx->GetS32(2) + 0x39C); // addiu $4, $2, 0x39C
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x8u)); // lw $5, 0x8($4)
                bool m = ctx->GetS64(5) < 0L;
                ctx->SetU64(8, ctx->GetU64(2)); // move $8, $2
                if (!m) {
                    ctx->SetS32(2, 0xD0); // li $2, 208
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4Cu)); // lw $3, 0x4c($4)
                    // The full product is also written into LO and HI as mult sets them; only its
                    // low 32 bits form the offset, e.g. index 2 gives 416, so the entry is at
                    // base+0x1A0.
                    var product = (long)ctx->GetS32(5) * ctx->GetS32(2); // mult $5, $2
                    ctx->LO = unchecked((ulong)(int)product);
                    ctx->HI = unchecked((ulong)(int)(product >> 32));
                    ctx->SetS32(2, (int)product); // mflo $2
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2)); // addu $2, $3, $2
                } else {
                    ctx->SetU64(2, ctx->GetU64(0)); // move $2, $0
                }
                if (ctx->GetU64(2) == 0x0u) { ctx->SetU64(7, ctx->GetU64(0)); /* move $7, $0 */ }
                // The store goes through $8, the value read from 0x94, since $2 has just been
                // reused for the return value.
                ctx->SetU64(2, ctx->GetU64(6)); // move $2, $6
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 0x404u, ctx->GetU32(7)); // sw $7, 0x404($8)
            } else {
                // With $17 nonzero, bit 0x20000 of 0x6AC is set unconditionally and then the same
                // lookup and sub_0010B348 sequence runs as on the zero-flag path.
                bool p = ctx->GetU64(17) == 0;
                ctx->SetS32(3, 0x20000); // lui $3, 0x2
                if (!p) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x6ACu)); // lw $2, 0x6AC($16)
                    ctx->SetS32(4, 0x580000); // lui $4, 0x58
                    ctx->SetU64(18, ctx->GetU64(0)); // move $18, $0
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                    ctx->SetS32(4, ctx->GetS32(4) + 0x5560); // addiu $4, $4, 0x5560
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x6ACu, ctx->GetU32(2));
                    ctx->SetU64(31, 0x0010CEECu); // jal sub_0040D9C0
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $5, 0x0($17)
                    sub_0040D9C0(ctx, ram);
                    bool m = ctx->GetU64(2) == 0;
                    if (!m) { ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x14u)); } // lw $18, 0x14($2)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x174u)); // lw $2, 0x174($16)
                    ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(2)) ? 1UL : 0);
                    bool n = ctx->GetU64(2) == 0;
                    if (n) {
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x6ACu)); // lw $8, 0x6AC($16)
                        ctx->SetU64(5, ctx->GetU64(17)); // move $5, $17
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x178u)); // lw $6, 0x178($16)
                        ctx->SetU64(4, ctx->GetU64(16)); // move $4, $16
                        ctx->SetS32(8, ctx->GetS32(8) >> 8); // sra $8, $8, 8
                        ctx->SetS32(7, -1); // li $7, -1
                        ctx->SetU64(8, ctx->GetU64(8) & 0x1u);
                        ctx->SetU64(31, 0x0010CF28u); // jal sub_0010B348
                        ctx->SetU64(9, ctx->GetU64(0)); // addu $9, $0, $0
                        sub_0010B348(ctx, ram);
                        ctx->SetS32(2, ctx->GetS32(18) + 1); // addiu $2, $18, 0x1
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x178u, ctx->GetU32(2));
                    }
                }
                // $6 for sub_003F19B0 is the word at the address held in [$20]; $7 and $8 are zero
                // and $5 is 0x8000.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))); // lw $2, 0x0($20)
                ctx->SetU64(7, ctx->GetU64(0)); // move $7, $0
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x94u)); // lw $4, 0x94($16)
                ctx->SetU64(8, ctx->GetU64(0)); // move $8, $0
                // $1 carries two fixed float bit patterns into $f12 and $f20; $f20 keeps its value
                // across calls, which is why the prologue saved it, and it is copied into $f12 for
                // sub_00403940 and sub_00403EC8.
                ctx->SetS32(1, unchecked((int)0xBF800000)); // lui $1, 0xBF80
                ctx->SetFpuBits(12, ctx->GetU32(1)); // mtc1 $1, $f12
                ctx->SetU64(5, ctx->GetU64(0) | 0x8000u); // ori $5, $0, 0x8000
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw $6, 0x0($2)
                ctx->SetS32(1, 0x3F800000); // lui $1, 0x3F80
                ctx->SetFpuBits(20, ctx->GetU32(1)); // mtc1 $1, $f20
                ctx->SetU64(31, 0x0010CF60u); // jal sub_003F19B0
                ctx->SetS32(4, ctx->GetS32(4) + 0x39C); // addiu $4, $4, 0x39C
                sub_003F19B0(ctx, ram);
                // $17 keeps the result of sub_003F19B0 and is the $5 argument of every call that
                // follows.
                ctx->SetU64(17, ctx->GetU64(2)); // move $17, $2
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw $6, 0x0($29)
                ctx->SetU64(4, ctx->GetU64(16)); // move $4, $16
                ctx->SetU64(31, 0x0010CF74u); // jal sub_00120F60
                ctx->SetU64(5, ctx->GetU64(17)); // move $5, $17
                sub_00120F60(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x94u)); // lw $4, 0x94($16)
                ctx->SetU64(5, ctx->GetU64(17)); // move $5, $17
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                ctx->SetS32(6, 1); // li $6, 1
                ctx->SetU64(31, 0x0010CF8Cu); // jal sub_00403940
                ctx->SetS32(4, ctx->GetS32(4) + 0x39C); // addiu $4, $4, 0x39C
                sub_00403940(ctx, ram);
                // The object's first word points to a table: the signed halfword at 0x200 is added
                // to $16 to form $4, and the word at 0x204 is the target, called through
                // CallIndirect with $31 set as for a direct call.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $2, 0x0($16)
                ctx->SetU64(5, ctx->GetU64(17)); // move $5, $17
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x200u)); // lh $4, 0x200($2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x204u)); // lw $3, 0x204($2)
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 0x0010CFA4u); // jalr $3
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // $2 becomes bit 1 of byte 5 in the $21 argument; e.g. byte 0x06 shifts to 3 and
                // masks to 1, taking the branch that sets bit 0x200.
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 0x5u)); // lbu $2, 0x5($21)
                ctx->SetS32(3, 1); // li $3, 1
                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 1)); // srl $2, $2, 1
                ctx->SetU64(2, ctx->GetU64(2) & 0x1u);
                bool r = ctx->GetU64(2) != ctx->GetU64(3);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x6ACu)); // lw $2, 0x6AC($16)
                if (!r) {
                    // With the bit set, the float at 0x1A8 is negated for sub_00403F40. The 0x6AC
                    // word gains bit 0x200 and is stored before that call, and sub_00403EC8
                    // follows with $f20 in $f12.
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1A8u)); // lwc1 $f12, 0x1A8($16)
                    ctx->SetU64(5, ctx->GetU64(17)); // move $5, $17
                    ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x94u)); // lw $4, 0x94($16)
                    ctx->SetU64(2, ctx->GetU64(2) | 0x200u); // ori $2, $2, 0x200
                    ctx->SetS32(4, ctx->GetS32(4) + 0x39C); // addiu $4, $4, 0x39C
                    ctx->SetU64(31, 0x0010CFDCu); // jal sub_00403F40
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x6ACu, ctx->GetU32(2));
                    sub_00403F40(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x94u)); // lw $4, 0x94($16)
                    ctx->SetU64(5, ctx->GetU64(17)); // move $5, $17
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    ctx->SetS32(6, 1); // li $6, 1
                    ctx->SetU64(31, 0x0010CFF4u); // jal sub_00403EC8
                    ctx->SetS32(4, ctx->GetS32(4) + 0x39C); // addiu $4, $4, 0x39C
                    sub_00403EC8(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x94u)); // lw $2, 0x94($16)
                    ctx->SetS32(3, ctx->GetS32(2) + 0x39C); // addiu $3, $2, 0x39C
                    // The entry lookup is repeated after those calls, then bit 0x8000000 (lui
                    // 0x800) is ORed into word 0x38 of the resulting address, which is 0 when the
                    // index is negative.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x8u)); // lw $4, 0x8($3)
                    bool s = ctx->GetS64(4) < 0L;
                    ctx->SetS32(2, 208); // li $2, 208
                    if (!s) {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4Cu)); // lw $3, 0x4c($3)
                        var product = (long)ctx->GetS32(4) * ctx->GetS32(2); // mult $4, $2
                        ctx->LO = unchecked((ulong)(int)product);
                        ctx->HI = unchecked((ulong)(int)(product >> 32));
                        ctx->SetS32(2, (int)product); // mflo $2
                        ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(2)); // addu $4, $3, $2
                    } else {
                        ctx->SetU64(4, ctx->GetU64(0)); // move $4, $0
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x38u)); // lw $2, 0x38($4)
                    ctx->SetS32(3, 0x8000000); // lui $3, 0x800
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x38u, ctx->GetU32(2)); // sw $2, 0x38($4)
                } else {
                    // lui 0xFFFF plus ori 0xFDFF builds 0xFFFFFDFF, which clears only bit 0x200 of
                    // the 0x6AC word; here sub_00403F40 gets the 0x1A8 float without negation.
                    ctx->SetS32(3, unchecked((int)0xFFFF0000)); // lui $3, 0xFFFF
                    ctx->SetU64(3, ctx->GetU64(3) | 0xFDFFu); // ori $3, $3, 0xFDFF
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x94u)); // lw $4, 0x94($16)
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1A8u)); // lwc1 $f12, 0x1A8($16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x6ACu, ctx->GetU32(2));
                    ctx->SetS32(4, ctx->GetS32(4) + 0x39C); // addiu $4, $4, 0x39C
                    ctx->SetU64(31, 0x0010D054u); // jal sub_00403F40
                    ctx->SetU64(5, ctx->GetU64(17)); // move $5, $17
                    sub_00403F40(ctx, ram);
                }
                // The pointer at [$20] becomes the new 0x184 value and the 0x178 word restarts at
                // 0; $3, $4 and $5 are then prepared for the shared tail.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))); // lw $3, 0x0($20)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x94u)); // lw $2, 0x94($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x184u, ctx->GetU32(3)); // sw $3, 0x184($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x178u, ctx->GetU32(0)); // sw $0, 0x178($16)
                ctx->SetS32(3, ctx->GetS32(2) + 0x39C); // addiu $3, $2, 0x39C
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x8u)); // lw $4, 0x8($3)
                ctx->SetS32(5, 1); // li $5, 1
            }
        }
        // Shared tail: word 0x404 of the holder gets 1 when the entry address is nonzero and 0
        // when the index is negative or the address is 0; $2 is returned as 1.
        if (!w || rescan) {
            bool h = ctx->GetS64(4) >= 0L;
            if (h) {
                ctx->SetS32(2, 0xD0); // li $2, 208
                // This is the same entry formula, base at 0x4C plus index*208; index 0 gives the
                // base itself.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4Cu)); // lw $3, 0x4c($3)
                var product = (long)ctx->GetS32(4) * ctx->GetS32(2); // mult $4, $2
                ctx->LO = unchecked((ulong)(int)product);
                ctx->HI = unchecked((ulong)(int)(product >> 32));
                ctx->SetS32(2, (int)product); // mflo $2
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2)); // addu $2, $3, $2
            } else {
                ctx->SetU64(2, ctx->GetU64(0)); // move $2, $0
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x94u)); // lw $3, 0x94($16)
            if (ctx->GetU64(2) == 0x0u) { ctx->SetU64(5, ctx->GetU64(0)); /* move $5, $0 */ }
            ctx->SetS32(2, 1); // li $2, 1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x404u, ctx->GetU32(5)); // sw $5, 0x404($3)
        }
        // Every restore reads from the frame at the current sp, so the addiu of 0x90 must come
        // after all of them.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u)); // lq $16, 0x70($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u)); // lq $17, 0x60($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u)); // lq $18, 0x50($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u)); // lq $19, 0x40($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u)); // lq $20, 0x30($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u)); // lq $21, 0x20($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u)); // ld $31, 0x10($29)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x80u)); // lwc1 $f20, 0x80($29)
        ctx->SetS32(29, ctx->GetS32(29) + 0x90); // addiu $29, $29, 0x90
        // Control leaves through OnReturn with the restored $31, the return address the caller
        // set.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
