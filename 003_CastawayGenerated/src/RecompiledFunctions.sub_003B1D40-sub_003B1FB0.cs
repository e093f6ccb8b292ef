/*
 * Five guest routines run against a CpuContext and a flat RAM buffer, keeping MIPS register roles:
 * r29 is the stack pointer, r31 the return address, r4–r7 carry arguments and r2 the result, and
 * r16–r18 are saved and restored as full 128-bit values. Each starts with a CheckEntry gate and
 * leaves through a single OnReturn with r31. Three of them set or clear words at offsets 8, 36 and
 * 40 of an object passed in r4. One walks six global pointer slots, calling through each and
 * zeroing it. The last tests tag bits and, on a match, runs a section bracketed by a 16-bit
 * counter update.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled MIPS functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// 0x003B1D40
    /// </summary>
    public static unsafe void sub_003B1D40(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, stack adjustment included, so no
        // register or memory changes here. The argument 3874112 is 0x3B1D40, the address in this
        // routine's summary.
        if (RuntimeDispatcher.CheckEntry(3874112, ctx, ram)) return;
        // Opens a 48-byte frame with s1 at sp+16, s0 at sp+32 and ra at sp+0; the same slots are
        // reloaded before return, so the frame size and these offsets must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // s0 keeps the object pointer from a0 and s1 keeps a2 across both calls; a2 is later
        // stored at object+36.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // ra gets 0x3B1D5C, the address after the call site, the same value a jal would leave,
        // before the callee runs.
        ctx->SetU64(31, 3874140);
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        // sub_003ACB48 receives a0, a1 and a2 exactly as this routine received them.
        sub_003ACB48(ctx, ram);
        // 79 << 16 is 0x4F0000; adding 4928 gives 0x4F1340, stored at object+8 before sub_003A2418
        // runs and replaced after it, so only that callee sees this value there.
        ctx->SetS32(3, 79 << 16);
        // sub_003A2418 gets a0 = object+12 and a1 = 8.
        ctx->SetS32(4, ctx->GetS32(16) + 12);
        ctx->SetS32(3, ctx->GetS32(3) + 4928);
        ctx->SetS32(5, 8);
        ctx->SetU64(31, 3874164);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        sub_003A2418(ctx, ram);
        // Zeroes the byte at object+32 before the word at object+32 is read back, so the read sees
        // that byte as zero; the masks -257 (0xFFFFFEFF) and -513 (0xFFFFFDFF) then clear bits 8
        // and 9 of the word.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 32, (byte)ctx->GetU32(0));
        ctx->SetS32(4, -257);
        ctx->SetS32(2, 79 << 16);
        ctx->SetS32(5, -513);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
        // 0x4F0000 + 30696 = 0x4F77E8 overwrites the 0x4F1340 stored at object+8 before the call.
        ctx->SetS32(2, ctx->GetS32(2) + 30696);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(17));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
        // v0 returns the object pointer.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // These stores come after both calls, so they win over anything the callees left at
        // object+36, +40 and +32.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(3));
        // Restores s0, s1 and ra from the offsets used at entry and pops the 48-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); /* return from sub_003B1D40 */
    }

    /// <summary>
    /// 0x003B1DC0
    /// </summary>
    public static unsafe void sub_003B1DC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3874240, ctx, ram)) return;
        // Clears only the word at a0+36, the offset sub_003B1D40 fills from a2; it opens no frame
        // and does not touch v0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); /* return from sub_003B1DC0 */
    }

    /// <summary>
    /// 0x003B1DC8
    /// </summary>
    public static unsafe void sub_003B1DC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3874248, ctx, ram)) return;
        // Same 48-byte frame layout as sub_003B1D40: s1 at sp+16, s0 at sp+32, ra at sp+0.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 79 << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + 17464);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // s1 holds the object from a0 and s0 holds the flag word from a1; both survive the two
        // calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // Object+36 and object+40 are cleared and 0x4F0000 + 17464 = 0x4F4438 goes to object+8
        // before any call, so both callees already see these values.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(17) + 12);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40, ctx->GetU32(0));
        // sub_003A2478 gets a0 = object+12 and a1 = 2.
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 3874304);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
        sub_003A2478(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 3874316);
        // sub_003ACCC8 gets the object in a0 and zero in a1.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003ACCC8(ctx, ram);
        // Only bit 0 of the original a1 decides the last call: a1 = 3 runs it, a1 = 2 does not.
        ctx->SetU64(16, ctx->GetU64(16) & 1);
        ctx->SetS32(2, 83 << 16);
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // a0 is the word loaded from 0x530000 - 26340 = 0x52991C, a1 is the object and a2 is
            // 44.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 26340));
            ctx->SetU64(31, 3874344);
            ctx->SetS32(6, 44);
            sub_003AD028(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); /* return from sub_003B1DC8 */
    }

    /// <summary>
    /// 0x003B1E40
    /// </summary>
    public static unsafe void sub_003B1E40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3874368, ctx, ram)) return;
        // 32-byte frame saving only s0 (sp+16) and ra (sp+0); s0 holds 0x4A0000 so each slot can
        // be addressed again and cleared after its call.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        // Six blocks follow, identical except for the slot and a3: slots are the words from
        // 0x4A0000 - 2556 = 0x49F604 up to 0x49F618 in steps of 4, paired with a3 = 118 through
        // 123.
        ctx->SetS32(16, 74 << 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) - 2556));
        ctx->SetS32(5, 79 << 16);
        // A zero slot is skipped: nothing is called and the slot stays zero.
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
            // Dispatch through the slot's object p: q is the word at p+8, the signed halfword at
            // q+16 is added to p to form a0, and the word at q+20 is the call target. A halfword
            // of 0xFFF8, for example, gives a0 = p - 8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(6, 79 << 16);
            // a1 = 0x4F0000 + 30224 = 0x4F7610 and a2 = 0x4F0000 + 30272 = 0x4F7640 are the same
            // for all six calls.
            ctx->SetS32(5, ctx->GetS32(5) + 30224);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(6, ctx->GetS32(6) + 30272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            ctx->SetS32(7, 118);
            ctx->SetU64(31, 3874432);
            var t9 = ctx->GetU32(2);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            // jalr $t9
            RuntimeDispatcher.CallIndirect(t9, ctx, ram);
            // The slot is zeroed only after the call returns, so the callee still finds its
            // pointer in the slot.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) - 2556, ctx->GetU32(0));
        }
        ctx->SetS32(16, 74 << 16);
        // Each slot is read fresh just before its test, so if a callee zeroed a later slot, that
        // slot's call is skipped.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) - 2552));
        ctx->SetS32(5, 79 << 16);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(6, 79 << 16);
            ctx->SetS32(5, ctx->GetS32(5) + 30224);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(6, ctx->GetS32(6) + 30272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            ctx->SetS32(7, 119);
            ctx->SetU64(31, 3874488);
            var t9 = ctx->GetU32(2);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            // jalr $t9
            RuntimeDispatcher.CallIndirect(t9, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) - 2552, ctx->GetU32(0));
        }
        ctx->SetS32(16, 74 << 16);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) - 2548));
        ctx->SetS32(5, 79 << 16);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(6, 79 << 16);
            ctx->SetS32(5, ctx->GetS32(5) + 30224);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(6, ctx->GetS32(6) + 30272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            ctx->SetS32(7, 120);
            ctx->SetU64(31, 3874544);
            var t9 = ctx->GetU32(2);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            // jalr $t9
            RuntimeDispatcher.CallIndirect(t9, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) - 2548, ctx->GetU32(0));
        }
        ctx->SetS32(16, 74 << 16);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) - 2544));
        ctx->SetS32(5, 79 << 16);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(6, 79 << 16);
            ctx->SetS32(5, ctx->GetS32(5) + 30224);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(6, ctx->GetS32(6) + 30272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            ctx->SetS32(7, 121);
            ctx->SetU64(31, 3874600);
            var t9 = ctx->GetU32(2);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            // jalr $t9
            RuntimeDispatcher.CallIndirect(t9, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) - 2544, ctx->GetU32(0));
        }
        ctx->SetS32(16, 74 << 16);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) - 2540));
        ctx->SetS32(5, 79 << 16);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(6, 79 << 16);
            ctx->SetS32(5, ctx->GetS32(5) + 30224);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(6, ctx->GetS32(6) + 30272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            ctx->SetS32(7, 122);
            ctx->SetU64(31, 3874656);
            var t9 = ctx->GetU32(2);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            // jalr $t9
            RuntimeDispatcher.CallIndirect(t9, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) - 2540, ctx->GetU32(0));
        }
        ctx->SetS32(16, 74 << 16);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) - 2536));
        ctx->SetS32(5, 79 << 16);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(6, 79 << 16);
            ctx->SetS32(5, ctx->GetS32(5) + 30224);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(6, ctx->GetS32(6) + 30272);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            ctx->SetS32(7, 123);
            ctx->SetU64(31, 3874712);
            var t9 = ctx->GetU32(2);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            // jalr $t9
            RuntimeDispatcher.CallIndirect(t9, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) - 2536, ctx->GetU32(0));
        }
        // Restores s0 and ra and pops the 32-byte frame; v0 is not set by this routine.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); /* return from sub_003B1E40 */
    }

    /// <summary>
    /// 0x003B1FB0
    /// </summary>
    public static unsafe void sub_003B1FB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3874736, ctx, ram)) return;
        // 80-byte frame: s0 at sp+64, s1 at sp+48, s2 at sp+32, ra at sp+16; sp+0 is scratch for a
        // pointer whose address is handed to sub_003A8AC8.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // s0 keeps a3, s2 keeps a1 and s1 keeps a2; all three are pointers read through below.
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // Takes the top 7 bits of the word at a1; XOR with 32 leaves zero only when they equal 32,
        // so only words 0x40000000–0x41FFFFFF proceed. Any other value goes straight to the exit,
        // which still returns 1.
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 25));
        ctx->SetU64(2, ctx->GetU64(2) ^ 32);
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // a0 is the word at a2 plus 8 and a1 is 0x4F0000 + 30368 = 0x4F76A0. A zero result
            // from sub_0047DE90 selects the path using table entries +120/+124; a nonzero result
            // leads to a second test.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(5, 79 << 16);
            ctx->SetS32(5, ctx->GetS32(5) + 30368);
            ctx->SetU64(31, 3874804);
            ctx->SetS32(4, ctx->GetS32(4) + 8);
            sub_0047DE90(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // Second test against 0x4F0000 + 30384 = 0x4F76B0; only a zero result enters the
                // block, which uses entries +144/+148. When both tests give nonzero results,
                // nothing happens.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(5, 79 << 16);
                ctx->SetS32(5, ctx->GetS32(5) + 30384);
                ctx->SetU64(31, 3875004);
                ctx->SetS32(4, ctx->GetS32(4) + 8);
                sub_0047DE90(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // The section runs only when the word at a3 has a top-7-bit kind of 1 or 42
                    // and bit 4 set; the shift by 4 and mask by 1 pick bit 4, and a1 then takes
                    // the 1 held in a2. Example: 0x02000010 has kind 1 and bit 4, so a1 = 1;
                    // 0x02000000 leaves a1 = 0.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(6, 1);
                    ctx->SetS32(3, (int)(ctx->GetU32(4) >> 25));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    bool kindMatches = ctx->GetU64(3) == ctx->GetU64(6);
                    if (!kindMatches)
                    {
                        ctx->SetS32(2, 42);
                        kindMatches = ctx->GetU64(3) == ctx->GetU64(2);
                    }
                    if (kindMatches)
                    {
                        ctx->SetS32(2, ctx->GetS32(4) >> 4);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(2) & 1);
                        if (ctx->GetU64(2) != 0)
                        {
                            ctx->SetU64(5, ctx->GetU64(6));
                        }
                    }
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (ctx->GetU64(5) != ctx->GetU64(0))
                    {
                        ctx->SetS32(6, 74 << 16);
                        // The halfword counter at 0x4A0000 - 2520 = 0x49F628 is incremented with a
                        // 16-bit store, so 0xFFFF wraps to 0. Its address is written to sp+0, and
                        // sp itself goes in a1.
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) - 2520));
                        ctx->SetS32(2, ctx->GetS32(6) + -2520);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                        ctx->SetU64(31, 3875100);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) - 2520, (ushort)ctx->GetU32(3));
                        // sub_003A8AC8 receives a0 = a3 and the stack slot by address, so it may
                        // replace the pointer held there; the code after it reads the slot again
                        // instead of reusing 0x49F628.
                        sub_003A8AC8(ctx, ram);
                        // If the word at s2+36 is a nonzero p, it is called through its table: q
                        // is the word at p, the signed halfword at q+144 adjusts p into a0, the
                        // word at q+148 is the target, and a1 is the slot's pointer plus 8.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36));
                        if (ctx->GetU64(6) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 144));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 148));
                            ctx->SetS32(5, ctx->GetS32(5) + 8);
                            var t9 = ctx->GetU32(3);
                            ctx->SetU64(31, 3875136);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            // jalr $t9
                            RuntimeDispatcher.CallIndirect(t9, ctx, ram);
                        }
                        // Decrements the halfword the slot now points to. A 16-bit result of 0
                        // calls sub_003AD7F8 with a0 = word at 0x530000 - 26344 = 0x529918, a1 =
                        // that pointer, and a2 = the halfword at pointer+4 plus 9. If the slot
                        // still holds 0x49F628, the increment and decrement cancel, so the call
                        // happens only when the counter returns to zero.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetU64(3, ctx->GetU64(2) & 65535);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                            ctx->SetS32(2, 83 << 16);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 26344));
                            ctx->SetU64(31, 3875180);
                            ctx->SetS32(6, ctx->GetS32(6) + 9);
                            sub_003AD7F8(ctx, ram);
                        }
                    }
                }
            }
            else
            {
                // Same sequence as the block above, differing only in the table offsets (+120 for
                // the adjustment, +124 for the target) and the return addresses.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(6, 1);
                ctx->SetS32(3, (int)(ctx->GetU32(4) >> 25));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                bool kindMatches = ctx->GetU64(3) == ctx->GetU64(6);
                if (!kindMatches)
                {
                    ctx->SetS32(2, 42);
                    kindMatches = ctx->GetU64(3) == ctx->GetU64(2);
                }
                if (kindMatches)
                {
                    ctx->SetS32(2, ctx->GetS32(4) >> 4);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(2) & 1);
                    if (ctx->GetU64(2) != 0)
                    {
                        ctx->SetU64(5, ctx->GetU64(6));
                    }
                }
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    ctx->SetS32(6, 74 << 16);
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) - 2520));
                    ctx->SetS32(2, ctx->GetS32(6) + -2520);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    ctx->SetU64(31, 3874900);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) - 2520, (ushort)ctx->GetU32(3));
                    sub_003A8AC8(ctx, ram);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36));
                    if (ctx->GetU64(6) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 120));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 124));
                        ctx->SetS32(5, ctx->GetS32(5) + 8);
                        var t9 = ctx->GetU32(3);
                        ctx->SetU64(31, 3874936);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        // jalr $t9
                        RuntimeDispatcher.CallIndirect(t9, ctx, ram);
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(3, ctx->GetU64(2) & 65535);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                        ctx->SetS32(2, 83 << 16);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 26344));
                        ctx->SetU64(31, 3874980);
                        ctx->SetS32(6, ctx->GetS32(6) + 9);
                        sub_003AD7F8(ctx, ram);
                    }
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // v0 = 1 is set after every path merges, so the routine returns 1 whether or not any test
        // matched.
        ctx->SetS32(2, 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); /* return from sub_003B1FB0; v0=0x00000001 */
    }

}
