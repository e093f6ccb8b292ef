/*
 * Routines working on a MIPS-style register file in CpuContext and a flat RAM buffer. Arguments
 * come in registers 4–7, the result goes out in register 2, register 29 is the stack pointer and
 * register 31 the return address, and register 0 reads as zero. Each method first lets
 * RuntimeDispatcher.CheckEntry take over, and ends by passing register 31 to OnReturn. Most
 * methods act on one object whose address arrives in register 4, reading and writing fixed word
 * offsets such as +80, +120, +140, +260 and +264. Two pairs are chained through that object:
 * sub_00356420 stores a handle at +140 that sub_003564D8 then reads, and sub_003566C8 updates +80
 * before sub_00356718 copies it to other fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls sub_00197230 on the object, then passes that result, 10 and object+80 to sub_0018CB00,
    /// and stores this second result at object+140 as a handle. Returns 0 in register 2 if the
    /// handle is zero, or if the word reached through the fixed address 0x4A0000+1800 and then +32
    /// is zero. Otherwise it finishes setup and returns 1.
    /// </summary>
    public static unsafe void sub_00356420(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the stack adjustment.
        if (RuntimeDispatcher.CheckEntry(0x00356420, ctx, ram)) return;
        // Sets up a 112-byte frame. s0 is saved as a full 128-bit value at sp+96 and $ra at sp+80,
        // and both are restored from these slots before the frame is released.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        ctx->SetU64(31, 3499060ul); // 0x356434
        // The object pointer is kept in register 16 because registers 2 and 4–7 are reloaded for
        // each call below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00197230(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 10);
        ctx->SetU64(31, 3499076ul); // 0x356444
        ctx->SetS32(6, ctx->GetS32(16) + 80);
        sub_0018CB00(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(4));
        // The zero test is captured before register 2 is cleared, so the early path returns 0.
        bool b63 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b63) {
        ctx->SetS32(2, 4849664);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1800u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 32u)));
        if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); } else {
        // The nonzero word is stored at handle+928. sub_003DB680 then gets sp, and sub_00453C50
        // gets the same stack area as $a1 and sp+64 as $a2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 928u, ctx->GetU32(2));
        ctx->SetU64(31, 3499124ul); // 0x356474
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DB680(ctx, ram);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u)));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3499140ul); // 0x356484
        ctx->SetS32(6, ctx->GetS32(29) + 64);
        sub_00453C50(ctx, ram);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u)));
        ctx->SetS32(7, 2);
        // lwc1 $f0,76(sp)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // lwc1 $f1,152(v0)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 152u));
        ctx->SetS32(5, 1);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u)));
        // mul.s $f0,$f0,$f1
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        // sub_003F19B0 receives $a0 = handle+704, $a1 = 1, $a2 = the word at object+124, $a3 = 2,
        // $t0 = 0, and the bit pattern 0x40000000 in $f12.
        ctx->SetS32(1, 1073741824);
        // mtc1 $at,$f12
        ctx->SetFpuBits(12, ctx->GetU32(1));
        // lw $a2,124(s0)
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
        ctx->SetS32(4, ctx->GetS32(4) + 704);
        ctx->SetU64(31, 3499196ul); // 0x3564BC
        // swc1 $f0,68(s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68u, ctx->GetFpuBits(0));
        sub_003F19B0(ctx, ram);
        ctx->SetU64(31, 3499204ul); // 0x3564C4
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_003564D8 reads the handle back from object+140, so the store above must stay before
        // this call.
        sub_003564D8(ctx, ram);
        // This is the success result. The shared epilogue below restores s0 and $ra on both
        // outcomes.
        ctx->SetS32(2, 1);
        }}
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// When the object's word at +140 is nonzero, calls through an entry reached from that handle.
    /// The signed 16-bit value at entry+56 is added to the handle to form $a0, and the word at
    /// entry+60 is the target. If the call returns a nonzero pointer whose word at +40 is positive,
    /// whose word at +36 is nonzero, and whose +36 pointer holds a nonzero word at +4, that +4 word
    /// goes to sub_00455638 with a value read from a fixed global.
    /// </summary>
    public static unsafe void sub_003564D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003564D8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 140u)));
        bool b200 = ctx->GetU64(5) == ctx->GetU64(0);
        // $ra is reloaded from the stack on each exit path, since the calls below overwrite
        // register 31.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        if (!b200) {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u)));
        // The halfword is sign-extended, so values from 0x8000 upward move the handle address
        // downward.
        ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u)));
        uint jrTarget = ctx->GetU32(2);
        ctx->SetU64(31, 3499264ul); // 0x356500
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jrTarget, ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        bool b21 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        if (!b21) {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 40u)));
        // This is a signed test on a sign-extended 32-bit load, so zero or any word with the top
        // bit set skips the rest.
        if (ctx->GetS64(2) > 0L) {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u)));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
        bool b242 = ctx->GetU64(4) == ctx->GetU64(0);
        // lui $v1,0x510
        ctx->SetS32(3, 5308416);
        if (!b242) {
        // Added as a uint, 4294944420u wraps at 2^32, so this reads at 0x510000 - 22876 =
        // 0x50A6A4. The field at +156 of the structure found there becomes $a1.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944420u)));
        ctx->SetU64(31, 3499324ul); // 0x35653C
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 156u)));
        sub_00455638(ctx, ram);

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        }}}}}
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears bits 3 and 4 of the word at $a0+76 and leaves the new value in register 2. -9 and -17
    /// are the inverses of 8 and 16, so a stored 0x1F becomes 0x07 and no other bits change.
    /// </summary>
    public static unsafe void sub_00356558(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00356558, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u)));
        ctx->SetS32(5, -9);
        ctx->SetS32(3, -17);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 76u, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs a fixed sequence on the object. sub_001E3380 fills a scratch area at sp, then
    /// sub_003566C8 gets the object and that area's address. sub_00356A08, sub_003567C8 and
    /// sub_003566A0 follow, each with only the object in $a0. sub_003566C8 must come after
    /// sub_001E3380 because it takes its new value from the first word of that area.
    /// </summary>
    public static unsafe void sub_00356578(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00356578, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 3499408ul); // 0x356590
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_001E3380(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3499420ul); // 0x35659C
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003566C8(ctx, ram);
        ctx->SetU64(31, 3499428ul); // 0x3565A4
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00356A08(ctx, ram);
        ctx->SetU64(31, 3499436ul); // 0x3565AC
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003567C8(ctx, ram);
        ctx->SetU64(31, 3499444ul); // 0x3565B4
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003566A0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00455140 with the words at $a0+0 and $a0+4 as its first two arguments and the
    /// incoming $a1 as the third. The result is the word stored 4 bytes before the pointer held in
    /// the returned entry's first word, if that word is positive. A null entry, a null first word,
    /// or a value of zero or below all give 0.
    /// </summary>
    public static unsafe void sub_003565C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003565C8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // $a1 is copied to $a2 before $a1 is reloaded from $a0+4.
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));
        ctx->SetU64(31, 3499488ul); // 0x3565E0
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u)));
        sub_00455140(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); } else {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u)));
        if (ctx->GetU64(3) == ctx->GetU64(0)) { ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); } else {
        // 4294967292u wraps to -4, so this reads the word just before the pointed-to address.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u)));
        }
        if (ctx->GetS64(3) <= 0L) { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); } else {
        // The same pointer and the same -4 word are read again to form the result, so the result
        // equals the value just tested and is positive.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u)));
        if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); } else {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u)));
        }
        }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Searches for the key given in $a1. $a0 points to a holder whose word at +0 must be nonzero
    /// and whose word at +4 points to the table. The table has an entry count at +12, 12-byte
    /// entries at the address in +4 with the key at offset 8, and a parallel word array at the
    /// address in +8. A match at index i returns word i of that array; a null field, a zero count
    /// or no match returns 0.
    /// </summary>
    public static unsafe void sub_00356620(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00356620, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u)));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));
        if (ctx->GetU64(4) != ctx->GetU64(0)) {
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u)));
        bool b564 = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b564) {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));
        ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));
        // Register 6 walks the key fields, starting at first entry + 8 and stepping by 12.
        // Register 7 counts down from the entry count, and register 3 counts up the index.
        ctx->SetS32(6, ctx->GetS32(2) + 8);
        bool cond628;
        do {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u)));
        bool b635 = ctx->GetU64(2) == ctx->GetU64(5);
        ctx->SetS32(6, ctx->GetS32(6) + 12);
        if (b635) {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));
        // Example: a match on the third entry leaves register 3 at 2, so the result is read from
        // the parallel array's base + 8.
        ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 2));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }
        // The count is tested only after an entry is checked, so the body runs at least once. The
        // zero-count guard above keeps a count of 0 from turning into -1 here.
        ctx->SetS32(7, ctx->GetS32(7) + -1);
        cond628 = ctx->GetU64(7) != ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        } while (cond628);
        }
        }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at +8 of the structure pointed to by $a0+104, or 0 when that pointer is
    /// zero.
    /// </summary>
    public static unsafe void sub_00356680(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00356680, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 104u)));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00352ED8 with the object in $a0, the address 0x4E0000 - 15376 = 0x4DC3F0 in $a1,
    /// and zero in $a2 and $a3. The frame exists only to keep $ra across the call.
    /// </summary>
    public static unsafe void sub_003566A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003566A0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // lui $a1,0x4e
        ctx->SetS32(5, 5111808);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(5, ctx->GetS32(5) + -15376);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3499708ul); // 0x3566BC
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00352ED8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the object in $a0 and a pointer to a new value in $a1. If the new value is below
    /// object+80 (signed), object+120 is lowered by the difference and clamped at 0. The new value
    /// is then stored at +80. Example: +80 = 100, new = 70, +120 = 50 gives 50 - 30 = 20; had +120
    /// held 10, the result -20 would become 0.
    /// </summary>
    public static unsafe void sub_003566C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003566C8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 80u)));
        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(3) ? 1 : 0));
        bool b130 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 3 becomes old minus new. It is computed on both paths but used only when the
        // value drops.
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
        if (!b130) {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 120u)));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetU64(4, (ulong)(ctx->GetS64(2) < 0L ? 1 : 0));
        // A negative result is replaced by register 0, which is zero. An equal or higher new value
        // leaves +120 untouched.
        if (ctx->GetU64(4) != 0ul) { ctx->SetU64(2, ctx->GetU64(0)); }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 120u, ctx->GetU32(2));
        }
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u)));
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(31, 3499788ul); // 0x35670C
        // The store to +80 must precede the call, since sub_00356718 reads +80 and copies it
        // onward.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 80u, ctx->GetU32(2));
        sub_00356718(ctx, ram);

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies the word at $a0+80 into +132, +168, +268, +1080 and +1200. It stores at +240 the
    /// first word at sp after two sub_001E3138 calls. The first call gets sp+16 and object+80. The
    /// first word at sp+16 is then raised by 3600, and the second call gets sp and sp+16. Example:
    /// 100 left at sp+16 becomes 3700 before the second call.
    /// </summary>
    public static unsafe void sub_00356718(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00356718, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetS32(5, ctx->GetS32(16) + 80);
        // +168 and +132 receive the value as read before either call.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168u, ctx->GetU32(2));
        ctx->SetU64(31, 3499840ul); // 0x356740
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
        sub_001E3138(ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        ctx->SetS32(3, ctx->GetS32(3) + 3600);
        ctx->SetU64(31, 3499864ul); // 0x356758
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
        sub_001E3138(ctx, ram);
        // +80 is read again after the calls, so +1200, +268 and +1080 get its current value, not
        // the earlier copy.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1200u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 240u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 268u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1080u, ctx->GetU32(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0034A6D0 with the address 0x510000 + 19760 and stores the result at $a0+260. If
    /// the result is nonzero, its word at +4 goes to $a0+264; otherwise +264 is set to zero, so
    /// both fields are written on every path.
    /// </summary>
    public static unsafe void sub_00356780(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00356780, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // lui $a0,0x510
        ctx->SetS32(4, 5308416);
        ctx->SetU64(31, 3499932ul); // 0x35679C
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        sub_0034A6D0(ctx, ram);
        bool b1012 = ctx->GetU64(2) == ctx->GetU64(0);
        // The result is stored before the null test, so a zero result also zeroes +260.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 260u, ctx->GetU32(2));
        if (!b1012) {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 264u, ctx->GetU32(2));
        } else {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 264u, ctx->GetU32(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Zeroes four words of the object, walking downward from $a0+256. The counter goes 3, 2, 1, 0
    /// and stops at -1, so the stores hit +256, +252, +248 and +244.
    /// </summary>
    public static unsafe void sub_003567C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003567C8, ctx, ram)) return;
        ctx->SetS32(4, ctx->GetS32(4) + 256);
        ctx->SetS32(2, 3);
        bool cond994;
        do {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0u, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        cond994 = ctx->GetS64(2) >= 0L;
        ctx->SetS32(4, ctx->GetS32(4) + -4);
        } while (cond994);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at $a0+128 only when sub_001249A0 returns zero for both ($a0+76, 2) and
    /// ($a0+264, 0). The first nonzero result ends the checks with 0.
    /// </summary>
    public static unsafe void sub_003567F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003567F0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(5, 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(31, 3500044ul); // 0x35680C
        ctx->SetS32(4, ctx->GetS32(16) + 76);
        sub_001249A0(ctx, ram);
        bool b1052 = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 2 is cleared only after the test result is captured, so an early exit returns
        // 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b1052) {
        ctx->SetS32(4, ctx->GetS32(16) + 264);
        ctx->SetU64(31, 3500064ul); // 0x356820
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001249A0(ctx, ram);
        bool b1068 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b1068) {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128u)));
        }
        }

        // All outcomes share this epilogue, which restores s0 and $ra from the 32-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
