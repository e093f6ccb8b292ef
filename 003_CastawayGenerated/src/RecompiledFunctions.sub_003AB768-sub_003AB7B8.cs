/*
 * Two routines work on a CpuContext register file and a byte array of memory. Each keeps a stack
 * frame in memory through register 29 and hands control back through RuntimeDispatcher.OnReturn
 * with the address held in register 31. sub_003AB768 makes two indirect calls through tables
 * reached from two global words. sub_003AB7B8 takes a destination address in register 4 and a
 * source object in register 5, and chooses a path by bit 4 of the source's first word. It stores a
 * pointer into the destination and returns that destination address in register 2, adjusting
 * 16-bit counters at the start of referenced blocks and calling sub_003AD7F8 when one reaches
 * zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Both calls follow one pattern. A global word gives an object address, and the object's word
    /// at offset 8 points to a table. The table's signed halfword at 24 is added to the object
    /// address to form register 4, and its word at 28 is the call target. With 0x00530000 +
    /// 0xFFFFABEC the unchecked uint sum wraps to 0x0052ABEC, so the first global is read just
    /// below 0x00530000.
    /// </summary>
    public static void sub_003AB768(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this entry address the method returns at once, so none
        // of the frame or register changes below take place.
        if (RuntimeDispatcher.CheckEntry(0x003AB768, ctx, ram)) return;
        // Adding 0xFFFFFFF0 lowers register 29 by 16 to open a frame; its first 8 bytes keep
        // register 31, which each indirect call overwrites with its own return address.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFF0));
        ctx->SetS32(2, unchecked((int)0x00530000));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xFFFFABEC)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 8u)));
        // The halfword is sign-extended through short, so a stored 0xFFF8 becomes -8 and moves the
        // argument address backwards rather than forwards.
        ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 24u))));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 28u)));
        { uint __addr = ctx->GetU32(5); ctx->SetU64(31, 0x003AB78C);
        // Register 4 is set only after the target is captured in __addr and register 31 holds the
        // address following the call, so the callee sees the adjusted object address as its first
        // argument.
        ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(__addr, ctx, ram); }
        // The second object is reached the same way, from 0x00530000 + 0xFFFFAC00, which lies 20
        // bytes above the first global word.
        ctx->SetS32(2, unchecked((int)0x00530000));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xFFFFAC00)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 8u)));
        ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 24u))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 28u)));
        { uint __addr = ctx->GetU32(2); ctx->SetU64(31, 0x003AB7A8);
        ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(__addr, ctx, ram); }
        // Register 31 is restored from the frame before register 29 is raised by 16, and OnReturn
        // receives that restored address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Register 4 carries a destination address and register 5 a source object; the destination is
    /// kept in register 21 and handed back in register 2 at the end.
    /// </summary>
    public static void sub_003AB7B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003AB7B8, ctx, ram)) return;
        // 0xFFFFFF40 is -192, giving a 192-byte frame: nine 128-bit registers go at offsets 48 to
        // 176, register 31 at 32, and words at offsets 0 and 16 hold local pointers that later
        // calls receive by address.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFF40));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 176u), ctx->GetVec(16));
        ctx->SetS32(16, unchecked((int)0x004A0000));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 160u), ctx->GetVec(17));
        // 0x004A0000 + 0xFFFFF628 wraps to 0x0049F628; register 17 takes the address of this
        // halfword and register 3 its value, which is raised by one and written back before any
        // branch.
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(16) + 0xFFFFF628)));
        ctx->SetS32(17, unchecked(ctx->GetS32(16) + unchecked((int)0xFFFFF628)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(21));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + 1));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 144u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 128u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetU64(31));
        // The local slot at offset 0 starts out pointing at that counter; several helper calls
        // below get register 29 as their first argument, so the pointer read back from this slot
        // later is whatever it holds after those calls.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(17));
        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(16) + 0xFFFFF628), unchecked((ushort)ctx->GetU32(3)));
        // Bit 4 of the source's first word selects the path: 0x10 shifted right by 4 and masked
        // with 1 gives 1 and takes the else branch, while 0x0F gives 0 and takes the branch just
        // below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) >> 4));
        ctx->SetU64(2, unchecked(ctx->GetU64(2) & 1u));
        bool __c_bit_condition_0x003AB84C = !unchecked(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 21 keeps the destination across every call; adding register 0 serves as a plain
        // register copy here and throughout.
        ctx->SetU64(21, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        // callRelease merges two paths that both end by calling sub_003AD7F8 with register 6
        // raised by 9.
        bool callRelease = false;
        if (!__c_bit_condition_0x003AB84C) {
        // With bit 4 clear, the destination word receives the counter's address directly. The
        // counter is then re-read and written back as read. Only a zero value, as when 0xFFFF
        // wrapped to 0 on the earlier increment, sets up the sub_003AD7F8 call with that address
        // in register 5.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(17));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(16) + 0xFFFFF628)));
        bool __c_bit_condition_0x003AB86C = !unchecked(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(16) + 0xFFFFF628), unchecked((ushort)ctx->GetU32(2)));
        if (!__c_bit_condition_0x003AB86C) {
        // The halfword at offset 4 of the counter's block becomes register 6, and register 4 comes
        // from the global word at 0x00530000 + 0xFFFF9918.
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(17) + 4u)));
        ctx->SetS32(2, unchecked((int)0x00530000));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xFFFF9918)));
        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        callRelease = true;
        }
        } else {
        // With bit 4 set, the source object's table is used as in sub_003AB768 but at offsets 32
        // and 36, and the indirect call's result is kept in register 18.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 8u)));
        ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 32u))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 36u)));
        { uint __addr = ctx->GetU32(2); ctx->SetU64(31, 0x003AB848);
        ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(__addr, ctx, ram); }
        ctx->SetU64(18, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        // A zero result skips the walk and all helper calls and goes to the else branch below.
        bool __c_bit_condition_0x003AB8D8 = !unchecked(ctx->GetU64(18) == ctx->GetU64(0));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(16) + 0xFFFFF628)));
        if (__c_bit_condition_0x003AB8D8) {
        ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        // The counter's address is parked in the local slot at offset 16 and the counter is raised
        // a second time before sub_003A2BD0 is called with the value from register 18.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetU32(17));
        ctx->SetS32(22, unchecked((int)0x004F0000));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
        { ctx->SetU64(31, 0x003AB8B4);
        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(16) + 0xFFFFF628), unchecked((ushort)ctx->GetU32(2)));
        sub_003A2BD0(ctx, ram); }
        // The value returned by sub_003A2BD0 starts the walk; zero means no entries, and control
        // goes straight to sub_003B4478.
        ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        bool __c_bit_condition_0x003ABBAC = unchecked(ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetS32(5, unchecked(ctx->GetS32(22) + 4008));
        if (!__c_bit_condition_0x003ABBAC) {
        // These registers are set once and used in every pass: register 30 holds the address of
        // the global word at 0x00530000 + 0xFFFFAC18, register 19 the constant 1, and register 17
        // now the address of the local slot at offset 16.
        ctx->SetS32(20, unchecked((int)0x00530000));
        ctx->SetS32(19, 1);
        ctx->SetS32(30, unchecked(ctx->GetS32(20) + unchecked((int)0xFFFFAC18)));
        ctx->SetS32(17, unchecked(ctx->GetS32(29) + 16));
        ctx->SetS32(23, unchecked((int)0x004F0000));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        while (true) {
        // Each pass compares the entry's first word against the object in that global word. It is
        // a match when both have the same halfword at offset 2 and either the same address or a
        // zero result from sub_0047DE90 on their data at offset 8. A match sets register 2 to 1;
        // any other case leaves it 0.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 0xFFFFAC18)));
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(4) + 2u)));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 2u)));
        bool __c_bit_condition_0x003ABC08 = !unchecked(ctx->GetU64(3) == ctx->GetU64(2));
        // Register 2 is cleared before the inner test so that differing halfwords count as no
        // match.
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!__c_bit_condition_0x003ABC08) {
        bool __c_bit_condition_0x003ABC1C = !unchecked(ctx->GetU64(4) == ctx->GetU64(5));
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 8));
        if (!__c_bit_condition_0x003ABC1C) {
        ctx->SetS32(2, 1);
        } else {
        { ctx->SetU64(31, 0x003AB904);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8));
        sub_0047DE90(ctx, ram); }
        ctx->SetU64(3, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (ctx->GetU64(2) == 0ul) {
        ctx->SetU64(3, unchecked(ctx->GetU64(19)));
        }
        ctx->SetU64(2, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
        }
        }
        // Without a match the same test is repeated against the word 480 bytes past that global,
        // reached through register 30.
        bool __c_bit_condition_0x003ABC4C = !unchecked(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        if (!__c_bit_condition_0x003ABC4C) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(30) + 480u)));
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(4) + 2u)));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 2u)));
        bool __c_bit_condition_0x003ABC70 = !unchecked(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!__c_bit_condition_0x003ABC70) {
        bool __c_bit_condition_0x003ABC84 = !unchecked(ctx->GetU64(4) == ctx->GetU64(5));
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 8));
        if (!__c_bit_condition_0x003ABC84) {
        ctx->SetS32(2, 1);
        } else {
        { ctx->SetU64(31, 0x003AB948);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 8));
        sub_0047DE90(ctx, ram); }
        ctx->SetU64(3, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (ctx->GetU64(2) == 0ul) {
        ctx->SetU64(3, unchecked(ctx->GetU64(19)));
        }
        ctx->SetU64(2, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
        }
        }
        bool __c_bit_condition_0x003ABCB4 = !unchecked(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        // Only an entry matching neither object gets the sequence below. sub_003A8AC8 runs with
        // the entry's word at offset 4 and the local slot at 16. Then sub_003B37D8 and
        // sub_003B38C0 run twice each, every one with the local slot at offset 0 as its first
        // argument.
        if (!__c_bit_condition_0x003ABCB4) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u)));
        { ctx->SetU64(31, 0x003AB968);
        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_003A8AC8(ctx, ram); }
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        { ctx->SetU64(31, 0x003AB974);
        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003B37D8(ctx, ram); }
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        { ctx->SetU64(31, 0x003AB980);
        ctx->SetS32(5, unchecked(ctx->GetS32(23) + 4000));
        sub_003B38C0(ctx, ram); }
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        { ctx->SetU64(31, 0x003AB98C);
        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_003B37D8(ctx, ram); }
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        { ctx->SetU64(31, 0x003AB998);
        ctx->SetS32(5, unchecked(ctx->GetS32(22) + 4008));
        sub_003B38C0(ctx, ram); }
        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        }
        }
        // sub_003A2C38 gets the indirect call's result in register 4 and the current entry in
        // register 5, and returns the next entry; zero ends the loop, otherwise that entry's first
        // word is loaded for the next pass.
        ctx->SetU64(31, 0x003AB9A4);
        ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        sub_003A2C38(ctx, ram);
        ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        if (ctx->GetU64(16) == ctx->GetU64(0)) {
        break;
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        ctx->SetS32(5, unchecked(ctx->GetS32(22) + 4008));
        }
        { ctx->SetU64(31, 0x003AB9BC);
        // sub_003B4478 receives the local slot at offset 0, either after the walk or directly when
        // sub_003A2BD0 returned zero.
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_003B4478(ctx, ram); }
        // The pointer now in slot 0 goes into the destination word, and the halfword counter at
        // that pointer is raised by one.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(3));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), unchecked((ushort)ctx->GetU32(2)));
        // The counter reached through slot 16 is lowered. When its low 16 bits become 0, as when 1
        // drops to 0, sub_003AD7F8 is called with that block's address in register 5 and its
        // offset-4 halfword plus 9 in register 6.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + unchecked((int)0xFFFFFFFF)));
        ctx->SetU64(3, unchecked(ctx->GetU64(2) & 65535u));
        bool __c_bit_condition_0x003ABDB4 = !unchecked(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), unchecked((ushort)ctx->GetU32(2)));
        if (!__c_bit_condition_0x003ABDB4) {
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 4u)));
        ctx->SetS32(2, unchecked((int)0x00530000));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xFFFF9918)));
        { ctx->SetU64(31, 0x003AB9FC);
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 9));
        sub_003AD7F8(ctx, ram); }
        }
        // The block held in slot 0 is then lowered by one and checked in the same way.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + unchecked((int)0xFFFFFFFF)));
        ctx->SetU64(3, unchecked(ctx->GetU64(2) & 65535u));
        bool __c_bit_condition_0x003ABDF0 = !unchecked(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), unchecked((ushort)ctx->GetU32(2)));
        if (!__c_bit_condition_0x003ABDF0) {
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 4u)));
        ctx->SetS32(2, unchecked((int)0x00530000));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xFFFF9918)));
        { ctx->SetU64(31, 0x003ABA28);
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 9));
        sub_003AD7F8(ctx, ram); }
        }
        } else {
        // When the indirect call returned zero, the destination still receives slot 0's pointer,
        // here the counter address stored at the start. Its counter is raised and then lowered,
        // and the release call is set up only if the lowered value is zero.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(3));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), unchecked((ushort)ctx->GetU32(2)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + unchecked((int)0xFFFFFFFF)));
        ctx->SetU64(3, unchecked(ctx->GetU64(2) & 65535u));
        bool __c_bit_condition_0x003AB93C = !unchecked(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), unchecked((ushort)ctx->GetU32(2)));
        if (!__c_bit_condition_0x003AB93C) {
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 4u)));
        ctx->SetS32(2, unchecked((int)0x00530000));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xFFFF9918)));
        callRelease = true;
        }
        }
        }
        // The shared sub_003AD7F8 call happens only on the two paths that set callRelease;
        // register 31 is set to its return point before register 6 gets the +9.
        if (callRelease) {
        { ctx->SetU64(31, 0x003AB894);
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 9));
        sub_003AD7F8(ctx, ram); }
        }
        // Register 2 returns the destination address from register 21. The saved registers are
        // restored from the offsets they were stored at, and register 29 is raised by 192 to close
        // the frame.
        ctx->SetU64(2, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 176u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 160u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 144u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 128u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
