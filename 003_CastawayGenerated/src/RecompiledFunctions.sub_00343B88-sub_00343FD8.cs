/*
 * Each routine works on emulated CPU registers in a CpuContext and on a flat memory image through
 * Ps2Memory. Registers 4 to 6 carry arguments and register 2 carries the result. Every routine
 * first asks RuntimeDispatcher.CheckEntry whether to run, and on every exit passes register 31 to
 * RuntimeDispatcher.OnReturn. A routine that calls others moves the stack pointer in register 29
 * down, saves register 31 and the registers it reuses, and sets register 31 to a resume address
 * inside itself before each direct call; for example, 3423200 is 0x343BE0, inside sub_00343B88.
 * Calls through a table go through RuntimeDispatcher.CallIndirect. sub_00343C38 and sub_00343D30
 * both use the fixed address 0x514D30, and sub_00343FA8 and sub_00343FD8 clear and then test the
 * same six halfwords at offsets 20 to 31 of a block.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Stores a fixed word at offset 12 of the object in register 4, then walks a singly linked
    /// list whose head is at offset 4. Each node keeps its next pointer at offset 0, and the
    /// routine makes a table call on every node with 3 as the second argument. If bit 0 of the
    /// second argument is set, it then passes the object to sub_003C0480.
    /// </summary>
    public static unsafe void sub_00343B88(CpuContext* ctx, byte* ram)
{
    // If RuntimeDispatcher.CheckEntry returns true, the routine returns here, before the stack or
    // any register has changed.
    if (RuntimeDispatcher.CheckEntry((uint)0x00343b88U, ctx, ram)) return;
    ( * ctx).SetS32(29, (int)( * ctx).GetS32(29) + (int)-64L);
    ( * ctx).SetS32(2, 5111808);
    // Registers 16, 17 and 18 are about to be reused, so their full 128-bit values are saved in
    // the 64-byte frame and restored just before the return.
    Ps2Memory.Write128(ctx, ram, ( * ctx).GetU32(29) + 32U, ( * ctx).GetVec(17));
    ( * ctx).SetS32(2, (int)( * ctx).GetS32(2) + (int)-20272L);
    Ps2Memory.Write128(ctx, ram, ( * ctx).GetU32(29) + 16U, ( * ctx).GetVec(18));
    ( * ctx).SetU64(17, ( * ctx).GetU64(4) + (ulong)( * ctx).GetU64(0));
    Ps2Memory.Write128(ctx, ram, ( * ctx).GetU32(29) + 48U, ( * ctx).GetVec(16));
    Ps2Memory.Write64(ctx, ram, ( * ctx).GetU32(29), ( * ctx).GetU64(31));
    // The value stored is 0x4E0000 - 20272 = 0x4DB0D0, and it is written before any node is
    // visited.
    Ps2Memory.Write32(ctx, ram, ( * ctx).GetU32(17) + 12U, ( * ctx).GetU32(2));
    ( * ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ( * ctx).GetU32(17) + 4U));
    // When the list head is zero the loop is skipped, and control goes straight to the bit 0 test.
    bool bc1t_15 = ( * ctx).GetU64(4) == (ulong)( * ctx).GetU64(0);
    ( * ctx).SetU64(18, ( * ctx).GetU64(5) + (ulong)( * ctx).GetU64(0));
    if (!bc1t_15) {
        ( * ctx).SetU64(6, ( * ctx).GetU64(4) + (ulong)( * ctx).GetU64(0));
        // The next pointer at offset 0 is read into register 16 before the call. The walk
        // therefore continues from that loaded value, whatever the call does to the node, and it
        // stops when that value is zero.
        do {
            bool bc1t_19 = ( * ctx).GetU64(6) == (ulong)( * ctx).GetU64(0);
            ( * ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ( * ctx).GetU32(6)));
            if (!bc1t_19) {
                ( * ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ( * ctx).GetU32(6) + 44U));
                ( * ctx).SetS32(5, 3);
                ( * ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ( * ctx).GetU32(2) + 8U));
                ( * ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ( * ctx).GetU32(2) + 12U));
                // The node holds a table pointer at offset 44. The table gives a signed 16-bit
                // adjustment at offset 8 and a function address at offset 12. For example, a node
                // at 0x1000 with an adjustment of -4 passes 0xFFC as the first argument.
                uint jr_21 = ( * ctx).GetU32(3);
                ( * ctx).SetU64(31, 3423200UL);
                ( * ctx).SetS32(4, (int)( * ctx).GetS32(6) + (int)( * ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(jr_21, ctx, ram);
            }
            ( * ctx).SetU64(6, ( * ctx).GetU64(16) + (ulong)( * ctx).GetU64(0));
        } while (!(( * ctx).GetU64(6) == (ulong)( * ctx).GetU64(0)));
    }
    ( * ctx).SetU64(2, (ulong)( * ctx).GetU64(18) & (ulong)1UL);
    // Register 18 still holds the second argument as it was on entry, because the loop reloads
    // registers 4, 5 and 6 for each call.
    bool bc1t_37 = ( * ctx).GetU64(2) == (ulong)( * ctx).GetU64(0);
    ( * ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ( * ctx).GetU32(29) + 48U));
    if (!bc1t_37) {
        ( * ctx).SetU64(31, 3423232UL);
        ( * ctx).SetU64(4, ( * ctx).GetU64(17) + (ulong)( * ctx).GetU64(0));
        sub_003C0480(ctx, ram);
        ( * ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ( * ctx).GetU32(29) + 48U));
    }
    ( * ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ( * ctx).GetU32(29) + 32U));
    ( * ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, ( * ctx).GetU32(29) + 16U));
    ( * ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ( * ctx).GetU32(29)));
    ( * ctx).SetS32(29, (int)( * ctx).GetS32(29) + (int)64L);
    RuntimeDispatcher.OnReturn(ctx, (uint)( * ctx).GetU32(31));
    return;
}

	/// <summary>
	/// Stores the second argument at one fixed word. The address is 0x4A0000 plus 4294944504, which
	/// wraps in 32-bit unsigned arithmetic to 0x4A0000 - 22792 = 0x49A6F8.
	/// </summary>
	public static unsafe void sub_00343C28(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry((uint)0x00343c28U, ctx, ram)) return;
    ( * ctx).SetS32(2, 4849664);
    Ps2Memory.Write32(ctx, ram, ( * ctx).GetU32(2) + 4294944504U, ( * ctx).GetU32(5));
    RuntimeDispatcher.OnReturn(ctx, (uint)( * ctx).GetU32(31));
    return;
}

	/// <summary>
	/// Takes an input in register 5 and checks it with sub_0047E0A8 against 0x4D6A28 and then
	/// 0x4D6A30. If both calls return zero it stops. Otherwise sub_0047CA6C must give at least 5,
	/// or the routine stops. Past that point it copies the input into a 16-byte buffer at 0x5B7EC0
	/// and compares the buffer with sub_0047DE90. The word at 0x514D30 + 356 ends as 10, 20 or 0.
	/// </summary>
	public static unsafe void sub_00343C38(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry((uint)0x00343c38U, ctx, ram)) return;
    ( * ctx).SetS32(29, (int)( * ctx).GetS32(29) + (int)-48L);
    Ps2Memory.Write128(ctx, ram, ( * ctx).GetU32(29) + 32U, ( * ctx).GetVec(16));
    ( * ctx).SetU64(16, ( * ctx).GetU64(5) + (ulong)( * ctx).GetU64(0));
    Ps2Memory.Write128(ctx, ram, ( * ctx).GetU32(29) + 16U, ( * ctx).GetVec(17));
    ( * ctx).SetS32(5, 5046272);
    Ps2Memory.Write64(ctx, ram, ( * ctx).GetU32(29), ( * ctx).GetU64(31));
    ( * ctx).SetS32(5, (int)( * ctx).GetS32(5) + (int)27176L);
    ( * ctx).SetU64(31, 3423324UL);
    ( * ctx).SetU64(4, ( * ctx).GetU64(16) + (ulong)( * ctx).GetU64(0));
    // The second call, against 0x4D6A30, runs only when this first call returns zero.
    sub_0047E0A8(ctx, ram);
    bool bc1t_64 = !(( * ctx).GetU64(2) == (ulong)( * ctx).GetU64(0));
    ( * ctx).SetS32(5, 5046272);
    if (!bc1t_64) {
        ( * ctx).SetU64(4, ( * ctx).GetU64(16) + (ulong)( * ctx).GetU64(0));
        ( * ctx).SetU64(31, 3423344UL);
        ( * ctx).SetS32(5, (int)( * ctx).GetS32(5) + (int)27184L);
        sub_0047E0A8(ctx, ram);
        // This path is taken only when both checks returned zero. It returns without touching the
        // buffer or the word at offset 356.
        if (( * ctx).GetU64(2) == (ulong)( * ctx).GetU64(0)) {
            ( * ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ( * ctx).GetU32(29) + 32U));
            goto L1;
        }
    }
    ( * ctx).SetU64(31, 3423360UL);
    ( * ctx).SetU64(4, ( * ctx).GetU64(16) + (ulong)( * ctx).GetU64(0));
    // The result is compared as unsigned. A return of 3 ends the routine, while 7 or any negative
    // value, which is huge when read unsigned, goes on to the copy.
    sub_0047CA6C(ctx, ram);
    ( * ctx).SetU64(2, (ulong)(( * ctx).GetU64(2) < 5UL ? 1 : 0));
    bool bc1t_89 = ( * ctx).GetU64(2) == (ulong)( * ctx).GetU64(0);
    if (!bc1t_89) {
        ( * ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ( * ctx).GetU32(29) + 32U));
    }
    else {
        ( * ctx).SetU64(5, ( * ctx).GetU64(16) + (ulong)( * ctx).GetU64(0));
        ( * ctx).SetS32(2, 5963776);
        ( * ctx).SetS32(16, (int)( * ctx).GetS32(2) + (int)32448L);
        ( * ctx).SetS32(6, 16);
        ( * ctx).SetU64(31, 3423396UL);
        ( * ctx).SetU64(4, ( * ctx).GetU64(16) + (ulong)( * ctx).GetU64(0));
        // The call gets the buffer 0x5B7EC0 in register 4, the input in register 5 and the length
        // 16 in register 6.
        sub_0047CD78(ctx, ram);
        ( * ctx).SetS32(3, 5308416);
        ( * ctx).SetS32(4, 5046272);
        ( * ctx).SetS32(17, (int)( * ctx).GetS32(3) + (int)19760L);
        // The byte at offset 15 of the 16-byte buffer is cleared after the copy.
        Ps2Memory.Write8(ctx, ram, ( * ctx).GetU32(16) + 15U, (byte)( * ctx).GetU32(0));
        ( * ctx).SetS32(4, (int)( * ctx).GetS32(4) + (int)27192L);
        ( * ctx).SetU64(5, ( * ctx).GetU64(16) + (ulong)( * ctx).GetU64(0));
        ( * ctx).SetU64(31, 3423428UL);
        // The word at 0x514D30 + 356 is cleared before either comparison, so it stays 0 unless one
        // of the comparisons below returns zero.
        Ps2Memory.Write32(ctx, ram, ( * ctx).GetU32(17) + 356U, ( * ctx).GetU32(0));
        // The first comparison is against 0x4D6A38. A zero result stores 10, and the second
        // comparison, against 0x4D6A48, is then skipped.
        sub_0047DE90(ctx, ram);
        bool bc1t_128 = !(( * ctx).GetU64(2) == (ulong)( * ctx).GetU64(0));
        ( * ctx).SetS32(4, 5046272);
        if (!bc1t_128) {
            int jr_132 = 1;
            ( * ctx).SetS32(2, 10);
            if (jr_132 != 0) {
                goto L0;
            }
        }
        ( * ctx).SetU64(5, ( * ctx).GetU64(16) + (ulong)( * ctx).GetU64(0));
        ( * ctx).SetU64(31, 3423456UL);
        ( * ctx).SetS32(4, (int)( * ctx).GetS32(4) + (int)27208L);
        sub_0047DE90(ctx, ram);
        bool bc1t_143 = !(( * ctx).GetU64(2) == (ulong)( * ctx).GetU64(0));
        ( * ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ( * ctx).GetU32(29) + 32U));
        // A nonzero second result leaves the zero written earlier in place. A zero result falls
        // through and stores 20.
        if (bc1t_143) {
            goto L1;
        }
        ( * ctx).SetS32(2, 20);
    L0:
        Ps2Memory.Write32(ctx, ram, ( * ctx).GetU32(17) + 356U, ( * ctx).GetU32(2));
        ( * ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ( * ctx).GetU32(29) + 32U));
    }
// Every path that reaches this label has already restored register 16, so only register 17 and
// register 31 are left to restore.
L1:
    ( * ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ( * ctx).GetU32(29) + 16U));
    ( * ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ( * ctx).GetU32(29)));
    ( * ctx).SetS32(29, (int)( * ctx).GetS32(29) + (int)48L);
    RuntimeDispatcher.OnReturn(ctx, (uint)( * ctx).GetU32(31));
    return;
}

	/// <summary>
	/// Writes 0x4E0000 - 18216 = 0x4DB8D8 to offset 32 of the object in register 4, then calls
	/// sub_003E3F68. Register 4 still points at that same object during the call.
	/// </summary>
	public static unsafe void sub_00343D08(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry((uint)0x00343d08U, ctx, ram)) return;
    ( * ctx).SetS32(29, (int)( * ctx).GetS32(29) + (int)-16L);
    ( * ctx).SetS32(2, 5111808);
    Ps2Memory.Write64(ctx, ram, ( * ctx).GetU32(29), ( * ctx).GetU64(31));
    ( * ctx).SetU64(3, ( * ctx).GetU64(4) + (ulong)( * ctx).GetU64(0));
    ( * ctx).SetS32(2, (int)( * ctx).GetS32(2) + (int)-18216L);
    ( * ctx).SetU64(31, 3423524UL);
    Ps2Memory.Write32(ctx, ram, ( * ctx).GetU32(3) + 32U, ( * ctx).GetU32(2));
    sub_003E3F68(ctx, ram);
    ( * ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ( * ctx).GetU32(29)));
    ( * ctx).SetS32(29, (int)( * ctx).GetS32(29) + (int)16L);
    RuntimeDispatcher.OnReturn(ctx, (uint)( * ctx).GetU32(31));
    return;
}

	/// <summary>
	/// Runs a fixed sequence of calls. It starts with sub_0032B698 and ends with sub_0032A098, both
	/// on 0x514D30. In between it clears two pairs of state: the words at 0x4A417C and 0x4A4180,
	/// and the object's field at offset 348. It then makes a table call on the object pointer at
	/// offset 356, and finally calls sub_00412288 on 0x50ACA0.
	/// </summary>
	public static unsafe void sub_00343D30(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry((uint)0x00343d30U, ctx, ram)) return;
    ( * ctx).SetS32(29, (int)( * ctx).GetS32(29) + (int)-64L);
    Ps2Memory.Write128(ctx, ram, ( * ctx).GetU32(29) + 48U, ( * ctx).GetVec(16));
    ( * ctx).SetU64(16, ( * ctx).GetU64(4) + (ulong)( * ctx).GetU64(0));
    Ps2Memory.Write128(ctx, ram, ( * ctx).GetU32(29) + 16U, ( * ctx).GetVec(18));
    ( * ctx).SetS32(4, 5308416);
    Ps2Memory.Write128(ctx, ram, ( * ctx).GetU32(29) + 32U, ( * ctx).GetVec(17));
    ( * ctx).SetU64(18, ( * ctx).GetU64(4) + (ulong)( * ctx).GetU64(0));
    Ps2Memory.Write64(ctx, ram, ( * ctx).GetU32(29), ( * ctx).GetU64(31));
    ( * ctx).SetU64(31, 3423576UL);
    ( * ctx).SetS32(4, (int)( * ctx).GetS32(4) + (int)19760L);
    // Register 18 keeps the base 0x510000 so that the closing call can rebuild 0x514D30 after
    // other calls have overwritten register 4.
    sub_0032B698(ctx, ram);
    ( * ctx).SetS32(2, 4784128);
    ( * ctx).SetU64(31, 3423588UL);
    ( * ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ( * ctx).GetU32(2) + 9396U));
    sub_001EF588(ctx, ram);
    ( * ctx).SetS32(2, 5832704);
    ( * ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ( * ctx).GetU32(2) + 4294960880U));
    // The address read is 0x590000 plus 4294960880, which wraps to 0x58E6F0. A zero there skips
    // the block below.
    bool bc1t_229 = ( * ctx).GetU64(3) == (ulong)( * ctx).GetU64(0);
    ( * ctx).SetS32(17, 4849664);
    if (!bc1t_229) {
        ( * ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ( * ctx).GetU32(17) + 16764U));
        bool bc1t_238 = ( * ctx).GetU64(5) == (ulong)( * ctx).GetU64(0);
        ( * ctx).SetS32(4, 5832704);
        if (!bc1t_238) {
            ( * ctx).SetU64(31, 3423624UL);
            ( * ctx).SetS32(4, (int)( * ctx).GetS32(4) + (int)-6384L);
            // This call runs only when both the word at 0x58E6F0 and the word at 0x4A417C are
            // nonzero. It receives 0x58E710 and the word from 0x4A417C. Both words, at 0x4A417C
            // and 0x4A4180, are then cleared.
            sub_00412CE0(ctx, ram);
            ( * ctx).SetS32(2, 4849664);
            Ps2Memory.Write32(ctx, ram, ( * ctx).GetU32(17) + 16764U, ( * ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, ( * ctx).GetU32(2) + 16768U, ( * ctx).GetU32(0));
        }
    }
    ( * ctx).SetU64(31, 3423644UL);
    sub_00264500(ctx, ram);
    ( * ctx).SetU64(31, 3423652UL);
    ( * ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ( * ctx).GetU32(16) + 348U));
    // The field at offset 348 is passed here, then read again afterward, because register 4 does
    // not survive the call.
    sub_002650A0(ctx, ram);
    ( * ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ( * ctx).GetU32(16) + 348U));
    bool bc1t_287 = ( * ctx).GetU64(4) == (ulong)( * ctx).GetU64(0);
    // When the field is nonzero it is also passed to sub_0026F8F0 with 3. The field is cleared on
    // both branches.
    if (!bc1t_287) {
        ( * ctx).SetU64(31, 3423672UL);
        ( * ctx).SetS32(5, 3);
        sub_0026F8F0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ( * ctx).GetU32(16) + 348U, ( * ctx).GetU32(0));
    }
    else {
        Ps2Memory.Write32(ctx, ram, ( * ctx).GetU32(16) + 348U, ( * ctx).GetU32(0));
    }
    ( * ctx).SetU64(31, 3423684UL);
    ( * ctx).SetS32(4, (int)( * ctx).GetS32(18) + (int)19760L);
    sub_0032A098(ctx, ram);
    ( * ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ( * ctx).GetU32(16) + 356U));
    bool bc1t_307 = ( * ctx).GetU64(6) == (ulong)( * ctx).GetU64(0);
    ( * ctx).SetS32(5, 3);
    // The table pointer sits at offset 156 of the pointed-to object, not at 44 as in sub_00343B88.
    // The adjustment is still at table offset 8 and the function address at table offset 12, and 3
    // is passed in register 5.
    if (!bc1t_307) {
        ( * ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ( * ctx).GetU32(6) + 156U));
        ( * ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ( * ctx).GetU32(2) + 8U));
        ( * ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ( * ctx).GetU32(2) + 12U));
        uint jr_310 = ( * ctx).GetU32(3);
        ( * ctx).SetU64(31, 3423716UL);
        ( * ctx).SetS32(4, (int)( * ctx).GetS32(6) + (int)( * ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(jr_310, ctx, ram);
    }
    ( * ctx).SetS32(4, 5308416);
    ( * ctx).SetU64(31, 3423728UL);
    ( * ctx).SetS32(4, (int)( * ctx).GetS32(4) + (int)-21344L);
    sub_00412288(ctx, ram);
    ( * ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ( * ctx).GetU32(29) + 48U));
    ( * ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ( * ctx).GetU32(29) + 32U));
    ( * ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, ( * ctx).GetU32(29) + 16U));
    ( * ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ( * ctx).GetU32(29)));
    ( * ctx).SetS32(29, (int)( * ctx).GetS32(29) + (int)64L);
    RuntimeDispatcher.OnReturn(ctx, (uint)( * ctx).GetU32(31));
    return;
}

	/// <summary>
	/// Returns the fixed address 0x4D0000 + 27416 = 0x4D6B18 in register 2. It does no memory
	/// access.
	/// </summary>
	public static unsafe void sub_00343E08(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry((uint)0x00343e08U, ctx, ram)) return;
    ( * ctx).SetS32(2, 5046272);
    ( * ctx).SetS32(2, (int)( * ctx).GetS32(2) + (int)27416L);
    RuntimeDispatcher.OnReturn(ctx, (uint)( * ctx).GetU32(31));
    return;
}

	/// <summary>
	/// Repeats one step for three addresses: 0x58BF40, 0x58E710 and 0x591BF0. Each address goes to
	/// sub_0040D378. When the result is nonzero, a table call is made on it, and that call's
	/// register 2 is stored at offset 3320 of the address.
	/// </summary>
	public static unsafe void sub_00343E18(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry((uint)0x00343e18U, ctx, ram)) return;
    ( * ctx).SetS32(29, (int)( * ctx).GetS32(29) + (int)-32L);
    ( * ctx).SetS32(2, 5832704);
    Ps2Memory.Write128(ctx, ram, ( * ctx).GetU32(29) + 16U, ( * ctx).GetVec(16));
    ( * ctx).SetS32(16, (int)( * ctx).GetS32(2) + (int)-16576L);
    Ps2Memory.Write64(ctx, ram, ( * ctx).GetU32(29), ( * ctx).GetU64(31));
    ( * ctx).SetU64(31, 3423796UL);
    ( * ctx).SetU64(4, ( * ctx).GetU64(16) + (ulong)( * ctx).GetU64(0));
    sub_0040D378(ctx, ram);
    ( * ctx).SetU64(5, ( * ctx).GetU64(2) + (ulong)( * ctx).GetU64(0));
    bool bc1t_340 = ( * ctx).GetU64(5) == (ulong)( * ctx).GetU64(0);
    ( * ctx).SetS32(2, 5832704);
    // The table pointer is at offset 40 of the returned object. The adjustment is at table offset
    // 80 and the function address at table offset 84. When sub_0040D378 returns zero, offset 3320
    // is left as it was.
    if (!bc1t_340) {
        ( * ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ( * ctx).GetU32(5) + 40U));
        ( * ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ( * ctx).GetU32(3) + 80U));
        ( * ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ( * ctx).GetU32(3) + 84U));
        uint jr_342 = ( * ctx).GetU32(2);
        ( * ctx).SetU64(31, 3423828UL);
        ( * ctx).SetS32(4, (int)( * ctx).GetS32(5) + (int)( * ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(jr_342, ctx, ram);
        // After the write, register 2 is set back to 0x590000, because the call's result had
        // replaced it. The next address is built from that base.
        Ps2Memory.Write32(ctx, ram, ( * ctx).GetU32(16) + 3320U, ( * ctx).GetU32(2));
        ( * ctx).SetS32(2, 5832704);
    }
    ( * ctx).SetS32(16, (int)( * ctx).GetS32(2) + (int)-6384L);
    ( * ctx).SetU64(31, 3423848UL);
    ( * ctx).SetU64(4, ( * ctx).GetU64(16) + (ulong)( * ctx).GetU64(0));
    sub_0040D378(ctx, ram);
    ( * ctx).SetU64(5, ( * ctx).GetU64(2) + (ulong)( * ctx).GetU64(0));
    bool bc1t_373 = ( * ctx).GetU64(5) == (ulong)( * ctx).GetU64(0);
    ( * ctx).SetS32(2, 5832704);
    if (!bc1t_373) {
        ( * ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ( * ctx).GetU32(5) + 40U));
        ( * ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ( * ctx).GetU32(3) + 80U));
        ( * ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ( * ctx).GetU32(3) + 84U));
        uint jr_375 = ( * ctx).GetU32(2);
        ( * ctx).SetU64(31, 3423880UL);
        ( * ctx).SetS32(4, (int)( * ctx).GetS32(5) + (int)( * ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(jr_375, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ( * ctx).GetU32(16) + 3320U, ( * ctx).GetU32(2));
        ( * ctx).SetS32(2, 5832704);
    }
    ( * ctx).SetS32(16, (int)( * ctx).GetS32(2) + (int)7152L);
    ( * ctx).SetU64(31, 3423900UL);
    ( * ctx).SetU64(4, ( * ctx).GetU64(16) + (ulong)( * ctx).GetU64(0));
    sub_0040D378(ctx, ram);
    ( * ctx).SetU64(5, ( * ctx).GetU64(2) + (ulong)( * ctx).GetU64(0));
    bool bc1t_405 = ( * ctx).GetU64(5) == (ulong)( * ctx).GetU64(0);
    if (!bc1t_405) {
        ( * ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ( * ctx).GetU32(5) + 40U));
        ( * ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ( * ctx).GetU32(3) + 80U));
        ( * ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ( * ctx).GetU32(3) + 84U));
        uint jr_407 = ( * ctx).GetU32(2);
        ( * ctx).SetU64(31, 3423932UL);
        ( * ctx).SetS32(4, (int)( * ctx).GetS32(5) + (int)( * ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(jr_407, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ( * ctx).GetU32(16) + 3320U, ( * ctx).GetU32(2));
        ( * ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ( * ctx).GetU32(29) + 16U));
    }
    else {
        ( * ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ( * ctx).GetU32(29) + 16U));
    }
    ( * ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ( * ctx).GetU32(29)));
    ( * ctx).SetS32(29, (int)( * ctx).GetS32(29) + (int)32L);
    RuntimeDispatcher.OnReturn(ctx, (uint)( * ctx).GetU32(31));
    return;
}

	public static unsafe void sub_00343ED0(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry((uint)0x00343ed0U, ctx, ram)) return;
    // Stores the second argument at offset 332 of the object in register 4. It uses no stack
    // frame.
    Ps2Memory.Write32(ctx, ram, ( * ctx).GetU32(4) + 332U, ( * ctx).GetU32(5));
    RuntimeDispatcher.OnReturn(ctx, (uint)( * ctx).GetU32(31));
    return;
}

	/// <summary>
	/// Calls sub_0019E228 with registers 4 to 7 unchanged. It only saves register 31 around the
	/// call in a 16-byte frame.
	/// </summary>
	public static unsafe void sub_00343ED8(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry((uint)0x00343ed8U, ctx, ram)) return;
    ( * ctx).SetS32(29, (int)( * ctx).GetS32(29) + (int)-16L);
    Ps2Memory.Write64(ctx, ram, ( * ctx).GetU32(29), ( * ctx).GetU64(31));
    ( * ctx).SetU64(31, 3423976UL);
    sub_0019E228(ctx, ram);
    ( * ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ( * ctx).GetU32(29)));
    ( * ctx).SetS32(29, (int)( * ctx).GetS32(29) + (int)16L);
    RuntimeDispatcher.OnReturn(ctx, (uint)( * ctx).GetU32(31));
    return;
}

	public static unsafe void sub_00343F00(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry((uint)0x00343f00U, ctx, ram)) return;
    // Does no work beyond the entry check and leaves every register and memory as they were.
    RuntimeDispatcher.OnReturn(ctx, (uint)( * ctx).GetU32(31));
    return;
}

	public static unsafe void sub_00343F08(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry((uint)0x00343f08U, ctx, ram)) return;
    // Does no work beyond the entry check and leaves every register and memory as they were.
    RuntimeDispatcher.OnReturn(ctx, (uint)( * ctx).GetU32(31));
    return;
}

	public static unsafe void sub_00343F10(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry((uint)0x00343f10U, ctx, ram)) return;
    // Does no work beyond the entry check and leaves every register and memory as they were.
    RuntimeDispatcher.OnReturn(ctx, (uint)( * ctx).GetU32(31));
    return;
}

	/// <summary>
	/// Calls sub_003BF780 with the argument registers unchanged. It only saves register 31 around
	/// the call in a 16-byte frame.
	/// </summary>
	public static unsafe void sub_00343F18(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry((uint)0x00343f18U, ctx, ram)) return;
    ( * ctx).SetS32(29, (int)( * ctx).GetS32(29) + (int)-16L);
    Ps2Memory.Write64(ctx, ram, ( * ctx).GetU32(29), ( * ctx).GetU64(31));
    ( * ctx).SetU64(31, 3424040UL);
    sub_003BF780(ctx, ram);
    ( * ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ( * ctx).GetU32(29)));
    ( * ctx).SetS32(29, (int)( * ctx).GetS32(29) + (int)16L);
    RuntimeDispatcher.OnReturn(ctx, (uint)( * ctx).GetU32(31));
    return;
}

	/// <summary>
	/// Adds one to the word that register 5 points at, wraps it to zero once it reaches 6, and
	/// returns the stored value. For example, 2 becomes 3 and 5 becomes 0. The test is signed, so
	/// -3 becomes -2 and is kept.
	/// </summary>
	public static unsafe void sub_00343F40(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry((uint)0x00343f40U, ctx, ram)) return;
    ( * ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ( * ctx).GetU32(5)));
    ( * ctx).SetS32(2, (int)( * ctx).GetS32(2) + (int)1L);
    ( * ctx).SetU64(3, (ulong)(( * ctx).GetS64(2) < 6L ? 1 : 0));
    bool bc1t_94 = !(( * ctx).GetU64(3) == (ulong)( * ctx).GetU64(0));
    // The incremented value is written first. The zero below overwrites it only when the value is
    // not below 6.
    Ps2Memory.Write32(ctx, ram, ( * ctx).GetU32(5), ( * ctx).GetU32(2));
    if (!bc1t_94) {
        Ps2Memory.Write32(ctx, ram, ( * ctx).GetU32(5), ( * ctx).GetU32(0));
    }
    ( * ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ( * ctx).GetU32(5)));
    RuntimeDispatcher.OnReturn(ctx, (uint)( * ctx).GetU32(31));
    return;
}

	/// <summary>
	/// Returns 1 when exactly one of the low 16 bits of register 5 is set, and 0 otherwise. For
	/// example, 0x0008 gives 1, 0x0012 gives 0 and 0 gives 0.
	/// </summary>
	public static unsafe void sub_00343F60(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry((uint)0x00343f60U, ctx, ram)) return;
    ( * ctx).SetU64(5, (ulong)( * ctx).GetU64(5) & (ulong)65535UL);
    ( * ctx).SetU64(4, (ulong)( * ctx).GetU64(0) + (ulong)( * ctx).GetU64(0));
    int jr_104 = 1;
    ( * ctx).SetU64(3, (ulong)( * ctx).GetU64(0) + (ulong)( * ctx).GetU64(0));
    if (jr_104 != 0) {
        // The scan begins at bit 0. Register 4 counts the set bits found so far and only ever
        // holds 0 or 1.
        goto L1;
    }
L0:
    ( * ctx).SetS32(3, (int)( * ctx).GetS32(3) + (int)1L);
L1:
    while (true) {
        ( * ctx).SetU64(2, (ulong)(( * ctx).GetS64(3) < 16L ? 1 : 0));
        bool bc1t_110 = ( * ctx).GetU64(2) == (ulong)( * ctx).GetU64(0);
        ( * ctx).SetS32(2, (int)( * ctx).GetS32(5) >> ((int)( * ctx).GetU32(3) & 31));
        // Once all 16 bits are scanned, register 4 is returned. It is 1 only if a single set bit
        // was seen.
        if (bc1t_110) {
            goto L2;
        }
        ( * ctx).SetU64(2, (ulong)( * ctx).GetU64(2) & (ulong)1UL);
        if (!(( * ctx).GetU64(2) == (ulong)( * ctx).GetU64(0))) {
            break;
        }
        ( * ctx).SetS32(3, (int)( * ctx).GetS32(3) + (int)1L);
    }
    // On the first set bit, register 4 becomes 1 and the scan goes on from the next bit. On a
    // second set bit, register 4 is left at 0 and control goes to the return. For 0x0012, bit 1
    // sets the count and bit 4 ends the scan with 0.
    bool bc1t_114 = !(( * ctx).GetU64(4) == (ulong)( * ctx).GetU64(0));
    ( * ctx).SetU64(4, (ulong)( * ctx).GetU64(0) + (ulong)( * ctx).GetU64(0));
    if (!bc1t_114) {
        int jr_118 = 1;
        ( * ctx).SetS32(4, 1);
        if (jr_118 != 0) {
            goto L0;
        }
    }
L2:
    ( * ctx).SetU64(2, (ulong)( * ctx).GetU64(4) + (ulong)( * ctx).GetU64(0));
    RuntimeDispatcher.OnReturn(ctx, (uint)( * ctx).GetU32(31));
    return;
}

	/// <summary>
	/// Zeroes bytes 12 through 31 of the block in register 4. The words at offsets 16 and 12 are
	/// cleared directly, and a loop clears six halfwords.
	/// </summary>
	public static unsafe void sub_00343FA8(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry((uint)0x00343fa8U, ctx, ram)) return;
    Ps2Memory.Write32(ctx, ram, ( * ctx).GetU32(4) + 16U, ( * ctx).GetU32(0));
    ( * ctx).SetS32(3, 5);
    Ps2Memory.Write32(ctx, ram, ( * ctx).GetU32(4) + 12U, ( * ctx).GetU32(0));
    ( * ctx).SetS32(2, (int)( * ctx).GetS32(4) + (int)30L);
    bool bc1t_172;
// The counter runs from 5 down to 0, so six halfwords are cleared, at offsets 30, 28, 26, 24, 22
// and 20.
do {
        Ps2Memory.Write16(ctx, ram, ( * ctx).GetU32(2), (ushort)( * ctx).GetU32(0));
        ( * ctx).SetS32(3, (int)( * ctx).GetS32(3) + (int)-1L);
        bc1t_172 = ( * ctx).GetS64(3) >= 0L;
        ( * ctx).SetS32(2, (int)( * ctx).GetS32(2) + (int)-2L);
    } while(bc1t_172);
    RuntimeDispatcher.OnReturn(ctx, (uint)( * ctx).GetU32(31));
    return;
}

	/// <summary>
	/// Returns in register 2 the OR of the six halfwords at offsets 20 to 30 of the block in
	/// register 4. The result is zero only if all six are zero, as they are right after
	/// sub_00343FA8 runs.
	/// </summary>
	public static unsafe void sub_00343FD8(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry((uint)0x00343fd8U, ctx, ram)) return;
    ( * ctx).SetS32(4, (int)( * ctx).GetS32(4) + (int)20L);
    ( * ctx).SetU64(5, (ulong)( * ctx).GetU64(0) + (ulong)( * ctx).GetU64(0));
    ( * ctx).SetS32(3, 5);
    bool bc1t_196;
do {
        ( * ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ( * ctx).GetU32(4)));
        ( * ctx).SetS32(3, (int)( * ctx).GetS32(3) + (int)-1L);
        ( * ctx).SetS32(4, (int)( * ctx).GetS32(4) + (int)2L);
        // The counter goes from 5 to -1, so six halfwords are read. Each is zero-extended before
        // it is ORed into register 5.
        bc1t_196 = ( * ctx).GetS64(3) >= 0L;
        ( * ctx).SetU64(5, ( * ctx).GetU64(2) | ( * ctx).GetU64(5));
    } while(bc1t_196);
    ( * ctx).SetU64(2, ( * ctx).GetU64(5) + (ulong)( * ctx).GetU64(0));
    RuntimeDispatcher.OnReturn(ctx, (uint)( * ctx).GetU32(31));
    return;
}
}
