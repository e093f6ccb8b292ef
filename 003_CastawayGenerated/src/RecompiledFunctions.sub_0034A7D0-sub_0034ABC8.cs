/*
 * Runs a block of MIPS routines against the CpuContext register file and the ram byte array, with
 * one public method per entry address. Each public method first calls RuntimeDispatcher.CheckEntry
 * and returns at once if it reports true; otherwise it runs its _body. Register numbers follow the
 * MIPS conventions: arguments in registers 4 to 6, the result in 2, the stack pointer in 29, the
 * return address in 31, and register 0 read as zero. A call to another routine is a direct C# call
 * made after its return address is written into register 31, and each body hands register 31 to
 * RuntimeDispatcher.OnReturn after popping its frame. Several routines share one pattern: find an
 * entry through sub_00455030 and sub_00455140, then load a word through the found pointer or fall
 * back to a fixed word.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// Entry gate for address 0x0034A7D0; the body runs only when CheckEntry returns false.
    /// </summary>
    public static unsafe void sub_0034A7D0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0034A7D0u, ctx, ram)) return;
        sub_0034A7D0_body(ctx, ram);
    }

    /// <summary>
    /// Opens a 16-byte stack frame and saves register 31 at its base. It calls sub_00455030 with
    /// register 4 set to the word at 5308416 + 20188 and register 5 set to 5111808 - 25512. If the
    /// word at offset 12 of the returned pointer is nonzero, the result is the word at offset 4;
    /// otherwise the result is 0.
    /// </summary>
    private static unsafe void sub_0034A7D0_body(CpuContext* ctx, byte* ram) {
        /* lui */ (*ctx).SetS32(2, 5308416);
        /* addiu */ (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        /* lui */ (*ctx).SetS32(5, 5111808);
        /* lw */ (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20188u));
        /* sd */ Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        /* jal */ (*ctx).SetU64(31, 3450860ul);
        /* addiu */ (*ctx).SetS32(5, (*ctx).GetS32(5) + -25512);
        // Register 31 now holds 3450860, which is 0x0034A7D0 plus 28. That is the address past the
        // jal and its delay-slot addiu, and the addiu has already run so register 5 is final
        // before the call.
        sub_00455030(ctx, ram);
        /* daddu */ (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        /* lw */ (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
        /* beq */ bool __branch_3f0d52f58566f097 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        /* daddu */ (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // The beq outcome was captured before the delay-slot daddu zeroed register 2. That daddu
        // therefore runs on both paths, and only the nonzero path overwrites register 2 with the
        // word at offset 4.
        if (!__branch_3f0d52f58566f097) {
            /* lw */ (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
        }
        /* ld */ (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        /* jr */ (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        // Register 31 was reloaded from the frame and the frame was popped before OnReturn sees
        // it, so it returns to this routine's own caller.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Entry gate for address 0x0034A810.
    /// </summary>
    public static unsafe void sub_0034A810(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0034A810u, ctx, ram)) return;
        sub_0034A810_body(ctx, ram);
    }

    /// <summary>
    /// Opens a 2160-byte frame, saves registers 16 to 19 as 128-bit values and register 31, and
    /// keeps register 5 in 16 and register 6 in 17. A zero register 5 goes straight to the fallback
    /// load. Otherwise it resolves a lookup key with sub_00455030 and searches with sub_00455140
    /// using register 5 as the third argument. Register 2 ends as the word at a found entry, as a
    /// stack address after a copy of register 6, or as the fallback word.
    /// </summary>
    private static unsafe void sub_0034A810_body(CpuContext* ctx, byte* ram) {
        /* addiu */ (*ctx).SetS32(29, (*ctx).GetS32(29) + -2160);
        /* sq */ Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 2144u, (*ctx).GetVec(16));
        /* daddu */ (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        /* sq */ Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 2128u, (*ctx).GetVec(17));
        /* daddu */ (*ctx).SetU64(17, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        /* sq */ Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 2112u, (*ctx).GetVec(18));
        /* sd */ Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 2080u, (*ctx).GetU64(31));
        /* sq */ Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 2096u, (*ctx).GetVec(19));
        /* beq */ bool __branch_bc8e89fedd5f6475 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        // Set to true by any path that has already produced the final register 2. It stops the
        // load from 5439488 - 27480 at the end from overwriting that result.
        bool __skip_default_load = false;
        if (!__branch_bc8e89fedd5f6475) {
            /* lw */ (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 408u));
            /* lui */ (*ctx).SetS32(5, 5111808);
            /* jal */ (*ctx).SetU64(31, 3450948ul);
            /* addiu */ (*ctx).SetS32(5, (*ctx).GetS32(5) + -25464);
            // Register 4 was replaced by the word at offset 408 of the object first passed in
            // register 4. The returned value is kept in register 18 so both sub_00455140 calls can
            // pass it as their second argument.
            sub_00455030(ctx, ram);
            /* daddu */ (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            /* daddu */ (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            /* lui */ (*ctx).SetS32(2, 5308416);
            /* daddu */ (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            /* addiu */ (*ctx).SetS32(19, (*ctx).GetS32(2) + 19760);
            /* jal */ (*ctx).SetU64(31, 3450976ul);
            /* lw */ (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 408u));
            // Register 19 is set to 5308416 + 19760 before this call, and the word at its offset
            // 408 is register 4 here. Because register 19 is callee-saved, it is still valid for
            // the retry below.
            sub_00455140(ctx, ram);
            /* daddu */ (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            /* bne */ bool __branch_0ca14e5a08a6abb7 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            // True when register 6's original value, held in 17, is nonzero. In that case its
            // length is measured and a copy of it may replace the lookup result.
            bool __copy_name;
            // Runs when the first sub_00455140 search returned 0.
            if (__branch_0ca14e5a08a6abb7) {
                /* bne */ bool __branch_20643a6844fee52c = !((*ctx).GetU64(17) == (*ctx).GetU64(0));
                /* lui */ (*ctx).SetS32(6, 5111808);
                __copy_name = __branch_20643a6844fee52c;
                // With a zero register 17, the search is retried with register 6 set to the
                // constant 5111808 - 25448 in place of the original third argument, and the new
                // result replaces register 16.
                if (!__branch_20643a6844fee52c) {
                    /* lw */ (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 408u));
                    /* daddu */ (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    /* jal */ (*ctx).SetU64(31, 3451012ul);
                    /* addiu */ (*ctx).SetS32(6, (*ctx).GetS32(6) + -25448);
                    sub_00455140(ctx, ram);
                    /* daddu */ (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                }
            } else {
                /* beq */ bool __branch_146f7ef741b5e2ea = (*ctx).GetU64(17) == (*ctx).GetU64(0);
                // The first search succeeded, and a copy is still attempted when register 17 is
                // nonzero. If the copy is skipped, the found entry's word becomes the result.
                __copy_name = !__branch_146f7ef741b5e2ea;
            }
            bool __check_result = true;
            if (__copy_name) {
                /* jal */ (*ctx).SetU64(31, 3451036ul);
                /* daddu */ (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // The sltiu that follows keeps the copy path only when this call's result,
                // compared unsigned, is below 1028. For example, 1027 copies and 1028 falls
                // through to the register 16 check.
                sub_0047CA6C(ctx, ram);
                /* sltiu */ (*ctx).SetU64(2, (ulong)((*ctx).GetU64(2) < 1028ul ? 1 : 0));
                /* beq */ bool __branch_72d85ec61adea379 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                /* daddu */ (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // Delay-slot register 4 is register 17 on both paths. The copy calls sub_003DFF48
                // with register 5 set to the frame base and register 6 set to 2056, after storing
                // the frame base at frame offset 2064. Register 2 becomes the address of that
                // offset-2064 slot.
                if (!__branch_72d85ec61adea379) {
                    /* sw */ Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 2064u, (*ctx).GetU32(29));
                    /* daddu */ (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    /* jal */ (*ctx).SetU64(31, 3451064ul);
                    /* addiu */ (*ctx).SetS32(6, 2056);
                    sub_003DFF48(ctx, ram);
                    /* addiu */ (*ctx).SetS32(2, (*ctx).GetS32(29) + 2064);
                    __check_result = false;
                    __skip_default_load = true;
                }
            }
            // Reached when no copy happened. A nonzero register 16 supplies the word it points at;
            // a zero one leaves the fallback load to run.
            if (__check_result) {
                /* beq */ bool __branch_cd4c987ccca71d0b = (*ctx).GetU64(16) == (*ctx).GetU64(0);
                /* lui */ (*ctx).SetS32(3, 5439488);
                if (!__branch_cd4c987ccca71d0b) {
                    /* lw */ (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                    __skip_default_load = true;
                }
            }
        } else {
            /* lui */ (*ctx).SetS32(3, 5439488);
        }
        // Register 3 is 5439488 on every path reaching here. Adding 4294939816u wraps in 32 bits
        // to 5439488 - 27480 = 5412008, the address of the fallback word.
        if (!__skip_default_load) {
            /* lw */ (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294939816u));
        }
        /* lq */ (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 2144u));
        /* lq */ (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 2128u));
        /* lq */ (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 2112u));
        /* lq */ (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 2096u));
        /* ld */ (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 2080u));
        /* jr */ (*ctx).SetS32(29, (*ctx).GetS32(29) + 2160);
        // Registers 16 to 19 and 31 were restored from the same offsets they were saved at before
        // the 2160 bytes were given back.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Entry gate for address 0x0034A8F8.
    /// </summary>
    public static unsafe void sub_0034A8F8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0034A8F8u, ctx, ram)) return;
        sub_0034A8F8_body(ctx, ram);
    }

    /// <summary>
    /// Opens a 32-byte frame, saves register 16 and register 31, and keeps register 5 in 16. A
    /// nonzero register 5 is searched for with sub_00455140 in the table named by the word at
    /// 5308416 + 20168. The key for that search comes from sub_00455030, which is given the word at
    /// offset 408 of register 4. Register 2 becomes the word at the found entry, or the word at
    /// 5412008 when register 5 is zero or nothing is found.
    /// </summary>
    private static unsafe void sub_0034A8F8_body(CpuContext* ctx, byte* ram) {
        /* addiu */ (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        /* sq */ Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        /* daddu */ (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        /* sd */ Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        /* beq */ bool __branch_29007c6e6cb6bc75 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        bool __skip_default_load = false;
        if (!__branch_29007c6e6cb6bc75) {
            /* lw */ (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 408u));
            /* lui */ (*ctx).SetS32(5, 5111808);
            /* jal */ (*ctx).SetU64(31, 3451164ul);
            /* addiu */ (*ctx).SetS32(5, (*ctx).GetS32(5) + -25392);
            // The returned value goes to register 5 as the second argument of the search, and the
            // saved original register 5 becomes the third.
            sub_00455030(ctx, ram);
            /* lui */ (*ctx).SetS32(3, 5308416);
            /* daddu */ (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            /* lw */ (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20168u));
            /* jal */ (*ctx).SetU64(31, 3451184ul);
            /* daddu */ (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_00455140(ctx, ram);
            /* beq */ bool __branch_e2d0267d10ec2c68 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            /* lui */ (*ctx).SetS32(3, 5439488);
            // The lui in the delay slot set register 3 before this test, so both outcomes have it.
            if (!__branch_e2d0267d10ec2c68) {
                /* lw */ (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                __skip_default_load = true;
            }
        }
        /* lui */ (*ctx).SetS32(3, 5439488);
        if (!__skip_default_load) {
            /* lw */ (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294939816u));
        }
        /* lq */ (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        /* ld */ (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        /* jr */ (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Entry gate for address 0x0034A958.
    /// </summary>
    public static unsafe void sub_0034A958(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0034A958u, ctx, ram)) return;
        sub_0034A958_body(ctx, ram);
    }

    /// <summary>
    /// Returns in register 2 the address of the 24-byte record whose first word equals the original
    /// register 5, or 0. The records come from the object returned by sub_00455030, whose word at
    /// offset 4 is the array start and whose word at offset 12 is the element count. The result is
    /// also 0 when register 5 is zero, when the lookup returns 0, or when the count is zero or
    /// negative.
    /// </summary>
    private static unsafe void sub_0034A958_body(CpuContext* ctx, byte* ram) {
        /* addiu */ (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        /* sq */ Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        /* daddu */ (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        /* sd */ Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        /* beq */ bool __branch_54e7860d7b7533fb = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        // Only a match sets this. Every other exit goes through the final zeroing of register 2.
        bool __found = false;
        if (!__branch_54e7860d7b7533fb) {
            /* lui */ (*ctx).SetS32(5, 5111808);
            /* lw */ (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 408u));
            /* jal */ (*ctx).SetU64(31, 3451260ul);
            /* addiu */ (*ctx).SetS32(5, (*ctx).GetS32(5) + -25360);
            sub_00455030(ctx, ram);
            /* beq */ bool __branch_36073443780d500f = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            if (__branch_36073443780d500f) {
                /* daddu */ (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
            /* beq */ bool __branch_3727b2bec5eb4008 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // Repeats the zero test on the lookup result, so a null lookup ends with register 2
            // set to 0 and skips the array walk.
            if (__branch_3727b2bec5eb4008) {
                /* daddu */ (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            } else {
                /* lw */ (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
                /* daddu */ (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                /* blez */ bool __branch_16218e0a9a5dd4a4 = (*ctx).GetS64(3) <= 0L;
                /* lw */ (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
                // The load of the array start in the delay slot ran even for a non-positive count,
                // but the walk is skipped and the not-found path sets register 2 to 0.
                if (!__branch_16218e0a9a5dd4a4) {
                    /* daddu */ (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    /* daddu */ (*ctx).SetU64(6, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                    /* daddu */ (*ctx).SetU64(3, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                    bool __branch_9c648ab3092fe99f;
                    // Register 3 is the read pointer and register 4 trails it as the record
                    // address, and both step by 24 per pass. For example, with count 3 and a match
                    // at the second record, the first pass misses and both pointers move to start
                    // + 24. The second pass then matches and returns start + 24.
                    do {
                        /* lw */ (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                        /* beq */ bool __branch_18352bdda3a99e77 = (*ctx).GetU64(2) == (*ctx).GetU64(16);
                        /* addiu */ (*ctx).SetS32(5, (*ctx).GetS32(5) + 1);
                        if (__branch_18352bdda3a99e77) {
                            /* daddu */ (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                            __found = true;
                            // The break leaves the loop with register 2 holding register 4, the
                            // address of the matching record.
                            break;
                        }
                        /* addiu */ (*ctx).SetS32(3, (*ctx).GetS32(3) + 24);
                        /* sltu */ (*ctx).SetU64(2, (ulong)((*ctx).GetS64(5) < (*ctx).GetS64(6) ? 1 : 0));
                        /* bne */ __branch_9c648ab3092fe99f = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        /* addiu */ (*ctx).SetS32(4, (*ctx).GetS32(4) + 24);
                    } while (__branch_9c648ab3092fe99f);
                }
            }
        }
        if (!__found) {
            /* daddu */ (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        /* lq */ (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        /* ld */ (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        /* jr */ (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Entry gate for address 0x0034A9E8.
    /// </summary>
    public static unsafe void sub_0034A9E8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0034A9E8u, ctx, ram)) return;
        sub_0034A9E8_body(ctx, ram);
    }

    /// <summary>
    /// Follows the same steps as sub_0034A8F8, searching the table at 5308416 + 20168 with the
    /// original register 5 and falling back to the word at 5412008. It differs in the constant
    /// passed to sub_00455030, which is 5111808 - 25336, and in its return addresses.
    /// </summary>
    private static unsafe void sub_0034A9E8_body(CpuContext* ctx, byte* ram) {
        /* addiu */ (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        /* sq */ Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        /* daddu */ (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        /* sd */ Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        /* beq */ bool __branch_54ffdd2ba5d8e226 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        bool __skip_default_load = false;
        if (!__branch_54ffdd2ba5d8e226) {
            /* lw */ (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 408u));
            /* lui */ (*ctx).SetS32(5, 5111808);
            /* jal */ (*ctx).SetU64(31, 3451404ul);
            /* addiu */ (*ctx).SetS32(5, (*ctx).GetS32(5) + -25336);
            // The returned value becomes the search's second argument in register 5, and the saved
            // original register 5 becomes the third in register 6.
            sub_00455030(ctx, ram);
            /* lui */ (*ctx).SetS32(3, 5308416);
            /* daddu */ (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            /* lw */ (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20168u));
            /* jal */ (*ctx).SetU64(31, 3451424ul);
            /* daddu */ (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_00455140(ctx, ram);
            /* beq */ bool __branch_2900a29201fb363d = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            /* lui */ (*ctx).SetS32(3, 5439488);
            if (!__branch_2900a29201fb363d) {
                /* lw */ (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                __skip_default_load = true;
            }
        }
        /* lui */ (*ctx).SetS32(3, 5439488);
        if (!__skip_default_load) {
            /* lw */ (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294939816u));
        }
        /* lq */ (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        /* ld */ (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        /* jr */ (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Entry gate for address 0x0034AA48.
    /// </summary>
    public static unsafe void sub_0034AA48(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0034AA48u, ctx, ram)) return;
        sub_0034AA48_body(ctx, ram);
    }

    /// <summary>
    /// Opens a 160-byte frame, saves registers 16 to 20 and 31, and keeps the original register 5
    /// in 20 as the object passed to every call below. Work proceeds only when sub_00261F98 returns
    /// nonzero and the halfword at the pointer from sub_0025F378 equals 35. It then builds a
    /// halfword array from the data returned by sub_00261C50, passes the array to sub_00261738, and
    /// releases it through sub_003C0540.
    /// </summary>
    private static unsafe void sub_0034AA48_body(CpuContext* ctx, byte* ram) {
        /* addiu */ (*ctx).SetS32(29, (*ctx).GetS32(29) + -160);
        /* sq */ Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(20));
        /* daddu */ (*ctx).SetU64(20, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        /* sq */ Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(16));
        /* sq */ Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(17));
        /* sq */ Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(18));
        /* sq */ Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(19));
        /* sd */ Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU64(31));
        /* daddu */ (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        /* jal */ (*ctx).SetU64(31, 3451504ul);
        // A zero result skips everything, and register 2 keeps that zero into the return.
        sub_00261F98(ctx, ram);
        /* beq */ bool __branch_bd3636ad77a8624d = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        /* lq */ (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
        if (!__branch_bd3636ad77a8624d) {
            /* daddu */ (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            /* jal */ (*ctx).SetU64(31, 3451524ul);
            /* daddu */ (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_0025F378(ctx, ram);
            /* lhu */ (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2)));
            /* daddiu */ (*ctx).SetS32(2, 35);
            /* lq */ (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
            /* bne */ bool __branch_23990345c4cf0a3e = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
            if (!__branch_23990345c4cf0a3e) {
                /* daddu */ (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                /* jal */ (*ctx).SetU64(31, 3451552ul);
                /* daddu */ (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // Register 19 was zeroed in this call's delay slot and later serves as the byte
                // index into the frame.
                sub_00261C50(ctx, ram);
                /* daddu */ (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                /* jal */ (*ctx).SetU64(31, 3451564ul);
                /* daddu */ (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                sub_00261F98(ctx, ram);
                /* addiu */ (*ctx).SetS32(17, (*ctx).GetS32(16) + 2);
                /* addiu */ (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                /* jal */ (*ctx).SetU64(31, 3451580ul);
                /* sll */ (*ctx).SetS32(4, (int)(*ctx).GetU32(2) << 1);
                // Register 4 is (n + 1) * 2, where n is the second result of sub_00261F98. For
                // example, n = 5 gives 12. The returned pointer is kept in register 18 as the
                // destination array.
                sub_003C0418(ctx, ram);
                /* daddu */ (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                /* lhu */ (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(16) + 2u));
                /* sh */ Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(18), (ushort)(*ctx).GetU32(2));
                /* lbu */ (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(16) + 2u));
                /* sll */ (*ctx).SetS32(2, (int)(*ctx).GetU32(3) << 24);
                /* beq */ bool __branch_7e948e4f4cb797a9 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                /* sb */ Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(29), (byte)(*ctx).GetU32(3));
                // The sll by 24 tests the byte just read, which was zero-extended, so a zero byte
                // at source offset 2 stops copying after the first element.
                if (!__branch_7e948e4f4cb797a9) {
                    /* daddu */ (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    /* addiu */ (*ctx).SetS32(19, (*ctx).GetS32(19) + 1);
                    bool __branch_4fb8729bb347119d;
                    // Each pass moves the destination in register 5 and the source in register 17
                    // forward by 2 before the bound test, then copies one halfword and one byte.
                    // The byte goes to frame offset register 19. The loop ends at a zero byte or
                    // when register 19 reaches 64, which caps the frame bytes at offsets 0 to 63.
                    do {
                        /* addiu */ (*ctx).SetS32(5, (*ctx).GetS32(5) + 2);
                        /* sltiu */ (*ctx).SetU64(2, (ulong)((*ctx).GetS64(19) < 64L ? 1 : 0));
                        /* beq */ bool __branch_121cf295b0c1ecec = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        /* addiu */ (*ctx).SetS32(17, (*ctx).GetS32(17) + 2);
                        if (__branch_121cf295b0c1ecec) {
                            break;
                        }
                        /* lhu */ (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(17)));
                        /* addu */ (*ctx).SetS32(4, (*ctx).GetS32(29) + (*ctx).GetS32(19));
                        /* sh */ Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)(*ctx).GetU32(2));
                        /* lbu */ (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(17)));
                        /* sb */ Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(4), (byte)(*ctx).GetU32(3));
                        /* sll */ (*ctx).SetS32(3, (int)(*ctx).GetU32(3) << 24);
                        /* bne */ __branch_4fb8729bb347119d = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                        /* addiu */ (*ctx).SetS32(19, (*ctx).GetS32(19) + 1);
                    } while (__branch_4fb8729bb347119d);
                }
                /* daddu */ (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                /* jal */ (*ctx).SetU64(31, 3451676ul);
                /* daddu */ (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                // Register 4 is the saved object from register 20, and register 5 is the array
                // built above.
                sub_00261738(ctx, ram);
                /* beq */ bool __branch_cb7e4dad844ab21a = (*ctx).GetU64(18) == (*ctx).GetU64(0);
                /* lq */ (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
                // The array is passed to sub_003C0540 only when the allocation returned nonzero.
                if (!__branch_cb7e4dad844ab21a) {
                    /* jal */ (*ctx).SetU64(31, 3451692ul);
                    /* daddu */ (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    sub_003C0540(ctx, ram);
                    /* lq */ (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
                }
            }
        }
        /* lq */ (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        /* lq */ (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        /* lq */ (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        /* lq */ (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        /* ld */ (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 64u));
        /* jr */ (*ctx).SetS32(29, (*ctx).GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Entry gate for address 0x0034AB58.
    /// </summary>
    public static unsafe void sub_0034AB58(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0034AB58u, ctx, ram)) return;
        sub_0034AB58_body(ctx, ram);
    }

    /// <summary>
    /// Searches a word array for the value in register 5 and returns its index in register 2, or 0
    /// without a match. The array pointer is read through the pointer at offset 392 of register 4.
    /// The count is the word 4 bytes before the array, which 4294967292u reaches by wrapping to -4,
    /// and a null array gives a count of 0. For example, in [7, 9, 4] searching for 4, passes 0 and
    /// 1 miss and pass 2 returns 2.
    /// </summary>
    private static unsafe void sub_0034AB58_body(CpuContext* ctx, byte* ram) {
        /* lw */ (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 392u));
        /* lw */ (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
        /* beq */ bool __branch_d5341547ee7a09e2 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        /* daddu */ (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!__branch_d5341547ee7a09e2) {
            /* lw */ (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294967292u));
        }
        /* blez */ bool __branch_28f6c2a9f42966b9 = (*ctx).GetS64(6) <= 0L;
        /* daddu */ (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!__branch_28f6c2a9f42966b9) {
            /* lw */ (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
            bool __branch_loop_continue;
            do {
                /* lw */ (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
                /* beq */ bool __branch_f07b19ff95e17110 = (*ctx).GetU64(2) == (*ctx).GetU64(5);
                if (__branch_f07b19ff95e17110) {
                    /* daddu */ (*ctx).SetU64(2, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                    // This routine opens no frame, so the match path returns straight from inside
                    // the loop with register 31 unchanged.
                    RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                    return;
                }
                /* addiu */ (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
                /* slt */ (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < (*ctx).GetS64(6) ? 1 : 0));
                /* bne */ __branch_loop_continue = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                /* addiu */ (*ctx).SetS32(4, (*ctx).GetS32(4) + 4);
            } while (__branch_loop_continue);
        }
        /* daddu */ (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Entry gate for address 0x0034ABB0.
    /// </summary>
    public static unsafe void sub_0034ABB0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0034ABB0u, ctx, ram)) return;
        sub_0034ABB0_body(ctx, ram);
    }

    /// <summary>
    /// Returns the word at offset 372 of register 4 in register 2.
    /// </summary>
    private static unsafe void sub_0034ABB0_body(CpuContext* ctx, byte* ram) {
        /* lw */ (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 372u));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Sets register 2 to 0 and returns; it has no separate body.
    /// </summary>
    public static unsafe void sub_0034ABB8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0034ABB8u, ctx, ram)) return;
        /* daddu */ (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Adds 96 to register 29, then continues into the routine 8 bytes later at 0x0034ABC8. That
    /// routine does the work and its OnReturn ends both, so it sees a stack pointer 96 higher than
    /// this entry received.
    /// </summary>
    public static unsafe void sub_0034ABC0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0034ABC0u, ctx, ram)) return;
        /* addiu */ (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);
        sub_0034ABC8(ctx, ram);
    }

    /// <summary>
    /// Entry gate for address 0x0034ABC8.
    /// </summary>
    public static unsafe void sub_0034ABC8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0034ABC8u, ctx, ram)) return;
        sub_0034ABC8_body(ctx, ram);
    }

    /// <summary>
    /// Opens a 32-byte frame and keeps register 4 in 16. It reads the word at 5308416 plus
    /// 4294944388u, which wraps to 5308416 - 22908 = 5285508. It does nothing more when that word
    /// is zero. Otherwise sub_002554B8 is called with that word, and a nonzero result leads to
    /// sub_0032AD88 with the saved register 4, the word at 5308416 + 20132 and 0. A nonzero result
    /// from that call is then passed with the saved register 4 to sub_0032AC78.
    /// </summary>
    private static unsafe void sub_0034ABC8_body(CpuContext* ctx, byte* ram) {
        /* addiu */ (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        /* lui */ (*ctx).SetS32(2, 5308416);
        /* sq */ Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        /* daddu */ (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        /* sd */ Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        /* lw */ (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944388u));
        /* beq */ bool __branch_9f3bed78cccbca6a = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        // On the zero path only register 16 needs restoring, and register 31 was never changed, so
        // it skips straight to the shared epilogue.
        if (__branch_9f3bed78cccbca6a) {
            /* lq */ (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        } else {
            /* jal */ (*ctx).SetU64(31, 3451888ul);
            sub_002554B8(ctx, ram);
            /* beq */ bool __branch_10d8ec391db791ee = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            /* lui */ (*ctx).SetS32(2, 5308416);
            if (!__branch_10d8ec391db791ee) {
                /* daddu */ (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                /* lw */ (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20132u));
                /* jal */ (*ctx).SetU64(31, 3451912ul);
                /* daddu */ (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_0032AD88(ctx, ram);
                /* beq */ bool __branch_edc6aff47324dca9 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                /* daddu */ (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // The delay-slot daddu put the saved register 4 back in register 4 on both
                // outcomes, so the call below gets it as its first argument.
                if (!__branch_edc6aff47324dca9) {
                    /* jal */ (*ctx).SetU64(31, 3451928ul);
                    /* daddu */ (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    sub_0032AC78(ctx, ram);
                }
            }
            /* lq */ (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        }
        /* ld */ (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        /* jr */ (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        // Both branches join here with register 16 restored, then reload register 31, pop the 32
        // bytes and return.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

}
