/*
 * Computes an address from the structure whose address arrives in register 4 and the value in
 * register 5, and leaves it in register 2. When the word at 4784128 + 10300 is zero and the signed
 * table byte picked by register 5 is not negative, the result is the structure address plus twice
 * that byte plus 30. Otherwise sub_00256D50 runs first; if it returns zero, bit N of a bit array
 * held in the structure's first words is tested (N is the register 5 value, below 72), and a count
 * taken from a byte table, minus one, becomes an index. The stack record {structure, structure+12,
 * key, index} is compared with a default record whose key is 72. On a match, sub_00219860 picks a
 * second structure from the byte at offset 28 and the same lookup runs again. The final result is
 * the word at offset 12 of the chosen structure plus twice the index, or a fixed address when the
 * second record also matches its default.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using S128n = System.Runtime.Intrinsics.Vector128<float>;
using S128i = System.Runtime.Intrinsics.Vector128<int>;
using S128u = System.Runtime.Intrinsics.Vector128<uint>;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>void sub_00215868() [Simple] — from ELF @ 0x00215868</summary>
    public static unsafe void sub_00215868(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine returns at once: no stack frame is built and no
        // register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x00215868u, ctx, ram)) return;

// Register 29 is the stack pointer. The 192-byte frame holds the saved registers (offsets 96–191),
// two 16-byte records (32 and 48), the scratch words at 80 and 84, and a 16-byte copy area at 0.
// Register 0 is used throughout as a zero operand, so "x + register 0" is a plain copy.
ctx-> SetS32 ( 29 , ctx-> GetS32 ( 29 ) + -192 ) ;
ctx-> SetS32 ( 2 , 4784128 ) ;
// Registers 16–20 and 31 are overwritten below, so they are saved here and restored in the same
// order at L_Exit.
Write128 ( ctx, ram, ctx-> GetU32 ( 29 ) + 160u , ctx-> GetVec ( 17 ) ) ;
Write128 ( ctx, ram, ctx-> GetU32 ( 29 ) + 144u , ctx-> GetVec ( 18 ) ) ;
ctx-> SetU64 ( 17 , ctx-> GetU64 ( 4 ) + ctx-> GetU64 ( 0 ) ) ;
// This global word decides whether the table-only shortcut below is tried. The test only asks
// whether the word is zero.
ctx-> SetS32 ( 3 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 2 ) + 10300u ) ) ;
ctx-> SetU64 ( 18 , ctx-> GetU64 ( 5 ) + ctx-> GetU64 ( 0 ) ) ;
Write128 ( ctx, ram, ctx-> GetU32 ( 29 ) + 176u , ctx-> GetVec ( 16 ) ) ;
Write128 ( ctx, ram, ctx-> GetU32 ( 29 ) + 128u , ctx-> GetVec ( 19 ) ) ;
Write128 ( ctx, ram, ctx-> GetU32 ( 29 ) + 112u , ctx-> GetVec ( 20 ) ) ;
// The branch is resolved here. The return-address store that follows runs on both paths.
bool hasValue = ! ( ctx-> GetU64 ( 3 ) == ctx-> GetU64 ( 0 ) ) ;
Write64 ( ctx, ram, ctx-> GetU32 ( 29 ) + 96u , ctx-> GetU64 ( 31 ) ) ;
// Shortcut path. It runs only while the global word is zero.
if ( !hasValue )
{
ctx-> SetS32 ( 2 , 4784128 ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) + 10312 ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 18 ) + ctx-> GetS32 ( 2 ) ) ;
// The byte is read as signed. A negative entry means "no shortcut", and control falls through to
// the full lookup.
ctx-> SetS32 ( 2 , (int)(sbyte)Read8 ( ctx, ram, ctx-> GetU32 ( 2 ) ) ) ;
bool isNegative = ctx-> GetS64 ( 2 ) < 0L ;
// The doubling happens before the sign test is acted on. On the fall-through path register 2 is
// overwritten later, so the doubled value only matters when the byte is non-negative.
ctx-> SetS32 ( 2 , (int)ctx-> GetU32 ( 2 ) << 1 ) ;
if ( !isNegative )
{
// Example: a byte of 5 gives 5*2 + 30 = 40, so the result is the structure address + 40, and the
// routine exits without touching the bit array.
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) + 30 ) ;
int taken = 1 ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 17 ) + ctx-> GetS32 ( 2 ) ) ;
if ( taken != 0 ) goto L_Exit;
}
}
// Register 16 holds structure+12, the address passed to sub_00256D50 and later stored as the
// record's second field. Registers 19 and 20 both point at the first record at stack offset 32.
ctx-> SetS32 ( 16 , ctx-> GetS32 ( 17 ) + 12 ) ;
ctx-> SetS32 ( 19 , ctx-> GetS32 ( 29 ) + 32 ) ;
// The original register 5 value is parked at stack offset 16 because both calls can clobber
// register 18's copy path. It is reloaded from here for the range test and as the record key.
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 16u , ctx-> GetU32 ( 18 ) ) ;
ctx-> SetU64 ( 4 , ctx-> GetU64 ( 16 ) + ctx-> GetU64 ( 0 ) ) ;
ctx-> SetU64 ( 31 , 0x002158d4ul ) ;
ctx-> SetU64 ( 20 , ctx-> GetU64 ( 19 ) + ctx-> GetU64 ( 0 ) ) ;
// Register 31 is set to the address the callee returns to, so the runtime dispatcher can resume
// after the call.
sub_00256D50 ( ctx, ram ) ;
// A zero result sends control to the bit-array test. Any non-zero result builds the default record
// directly.
bool lookupEmpty = ctx-> GetU64 ( 2 ) == ctx-> GetU64 ( 0 ) ;
ctx-> SetS32 ( 3 , 72 ) ;
if ( !lookupEmpty )
{
// Default-record path: the key is forced to 72, and the index is half the difference between the
// words at structure+16 and structure+12 (arithmetic shift). For example, words 200 and 100 give
// index 50.
ctx-> SetS32 ( 2 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 16 ) + 4u ) ) ;
ctx-> SetS32 ( 4 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 17 ) + 12u ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 20 ) + 8u , ctx-> GetU32 ( 3 ) ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) - ctx-> GetS32 ( 4 ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 32u , ctx-> GetU32 ( 17 ) ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) >> 1 ) ;
int taken = 1 ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 36u , ctx-> GetU32 ( 16 ) ) ;
if ( taken != 0 ) goto L_StoreFirstCount;
}
// The key is reloaded from stack offset 16, because register 3 was overwritten with 72 in the
// branch delay above.
ctx-> SetS32 ( 3 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 16u ) ) ;
// This is an unsigned compare, so a negative key also counts as out of range and yields the 73
// sentinel.
ctx-> SetU64 ( 2 , ctx-> GetU64 ( 3 ) < 72ul ? 1u : 0u ) ;
bool inRange = ! ( ctx-> GetU64 ( 2 ) == ctx-> GetU64 ( 0 ) ) ;
// The value 73 serves as the "not found" count. It is preloaded into register 8 so that a clear
// bit also ends with a count of 73 at L_FirstCountDone.
ctx-> SetS32 ( 8 , 73 ) ;
if ( !inRange )
{
int taken = 1 ;
ctx-> SetS32 ( 5 , 73 ) ;
if ( taken != 0 ) goto L_FirstCountDone;
}
// The key is split into a word index (key / 32) and a bit position (key % 32). For example, key 37
// gives word 1, bit 5, and the word sits at structure + 4.
ctx-> SetS32 ( 6 , (int)ctx-> GetU32 ( 3 ) >>> 5 ) ;
ctx-> SetU64 ( 5 , ctx-> GetU64 ( 3 ) & 31ul ) ;
ctx-> SetS32 ( 2 , (int)ctx-> GetU32 ( 6 ) << 2 ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 52u , ctx-> GetU32 ( 5 ) ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 17 ) + ctx-> GetS32 ( 2 ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 48u , ctx-> GetU32 ( 2 ) ) ;
ctx-> SetU64 ( 3 , ctx-> GetU64 ( 5 ) + ctx-> GetU64 ( 0 ) ) ;
ctx-> SetU64 ( 3 , ctx-> GetU64 ( 3 ) & 31ul ) ;
ctx-> SetU64 ( 4 , ctx-> GetU64 ( 2 ) + ctx-> GetU64 ( 0 ) ) ;
ctx-> SetS32 ( 2 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 4 ) ) ) ;
// This isolates bit N of the array. If it is clear, register 8 still holds 73, so the count below
// becomes the sentinel.
ctx-> SetS32 ( 2 , (int)ctx-> GetU32 ( 2 ) >>> ((int)ctx-> GetU32 ( 3 ) & 31) ) ;
ctx-> SetU64 ( 2 , ctx-> GetU64 ( 2 ) & 1ul ) ;
bool bitClear = ctx-> GetU64 ( 2 ) == ctx-> GetU64 ( 0 ) ;
ctx-> SetS32 ( 2 , 31 ) ;
if ( !bitClear )
{
// These two steps build an all-ones register, as 65535 is ORed into the sign-extended -65536.
ctx-> SetS32 ( 3 , -65536 ) ;
ctx-> SetU64 ( 3 , ctx-> GetU64 ( 3 ) | 65535ul ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) - ctx-> GetS32 ( 5 ) ) ;
ctx-> SetS32 ( 4 , 4849664 ) ;
// This is a mask of bits 0 through the bit position, inclusive. With bit 5, the shift is 31 - 5 =
// 26, and 0xFFFFFFFF >>> 26 = 0x3F.
ctx-> SetS32 ( 13 , (int)ctx-> GetU32 ( 3 ) >>> ((int)ctx-> GetU32 ( 2 ) & 31) ) ;
ctx-> SetU64 ( 14 , ctx-> GetU64 ( 4 ) + ctx-> GetU64 ( 0 ) ) ;
ctx-> SetS32 ( 10 , ctx-> GetS32 ( 4 ) + -20976 ) ;
// Register 11 is the number of words to visit (word index + 1). Register 12 is the byte within the
// last word that holds the bit (bit / 8).
ctx-> SetS32 ( 11 , ctx-> GetS32 ( 6 ) + 1 ) ;
ctx-> SetS32 ( 12 , (int)ctx-> GetU32 ( 5 ) >>> 3 ) ;
// Register 8 restarts at zero as the running sum. Register 3 is the current word number and
// register 9 is the next one.
ctx-> SetU64 ( 8 , ctx-> GetU64 ( 0 ) + ctx-> GetU64 ( 0 ) ) ;
ctx-> SetU64 ( 3 , ctx-> GetU64 ( 0 ) + ctx-> GetU64 ( 0 ) ) ;
ctx-> SetS32 ( 9 , ctx-> GetS32 ( 3 ) + 1 ) ;
bool moreWords ;
do {
// Every word before the one holding bit N is summed in full by the four-byte block below.
if ( ! ( ctx-> GetU64 ( 9 ) == ctx-> GetU64 ( 11 ) ) ) {
ctx-> SetS32 ( 3 , (int)ctx-> GetU32 ( 3 ) << 2 ) ;
}
else {
// Last word: it is masked so that only bits up to N count, stored at stack offset 80, then summed
// byte by byte.
ctx-> SetS32 ( 2 , (int)ctx-> GetU32 ( 3 ) << 2 ) ;
ctx-> SetS32 ( 5 , ctx-> GetS32 ( 29 ) + 80 ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) + ctx-> GetS32 ( 17 ) ) ;
ctx-> SetS32 ( 4 , ctx-> GetS32 ( 12 ) + ctx-> GetS32 ( 5 ) ) ;
ctx-> SetS32 ( 3 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 2 ) ) ) ;
ctx-> SetS32 ( 6 , ctx-> GetS32 ( 4 ) + 1 ) ;
// Register 6 is one past the last byte to sum (offset 80 + bit/8 + 1), so at least one byte is
// always visited.
ctx-> SetU64 ( 2 , ctx-> GetU64 ( 5 ) < ctx-> GetU64 ( 6 ) ? 1u : 0u ) ;
ctx-> SetU64 ( 3 , ctx-> GetU64 ( 3 ) & ctx-> GetU64 ( 13 ) ) ;
bool noBytes = ctx-> GetU64 ( 2 ) == ctx-> GetU64 ( 0 ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 80u , ctx-> GetU32 ( 3 ) ) ;
if ( noBytes ) goto L_NextWord;
ctx-> SetS32 ( 7 , ctx-> GetS32 ( 14 ) + -20976 ) ;
bool moreBytes ;
// Each byte indexes the table at 4849664 - 20976, and the table byte it selects is added to
// register 8.
do {
ctx-> SetZ32 ( 2 , (uint)Read8 ( ctx, ram, ctx-> GetU32 ( 5 ) ) ) ;
ctx-> SetS32 ( 5 , ctx-> GetS32 ( 5 ) + 1 ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) + ctx-> GetS32 ( 7 ) ) ;
ctx-> SetU64 ( 4 , ctx-> GetU64 ( 5 ) < ctx-> GetU64 ( 6 ) ? 1u : 0u ) ;
ctx-> SetZ32 ( 3 , (uint)Read8 ( ctx, ram, ctx-> GetU32 ( 2 ) ) ) ;
moreBytes = ! ( ctx-> GetU64 ( 4 ) == ctx-> GetU64 ( 0 ) ) ;
ctx-> SetS32 ( 8 , ctx-> GetS32 ( 8 ) + ctx-> GetS32 ( 3 ) ) ;
} while ( moreBytes ) ;
// This skips the full-word block and goes straight to the loop test with the next word number.
int taken = 1 ;
ctx-> SetU64 ( 3 , ctx-> GetU64 ( 9 ) + ctx-> GetU64 ( 0 ) ) ;
if ( taken != 0 ) goto L_CheckWord;
}
// Full word: its four bytes each index the same table at register 10, and the four table values
// are added to the sum.
ctx-> SetS32 ( 3 , ctx-> GetS32 ( 17 ) + ctx-> GetS32 ( 3 ) ) ;
ctx-> SetZ32 ( 4 , (uint)Read8 ( ctx, ram, ctx-> GetU32 ( 3 ) ) ) ;
ctx-> SetZ32 ( 5 , (uint)Read8 ( ctx, ram, ctx-> GetU32 ( 3 ) + 1u ) ) ;
ctx-> SetZ32 ( 7 , (uint)Read8 ( ctx, ram, ctx-> GetU32 ( 3 ) + 2u ) ) ;
ctx-> SetS32 ( 4 , ctx-> GetS32 ( 4 ) + ctx-> GetS32 ( 10 ) ) ;
ctx-> SetS32 ( 5 , ctx-> GetS32 ( 5 ) + ctx-> GetS32 ( 10 ) ) ;
ctx-> SetZ32 ( 6 , (uint)Read8 ( ctx, ram, ctx-> GetU32 ( 3 ) + 3u ) ) ;
ctx-> SetZ32 ( 2 , (uint)Read8 ( ctx, ram, ctx-> GetU32 ( 4 ) ) ) ;
ctx-> SetS32 ( 7 , ctx-> GetS32 ( 7 ) + ctx-> GetS32 ( 10 ) ) ;
ctx-> SetZ32 ( 4 , (uint)Read8 ( ctx, ram, ctx-> GetU32 ( 5 ) ) ) ;
ctx-> SetS32 ( 6 , ctx-> GetS32 ( 6 ) + ctx-> GetS32 ( 10 ) ) ;
ctx-> SetZ32 ( 5 , (uint)Read8 ( ctx, ram, ctx-> GetU32 ( 7 ) ) ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) + ctx-> GetS32 ( 4 ) ) ;
ctx-> SetZ32 ( 3 , (uint)Read8 ( ctx, ram, ctx-> GetU32 ( 6 ) ) ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) + ctx-> GetS32 ( 5 ) ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) + ctx-> GetS32 ( 3 ) ) ;
ctx-> SetS32 ( 8 , ctx-> GetS32 ( 8 ) + ctx-> GetS32 ( 2 ) ) ;
L_NextWord:
;
ctx-> SetU64 ( 3 , ctx-> GetU64 ( 9 ) + ctx-> GetU64 ( 0 ) ) ;
L_CheckWord:
;
// The loop runs while the next word number is below word index + 1. Words 0 through the key's word
// are each visited once.
ctx-> SetU64 ( 2 , ctx-> GetS64 ( 3 ) < ctx-> GetS64 ( 11 ) ? 1u : 0u ) ;
moreWords = ! ( ctx-> GetU64 ( 2 ) == ctx-> GetU64 ( 0 ) ) ;
ctx-> SetS32 ( 9 , ctx-> GetS32 ( 3 ) + 1 ) ;
} while ( moreWords ) ;
}
// The finished sum becomes the count for this record.
ctx-> SetU64 ( 5 , ctx-> GetU64 ( 8 ) + ctx-> GetU64 ( 0 ) ) ;
L_FirstCountDone:
;
// A count of 73 is kept as is. Any other count is reduced by one, so a count of 5 gives index 4,
// and a count of exactly 74 would become 73 and be treated as not found.
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 5 ) + -1 ) ;
ctx-> SetU64 ( 3 , ctx-> GetU64 ( 5 ) ^ 73ul ) ;
if ( ctx-> GetU64 ( 3 ) != 0ul ) ctx-> SetU64 ( 5 , ctx-> GetU64 ( 2 ) ) ;
ctx-> SetS32 ( 4 , 73 ) ;
// At 73 the key is out of range or its bit is clear, and the default record is built instead.
bool atLimit = ctx-> GetU64 ( 5 ) == ctx-> GetU64 ( 4 ) ;
ctx-> SetS32 ( 2 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 16u ) ) ;
if ( !atLimit )
{
// Found record: {structure, structure+12, original key, count - 1} at stack offsets 32–44.
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 44u , ctx-> GetU32 ( 5 ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 40u , ctx-> GetU32 ( 2 ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 32u , ctx-> GetU32 ( 17 ) ) ;
int taken = 1 ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 36u , ctx-> GetU32 ( 16 ) ) ;
if ( taken != 0 ) goto L_FirstRecordReady;
}
// Default record: the same halved difference and key 72 as on the non-zero lookup path.
ctx-> SetS32 ( 2 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 16 ) + 4u ) ) ;
ctx-> SetS32 ( 4 , 72 ) ;
ctx-> SetS32 ( 3 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 17 ) + 12u ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 32u , ctx-> GetU32 ( 17 ) ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) - ctx-> GetS32 ( 3 ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 36u , ctx-> GetU32 ( 16 ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 19 ) + 8u , ctx-> GetU32 ( 4 ) ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) >> 1 ) ;
L_StoreFirstCount:
;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 44u , ctx-> GetU32 ( 2 ) ) ;
L_FirstRecordReady:
;
// The record at offset 32 is copied to offset 0, and offset 32 is then rebuilt as the default
// record so the two can be compared.
ctx-> SetS32 ( 3 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 17 ) + 12u ) ) ;
ctx-> SetS32 ( 8 , 72 ) ;
ctx-> SetS32 ( 2 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 16 ) + 4u ) ) ;
ctx-> SetU64 ( 9 , ctx-> GetU64 ( 0 ) + ctx-> GetU64 ( 0 ) ) ;
ctx-> SetS32 ( 4 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 32u ) ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) - ctx-> GetS32 ( 3 ) ) ;
ctx-> SetS32 ( 5 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 36u ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) , ctx-> GetU32 ( 4 ) ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) >> 1 ) ;
ctx-> SetS32 ( 4 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 44u ) ) ;
ctx-> SetS32 ( 3 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 40u ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 32u , ctx-> GetU32 ( 17 ) ) ;
ctx-> SetS32 ( 7 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 29 ) ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 4u , ctx-> GetU32 ( 5 ) ) ;
ctx-> SetU64 ( 6 , ctx-> GetU64 ( 17 ) + ctx-> GetU64 ( 0 ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 8u , ctx-> GetU32 ( 3 ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 12u , ctx-> GetU32 ( 4 ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 36u , ctx-> GetU32 ( 16 ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 20 ) + 8u , ctx-> GetU32 ( 8 ) ) ;
// The first field is the structure address on every path above, so this check passes here and the
// key comparison decides.
bool ptrDiffers = ! ( ctx-> GetU64 ( 7 ) == ctx-> GetU64 ( 6 ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 44u , ctx-> GetU32 ( 2 ) ) ;
if ( !ptrDiffers ) {
ctx-> SetS32 ( 3 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 8u ) ) ;
ctx-> SetS32 ( 2 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 40u ) ) ;
// The keys are equal only when the record is itself a default. A found record keeps its key below
// 72 and falls through to register 9 = 1.
if ( ctx-> GetU64 ( 3 ) == ctx-> GetU64 ( 2 ) ) goto L_FirstCompared;
}
ctx-> SetS32 ( 9 , 1 ) ;
L_FirstCompared:
;
bool changed = ! ( ctx-> GetU64 ( 9 ) == ctx-> GetU64 ( 0 ) ) ;
ctx-> SetS32 ( 3 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 4u ) ) ;
// The first lookup found nothing, so the same lookup is retried on another structure.
if ( !changed ) {
ctx-> SetU64 ( 31 , 0x00215afcul ) ;
// sub_00219860 receives the byte at structure+28, and its result in register 2 becomes the new
// structure in register 17.
ctx-> SetZ32 ( 4 , (uint)Read8 ( ctx, ram, ctx-> GetU32 ( 17 ) + 28u ) ) ;
sub_00219860 ( ctx, ram ) ;
ctx-> SetU64 ( 17 , ctx-> GetU64 ( 2 ) + ctx-> GetU64 ( 0 ) ) ;
// The second record uses stack offset 48 and its own scratch words (64, 68, 84), so the copy at
// offset 0 from the first pass stays intact until it is overwritten below.
ctx-> SetS32 ( 19 , ctx-> GetS32 ( 29 ) + 48 ) ;
ctx-> SetS32 ( 16 , ctx-> GetS32 ( 17 ) + 12 ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 16u , ctx-> GetU32 ( 18 ) ) ;
ctx-> SetU64 ( 31 , 0x00215b14ul ) ;
ctx-> SetU64 ( 4 , ctx-> GetU64 ( 16 ) + ctx-> GetU64 ( 0 ) ) ;
sub_00256D50 ( ctx, ram ) ;
// This mirrors the first lookup. Register 12 keeps structure+12 for the record's second field,
// because register 16 is needed as a temporary elsewhere.
bool lookupEmpty2 = ctx-> GetU64 ( 2 ) == ctx-> GetU64 ( 0 ) ;
ctx-> SetS32 ( 4 , 72 ) ;
if ( !lookupEmpty2 ) {
ctx-> SetS32 ( 2 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 16 ) + 4u ) ) ;
ctx-> SetS32 ( 3 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 17 ) + 12u ) ) ;
ctx-> SetU64 ( 12 , ctx-> GetU64 ( 16 ) + ctx-> GetU64 ( 0 ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 48u , ctx-> GetU32 ( 17 ) ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) - ctx-> GetS32 ( 3 ) ) ;
int taken = 1 ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 52u , ctx-> GetU32 ( 16 ) ) ;
if ( taken != 0 ) goto L_StoreSecondCount;
}
// Same range test, 73 sentinel and bit test as in the first pass. The mask lives in register 14
// and the table base in register 15.
ctx-> SetS32 ( 3 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 16u ) ) ;
ctx-> SetU64 ( 2 , ctx-> GetU64 ( 3 ) < 72ul ? 1u : 0u ) ;
bool inRange2 = ! ( ctx-> GetU64 ( 2 ) == ctx-> GetU64 ( 0 ) ) ;
ctx-> SetS32 ( 8 , 73 ) ;
if ( !inRange2 ) {
ctx-> SetU64 ( 12 , ctx-> GetU64 ( 16 ) + ctx-> GetU64 ( 0 ) ) ;
int taken = 1 ;
ctx-> SetS32 ( 5 , 73 ) ;
if ( taken != 0 ) goto L_SecondCountDone;
}
ctx-> SetS32 ( 6 , (int)ctx-> GetU32 ( 3 ) >>> 5 ) ;
ctx-> SetU64 ( 5 , ctx-> GetU64 ( 3 ) & 31ul ) ;
ctx-> SetS32 ( 2 , (int)ctx-> GetU32 ( 6 ) << 2 ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 68u , ctx-> GetU32 ( 5 ) ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 17 ) + ctx-> GetS32 ( 2 ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 64u , ctx-> GetU32 ( 2 ) ) ;
ctx-> SetU64 ( 3 , ctx-> GetU64 ( 5 ) + ctx-> GetU64 ( 0 ) ) ;
ctx-> SetU64 ( 3 , ctx-> GetU64 ( 3 ) & 31ul ) ;
ctx-> SetU64 ( 4 , ctx-> GetU64 ( 2 ) + ctx-> GetU64 ( 0 ) ) ;
ctx-> SetS32 ( 2 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 4 ) ) ) ;
ctx-> SetS32 ( 2 , (int)ctx-> GetU32 ( 2 ) >>> ((int)ctx-> GetU32 ( 3 ) & 31) ) ;
ctx-> SetU64 ( 2 , ctx-> GetU64 ( 2 ) & 1ul ) ;
bool bitClear2 = ctx-> GetU64 ( 2 ) == ctx-> GetU64 ( 0 ) ;
ctx-> SetU64 ( 12 , ctx-> GetU64 ( 16 ) + ctx-> GetU64 ( 0 ) ) ;
if ( !bitClear2 ) {
ctx-> SetS32 ( 2 , 31 ) ;
ctx-> SetS32 ( 3 , -65536 ) ;
ctx-> SetU64 ( 3 , ctx-> GetU64 ( 3 ) | 65535ul ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) - ctx-> GetS32 ( 5 ) ) ;
ctx-> SetS32 ( 4 , 4849664 ) ;
ctx-> SetS32 ( 14 , (int)ctx-> GetU32 ( 3 ) >>> ((int)ctx-> GetU32 ( 2 ) & 31) ) ;
ctx-> SetU64 ( 15 , ctx-> GetU64 ( 4 ) + ctx-> GetU64 ( 0 ) ) ;
ctx-> SetS32 ( 10 , ctx-> GetS32 ( 4 ) + -20976 ) ;
ctx-> SetS32 ( 11 , ctx-> GetS32 ( 6 ) + 1 ) ;
ctx-> SetS32 ( 13 , (int)ctx-> GetU32 ( 5 ) >>> 3 ) ;
ctx-> SetU64 ( 8 , ctx-> GetU64 ( 0 ) + ctx-> GetU64 ( 0 ) ) ;
ctx-> SetU64 ( 3 , ctx-> GetU64 ( 0 ) + ctx-> GetU64 ( 0 ) ) ;
ctx-> SetS32 ( 9 , ctx-> GetS32 ( 3 ) + 1 ) ;
bool moreWords2 ;
// Same word and byte summation as the first loop, with stack offset 84 as scratch for the masked
// last word.
do {
if ( ! ( ctx-> GetU64 ( 9 ) == ctx-> GetU64 ( 11 ) ) ) {
ctx-> SetS32 ( 3 , (int)ctx-> GetU32 ( 3 ) << 2 ) ;
}
else {
ctx-> SetS32 ( 2 , (int)ctx-> GetU32 ( 3 ) << 2 ) ;
ctx-> SetS32 ( 5 , ctx-> GetS32 ( 29 ) + 84 ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) + ctx-> GetS32 ( 17 ) ) ;
ctx-> SetS32 ( 4 , ctx-> GetS32 ( 13 ) + ctx-> GetS32 ( 5 ) ) ;
ctx-> SetS32 ( 3 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 2 ) ) ) ;
ctx-> SetS32 ( 6 , ctx-> GetS32 ( 4 ) + 1 ) ;
ctx-> SetU64 ( 2 , ctx-> GetU64 ( 5 ) < ctx-> GetU64 ( 6 ) ? 1u : 0u ) ;
ctx-> SetU64 ( 3 , ctx-> GetU64 ( 3 ) & ctx-> GetU64 ( 14 ) ) ;
bool noBytes2 = ctx-> GetU64 ( 2 ) == ctx-> GetU64 ( 0 ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 84u , ctx-> GetU32 ( 3 ) ) ;
if ( noBytes2 ) goto L_NextWord2;
ctx-> SetS32 ( 7 , ctx-> GetS32 ( 15 ) + -20976 ) ;
bool moreBytes2 ;
do {
ctx-> SetZ32 ( 2 , (uint)Read8 ( ctx, ram, ctx-> GetU32 ( 5 ) ) ) ;
ctx-> SetS32 ( 5 , ctx-> GetS32 ( 5 ) + 1 ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) + ctx-> GetS32 ( 7 ) ) ;
ctx-> SetU64 ( 4 , ctx-> GetU64 ( 5 ) < ctx-> GetU64 ( 6 ) ? 1u : 0u ) ;
ctx-> SetZ32 ( 3 , (uint)Read8 ( ctx, ram, ctx-> GetU32 ( 2 ) ) ) ;
moreBytes2 = ! ( ctx-> GetU64 ( 4 ) == ctx-> GetU64 ( 0 ) ) ;
ctx-> SetS32 ( 8 , ctx-> GetS32 ( 8 ) + ctx-> GetS32 ( 3 ) ) ;
} while ( moreBytes2 ) ;
int taken = 1 ;
ctx-> SetU64 ( 3 , ctx-> GetU64 ( 9 ) + ctx-> GetU64 ( 0 ) ) ;
if ( taken != 0 ) goto L_CheckWord2;
}
ctx-> SetS32 ( 3 , ctx-> GetS32 ( 17 ) + ctx-> GetS32 ( 3 ) ) ;
ctx-> SetZ32 ( 4 , (uint)Read8 ( ctx, ram, ctx-> GetU32 ( 3 ) ) ) ;
ctx-> SetZ32 ( 5 , (uint)Read8 ( ctx, ram, ctx-> GetU32 ( 3 ) + 1u ) ) ;
ctx-> SetZ32 ( 7 , (uint)Read8 ( ctx, ram, ctx-> GetU32 ( 3 ) + 2u ) ) ;
ctx-> SetS32 ( 4 , ctx-> GetS32 ( 4 ) + ctx-> GetS32 ( 10 ) ) ;
ctx-> SetS32 ( 5 , ctx-> GetS32 ( 5 ) + ctx-> GetS32 ( 10 ) ) ;
ctx-> SetZ32 ( 6 , (uint)Read8 ( ctx, ram, ctx-> GetU32 ( 3 ) + 3u ) ) ;
ctx-> SetZ32 ( 2 , (uint)Read8 ( ctx, ram, ctx-> GetU32 ( 4 ) ) ) ;
ctx-> SetS32 ( 7 , ctx-> GetS32 ( 7 ) + ctx-> GetS32 ( 10 ) ) ;
ctx-> SetZ32 ( 4 , (uint)Read8 ( ctx, ram, ctx-> GetU32 ( 5 ) ) ) ;
ctx-> SetS32 ( 6 , ctx-> GetS32 ( 6 ) + ctx-> GetS32 ( 10 ) ) ;
ctx-> SetZ32 ( 5 , (uint)Read8 ( ctx, ram, ctx-> GetU32 ( 7 ) ) ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) + ctx-> GetS32 ( 4 ) ) ;
ctx-> SetZ32 ( 3 , (uint)Read8 ( ctx, ram, ctx-> GetU32 ( 6 ) ) ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) + ctx-> GetS32 ( 5 ) ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) + ctx-> GetS32 ( 3 ) ) ;
ctx-> SetS32 ( 8 , ctx-> GetS32 ( 8 ) + ctx-> GetS32 ( 2 ) ) ;
L_NextWord2:
;
ctx-> SetU64 ( 3 , ctx-> GetU64 ( 9 ) + ctx-> GetU64 ( 0 ) ) ;
L_CheckWord2:
;
ctx-> SetU64 ( 2 , ctx-> GetS64 ( 3 ) < ctx-> GetS64 ( 11 ) ? 1u : 0u ) ;
moreWords2 = ! ( ctx-> GetU64 ( 2 ) == ctx-> GetU64 ( 0 ) ) ;
ctx-> SetS32 ( 9 , ctx-> GetS32 ( 3 ) + 1 ) ;
} while ( moreWords2 ) ;
}
ctx-> SetU64 ( 5 , ctx-> GetU64 ( 8 ) + ctx-> GetU64 ( 0 ) ) ;
L_SecondCountDone:
;
// The same adjustment as in the first pass: 73 stays, and any other count drops by one.
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 5 ) + -1 ) ;
ctx-> SetU64 ( 3 , ctx-> GetU64 ( 5 ) ^ 73ul ) ;
if ( ctx-> GetU64 ( 3 ) != 0ul ) ctx-> SetU64 ( 5 , ctx-> GetU64 ( 2 ) ) ;
ctx-> SetS32 ( 4 , 73 ) ;
bool atLimit2 = ctx-> GetU64 ( 5 ) == ctx-> GetU64 ( 4 ) ;
ctx-> SetS32 ( 2 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 16u ) ) ;
if ( !atLimit2 ) {
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 60u , ctx-> GetU32 ( 5 ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 56u , ctx-> GetU32 ( 2 ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 48u , ctx-> GetU32 ( 17 ) ) ;
int taken = 1 ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 52u , ctx-> GetU32 ( 12 ) ) ;
if ( taken != 0 ) goto L_SecondRecordReady;
}
// Second default record: key 72 and the halved difference of the new structure's words at +16 and
// +12.
ctx-> SetS32 ( 2 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 12 ) + 4u ) ) ;
ctx-> SetS32 ( 4 , 72 ) ;
ctx-> SetS32 ( 3 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 17 ) + 12u ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 48u , ctx-> GetU32 ( 17 ) ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) - ctx-> GetS32 ( 3 ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 52u , ctx-> GetU32 ( 12 ) ) ;
L_StoreSecondCount:
;
// Key 72 is written here for both the non-zero lookup path and the not-found path, which reach
// this label with register 4 = 72.
Write32 ( ctx, ram, ctx-> GetU32 ( 19 ) + 8u , ctx-> GetU32 ( 4 ) ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) >> 1 ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 60u , ctx-> GetU32 ( 2 ) ) ;
L_SecondRecordReady:
;
// The second record is moved to offset 32 so it can be copied to offset 0 with two 64-bit moves.
ctx-> SetS32 ( 4 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 52u ) ) ;
ctx-> SetS32 ( 6 , 72 ) ;
ctx-> SetS32 ( 2 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 56u ) ) ;
ctx-> SetU64 ( 7 , ctx-> GetU64 ( 0 ) + ctx-> GetU64 ( 0 ) ) ;
ctx-> SetS32 ( 3 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 60u ) ) ;
ctx-> SetS32 ( 5 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 48u ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 36u , ctx-> GetU32 ( 4 ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 32u , ctx-> GetU32 ( 5 ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 44u , ctx-> GetU32 ( 3 ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 40u , ctx-> GetU32 ( 2 ) ) ;
// Each Left/Right pair assembles eight bytes. Stack offsets 32–39 go into register 2 and 40–47
// into register 3, and they are then stored at offsets 0–15.
LoadDoubleLeft ( ctx, ram, 2 , ctx-> GetU32 ( 29 ) + 39u ) ;
LoadDoubleRight ( ctx, ram, 2 , ctx-> GetU32 ( 29 ) + 32u ) ;
LoadDoubleLeft ( ctx, ram, 3 , ctx-> GetU32 ( 29 ) + 47u ) ;
LoadDoubleRight ( ctx, ram, 3 , ctx-> GetU32 ( 29 ) + 40u ) ;
StoreDoubleLeft ( ctx, ram, 2 , ctx-> GetU32 ( 29 ) + 7u ) ;
StoreDoubleRight ( ctx, ram, 2 , ctx-> GetU32 ( 29 ) ) ;
StoreDoubleLeft ( ctx, ram, 3 , ctx-> GetU32 ( 29 ) + 15u ) ;
StoreDoubleRight ( ctx, ram, 3 , ctx-> GetU32 ( 29 ) + 8u ) ;
// Offset 32 is rebuilt as the second default record for the comparison below.
ctx-> SetS32 ( 3 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 17 ) + 12u ) ) ;
ctx-> SetS32 ( 2 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 12 ) + 4u ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 32u , ctx-> GetU32 ( 17 ) ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) - ctx-> GetS32 ( 3 ) ) ;
ctx-> SetS32 ( 4 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 29 ) ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 20 ) + 8u , ctx-> GetU32 ( 6 ) ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) >> 1 ) ;
ctx-> SetU64 ( 3 , ctx-> GetU64 ( 17 ) + ctx-> GetU64 ( 0 ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 36u , ctx-> GetU32 ( 12 ) ) ;
bool ptrDiffers2 = ! ( ctx-> GetU64 ( 4 ) == ctx-> GetU64 ( 3 ) ) ;
Write32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 44u , ctx-> GetU32 ( 2 ) ) ;
// As in the first pass, the first fields always match here, so only a key of 72 counts as "still
// not found".
if ( !ptrDiffers2 ) {
ctx-> SetS32 ( 3 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 8u ) ) ;
ctx-> SetS32 ( 2 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 40u ) ) ;
if ( ctx-> GetU64 ( 3 ) == ctx-> GetU64 ( 2 ) ) goto L_SecondCompared;
}
ctx-> SetS32 ( 7 , 1 ) ;
L_SecondCompared:
;
bool changed2 = ! ( ctx-> GetU64 ( 7 ) == ctx-> GetU64 ( 0 ) ) ;
ctx-> SetS32 ( 3 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 4u ) ) ;
if ( !changed2 ) {
// Both lookups found nothing, and the result is this fixed address.
ctx-> SetS32 ( 2 , 4980736 ) ;
int taken = 1 ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 2 ) + -24472 ) ;
if ( taken != 0 ) goto L_Exit;
}
}
// Register 3 holds the record's second field (structure+12), so the word there plus twice the
// index is the result. For example, a word of 1000 and index 4 give 1008.
ctx-> SetS32 ( 2 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 29 ) + 12u ) ) ;
ctx-> SetS32 ( 4 , (int)Read32 ( ctx, ram, ctx-> GetU32 ( 3 ) ) ) ;
ctx-> SetS32 ( 2 , (int)ctx-> GetU32 ( 2 ) << 1 ) ;
ctx-> SetS32 ( 2 , ctx-> GetS32 ( 4 ) + ctx-> GetS32 ( 2 ) ) ;
L_Exit:
;
// Restoring in the reverse of the save pattern brings back registers 16–20 and the return address
// before the frame is released.
ctx-> SetVec ( 16 , Read128 ( ctx, ram, ctx-> GetU32 ( 29 ) + 176u ) ) ;
ctx-> SetVec ( 17 , Read128 ( ctx, ram, ctx-> GetU32 ( 29 ) + 160u ) ) ;
ctx-> SetVec ( 18 , Read128 ( ctx, ram, ctx-> GetU32 ( 29 ) + 144u ) ) ;
ctx-> SetVec ( 19 , Read128 ( ctx, ram, ctx-> GetU32 ( 29 ) + 128u ) ) ;
ctx-> SetVec ( 20 , Read128 ( ctx, ram, ctx-> GetU32 ( 29 ) + 112u ) ) ;
ctx-> SetU64 ( 31 , Read64 ( ctx, ram, ctx-> GetU32 ( 29 ) + 96u ) ) ;
// The frame size matches the 192 bytes taken at entry, and OnReturn receives the restored return
// address.
ctx->SetS32(29, ctx->GetS32(29) + 192);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
