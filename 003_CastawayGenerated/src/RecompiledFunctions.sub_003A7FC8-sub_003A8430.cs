/*
 * Updates fields of the object passed in register 4 according to the type of a record found
 * through sub_003A7818. It works on registers held in CpuContext and on guest RAM. sub_003A7FC8
 * reads the record's type at offset 4, takes a handler address for types 1 to 16 from a 16-word
 * table in RAM, and jumps to the matching label. Most labels then write one field of the object,
 * at an offset from 36 to 64, using sub_003A8AC8, sub_003A8700, sub_003A8808 or a chain of
 * sub_0047C808 tests. Registers 16, 17 and 31 live in a 64-byte frame below register 29 until
 * ctx_epilogue. Register 2 returns 1 after a handler ran and 0 when no record or an out-of-range
 * type was found. sub_003A8430 moves register 29 up by 16 and continues in sub_003A8438.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// ps2recomp generated function 0x003A7FC8 (3833800). Original PS2 range: 003A7FC8..003A8430
    /// </summary>
    public static unsafe void sub_003A7FC8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the call ends before any register or memory is touched.
        // Otherwise 64 bytes are reserved below register 29, and the saves at offsets 48, 32 and
        // 16 must stay in step with the loads at ctx_epilogue.
        if (RuntimeDispatcher.CheckEntry(3833800u, ctx, ram)) return; (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        // Register 16 keeps the incoming register 7 and register 17 keeps the incoming register 4
        // across all calls below, because both are restored from the frame at exit. Register 31 is
        // saved because every call overwrites it.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        { bool c = (*ctx).GetU64(5) == (*ctx).GetU64(0); (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // A zero register 5 skips the lookup and sets register 2 to 0, which the next test turns
        // into result 0. Otherwise register 4 becomes the word at the address in register 6,
        // register 5 the halfword 2 bytes past that word's target, and register 4 is moved 8
        // further before sub_003A7818.
        if(!c){ (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6))));
        (*ctx).SetZ32(5, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + 2u));
        (*ctx).SetU64(31, 3833844ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 8);
        // Before every call, register 31 is set to the address just past that call, the same kind
        // of value this method passes to OnReturn at its exit.
        sub_003A7818(ctx, ram); }else{ (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0)); } }
        // A zero register 2 from the lookup gives result 0. Otherwise the type at offset 4 minus 1
        // is compared unsigned against 16, so type 0 wraps to a huge value and, like 17 and above,
        // falls to result 0.
        if((*ctx).GetU64(2) == (*ctx).GetU64(0)){ (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0)); }else{ (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u)));
        (*ctx).SetS32(4, (*ctx).GetS32(2) + -1);
        (*ctx).SetU64(3, (*ctx).GetU64(4) < 16?(ulong)1:(ulong)0);
        { bool d = (*ctx).GetU64(3) == (*ctx).GetU64(0); (*ctx).SetS32(2, 5177344);
        // The table holds 4-byte handler addresses starting at a fixed base minus 464. Type 3
        // gives index 2, so the word 8 bytes past that start is read.
        if(!d){ (*ctx).SetS32(3, (int)(*ctx).GetU32(4) << 2);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -464);
        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3))));
        // Each case maps a loaded address to the label whose name is that value in hex, so the
        // table in RAM and these cases must agree.
        switch((*ctx).GetU32(4)){
            case 3833908u: goto ctx_003A8034;
            case 3834176u: goto ctx_003A8140;
            case 3834200u: goto ctx_003A8158;
            case 3834208u: goto ctx_003A8160;
            case 3834228u: goto ctx_003A8174;
            case 3834424u: goto ctx_003A8238;
            case 3834440u: goto ctx_003A8248;
            case 3834644u: goto ctx_003A8314;
            case 3834660u: goto ctx_003A8324;
            case 3834676u: goto ctx_003A8334;
            case 3834884u: goto ctx_003A8404;
        }
        // A table word that matches no case goes to RuntimeDispatcher.JumpIndirect, and this
        // method then returns at once without running ctx_epilogue.
        RuntimeDispatcher.JumpIndirect((*ctx).GetU32(4), ctx, ram);
        return;
        // Adds 1 to the 16-bit count at a fixed base minus 2520 and stores that count's address in
        // stack slot 0. Register 29 is passed in register 5, so sub_003A8AC8 can read or replace
        // the slot, and all later code reads the address back from it.
        ctx_003A8034:
        (*ctx).SetS32(6, 4849664);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetZ32(3, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 4294964776u));
        (*ctx).SetS32(2, (*ctx).GetS32(6) + -2520);
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
        (*ctx).SetU64(31, 3833944ul);
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(6) + 4294964776u, (ushort)(*ctx).GetU32(3));
        sub_003A8AC8(ctx, ram);
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))));
        (*ctx).SetS32(5, 5177344);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -1560);
        (*ctx).SetU64(31, 3833964ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 8);
        // sub_0047C808 gets the slot's address plus 8 and one of several fixed addresses. A zero
        // register 2 picks the value stored at offset 48: base minus 1560 or minus 1552 store 0,
        // minus 1544 stores 2, minus 1536 stores 1, and minus 480 or minus 472 store 3. If no test
        // gives zero, offset 48 is left unchanged.
        sub_0047C808(ctx, ram);
        bool e = (*ctx).GetU64(2) == (*ctx).GetU64(0); (*ctx).SetS32(5, 5177344);
        if(!e){ (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))));
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -1552);
        (*ctx).SetU64(31, 3833988ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 8);
        sub_0047C808(ctx, ram);
        // Register 4 is reloaded from the slot before each further test, because the call need not
        // leave it intact. The +8 is added again at ctx_join1.
        if(!((*ctx).GetU64(2) == (*ctx).GetU64(0))){ (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)))); goto ctx_join1; } }
        int f = 1;
        // Reached when the first or second test gave zero. The 0 is written before the jump to
        // ctx_join3, which reloads register 5.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 48u, (*ctx).GetU32(0));
        if (f != 0) goto ctx_join3;
        ctx_join1:
        (*ctx).SetS32(5, 5177344);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -1544);
        (*ctx).SetU64(31, 3834020ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 8);
        sub_0047C808(ctx, ram);
        // Zero stores 2 through ctx_join2. Nonzero reloads register 4 and goes on to the next
        // test.
        if(!((*ctx).GetU64(2) == (*ctx).GetU64(0))){ (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)))); } else { int g = 1;
        (*ctx).SetS32(2, 2);
        if (g != 0) goto ctx_join2;
        }
        (*ctx).SetS32(5, 5177344);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -1536);
        (*ctx).SetU64(31, 3834052ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 8);
        sub_0047C808(ctx, ram);
        // Zero stores 1 through ctx_join2. Nonzero reloads register 4 and goes on to the next
        // test.
        if(!((*ctx).GetU64(2) == (*ctx).GetU64(0))){ (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)))); } else { int h = 1;
        (*ctx).SetS32(2, 1);
        if (h != 0) goto ctx_join2;
        }
        (*ctx).SetS32(5, 5177344);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -480);
        (*ctx).SetU64(31, 3834084ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 8);
        sub_0047C808(ctx, ram);
        bool i = (*ctx).GetU64(2) == (*ctx).GetU64(0); (*ctx).SetS32(5, 5177344);
        if(!i){ (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))));
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -472);
        (*ctx).SetU64(31, 3834108ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 8);
        sub_0047C808(ctx, ram);
        { bool j = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))));
        // If the minus 472 test is also nonzero, control jumps to ctx_join4 with register 5
        // already loaded and no write. A zero from either the minus 480 or minus 472 test falls
        // out to store 3.
        if(j)goto ctx_join4; } }(*ctx).SetS32(2, 3);
        ctx_join2:
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 48u, (*ctx).GetU32(2));
        ctx_join3:
        (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))));
        // Shared tail: the 16-bit count at the address in register 5 is decremented and written
        // back. A nonzero new count returns 1 through ctx_003A8158. At zero, sub_003AD7F8 runs
        // with a word from a fixed global in register 4 and that address's halfword at offset 4
        // plus 9 in register 6, then 1 is returned. A count of 1 reaches that call; a count of 0
        // masks to 65535 and skips it.
        ctx_join4:
        (*ctx).SetZ32(2, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
        (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535ul);
        { bool k = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)(*ctx).GetU32(2));
        if(k)goto ctx_003A8158; (*ctx).SetZ32(6, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
        (*ctx).SetS32(2, 5439488);
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u)));
        (*ctx).SetU64(31, 3834168ul);
        (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
        sub_003AD7F8(ctx, ram);
        int l = 1;
        (*ctx).SetS32(2, 1);
        if (l != 0) goto ctx_epilogue; }ctx_003A8140:
        (*ctx).SetU64(31, 3834184ul);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // The word returned by sub_003A8700 is cut to its low 24 bits (16711680 OR 65535 =
        // 16777215) before being stored at offset 44. For example, 0x12345678 is stored as
        // 0x00345678. Execution then falls into ctx_003A8158.
        sub_003A8700(ctx, ram);
        (*ctx).SetS32(3, 16711680);
        (*ctx).SetU64(3, (*ctx).GetU64(3) | 65535ul);
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 44u, (*ctx).GetU32(2));
        // Common exit: sets result 1 and leaves through ctx_epilogue. The handlers for offsets 44,
        // 56, 60, 64 and 40 end here, as does every nonzero count in the shared tails.
        ctx_003A8158:
        int m = 1;
        (*ctx).SetS32(2, 1);
        if (m != 0) goto ctx_epilogue;
        // Here sub_003A8AC8 receives the address of offset 36 of the object in register 5 instead
        // of a stack slot, and no count is decremented afterwards.
        ctx_003A8160:
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3834220ul);
        (*ctx).SetS32(5, (*ctx).GetS32(17) + 36);
        sub_003A8AC8(ctx, ram);
        int n = 1;
        (*ctx).SetS32(2, 1);
        if (n != 0) goto ctx_epilogue;
        // Same setup as ctx_003A8034, but only the minus 1552 and minus 480 tests run, and they
        // edit bit flags in the word at offset 52 of the object.
        ctx_003A8174:
        (*ctx).SetS32(6, 4849664);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetZ32(3, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 4294964776u));
        (*ctx).SetS32(2, (*ctx).GetS32(6) + -2520);
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
        (*ctx).SetU64(31, 3834264ul);
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(6) + 4294964776u, (ushort)(*ctx).GetU32(3));
        sub_003A8AC8(ctx, ram);
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))));
        (*ctx).SetS32(5, 5177344);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -1552);
        (*ctx).SetU64(31, 3834284ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 8);
        sub_0047C808(ctx, ram);
        // A zero from the minus 1552 test ORs in 65536 OR 1 = 65537, setting bits 16 and 0.
        if(!((*ctx).GetU64(2) == (*ctx).GetU64(0))){ (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)))); } else { (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 52u)));
        (*ctx).SetS32(2, 65536);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 1ul);
        (*ctx).SetU64(3, (*ctx).GetU64(3) | (*ctx).GetU64(2));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 52u, (*ctx).GetU32(3));
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)))); }(*ctx).SetS32(5, 5177344);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -480);
        (*ctx).SetU64(31, 3834332ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 8);
        sub_0047C808(ctx, ram);
        { bool o = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))));
        // A zero from the minus 480 test sets bit 16, then clears bit 0 with a second write only
        // if it was set. A nonzero result leaves offset 52 alone. Starting from 0 with both tests
        // zero, the word becomes 65537, then 65537 OR 65536 = 65537, then 65537 XOR 1 = 65536.
        if(!o){ (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 52u)));
        (*ctx).SetS32(3, 65536);
        (*ctx).SetU64(3, (*ctx).GetU64(2) | (*ctx).GetU64(3));
        (*ctx).SetU64(2, (*ctx).GetU64(3) & 1ul);
        { bool p = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 52u, (*ctx).GetU32(3));
        if(!p){ (*ctx).SetU64(2, (*ctx).GetU64(3) ^ 1ul);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 52u, (*ctx).GetU32(2)); }(*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)))); } } }
        (*ctx).SetZ32(2, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
        (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535ul);
        { bool q = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
        // Same decrement tail as at ctx_join4.
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)(*ctx).GetU32(2));
        if(q)goto ctx_003A8158; (*ctx).SetZ32(6, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
        (*ctx).SetS32(2, 5439488);
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u)));
        (*ctx).SetU64(31, 3834416ul);
        (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
        sub_003AD7F8(ctx, ram);
        int r = 1;
        (*ctx).SetS32(2, 1);
        if (r != 0) goto ctx_epilogue; }ctx_003A8238:
        (*ctx).SetU64(31, 3834432ul);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // Stores the sub_003A8700 result unmasked at offset 56. The write comes before the jump to
        // the result-1 exit.
        sub_003A8700(ctx, ram);
        int s = 1;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 56u, (*ctx).GetU32(2));
        if (s != 0) goto ctx_003A8158;
        // Like ctx_003A8174, but with bits 20 and 4 (1048576 OR 16). A zero from the minus 1552
        // test sets both bits and skips the minus 480 test entirely.
        ctx_003A8248:
        (*ctx).SetS32(6, 4849664);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetZ32(3, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 4294964776u));
        (*ctx).SetS32(2, (*ctx).GetS32(6) + -2520);
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
        (*ctx).SetU64(31, 3834476ul);
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(6) + 4294964776u, (ushort)(*ctx).GetU32(3));
        sub_003A8AC8(ctx, ram);
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))));
        (*ctx).SetS32(5, 5177344);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -1552);
        (*ctx).SetU64(31, 3834496ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 8);
        sub_0047C808(ctx, ram);
        { bool t = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))));
        if(!t){ (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 52u)));
        (*ctx).SetS32(2, 1048576);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 16ul);
        (*ctx).SetU64(3, (*ctx).GetU64(3) | (*ctx).GetU64(2));
        int u = 1;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 52u, (*ctx).GetU32(3));
        if (u != 0) goto ctx_join6; } }(*ctx).SetS32(5, 5177344);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -480);
        (*ctx).SetU64(31, 3834544ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 8);
        sub_0047C808(ctx, ram);
        { bool v = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 52u)));
        // A zero from the minus 480 test sets bit 20 and clears bit 4. Unlike ctx_003A8174, a
        // nonzero result still rewrites offset 52, clearing bit 4 through the OR-then-XOR below.
        if(!v){ (*ctx).SetS32(3, 1048576);
        (*ctx).SetU64(3, (*ctx).GetU64(2) | (*ctx).GetU64(3));
        (*ctx).SetU64(2, (*ctx).GetU64(3) & 16ul);
        { bool w = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 52u, (*ctx).GetU32(3));
        if(w)goto ctx_join6; int x = 1;
        (*ctx).SetU64(2, (*ctx).GetU64(3) ^ 16ul);
        // OR then XOR with 16 clears bit 4 whatever its state: 0x1F becomes 0x0F, and 0x0F stays
        // 0x0F.
        if (x != 0) goto ctx_join5; } } }(*ctx).SetU64(2, (*ctx).GetU64(2) | 16ul);
        (*ctx).SetU64(2, (*ctx).GetU64(2) ^ 16ul);
        ctx_join5:
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 52u, (*ctx).GetU32(2));
        // Same decrement tail as at ctx_join4, with register 5 reloaded from the stack slot.
        ctx_join6:
        (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))));
        (*ctx).SetZ32(2, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
        (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535ul);
        { bool y = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)(*ctx).GetU32(2));
        if(y)goto ctx_003A8158; (*ctx).SetZ32(6, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
        (*ctx).SetS32(2, 5439488);
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u)));
        (*ctx).SetU64(31, 3834636ul);
        (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
        sub_003AD7F8(ctx, ram);
        int z = 1;
        (*ctx).SetS32(2, 1);
        if (z != 0) goto ctx_epilogue; }ctx_003A8314:
        (*ctx).SetU64(31, 3834652ul);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // Stores the sub_003A8700 result at offset 60 and returns 1.
        sub_003A8700(ctx, ram);
        int aa = 1;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 60u, (*ctx).GetU32(2));
        if (aa != 0) goto ctx_003A8158;
        ctx_003A8324:
        (*ctx).SetU64(31, 3834668ul);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // Stores the sub_003A8700 result at offset 64 and returns 1.
        sub_003A8700(ctx, ram);
        int ab = 1;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 64u, (*ctx).GetU32(2));
        if (ab != 0) goto ctx_003A8158;
        // Like ctx_003A8248, but with bits 24 and 8 (16777216 OR 256) in the word at offset 52. A
        // nonzero result from both tests clears bit 8 at ctx_join7.
        ctx_003A8334:
        (*ctx).SetS32(6, 4849664);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetZ32(3, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 4294964776u));
        (*ctx).SetS32(2, (*ctx).GetS32(6) + -2520);
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
        (*ctx).SetU64(31, 3834712ul);
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(6) + 4294964776u, (ushort)(*ctx).GetU32(3));
        sub_003A8AC8(ctx, ram);
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))));
        (*ctx).SetS32(5, 5177344);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -1552);
        (*ctx).SetU64(31, 3834732ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 8);
        sub_0047C808(ctx, ram);
        { bool ac = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))));
        if(!ac){ (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 52u)));
        (*ctx).SetS32(2, 16777216);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 256ul);
        (*ctx).SetU64(3, (*ctx).GetU64(3) | (*ctx).GetU64(2));
        int ad = 1;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 52u, (*ctx).GetU32(3));
        if (ad != 0) goto ctx_join8; } }(*ctx).SetS32(5, 5177344);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -480);
        (*ctx).SetU64(31, 3834780ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 8);
        sub_0047C808(ctx, ram);
        { bool ae = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 52u)));
        if(!ae){ (*ctx).SetS32(3, 16777216);
        (*ctx).SetU64(3, (*ctx).GetU64(2) | (*ctx).GetU64(3));
        (*ctx).SetU64(2, (*ctx).GetU64(3) & 256ul);
        { bool af = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 52u, (*ctx).GetU32(3));
        if(af)goto ctx_join8; int ag = 1;
        (*ctx).SetU64(2, (*ctx).GetU64(3) ^ 256ul);
        if (ag != 0) goto ctx_join7; } } }(*ctx).SetS32(3, 16777216);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 256ul);
        (*ctx).SetU64(2, (*ctx).GetU64(2) ^ 256ul);
        ctx_join7:
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 52u, (*ctx).GetU32(2));
        // Same decrement tail as at ctx_join4.
        ctx_join8:
        (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))));
        (*ctx).SetZ32(2, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
        (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535ul);
        { bool ah = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)(*ctx).GetU32(2));
        if(ah)goto ctx_003A8158; (*ctx).SetZ32(6, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
        (*ctx).SetS32(2, 5439488);
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u)));
        (*ctx).SetU64(31, 3834876ul);
        (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
        sub_003AD7F8(ctx, ram);
        int ai = 1;
        (*ctx).SetS32(2, 1);
        if (ai != 0) goto ctx_epilogue; }ctx_003A8404:
        (*ctx).SetU64(31, 3834892ul);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // sub_003A8808 leaves its result in FPU register 0, and those raw bits, not a converted
        // integer, are stored at offset 40.
        sub_003A8808(ctx, ram);
        int aj = 1;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 40u, (*ctx).GetFpuBits(0));
        if (aj != 0) goto ctx_003A8158;
        } }
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        // Restores registers 16, 17 and 31 from the frame and frees the 64 bytes, leaving the
        // result in register 2. OnReturn receives the restored register 31.
        ctx_epilogue:
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// ps2recomp generated function 0x003A8430 (3834928).
    /// </summary>
    public static unsafe void sub_003A8430(CpuContext* ctx, byte* ram)
    {
        // After the entry check, adds 16 to register 29 and continues in sub_003A8438 without
        // changing any other register.
        if (RuntimeDispatcher.CheckEntry(3834928u, ctx, ram)) return; (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        sub_003A8438(ctx, ram);
    }
}
