using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Returns 0 in v0. Adding register 0 to itself is how the original code clears a register,
        /// because register 0 always reads as zero.
        /// </summary>
        public static unsafe void sub_00343378(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher claims this address, the whole body is skipped, including the
            // OnReturn at the end. The same entry check opens every routine below.
            if (RuntimeDispatcher.CheckEntry(0x00343378u, ctx, ram)) return;

            // 0x00343378 daddu v0,zero,zero
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));

            // 0x0034337c jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_00343390(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343390u, ctx, ram)) return;

            // 0x00343390 daddu v0,zero,zero
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));

            // 0x00343394 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Read-modify-write: ORs a1 into the 32-bit word at a0+16 and returns the old word in v0.
        /// For example, old 0x5 with a1 0x2 stores 0x7. a1 is left holding the combined value.
        /// </summary>
        public static unsafe void sub_00343398(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343398u, ctx, ram)) return;

            // 0x00343398 lw v0,16(a0)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 16u));

            // 0x0034339c or a1,v0,a1
            (*ctx).SetU64(5, (*ctx).GetU64(2) | (*ctx).GetU64(5));

            // 0x003433a0 sw a1,16(a0)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 16u, (*ctx).GetU32(5));

            // 0x003433a4 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_003433A8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003433a8u, ctx, ram)) return;

            // 0x003433a8 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Always stores 0x4E0000 - 18408 = 0x4DB818 at a0+192. It calls sub_003C0480 only when bit
        /// 0 of a1 is set, so a1 of 3 makes the call and a1 of 2 does not. The 16-byte frame exists
        /// only to keep ra across that call.
        /// </summary>
        public static unsafe void sub_003433B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003433b0u, ctx, ram)) return;

            // 0x003433b0 addiu sp,sp,-0x10
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            // 0x003433b4 lui v0,0x4e
            (*ctx).SetS32(2, 0x4e0000);
            // 0x003433b8 sd ra,0(sp)
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            // 0x003433bc addiu v0,v0,-18408
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -18408);
            // 0x003433c0 andi a1,a1,0x1
            (*ctx).SetU64(5, (*ctx).GetU64(5) & 0x1ul);
            // 0x003433c4 beq a1,zero,0x003433d0
            bool l0 = (*ctx).GetU64(5) == (*ctx).GetU64(0);
            // 0x003433c8 sw v0,192(a0)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 192u, (*ctx).GetU32(2));
            // The flag is taken before the store to a0+192 because that store sits in the branch
            // delay slot and must run on both paths. Only bit 0 of a1 is tested, since the andi
            // clears the rest.
            if (!l0)
            {
                // 0x003433cc jal 0x003C0480
                (*ctx).SetU64(31, 0x003433d4ul);
                // a0 still holds the caller's object pointer here. ra is reloaded from the stack
                // after this block, so both paths return to the caller's saved address.
                sub_003C0480(ctx, ram);
            }

            // 0x003433d0 ld ra,0(sp)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            // 0x003433d4 addiu sp,sp,0x10
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);

            // 0x003433d8 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Calls sub_00343508 with a0 = 1264, then passes the pointer it returns as a0 to
        /// sub_00338260.
        /// </summary>
        public static unsafe void sub_00343400(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343400u, ctx, ram)) return;

            // 0x00343400 addiu sp,sp,-0x10
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            // 0x00343404 sd ra,0(sp)
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            // 0x00343408 jal 0x00343508
            (*ctx).SetU64(31, 0x00343410ul);
            (*ctx).SetS32(4, 1264);
            // The delay-slot load of 1264 into a0 is placed before the call so the callee sees it.
            // The same applies to each delay-slot argument set ahead of a call below.
            sub_00343508(ctx, ram);

            // 0x0034340c daddu a0,v0,zero
            (*ctx).SetU64(31, 0x00343418ul);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // 0x00343410 jal 0x00338260
            sub_00338260(ctx, ram);

            // 0x00343414 ld ra,0(sp)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            // 0x00343418 addiu sp,sp,0x10
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);

            // 0x0034341c jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Moves the caller's a0 into a1 and calls sub_00343568 with a0 = 1264. That routine
        /// returns a1 unchanged, so sub_00338260 receives the caller's original a0.
        /// </summary>
        public static unsafe void sub_00343428(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343428u, ctx, ram)) return;

            // 0x00343428 addiu sp,sp,-0x10
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            // 0x0034342c daddu a1,a0,zero
            (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // 0x00343430 sd ra,0(sp)
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            // 0x00343434 jal 0x00343568
            (*ctx).SetU64(31, 0x0034343cul);
            (*ctx).SetS32(4, 1264);
            // For example, a caller a0 of 0x1000 comes back as v0 = 0x1000 and becomes a0 for the
            // next call.
            sub_00343568(ctx, ram);

            // 0x00343438 daddu a0,v0,zero
            (*ctx).SetU64(31, 0x00343444ul);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // 0x0034343c jal 0x00338260
            sub_00338260(ctx, ram);

            // 0x00343440 ld ra,0(sp)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            // 0x00343444 addiu sp,sp,0x10
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);

            // 0x00343448 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Forwards a0 unchanged to sub_00338358, with a1 fixed at 2.
        /// </summary>
        public static unsafe void sub_00343450(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343450u, ctx, ram)) return;

            // 0x00343450 addiu sp,sp,-0x10
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            // 0x00343454 sd ra,0(sp)
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            // 0x00343458 jal 0x00338358
            (*ctx).SetU64(31, 0x00343460ul);
            (*ctx).SetS32(5, 2);
            sub_00338358(ctx, ram);

            // 0x00343460 ld ra,0(sp)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            // 0x00343464 addiu sp,sp,0x10
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);

            // 0x00343468 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Makes an indirect call through a table reached from the object in a0. When a0 is zero,
        /// no table is read and nothing is called.
        /// </summary>
        public static unsafe void sub_00343470(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343470u, ctx, ram)) return;

            // 0x00343470 addiu sp,sp,-0x10
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            // 0x00343474 daddu a2,a0,zero
            (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // 0x00343478 bnel a2,zero,0x00343480
            bool l0 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
            // 0x0034347c sd ra,0(sp)
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            // The first word of the object points to a table. The signed halfword at table+48 is
            // added to the object address to form the callee's a0, and the word at table+52 is the
            // call target. a1 is 3.
            if (!l0)
            {
                // 0x00343480 lw v0,0(a2)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
                // 0x00343484 daddiu a1,zero,0x3
                (*ctx).SetS32(5, 3);
                // 0x00343488 lh a0,48(v0)
                (*ctx).SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 48u));
                // 0x0034348c lw v1,52(v0)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 52u));

                // 0x00343490 jalr ra,v1
                uint l1 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 0x00343498ul);
                // 0x00343494 addu a0,a2,a0
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                // The target is read before the delay-slot addu rewrites a0, matching the order
                // the original jalr uses. For example, an object at 0x1000 with a halfword of -8
                // calls with a0 = 0xFF8.
                RuntimeDispatcher.CallIndirect(l1, ctx, ram);
            }

            // 0x00343498 ld ra,0(sp)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            // 0x0034349c addiu sp,sp,0x10
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);

            // 0x003434a0 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Returns the fixed address 0x5C0000 - 28720 = 0x5B8FD0.
        /// </summary>
        public static unsafe void sub_003434A8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003434a8u, ctx, ram)) return;

            // 0x003434a8 lui v0,0x5c
            (*ctx).SetS32(2, 0x5c0000);
            // 0x003434ac addiu v0,v0,-28720
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -28720);

            // 0x003434b0 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_003434B8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003434b8u, ctx, ram)) return;

            // 0x003434b8 lui v1,0x5c
            (*ctx).SetS32(3, 0x5c0000);
            // 0x003434bc jr ra
            // 0x003434c0 lw v0,-28708(v1)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294938588u));

            // The load in the jr delay slot has to finish before OnReturn so v0 holds the result.
            // The offset 4294938588u is 2^32 - 28708, so the uint addition wraps to 0x5C0000 -
            // 28708 = 0x5B8FDC, which is 12 bytes past the address returned by sub_003434A8.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_003434C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003434c8u, ctx, ram)) return;

            // 0x003434c8 lui v1,0x5c
            (*ctx).SetS32(3, 0x5c0000);
            // 0x003434cc jr ra
            // 0x003434d0 lw v0,-28704(v1)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294938592u));

            // Same wrapping as above: the word is read at 0x5C0000 - 28704 = 0x5B8FE0.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_003434D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003434d8u, ctx, ram)) return;

            // 0x003434d8 lui v1,0x5c
            (*ctx).SetS32(3, 0x5c0000);
            // 0x003434dc jr ra
            // 0x003434e0 lhu v0,-28700(v1)
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 4294938596u));

            // Reads the halfword at 0x5C0000 - 28700 = 0x5B8FE4. lhu zero-extends it, so 0xFFFF
            // returns 65535, not -1.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Uses a 48-byte frame. s1 and s0 are saved with sq/lq as full 128-bit values so the
        /// caller's whole registers are restored. s1 keeps the caller's a0 across all three calls.
        /// </summary>
        public static unsafe void sub_00343508(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343508u, ctx, ram)) return;

            // 0x00343508 addiu sp,sp,-0x30
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
            // 0x0034350c sq s1,0x10(sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));

            // 0x00343510 sq s0,0x20(sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));

            // 0x00343514 sd ra,0(sp)
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            // 0x00343518 jal 0x003BD250
            (*ctx).SetU64(31, 0x00343520ul);
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // s1 is loaded in the delay slot ahead of the call so that the caller's a0 survives in
            // a callee-saved register.
            sub_003BD250(ctx, ram);

            // 0x00343520 daddu a3,zero,zero
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // 0x00343524 daddu t0,zero,zero
            (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // 0x00343528 daddu a1,s1,zero
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // 0x0034352c daddu a0,v0,zero
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // 0x00343530 jal 0x003BFC60
            (*ctx).SetU64(31, 0x00343538ul);
            (*ctx).SetS32(6, 16);
            // Arguments are a0 = the result of sub_003BD250, a1 = the caller's a0, a2 = 16, a3 = 0
            // and t0 = 0. The result is kept in s0.
            sub_003BFC60(ctx, ram);

            // 0x00343538 daddu s0,v0,zero
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // 0x00343544 jal 0x0047C480
            (*ctx).SetU64(31, 0x0034354cul);
            // 0x0034353c daddu a2,s1,zero
            (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // 0x00343540 daddu a0,s0,zero
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // 0x00343548 daddu a1,zero,zero
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Called with a0 = the pointer from the previous call, a1 = 0 and a2 = the caller's
            // a0. The value returned afterwards is s0, not this call's v0.
            sub_0047C480(ctx, ram);

            // 0x0034354c daddu v0,s0,zero
            (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // 0x00343550 lq s1,0x10(sp)
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));

            // 0x00343554 lq s0,0x20(sp)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));

            // 0x00343558 ld ra,0(sp)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));

            // 0x0034355c addiu sp,sp,0x30
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);

            // 0x00343560 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Returns its second argument (a1) in v0 and ignores a0.
        /// </summary>
        public static unsafe void sub_00343568(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343568u, ctx, ram)) return;

            // 0x00343568 daddu v0,a1,zero
            (*ctx).SetU64(2, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // 0x0034356c jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_00343570(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343570u, ctx, ram)) return;

            // 0x00343570 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_00343578(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343578u, ctx, ram)) return;

            // 0x00343578 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_00343580(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343580u, ctx, ram)) return;

            // 0x00343580 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_00343588(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343588u, ctx, ram)) return;

            // 0x00343588 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_00343590(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343590u, ctx, ram)) return;

            // 0x00343590 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_00343598(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343598u, ctx, ram)) return;

            // 0x00343598 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_003435A0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003435a0u, ctx, ram)) return;

            // 0x003435a0 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_003435A8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003435a8u, ctx, ram)) return;

            // 0x003435a8 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_003435B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003435b0u, ctx, ram)) return;

            // 0x003435b0 daddu v0,zero,zero
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // 0x003435b4 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_003435B8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003435b8u, ctx, ram)) return;

            // 0x003435b8 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_003435C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003435c0u, ctx, ram)) return;

            // 0x003435c0 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_003435C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003435c8u, ctx, ram)) return;

            // 0x003435c8 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Returns the constant 4 in v0.
        /// </summary>
        public static unsafe void sub_003435D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003435d0u, ctx, ram)) return;

            // 0x003435d0 daddiu v0,zero,0x4
            (*ctx).SetS32(2, 4);
            // 0x003435d4 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Copies three 32-bit words from a1+336, +340 and +344 to a0, a0+4 and a0+8, and returns
        /// a0. The FPU registers carry raw bits only, so no float conversion touches the data. a1
        /// is left advanced by 336.
        /// </summary>
        public static unsafe void sub_003435D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003435d8u, ctx, ram)) return;

            // 0x003435d8 lwc1 f1,336(a1)
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 336u));
            // 0x003435e0 daddu v0,a0,zero
            (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // 0x003435e4 addiu a1,a1,336
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 336);
            // 0x003435e8 swc1 f1,0(a0)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetFpuBits(1));
            // 0x003435ec lwc1 f0,4(a1)
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4u));
            // 0x003435f0 swc1 f0,4(a0)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4u, (*ctx).GetFpuBits(0));
            // 0x003435f4 lwc1 f1,8(a1)
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
            // 0x003435f8 jr ra
            // 0x003435fc swc1 f1,8(a0)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 8u, (*ctx).GetFpuBits(1));

            // The last store sits in the jr delay slot and has to complete before returning.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Setter paired with sub_00343608: both use the 32-bit word at a0+916.
        /// </summary>
        public static unsafe void sub_00343600(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343600u, ctx, ram)) return;

            // 0x00343600 jr ra
            // 0x00343604 sw a1,916(a0)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 916u, (*ctx).GetU32(5));

            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Getter for the word stored by sub_00343600, read sign-extended into v0.
        /// </summary>
        public static unsafe void sub_00343608(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343608u, ctx, ram)) return;

            // 0x00343608 lw v0,916(a0)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 916u));

            // 0x0034360c jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Returns a0 in v0.
        /// </summary>
        public static unsafe void sub_00343610(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343610u, ctx, ram)) return;

            // 0x00343610 daddu v0,a0,zero
            (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // 0x00343614 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_00343618(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343618u, ctx, ram)) return;

            // 0x00343618 daddu v0,zero,zero
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // 0x0034361c jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Sets v0 to 1 when the incoming v0 is nonzero and to 0 otherwise, then runs straight on
        /// into sub_00343628 without a return of its own. The original has no jr here and continues
        /// at the next address.
        /// </summary>
        public static unsafe void sub_00343620(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343620u, ctx, ram)) return;

            // 0x00343620 sltu v0,zero,v0
            (*ctx).SetU64(2, (*ctx).GetU64(0) < (*ctx).GetU64(2) ? 1UL : 0UL);
            // 0x00343624 nop
            sub_00343628(ctx, ram);
        }

        /// <summary>
        /// Writes 0 to s1+896, 0x4E0000 - 19488 = 0x4DB3E0 to s1+24, and 0x4E0000 - 19416 =
        /// 0x4DB428 to s1+0, then calls sub_00193E10 with a1 = 0. s0 holds the caller's a1, so its
        /// bit 0 decides whether the second pair of calls runs.
        /// </summary>
        public static unsafe void sub_00343628(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343628u, ctx, ram)) return;

            // 0x00343628 addiu sp,sp,-0x30
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
            // 0x0034362c lui v0,0x4e
            (*ctx).SetS32(2, 0x4e0000);
            // 0x00343630 sq s1,0x10(sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));

            // 0x00343634 lui v1,0x4e
            (*ctx).SetS32(3, 0x4e0000);
            // 0x00343638 sq s0,0x20(sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));

            // 0x0034363c daddu s1,a0,zero
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // 0x00343640 sd ra,0(sp)
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            // 0x00343644 daddu s0,a1,zero
            (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));

            // 0x00343648 addiu v0,v0,-19488
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -19488);

            // 0x0034364c addiu v1,v1,-19416
            (*ctx).SetS32(3, (*ctx).GetS32(3) + -19416);
            // 0x00343650 sw zero,896(s1)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 896u, (*ctx).GetU32(0));
            // 0x00343654 sw v0,24(s1)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 24u, (*ctx).GetU32(2));
            // 0x00343658 daddu a1,zero,zero
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // 0x00343660 sw v1,0(s1)
            (*ctx).SetU64(31, 0x00343664ul);
            // This store comes from the jal delay slot, so it has to land before sub_00193E10
            // runs. ra is set first so the callee returns to 0x00343664.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(3));
            // 0x0034365c jal 0x00193E10
            sub_00193E10(ctx, ram);

            // 0x00343664 andi s0,s0,0x1
            (*ctx).SetU64(16, (*ctx).GetU64(16) & 0x1ul);

            // 0x00343668 beq s0,zero,0x00343688
            bool l0 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            // 0x0034366c lq s0,0x20(sp)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            // The flag is taken before s0 is restored, because the delay-slot lq overwrites s0 on
            // both paths.
            if (!l0)
            {
                // 0x00343670 jal 0x003BD250
                (*ctx).SetU64(31, 0x00343678ul);
                // Its result becomes a0 for sub_003BFF60, with a1 set to the object pointer kept
                // in s1.
                sub_003BD250(ctx, ram);

                // 0x00343678 daddu a0,v0,zero
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // 0x0034367c jal 0x003BFF60
                (*ctx).SetU64(31, 0x00343684ul);

                // 0x00343680 daddu a1,s1,zero
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // s0 is reloaded again after this call, since the calls in this block may have
                // changed it.
                sub_003BFF60(ctx, ram);

                // 0x00343684 lq s0,0x20(sp)
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            }

            // 0x00343688 lq s1,0x10(sp)
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));

            // 0x0034368c ld ra,0(sp)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));

            // 0x00343690 addiu sp,sp,0x30
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);

            // 0x00343694 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Same shape as sub_00343400, with a0 = 1968, sub_00343998 and then sub_003437A0.
        /// </summary>
        public static unsafe void sub_00343698(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343698u, ctx, ram)) return;

            // 0x00343698 addiu sp,sp,-0x10
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            // 0x0034369c sd ra,0(sp)
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            // 0x003436a0 jal 0x00343998
            (*ctx).SetU64(31, 0x003436a8ul);
            (*ctx).SetS32(4, 1968);
            sub_00343998(ctx, ram);

            // 0x003436a4 daddu a0,v0,zero
            (*ctx).SetU64(31, 0x003436b0ul);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // 0x003436a8 jal 0x003437A0
            sub_003437A0(ctx, ram);

            // 0x003436ac ld ra,0(sp)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            // 0x003436b0 addiu sp,sp,0x10
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);

            // 0x003436b4 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Same shape as sub_00343428: a1 = the caller's a0 and a0 = 1968, passed to sub_003439D8
        /// and then to sub_003437A0.
        /// </summary>
        public static unsafe void sub_003436C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003436c0u, ctx, ram)) return;

            // 0x003436c0 addiu sp,sp,-0x10
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            // 0x003436c4 daddu a1,a0,zero
            (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // 0x003436c8 sd ra,0(sp)
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            // 0x003436cc jal 0x003439d8
            (*ctx).SetU64(31, 0x003436d4ul);
            (*ctx).SetS32(4, 1968);
            sub_003439D8(ctx, ram);

            // 0x003436d0 daddu a0,v0,zero
            (*ctx).SetU64(31, 0x003436dcul);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // 0x003436d4 jal 0x003437A0
            sub_003437A0(ctx, ram);

            // 0x003436d8 ld ra,0(sp)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            // 0x003436dc addiu sp,sp,0x10
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);

            // 0x003436e0 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Forwards a0 unchanged to sub_003200D8, with a1 fixed at 2.
        /// </summary>
        public static unsafe void sub_003436E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003436e8u, ctx, ram)) return;

            // 0x003436e8 addiu sp,sp,-0x10
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            // 0x003436ec sd ra,0(sp)
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            // 0x003436f0 jal 0x003200D8
            (*ctx).SetU64(31, 0x003436f8ul);
            (*ctx).SetS32(5, 2);
            sub_003200D8(ctx, ram);

            // 0x003436f8 ld ra,0(sp)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            // 0x003436fc addiu sp,sp,0x10
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);

            // 0x00343700 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Same indirect call as sub_00343470: a zero a0 skips it, and otherwise it uses the adjust
        /// at table+48, the target at table+52 and a1 = 3.
        /// </summary>
        public static unsafe void sub_00343708(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343708u, ctx, ram)) return;

            // 0x00343708 addiu sp,sp,-0x10
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            // 0x0034370c daddu a2,a0,zero
            (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // 0x00343710 bnel a2,zero,0x00343718
            bool l0 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
            // 0x00343714 sd ra,0(sp)
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            if (!l0)
            {
                // 0x00343718 lw v0,0(a2)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
                // 0x0034371c daddiu a1,zero,0x3
                (*ctx).SetS32(5, 3);
                // 0x00343720 lh a0,48(v0)
                (*ctx).SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 48u));
                // 0x00343724 lw v1,52(v0)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 52u));

                // 0x00343728 jalr ra,v1
                uint l1 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 0x00343730ul);
                // 0x0034372c addu a0,a2,a0
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(l1, ctx, ram);
            }

            // 0x00343730 ld ra,0(sp)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            // 0x00343734 addiu sp,sp,0x10
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);

            // 0x00343738 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Returns the fixed address 0x5C0000 - 28600 = 0x5B9048.
        /// </summary>
        public static unsafe void sub_00343740(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343740u, ctx, ram)) return;

            // 0x00343740 lui v0,0x5c
            (*ctx).SetS32(2, 0x5c0000);
            // 0x00343744 addiu v0,v0,-28600
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -28600);

            // 0x00343748 jr ra
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_00343750(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343750u, ctx, ram)) return;

            // 0x00343750 lui v1,0x5c
            (*ctx).SetS32(3, 0x5c0000);
            // 0x00343754 jr ra
            // 0x00343758 lw v0,-28588(v1)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294938708u));

            // The offset wraps to 0x5C0000 - 28588 = 0x5B9054, which is 12 bytes past the address
            // from sub_00343740.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_00343760(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343760u, ctx, ram)) return;

            // 0x00343760 lui v1,0x5c
            (*ctx).SetS32(3, 0x5c0000);
            // 0x00343764 jr ra
            // 0x00343768 lw v0,-28584(v1)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294938712u));

            // Reads the word at 0x5C0000 - 28584 = 0x5B9058.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        public static unsafe void sub_00343770(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00343770u, ctx, ram)) return;

            // 0x00343770 lui v1,0x5c
            (*ctx).SetS32(3, 0x5c0000);
            // 0x00343774 jr ra
            // 0x00343778 lhu v0,-28580(v1)
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 4294938716u));

            // Reads the halfword at 0x5C0000 - 28580 = 0x5B905C, zero-extended into v0.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
