/*
 * Two routines that work on one object whose address comes in through register 4 and is kept in
 * register 16 for the whole body. They use MIPS register roles: r29 is the stack pointer, r31 the
 * return address, r0 always reads as zero, and r4 to r7 carry call arguments. sub_0015C9C0 fills
 * in many fields of the object and calls helper routines along the way. sub_0015CAB8 takes a
 * selector in r5, looks up an address in a table and runs the matching action on the same object
 * or on a global word. Both save r16, r31 (and r17 in the first) on entry and restore them before
 * handing the return address to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0015C9C0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so no register or memory below
        // is touched on that call.
        if (RuntimeDispatcher.CheckEntry(0x0015C9C0u, ctx, ram)) return;

        // Opens a 48-byte frame: r16 is saved at sp+32, r17 at sp+16 and r31 at sp+0. Each of
        // these is read back at the end, so these offsets must match the restores.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 32U), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 16U), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // r31 always gets a fixed address before each helper call, as a MIPS call instruction
        // would set it, because the callees return through it.
        ctx->SetU64(31, 1427928u);
        // Copies the object address into r16, which callee-saved convention keeps intact across
        // the helper calls below. Every field offset in this routine is relative to it.
        ctx->SetU64(16, ((ulong)((long)((ctx->GetU64(4)) + (ctx->GetU64(0))))));
        RecompiledFunctions.sub_0016E410(ctx, ram);
        // r17 holds the constant 1 and is stored in several flag fields below (offsets 448, 464,
        // 492 and 496+44).
        ctx->SetS32(17, 1);
        ctx->SetS32(3, 4915200);
        // The argument for sub_00179608 is the sub-block at object+400.
        ctx->SetS32(4, ((ctx->GetS32(16)) + 400));
        ctx->SetS32(3, ((int)((ctx->GetS32(3)) + 4464)));
        ctx->SetU64(31, 1427952u);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 104U), ctx->GetU32(3));
        RecompiledFunctions.sub_00179608(ctx, ram);
        ctx->SetS32(3, ((ctx->GetS32(16)) + 432));
        // r7 serves both as the base for the float load below and as the fourth argument to
        // sub_00175800.
        ctx->SetS32(7, 4915200);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 4U), ctx->GetU32(0));
        ctx->SetS32(2, ((ctx->GetS32(16)) + 452));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 8U), ctx->GetU32(0));
        // sub_00175800 gets object+476 in r4 and -1 in both r5 and r6.
        ctx->SetS32(4, ((ctx->GetS32(16)) + 476));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 432U), ctx->GetU32(0));
        ctx->SetS32(5, -1);
        ctx->SetS32(6, -1);
        // The word at that global address is moved through FPU register 0 unchanged and stored at
        // object+444.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(7)) + 620U)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 448U), ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 444U), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2)) + 4U), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2)) + 8U), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 464U), ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 452U), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 468U), ctx->GetU32(0));
        ctx->SetU64(31, 1428028u);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 472U), ctx->GetU32(0));
        RecompiledFunctions.sub_00175800(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 492U), ctx->GetU32(17));
        ctx->SetS32(4, 5308416);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 488U), ctx->GetU32(0));
        ctx->SetS32(4, ((ctx->GetS32(4)) + -21488));
        // Adding r0 to r0 sets r5 to zero. The call gets a fixed address in r4, 0 in r5 and 24 in
        // r6.
        ctx->SetU64(5, ((ulong)(((long)((ctx->GetU64(0)) + (ctx->GetU64(0)))))));
        ctx->SetU64(31, 1428056u);
        ctx->SetS32(6, 24);
        RecompiledFunctions.sub_0047C480(ctx, ram);
        ctx->SetS32(4, 4915200);
        ctx->SetS32(2, 4915200);
        ctx->SetS32(4, ((ctx->GetS32(4)) + 3920));
        ctx->SetS32(3, ((ctx->GetS32(16)) + 496));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 104U), ctx->GetU32(4));
        ctx->SetS32(2, ((int)((ctx->GetS32(2)) + 4144)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 44U), ctx->GetU32(17));
        ctx->SetS32(5, 7);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 16U), ctx->GetU32(2));
        ctx->SetS32(4, 2);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 20U), ctx->GetU32(0));
        // r2, the MIPS result register, returns the object address to the caller.
        ctx->SetU64(2, ((ulong)((long)((ctx->GetU64(16)) + (ctx->GetU64(0))))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 24U), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 28U), ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(3)) + 32U), ((byte)(ctx->GetU32(0))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 36U), ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU32(3)) + 40U), ((ushort)(ctx->GetU32(0))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 496U), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 92U), ctx->GetU32(4));
        // Restores the callee-saved registers and r31 from the offsets used on entry, then
        // releases the 48-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 32U)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 16U)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ((int)((ctx->GetS32(29)) + 48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;

    }

    public static unsafe void sub_0015CAB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0015CAB8u, ctx, ram)) return;

        // Opens a 64-byte frame. The low 24 bytes also hold a temporary record that the cases at
        // 0x0015CC1C and 0x0015CC34 build.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // The compare is unsigned, so only selectors 0 to 24 reach the table. A negative r5, such
        // as -1, reads as a very large value and skips straight to the epilogue.
        ctx->SetU64(2, (ulong)(((ctx->GetU64(5)) < 25ul) ? 1 : 0));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + 48U), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29)) + 32U), ctx->GetU64(31));
        var branchTaken = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(16, ((ulong)((long)((ctx->GetU64(4)) + (ctx->GetU64(0))))));
        if (branchTaken)
        {
            ctx->SetS32(2, 4915200);
            // Each table entry is 4 bytes. For example, r5 = 3 gives offset 12, so the target is
            // read from base+688+12.
            ctx->SetS32(3, ((int)(ctx->GetU32(5)) << 2));
            ctx->SetS32(2, ((int)((ctx->GetS32(2)) + 688)));
            ctx->SetS32(3, ((int)((ctx->GetS32(3)) + (ctx->GetS32(2)))));
            ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))))));
            var jumpTarget = ctx->GetU32(4);
            switch (jumpTarget)
            {
                case 0x0015CAECu:
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 400U)))));
                    // sub_0015CCB8 is called only when the word at object+400 is nonzero.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 1428224u);
                        ctx->SetU64(4, ((ulong)((long)((ctx->GetU64(16)) + (ctx->GetU64(0))))));
                        RecompiledFunctions.sub_0015CCB8(ctx, ram);
                    }
                    break;

                case 0x0015CB08u:
                    ctx->SetS32(3, 4784128);
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 8332U)))));
                    // XOR with 1 flips only bit 0 of the global word: 0 becomes 1, 1 becomes 0,
                    // and 2 becomes 3.
                    ctx->SetU64(2, (ctx->GetU64(2)) ^ 1ul);
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3)) + 8332U), ctx->GetU32(2));
                    break;

                case 0x0015CB1Cu:
                case 0x0015CB3Cu:
                {
                    ctx->SetS32(2, 4784128);
                    ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + 8332U)))));
                    var flagClear = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    // When the global word at 0x490000+8332 is zero, neither object+492 nor
                    // object+56 is written.
                    if (flagClear)
                    {
                        break;
                    }
                    // The two targets store different constant bit patterns into object+56. In
                    // both, object+492 is set to 1.
                    ctx->SetS32(1, jumpTarget == 0x0015CB1Cu ? 1101004800 : -1046478848);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 492U), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 56U), ctx->GetFpuBits(0));
                    break;
                }

                case 0x0015CB60u:
                case 0x0015CB80u:
                {
                    ctx->SetS32(2, 4784128);
                    ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2)) + 8332U)))));
                    var flagClear = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (flagClear)
                    {
                        break;
                    }
                    // Same test as the case above, but the constant goes to object+52, and the
                    // pairing of targets to constants is the reverse of the one used for
                    // object+56.
                    ctx->SetS32(1, jumpTarget == 0x0015CB60u ? -1046478848 : 1101004800);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 492U), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 52U), ctx->GetFpuBits(0));
                    break;
                }

                case 0x0015CBA4u:
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 400U)))));
                    // sub_0015CF38 runs only when both object+400 and object+540 are nonzero.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 540U)))));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 1428420u);
                            ctx->SetU64(4, ((ulong)((long)((ctx->GetU64(16)) + (ctx->GetU64(0))))));
                            RecompiledFunctions.sub_0015CF38(ctx, ram);
                        }
                    }
                    break;

                case 0x0015CBCCu:
                case 0x0015CBECu:
                    ctx->SetS32(2, 1);
                    // The argument is built in two steps: the first constant fills the high 16
                    // bits and the OR adds the low 16 bits.
                    ctx->SetS32(4, ((int)(1935278080)));
                    ctx->SetU64(4, (ulong)(((ctx->GetU64(4)) | 44473ul)));
                    // The two targets use different return addresses for the first call, then the
                    // same one for the call to sub_0015DAB0.
                    ctx->SetU64(31, jumpTarget == 0x0015CBCCu ? 1428448u : 1428480u);
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 492U), ctx->GetU32(2));
                    RecompiledFunctions.sub_002E90C0(ctx, ram);
                    ctx->SetS32(4, ((ctx->GetS32(16)) + 400));
                    // sub_0015DAB0 gets object+400 in r4 and a second argument of 1 for
                    // 0x0015CBCC, or 0 for 0x0015CBEC.
                    if (jumpTarget == 0x0015CBCCu)
                    {
                        ctx->SetS32(5, 1);
                    }
                    else
                    {
                        ctx->SetU64(5, ((ulong)(((long)((ctx->GetU64(0)) + (ctx->GetU64(0)))))));
                    }
                    ctx->SetU64(31, 1428496u);
                    RecompiledFunctions.sub_0015DAB0(ctx, ram);
                    // After both calls, the words at object+480 and object+476 are cleared.
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 480U), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16)) + 476U), ctx->GetU32(0));
                    break;

                case 0x0015CC1Cu:
                case 0x0015CC34u:
                {
                    // Builds a record at sp: word 0 holds 7 here (8 on the other path), word 2
                    // holds an address from the fixed base, and words 3 to 5 are zeroed below.
                    if (jumpTarget == 0x0015CC1Cu)
                    {
                        ctx->SetS32(2, 4915200);
                        ctx->SetS32(3, 7);
                        ctx->SetS32(2, ((int)((ctx->GetS32(2)) + 4168)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 8U), ctx->GetU32(2));
                    }
                    else
                    {
                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)) + 400U)))));
                        // A nonzero object+400 makes this path call sub_002E90C0 and leave the
                        // case without building the record or making the indirect call.
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(4, ((int)(1848049664)));
                            ctx->SetU64(31, 1428556u);
                            ctx->SetU64(4, (ulong)(((ctx->GetU64(4)) | 30903ul)));
                            RecompiledFunctions.sub_002E90C0(ctx, ram);
                            break;
                        }
                        ctx->SetS32(4, 5308416);
                        ctx->SetU64(5, ((ulong)(((long)((ctx->GetU64(0)) + (ctx->GetU64(0)))))));
                        ctx->SetS32(4, ((int)((ctx->GetS32(4)) + -21488)));
                        ctx->SetU64(31, 1428580u);
                        ctx->SetS32(6, 24);
                        // The same helper and arguments as in sub_0015C9C0 run before the record
                        // is built.
                        RecompiledFunctions.sub_0047C480(ctx, ram);
                        ctx->SetS32(3, 4915200);
                        ctx->SetS32(2, 8);
                        ctx->SetS32(3, ((int)((ctx->GetS32(3)) + 4168)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 8U), ctx->GetU32(3));
                    }

                    ctx->SetS32(5, ((ctx->GetS32(16)) + 496));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 12U), ctx->GetU32(0));
                    // From here on r16 no longer holds the object. It is reused for a fixed
                    // address, and the epilogue reloads its saved value from the stack.
                    ctx->SetS32(16, 4915200);
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 16U), ctx->GetU32(0));
                    ctx->SetS32(16, ((int)((ctx->GetS32(16)) + 5872)));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 20U), ctx->GetU32(0));
                    // Word 1 of the record is copied from object+496+8. The function pointer for
                    // the indirect call is read from object+496+12.
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)) + 8U)))));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 4U), ctx->GetU32(2));
                    ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5)) + 12U)))));
                    var targetAddr = ctx->GetU32(3);
                    ctx->SetU64(31, 1428644u);
                    // The callee receives the address of the stack record in r4.
                    ctx->SetU64(4, ((ulong)((long)((ctx->GetU64(29)) + (ctx->GetU64(0))))));
                    RuntimeDispatcher.CallIndirect(targetAddr, ctx, ram);
                    // After the call returns, word 2 of the record is overwritten with the address
                    // held in r16.
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29)) + 8U), ctx->GetU32(16));
                    break;
                }

                case 0x0015CCA8u:
                    break;

                default:
                    // This path returns right after JumpIndirect and skips the epilogue below.
                    // This method does not restore r16, r31 or r29 on this path.
                    RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
                    return;
            }
        }

        // Restores r16 and r31 from the offsets saved on entry and releases the 64-byte frame.
        // Every case that ends in break, and any selector of 25 or more, comes here.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + 48U)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29)) + 32U)));
        ctx->SetS32(29, ((int)((ctx->GetS32(29)) + 64)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;

    }
}
