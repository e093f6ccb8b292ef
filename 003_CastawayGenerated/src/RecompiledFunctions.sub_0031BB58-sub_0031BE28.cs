/*
 * Three routines run guest code against a shared CpuContext and emulated RAM. They take arguments
 * in registers 4 to 8, return through the address in register 31, and read register 0 as zero.
 * sub_0031BB58 moves an object into one of three states, each recorded as a code at offset 908
 * plus a float at offset 1028, and can return without writing when the object already holds the
 * requested state. sub_0031BC08 fills in a structure passed in register 4 through a chain of
 * helper calls, picks a 16-bit value for its offset 40, and returns the structure pointer in
 * register 2. sub_0031BE28 clears word 8 of two objects and carries straight on into sub_0031BE34.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using Unsafe = System.Runtime.CompilerServices.Unsafe;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from func_0031BB58 at 0x0031BB58.</summary>
    public static unsafe void sub_0031BB58(CpuContext* ctx, byte* ram)
    {
        // CheckEntry receives this function's own address, 0x31BB58; when it returns true the body
        // is skipped and the object is left untouched.
        if (RuntimeDispatcher.CheckEntry(3259224, ctx, ram)) return;
        bool __c;
        // A nonzero register 6 forces the write paths below; only when it is zero can the two
        // early exits fire.
        __c = ((*ctx).GetU64(6) != (*ctx).GetU64(0));
        (*ctx).SetS32(2, 27);
        if (!__c)
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 908u));
            // Reads the current state code at offset 908 and compares it with 27, the code this
            // function stores for request 0.
            __c = ((*ctx).GetU64(3) != (*ctx).GetU64(2));
            (*ctx).SetS32(2, 21);
            // Request 0 on an object already in state 27: if the float at offset 1028 also equals
            // 1.0 (bit pattern 1065353216), the state is already in place and the function returns
            // without writing.
            if (!__c && (*ctx).GetU64(5) == (*ctx).GetU64(0))
            {
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 1028u));
                (*ctx).SetS32(1, 1065353216);
                (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[1], (*ctx).F[0]);
                if ((*ctx).Cop1Condition)
                {
                    RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                    return;
                }
            }
            // Register 2 still holds 21 here, so this tests for the state that the final write
            // path records.
            __c = ((*ctx).GetU64(3) != (*ctx).GetU64(2));
            (*ctx).SetS32(2, 2);
            // Register 2 was just set to 2, so this exit applies only to request 2 on an object in
            // state 21 whose float is already +0.0, the all-zero bits of register 0.
            if (!__c && (*ctx).GetU64(5) == (*ctx).GetU64(2))
            {
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 1028u));
                (*ctx).SetFpuBits(0, (*ctx).GetU32(0));
                (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[1], (*ctx).F[0]);
                if ((*ctx).Cop1Condition)
                {
                    RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                    return;
                }
            }
        }
        // Request 0 stores code 27 and float 1.0.
        __c = ((*ctx).GetU64(5) != (*ctx).GetU64(0));
        (*ctx).SetS32(2, 1);
        if (!__c)
        {
            (*ctx).SetS32(1, 1065353216);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).SetS32(2, 27);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 908u, (uint)(*ctx).GetU32(2));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 1028u, (uint)(*ctx).GetFpuBits(0));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        // Register 2 holds 1 at this test, so this matches request 1, which stores code 31 and
        // leaves the float at offset 1028 unchanged.
        __c = ((*ctx).GetU64(5) != (*ctx).GetU64(2));
        (*ctx).SetS32(2, 21);
        if (!__c)
        {
            (*ctx).SetS32(2, 31);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 908u, (uint)(*ctx).GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        // Every other request value, 2 included, lands here: the float gets zero bits and the code
        // becomes 21, the value register 2 holds now. For example, request 5 stores 0 at offset
        // 1028 and 21 at offset 908.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 1028u, (uint)(*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 908u, (uint)(*ctx).GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Recompiled from func_0031BC08 at 0x0031BC08.</summary>
    public static unsafe void sub_0031BC08(CpuContext* ctx, byte* ram)
    {
        // Address 0x31BC08; a true result skips the body, so the stack and registers 16 to 23 stay
        // unchanged.
        if (RuntimeDispatcher.CheckEntry(3259400, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -224);
        (*ctx).SetS32(2, 5111808);
        // Registers 16 to 23 are saved as full 128-bit values and register 31 as 64 bits, because
        // the body keeps its arguments in them across calls. The reads near the end restore them
        // from the same slots.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176u, (*ctx).GetVec(18));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -17920);
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 208u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 192u, (*ctx).GetVec(17));
        // Interleaved with the saves, the arguments move into saved registers. Register 18 holds
        // the structure, 16 the structure plus 3, 22 register 5, 19 register 6, 20 register 7 and
        // 23 register 8. Register 17 holds base 5308416 for the global words read below, and
        // register 21 holds 1.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(19));
        (*ctx).SetS32(16, (*ctx).GetS32(18) + 3);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(20));
        (*ctx).SetU64(19, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(21));
        (*ctx).SetU64(20, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(22));
        (*ctx).SetS32(17, 5308416);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(23));
        (*ctx).SetU64(22, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetU64(31));
        (*ctx).SetU64(23, (*ctx).GetU64(8) + (*ctx).GetU64(0));
        // Offset 60 gets 5111808 - 17920 = 5094016, computed in register 2.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 60u, (uint)(*ctx).GetU32(2));
        (*ctx).SetU64(31, 3259488ul);
        (*ctx).SetS32(21, 1);
        // sub_00248AC0 runs first on the structure itself, then on the address 3 bytes into it.
        sub_00248AC0(ctx, ram);
        (*ctx).SetU64(31, 3259496ul);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_00248AC0(ctx, ram);
        (*ctx).SetS32(3, (*ctx).GetS32(18) + 20);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4294944416u));
        // Register 3 points at offset 20, so offsets 20 and 24 are zeroed and offset 28 is set to
        // 1.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4u, (uint)(*ctx).GetU32(0));
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 20u, (uint)(*ctx).GetU32(0));
        (*ctx).SetU64(6, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3259528ul);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 8u, (uint)(*ctx).GetU32(21));
        // sub_001C5470 receives the frame base in register 4, the word at 5308416 - 22880 in
        // register 5, and the original register 7 argument in register 6. The same frame area is
        // later passed to sub_0031A9C8 and to both sub_001E2B20 calls.
        sub_001C5470(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3259540ul);
        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        // sub_00248C08 mirrors the earlier pair of calls, again on the structure and the structure
        // plus 3, each with the original register 7 argument.
        sub_00248C08(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3259552ul);
        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        sub_00248C08(ctx, ram);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4294944416u));
        (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        (*ctx).SetS32(1, 1176240128);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 16384ul);
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
        // Offsets 32 and 36 keep the original register 5 and 6 arguments, and offsets 44 and 48
        // are zeroed. Offsets 52 and 56 both get FPU register 0, whose bit pattern is 1176240128 |
        // 16384 = 0x461C4000, which is 10000.0.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 32u, (uint)(*ctx).GetU32(22));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 36u, (uint)(*ctx).GetU32(19));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 44u, (uint)(*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 48u, (uint)(*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 56u, (uint)(*ctx).GetFpuBits(0));
        (*ctx).SetU64(31, 3259600ul);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 52u, (uint)(*ctx).GetFpuBits(0));
        // sub_001E4540 receives the word at 5308416 - 22880 and the structure; its register 2
        // result decides how offset 40 is filled.
        sub_001E4540(ctx, ram);
        (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(3, (*ctx).GetU64(0) | 65531ul);
        (*ctx).SetS32(2, 5308416);
        bool __c;
        // A result of 65531 (0xFFFB) sends control to a lookup; any other result is stored at
        // offset 40 as its low 16 bits.
        __c = ((*ctx).GetU64(5) != (*ctx).GetU64(3));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944408u));
        if (!__c)
        {
            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            (*ctx).SetS32(6, (*ctx).GetS32(29) + 64);
            (*ctx).SetS32(7, (*ctx).GetS32(29) + 68);
            (*ctx).SetS32(8, (*ctx).GetS32(29) + 72);
            (*ctx).SetU64(31, 3259644ul);
            (*ctx).SetS32(9, (*ctx).GetS32(29) + 76);
            // sub_001B9498 receives the word at 5308416 - 22888, the structure, and four stack
            // addresses at frame offsets 64, 68, 72 and 76 for it to fill.
            sub_001B9498(ctx, ram);
            // Cleared only when the original register 6 argument is none of 1, 2, 3 or 4; in that
            // case offset 40 keeps its old value.
            bool __load = true;
            // Each branch compares the word at frame offset 72 with a key tied to the register 6
            // argument: 1 expects 1, 3 expects 3, 2 expects 4 and 4 expects 2. A match selects the
            // pointer at frame offset 64, and a mismatch selects the one at offset 68. For
            // example, argument 2 with 4 at offset 72 picks offset 64.
            __c = ((*ctx).GetU64(19) != (*ctx).GetU64(21));
            (*ctx).SetS32(2, 3);
            if (!__c)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 72u));
                __c = ((*ctx).GetU64(2) != (*ctx).GetU64(19));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 68u));
                // The offset 68 pointer is loaded first and is replaced only on a match.
                if (!__c)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
                }
            }
            else
            {
                // Register 3 is set to 2 here and serves both deeper branches.
                __c = ((*ctx).GetU64(19) != (*ctx).GetU64(2));
                (*ctx).SetS32(3, 2);
                if (!__c)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 72u));
                    __c = ((*ctx).GetU64(2) != (*ctx).GetU64(19));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 68u));
                    if (!__c)
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
                    }
                }
                else
                {
                    // Tests for argument 2; register 2 is then set to 4, its key.
                    __c = ((*ctx).GetU64(19) != (*ctx).GetU64(3));
                    (*ctx).SetS32(2, 4);
                    if (!__c)
                    {
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 72u));
                        __c = ((*ctx).GetU64(3) != (*ctx).GetU64(2));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 68u));
                        if (!__c)
                        {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
                        }
                    }
                    else
                    {
                        // Register 2 still holds 4, so this tests for argument 4; its key is the 2
                        // left in register 3.
                        __c = ((*ctx).GetU64(19) != (*ctx).GetU64(2));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 72u));
                        if (__c)
                        {
                            __load = false;
                        }
                        else
                        {
                            __c = ((*ctx).GetU64(2) != (*ctx).GetU64(3));
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 68u));
                            if (!__c)
                            {
                                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
                            }
                        }
                    }
                }
            }
            // The chosen pointer's halfword at offset 8 is zero-extended and stored at the
            // structure's offset 40.
            if (__load)
            {
                (*ctx).SetZ32(2, Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(18) + 40u, (ushort)(*ctx).GetU32(2));
            }
        }
        else
        {
            // Stores the low 16 bits of the sub_001E4540 result.
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(18) + 40u, (ushort)(*ctx).GetU32(5));
        }
        // With a zero register 8 argument only sub_001E2B20 runs on the frame; otherwise a chain
        // of calls runs first.
        if ((*ctx).GetU64(23) == (*ctx).GetU64(0))
        {
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3259784ul);
            (*ctx).SetS32(5, 2);
            sub_001E2B20(ctx, ram);
            (*ctx).SetU64(2, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        }
        else
        {
            (*ctx).SetU64(31, 3259800ul);
            // The register 2 result of sub_003BD250 goes to sub_003BFC60 with 1056, 16 and zeroed
            // registers 7 and 8. That call's result is kept in register 16 and then passed to
            // sub_0047C480 with 0 and 1056.
            sub_003BD250(ctx, ram);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, 1056);
            (*ctx).SetU64(31, 3259824ul);
            (*ctx).SetS32(6, 16);
            sub_003BFC60(ctx, ram);
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3259844ul);
            (*ctx).SetS32(6, 1056);
            sub_0047C480(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(22) + (*ctx).GetU64(0));
            (*ctx).SetU64(7, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3259868ul);
            (*ctx).SetU64(8, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            // sub_0031A9C8 takes that pointer, the frame, and the original register 5, 6 and 7
            // arguments. Its result goes to sub_003DCF30 together with the structure's offset 20.
            sub_0031A9C8(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3259880ul);
            (*ctx).SetS32(4, (*ctx).GetS32(18) + 20);
            sub_003DCF30(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3259892ul);
            (*ctx).SetS32(5, 2);
            // Both paths end with sub_001E2B20 on the frame with 2, then set register 2 to the
            // structure pointer as the return value.
            sub_001E2B20(ctx, ram);
            (*ctx).SetU64(2, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 208u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 192u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 224);
        // The frame's 224 bytes are released after the restores, and control returns through the
        // restored register 31.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Recompiled from func_0031BE28 at 0x0031BE28.</summary>
    public static unsafe void sub_0031BE28(CpuContext* ctx, byte* ram)
    {
        // Address 0x31BE28; a true result skips the clearing below.
        if (RuntimeDispatcher.CheckEntry(3259944, ctx, ram)) return;
        // Clears word 8 of the objects in registers 6 and 7.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 8u, (uint)(*ctx).GetU32(0));
        (*ctx).SetS32(3, 5308416);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 8u, (uint)(*ctx).GetU32(0));
        // sub_0031BE34 starts 12 bytes past this entry, so control continues straight into it with
        // register 3 preset to 5308416 and register 31 unchanged; no return step follows here.
        sub_0031BE34(ctx, ram);
    }
}
