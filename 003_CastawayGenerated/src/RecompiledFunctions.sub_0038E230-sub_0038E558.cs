using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes a node from the free pool whose head word is at 0x49F624, or builds a new one when
        /// that head is zero. It stores the word at offset 0x38 of the object in R4 into the node's
        /// +0xC and returns the node in R2. The frame is 48 bytes: the return address at +0, VF17
        /// at +16 and VF16 at +32, all reloaded before returning.
        /// </summary>
        public static unsafe void sub_0038E230(CpuContext* ctx, byte* ram)
        {
            // The entry check is passed this function's own address, 0x38E230 written in decimal.
            // When it returns true, nothing below runs and no registers or memory are changed.
            if (RuntimeDispatcher.CheckEntry(3727920u, ctx, ram)) return;
        
            // 0038e230h: ADDIU R29, R29, 0xffd0
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        
            // 0038e234h: LUI R7, 0x4a
            ctx->SetS32(7, (int)((uint)(int)(short)74 << 16));
        
            // 0038e238h: SQ.128 VF16, 0x20(R29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        
            // 0038e23ch: SD R31, 0(R29)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        
            // 0038e240h: SQ.128 VF17, 0x10(R29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        
            // 0038e244h: LW R16, -0x9dc(R7)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 0xfffff624)));
        
            // 0038e248h: BEQ R16, R0, l_0038e2b4
            bool b = ctx->GetU64(16) == ctx->GetU64(0);
        
            // 0038e24ch: LW R17, 0x38(R4)
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x00000038)));
            // The pool is non-empty. R17 was loaded from the R4 object before this point because
            // R4 is overwritten below with the node's +0xC link. The node is popped first: the
            // head becomes that link and bit 4 of its +0 flags is set. The pending list descriptor
            // at 0x49DF74 is then read as capacity at +0, count at +4 and array at +8. With count
            // 3 the node goes to array+12 and count becomes 4.
            if (!b) {
            
            // 0038e250h: LW R2, 0(R16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
            
            // 0038e254h: LUI R3, 0x4a
            ctx->SetS32(3, (int)((uint)(int)(short)74 << 16));
            
            // 0038e258h: LW R4, 0xc(R16)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x0000000c)));
            
            // 0038e25ch: LW R5, -0x208c(R3)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0xffffdf74)));
            
            // 0038e260h: ORI R6, R2, 0x4
            ctx->SetU64(6, ctx->GetU64(2) | 0x0000000000000004);
            
            // 0038e264h: SW R4, -0x9dc(R7)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 0xfffff624), (uint)(ctx->GetU32(4)));
            
            // 0038e268h: SW R6, 0(R16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), (uint)(ctx->GetU32(6)));
            
            // 0038e26ch: LW R4, 4(R5)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000004)));
            
            // 0038e270h: LW R2, 0(R5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
            
            // 0038e274h: SLT R2, R4, R2
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
            
            // 0038e278h: BNE R2, R0, l_0038e298
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            
            // 0038e298h: LW R2, 8(R5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000008)));
            
            // 0038e29ch: SLL R3, R4, 2
            ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
            
            // 0038e2a0h: ADDIU R4, R4, 0x1
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
            
            // 0038e2a4h: ADDU R3, R3, R2
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            
            // 0038e2a8h: SW R16, 0(R3)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0), (uint)(ctx->GetU32(16)));
            
            // 0038e2b0h: SW R4, 4(R5)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000004), (uint)(ctx->GetU32(4)));
            } else {
            // The list is full, so the node stays unqueued. Masking with -5 (0xFFFFFFFB) clears
            // only the bit 4 set above, so flags 0x15 go back to 0x11. The node is still off the
            // free pool either way, so bit 4 ends set only on a node that was queued.
            ctx->SetS32(2, -5);
            
            // 0038e284h: AND R2, R6, R2
            ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
            
            // 0038e290h: SW R2, 0(R16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), (uint)(ctx->GetU32(2)));
            }
            
            // 0038e2b4h: SW R17, 0xc(R16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x0000000c), (uint)(ctx->GetU32(17)));
            
            // 0038e2bch: ADDU R2, R16, R0
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            } else {
        
            // 0038e2c0h: LUI R2, 0x53
            ctx->SetS32(2, (int)((uint)(int)(short)83 << 16));
        
            // 0038e2c4h: ADDIU R5, R0, 0x10
            ctx->SetS32(5, (int)(0 + 16));
        
            // 0038e2c8h: JAL l_003ad6b8
            ctx->SetU64(31, 3728064ul);
        
            // 0038e2cch: LW R4, -0x66e8(R2)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xffff9918)));
            // The pool is empty. This call gets R4 from the word at 0x529918 and R5 = 16, and its
            // R2 result becomes the node. Nothing on this path touches the free head or the
            // pending list.
            sub_003AD6B8(ctx, ram);
        
            // 0038e2d0h: ADDU R16, R2, R0
            ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        
            // 0038e2d4h: ADDIU R5, R0, 0x7
            ctx->SetS32(5, (int)(0 + 7));
        
            // 0038e2d8h: JAL l_003acb48
            ctx->SetU64(31, 3728080ul);
        
            // 0038e2dch: ADDU R4, R16, R0
            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            // Called with R4 = the node and R5 = 7. The writes after it go through R16, so they
            // rely on R16 still holding the node when this returns.
            sub_003ACB48(ctx, ram);
        
            // 0038e2e0h: LUI R3, 0x50
            ctx->SetS32(3, (int)((uint)(int)(short)80 << 16));
        
            // 0038e2e4h: SW R17, 0xc(R16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x0000000c), (uint)(ctx->GetU32(17)));
        
            // 0038e2e8h: ADDIU R3, R3, -0x6a90
            ctx->SetS32(3, (int)(ctx->GetS32(3) + -27280));
        
            // 0038e2ech: ADDU R2, R16, R0
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        
            // 0038e2f0h: SW R3, 8(R16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), (uint)(ctx->GetU32(3)));
            }
        
            // 0038e2f4h: LQ.128 VF17, 0x10(R29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        
            // 0038e2f8h: LQ.128 VF16, 0x20(R29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        
            // 0038e2fch: LD R31, 0(R29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        
            // 0038e300h: JR R31
            // 0038e30ch: ADDIU R29, R29, 0x30 [Delay slot]
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            // The delay-slot add has already put R29 back by 48, so the caller sees its own stack
            // pointer and R2 holds the node.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>
        /// This does the same as sub_0038E230, but the value stored into the node's +0xC comes from
        /// offset 0x24 of the R4 object.
        /// </summary>
        public static unsafe void sub_0038E2F8(CpuContext* ctx, byte* ram)
        {
            // The argument is 0x38E2F8 in decimal. A true result returns at once with no state
            // changed.
            if (RuntimeDispatcher.CheckEntry(3728120u, ctx, ram)) return;
        
            // 0038e2f8h: ADDIU R29, R29, 0xffd0
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        
            // 0038e2fch: LUI R7, 0x4a
            ctx->SetS32(7, (int)((uint)(int)(short)74 << 16));
        
            // 0038e300h: SQ.128 VF16, 0x20(R29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        
            // 0038e304h: SD R31, 0(R29)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        
            // 0038e308h: SQ.128 VF17, 0x10(R29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        
            // 0038e30ch: LW R16, -0x9dc(R7)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 0xfffff624)));
        
            // 0038e310h: BEQ R16, R0, l_0038e37c
            bool b = ctx->GetU64(16) == ctx->GetU64(0);
        
            // 0038e314h: LW R17, 0x24(R4)
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x00000024)));
            // The R17 load at +0x24 runs in the delay slot, before this test, so both paths have
            // it, and it comes before R4 is reused. This pops the node, sets flag bit 4 and
            // appends it to the list at 0x49DF74 when count < capacity.
            if (!b) {
            
            // 0038e318h: LW R2, 0(R16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
            
            // 0038e31ch: LUI R3, 0x4a
            ctx->SetS32(3, (int)((uint)(int)(short)74 << 16));
            
            // 0038e320h: LW R4, 0xc(R16)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x0000000c)));
            
            // 0038e324h: LW R5, -0x208c(R3)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0xffffdf74)));
            
            // 0038e328h: ORI R6, R2, 0x4
            ctx->SetU64(6, ctx->GetU64(2) | 0x0000000000000004);
            
            // 0038e32ch: SW R4, -0x9dc(R7)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 0xfffff624), (uint)(ctx->GetU32(4)));
            
            // 0038e330h: SW R6, 0(R16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), (uint)(ctx->GetU32(6)));
            
            // 0038e334h: LW R4, 4(R5)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000004)));
            
            // 0038e338h: LW R2, 0(R5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
            
            // 0038e33ch: SLT R2, R4, R2
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
            
            // 0038e340h: BNE R2, R0, l_0038e360
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            
            // 0038e360h: LW R2, 8(R5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000008)));
            
            // 0038e364h: SLL R3, R4, 2
            ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
            
            // 0038e368h: ADDIU R4, R4, 0x1
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
            
            // 0038e36ch: ADDU R3, R3, R2
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            
            // 0038e370h: SW R16, 0(R3)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0), (uint)(ctx->GetU32(16)));
            
            // 0038e378h: SW R4, 4(R5)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000004), (uint)(ctx->GetU32(4)));
            } else {
            // The list is full, so -5 clears flag bit 4 again and the node is left unqueued.
            ctx->SetS32(2, -5);
            
            // 0038e34ch: AND R2, R6, R2
            ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
            
            // 0038e358h: SW R2, 0(R16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), (uint)(ctx->GetU32(2)));
            }
            
            // 0038e37ch: SW R17, 0xc(R16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x0000000c), (uint)(ctx->GetU32(17)));
            
            // 0038e384h: ADDU R2, R16, R0
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            } else {
        
            // 0038e388h: LUI R2, 0x53
            ctx->SetS32(2, (int)((uint)(int)(short)83 << 16));
        
            // 0038e38ch: ADDIU R5, R0, 0x10
            ctx->SetS32(5, (int)(0 + 16));
        
            // 0038e390h: JAL l_003ad6b8
            ctx->SetU64(31, 3728264ul);
        
            // 0038e394h: LW R4, -0x66e8(R2)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xffff9918)));
            // The pool is empty. R4 is the word at 0x529918 and R5 = 16, and the node comes back
            // in R2.
            sub_003AD6B8(ctx, ram);
        
            // 0038e398h: ADDU R16, R2, R0
            ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        
            // 0038e39ch: ADDIU R5, R0, 0x7
            ctx->SetS32(5, (int)(0 + 7));
        
            // 0038e3a0h: JAL l_003acb48
            ctx->SetU64(31, 3728280ul);
        
            // 0038e3a4h: ADDU R4, R16, R0
            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            // Called with R4 = the node and R5 = 7. Only this path writes 0x4F9570 into +8; a
            // pooled node keeps its old +8.
            sub_003ACB48(ctx, ram);
        
            // 0038e3a8h: LUI R3, 0x50
            ctx->SetS32(3, (int)((uint)(int)(short)80 << 16));
        
            // 0038e3ach: SW R17, 0xc(R16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x0000000c), (uint)(ctx->GetU32(17)));
        
            // 0038e3b0h: ADDIU R3, R3, -0x6a90
            ctx->SetS32(3, (int)(ctx->GetS32(3) + -27280));
        
            // 0038e3b4h: ADDU R2, R16, R0
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        
            // 0038e3b8h: SW R3, 8(R16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), (uint)(ctx->GetU32(3)));
            }
        
            // 0038e3bch: LQ.128 VF17, 0x10(R29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        
            // 0038e3c0h: LQ.128 VF16, 0x20(R29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        
            // 0038e3c4h: LD R31, 0(R29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        
            // 0038e3c8h: JR R31
            // 0038e3d4h: ADDIU R29, R29, 0x30 [Delay slot]
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            // R29 is already restored, and R2 holds the node.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>
        /// This is the pool pattern with nothing read from R4: the node's +0xC is always set to
        /// zero. The node is held in R5 and the flags in R7, so the free-head base sits in R8. Only
        /// VF16 and the return address are saved, in a 32-byte frame.
        /// </summary>
        public static unsafe void sub_0038E3C0(CpuContext* ctx, byte* ram)
        {
            // The argument is 0x38E3C0 in decimal. A true result skips the whole body.
            if (RuntimeDispatcher.CheckEntry(3728320u, ctx, ram)) return;
        
            // 0038e3c0h: LUI R8, 0x4a
            ctx->SetS32(8, (int)((uint)(int)(short)74 << 16));
        
            // 0038e3c4h: ADDIU R29, R29, -0x20
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        
            // 0038e3c8h: LW R5, -0x9dc(R8)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 0xfffff624)));
        
            // 0038e3cch: SQ.128 VF16, 0x10(R29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        
            // 0038e3d0h: BEQ R5, R0, l_0038e438
            bool b = ctx->GetU64(5) == ctx->GetU64(0);
        
            // 0038e3d4h: SD R31, 0(R29)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
            // The node in R5 is popped, flagged with bit 4, and appended to the list at 0x49DF74
            // if count < capacity. R4 is free to take the node's link because this routine never
            // reads its argument.
            if (!b) {
            
            // 0038e3d8h: LW R2, 0(R5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
            
            // 0038e3dch: LUI R3, 0x4a
            ctx->SetS32(3, (int)((uint)(int)(short)74 << 16));
            
            // 0038e3e0h: LW R4, 0xc(R5)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x0000000c)));
            
            // 0038e3e4h: LW R6, -0x208c(R3)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0xffffdf74)));
            
            // 0038e3e8h: ORI R7, R2, 0x4
            ctx->SetU64(7, ctx->GetU64(2) | 0x0000000000000004);
            
            // 0038e3ech: SW R4, -0x9dc(R8)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 0xfffff624), (uint)(ctx->GetU32(4)));
            
            // 0038e3f0h: SW R7, 0(R5)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 0), (uint)(ctx->GetU32(7)));
            
            // 0038e3f4h: LW R4, 4(R6)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0x00000004)));
            
            // 0038e3f8h: LW R2, 0(R6)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0)));
            
            // 0038e3fch: SLT R2, R4, R2
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
            
            // 0038e400h: BNE R2, R0, l_0038e420
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            
            // 0038e420h: LW R2, 8(R6)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0x00000008)));
            
            // 0038e424h: SLL R3, R4, 2
            ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
            
            // 0038e428h: ADDIU R4, R4, 0x1
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
            
            // 0038e42ch: ADDU R3, R3, R2
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            
            // 0038e430h: SW R5, 0(R3)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0), (uint)(ctx->GetU32(5)));
            
            // 0038e438h: SW R4, 4(R6)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 0x00000004), (uint)(ctx->GetU32(4)));
            } else {
            // The list is full: clearing bit 4 with -5 leaves the rest of the flags as they were.
            ctx->SetS32(2, -5);
            
            // 0038e40ch: AND R2, R7, R2
            ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
            
            // 0038e418h: SW R2, 0(R5)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 0), (uint)(ctx->GetU32(2)));
            }
            
            // 0038e43ch: ADDU R2, R5, R0
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
            
            // 0038e444h: SW R0, 0xc(R5)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 0x0000000c), (uint)(ctx->GetU32(0)));
            } else {
        
            // 0038e448h: LUI R2, 0x53
            ctx->SetS32(2, (int)((uint)(int)(short)83 << 16));
        
            // 0038e44ch: ADDIU R5, R0, 0x10
            ctx->SetS32(5, (int)(0 + 16));
        
            // 0038e450h: JAL l_003ad6b8
            ctx->SetU64(31, 3728456ul);
        
            // 0038e454h: LW R4, -0x66e8(R2)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xffff9918)));
            // The pool is empty. R4 is the word at 0x529918 and R5 = 16, and the R2 result becomes
            // the node in R16.
            sub_003AD6B8(ctx, ram);
        
            // 0038e458h: ADDU R16, R2, R0
            ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        
            // 0038e45ch: ADDIU R5, R0, 0x7
            ctx->SetS32(5, (int)(0 + 7));
        
            // 0038e460h: JAL l_003acb48
            ctx->SetU64(31, 3728472ul);
        
            // 0038e464h: ADDU R4, R16, R0
            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            // Called with R4 = the node and R5 = 7. Then +0xC is zeroed and +8 is set to 0x4F9570.
            sub_003ACB48(ctx, ram);
        
            // 0038e468h: LUI R3, 0x50
            ctx->SetS32(3, (int)((uint)(int)(short)80 << 16));
        
            // 0038e46ch: SW R0, 0xc(R16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x0000000c), (uint)(ctx->GetU32(0)));
        
            // 0038e470h: ADDIU R3, R3, -0x6a90
            ctx->SetS32(3, (int)(ctx->GetS32(3) + -27280));
        
            // 0038e474h: ADDU R2, R16, R0
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        
            // 0038e478h: SW R3, 8(R16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), (uint)(ctx->GetU32(3)));
            }
        
            // 0038e47ch: LQ.128 VF16, 0x10(R29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        
            // 0038e480h: LD R31, 0(R29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        
            // 0038e484h: JR R31
            // 0038e48ch: ADDIU R29, R29, 0x20 [Delay slot]
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            // R29 is back to its value on entry, and R2 holds the node.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>
        /// This is the pool pattern where the value stored into the node's +0xC is |word at +0x64
        /// of R4| × 60, keeping the low 32 bits. So -3 gives 180. Negating 0x80000000 wraps back to
        /// itself, so that input gives 0x80000000 × 60 truncated, which is 0.
        /// </summary>
        public static unsafe void sub_0038E480(CpuContext* ctx, byte* ram)
        {
            // The argument is 0x38E480 in decimal. A true result returns with no state changed.
            if (RuntimeDispatcher.CheckEntry(3728512u, ctx, ram)) return;
        
            // 0038e480h: ADDIU R29, R29, 0xffd0
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        
            // 0038e484h: LUI R7, 0x4a
            ctx->SetS32(7, (int)((uint)(int)(short)74 << 16));
        
            // 0038e488h: SQ.128 VF16, 0x20(R29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        
            // 0038e48ch: ADDIU R3, R0, 0x3c
            ctx->SetS32(3, (int)(0 + 60));
        
            // 0038e490h: SQ.128 VF17, 0x10(R29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        
            // 0038e494h: SD R31, 0(R29)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        
            // 0038e498h: LW R16, -0x9dc(R7)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 0xfffff624)));
        
            // 0038e49ch: LW R2, 0x64(R4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x00000064)));
        
            // 0038e4a0h: BGEZ R2, l_0038e4a8
            if (ctx->GetS64(2) < 0L) {
            
            // 0038e4a4h: SUBU R2, R0, R2
            ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
            }
            
            // 0038e4ach: BEQ R16, R0, l_0038e518
            bool c = ctx->GetU64(16) == ctx->GetU64(0);
            
            // 0038e4a8h: MULT R17, R2, R3
            long b = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            // The multiply sits in the branch delay slot, so it runs on both paths. LO and HI
            // receive the sign-extended low and high halves of the full 64-bit product.
            ctx->LO = (ulong)(int)b;
            ctx->HI = (ulong)(int)(b >> 32);
            // R17 keeps only the low 32 bits, matching LO. For example 3 × 60 = 180.
            ctx->SetS32(17, (int)b);
            // The pool is non-empty. The node is popped, bit 4 is set and it is appended when
            // count < capacity; R17 was computed before R4 is reused as the link.
            if (!c) {
            
            // 0038e4b4h: LW R2, 0(R16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
            
            // 0038e4b8h: LUI R3, 0x4a
            ctx->SetS32(3, (int)((uint)(int)(short)74 << 16));
            
            // 0038e4bch: LW R4, 0xc(R16)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x0000000c)));
            
            // 0038e4c0h: LW R5, -0x208c(R3)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0xffffdf74)));
            
            // 0038e4c4h: ORI R6, R2, 0x4
            ctx->SetU64(6, ctx->GetU64(2) | 0x0000000000000004);
            
            // 0038e4c8h: SW R4, -0x9dc(R7)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 0xfffff624), (uint)(ctx->GetU32(4)));
            
            // 0038e4cch: SW R6, 0(R16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), (uint)(ctx->GetU32(6)));
            
            // 0038e4d0h: LW R4, 4(R5)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000004)));
            
            // 0038e4d4h: LW R2, 0(R5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
            
            // 0038e4d8h: SLT R2, R4, R2
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
            
            // 0038e4dch: BNE R2, R0, l_0038e4fc
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            
            // 0038e4fch: LW R2, 8(R5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000008)));
            
            // 0038e500h: SLL R3, R4, 2
            ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
            
            // 0038e504h: ADDIU R4, R4, 0x1
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
            
            // 0038e508h: ADDU R3, R3, R2
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            
            // 0038e50ch: SW R16, 0(R3)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0), (uint)(ctx->GetU32(16)));
            
            // 0038e514h: SW R4, 4(R5)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000004), (uint)(ctx->GetU32(4)));
            } else {
            // The list is full, so -5 clears flag bit 4 and the node is not queued.
            ctx->SetS32(2, -5);
            
            // 0038e4e8h: AND R2, R6, R2
            ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
            
            // 0038e4f4h: SW R2, 0(R16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), (uint)(ctx->GetU32(2)));
            }
            
            // 0038e518h: SW R17, 0xc(R16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x0000000c), (uint)(ctx->GetU32(17)));
            
            // 0038e520h: ADDU R2, R16, R0
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            } else {
        
            // 0038e524h: LUI R2, 0x53
            ctx->SetS32(2, (int)((uint)(int)(short)83 << 16));
        
            // 0038e528h: ADDIU R5, R0, 0x10
            ctx->SetS32(5, (int)(0 + 16));
        
            // 0038e52ch: JAL l_003ad6b8
            ctx->SetU64(31, 3728672ul);
        
            // 0038e530h: LW R4, -0x66e8(R2)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xffff9918)));
            // The pool is empty. R4 is the word at 0x529918 and R5 = 16, and R2 comes back as the
            // node.
            sub_003AD6B8(ctx, ram);
        
            // 0038e534h: ADDU R16, R2, R0
            ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        
            // 0038e538h: ADDIU R5, R0, 0x7
            ctx->SetS32(5, (int)(0 + 7));
        
            // 0038e53ch: JAL l_003acb48
            ctx->SetU64(31, 3728688ul);
        
            // 0038e540h: ADDU R4, R16, R0
            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            // Called with R4 = the node and R5 = 7. R17 survives this call only if the callee
            // leaves it alone, because the +0xC write below uses it.
            sub_003ACB48(ctx, ram);
        
            // 0038e544h: LUI R3, 0x50
            ctx->SetS32(3, (int)((uint)(int)(short)80 << 16));
        
            // 0038e548h: SW R17, 0xc(R16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x0000000c), (uint)(ctx->GetU32(17)));
        
            // 0038e54ch: ADDIU R3, R3, -0x6a90
            ctx->SetS32(3, (int)(ctx->GetS32(3) + -27280));
        
            // 0038e550h: ADDU R2, R16, R0
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        
            // 0038e554h: SW R3, 8(R16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), (uint)(ctx->GetU32(3)));
            }
        
            // 0038e558h: LQ.128 VF17, 0x10(R29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        
            // 0038e55ch: LQ.128 VF16, 0x20(R29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        
            // 0038e560h: LD R31, 0(R29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        
            // 0038e564h: JR R31
            // 0038e570h: ADDIU R29, R29, 0x30 [Delay slot]
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            // R29 is already restored by 48, and R2 holds the node.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>
        /// This does the same as sub_0038E230, but the +0xC value comes from offset 0x54 of the R4
        /// object.
        /// </summary>
        public static unsafe void sub_0038E558(CpuContext* ctx, byte* ram)
        {
            // The argument is 0x38E558 in decimal. A true result skips the body.
            if (RuntimeDispatcher.CheckEntry(3728728u, ctx, ram)) return;
        
            // 0038e558h: ADDIU R29, R29, 0xffd0
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        
            // 0038e55ch: LUI R7, 0x4a
            ctx->SetS32(7, (int)((uint)(int)(short)74 << 16));
        
            // 0038e560h: SQ.128 VF16, 0x20(R29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        
            // 0038e564h: SD R31, 0(R29)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        
            // 0038e568h: SQ.128 VF17, 0x10(R29)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        
            // 0038e56ch: LW R16, -0x9dc(R7)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 0xfffff624)));
        
            // 0038e570h: BEQ R16, R0, l_0038e5dc
            bool b = ctx->GetU64(16) == ctx->GetU64(0);
        
            // 0038e574h: LW R17, 0x54(R4)
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x00000054)));
            // The +0x54 load runs in the delay slot, so it happens on both paths and before R4 is
            // reused. The node is popped, flagged and appended while count < capacity.
            if (!b) {
            
            // 0038e578h: LW R2, 0(R16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
            
            // 0038e57ch: LUI R3, 0x4a
            ctx->SetS32(3, (int)((uint)(int)(short)74 << 16));
            
            // 0038e580h: LW R4, 0xc(R16)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x0000000c)));
            
            // 0038e584h: LW R5, -0x208c(R3)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0xffffdf74)));
            
            // 0038e588h: ORI R6, R2, 0x4
            ctx->SetU64(6, ctx->GetU64(2) | 0x0000000000000004);
            
            // 0038e58ch: SW R4, -0x9dc(R7)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 0xfffff624), (uint)(ctx->GetU32(4)));
            
            // 0038e590h: SW R6, 0(R16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), (uint)(ctx->GetU32(6)));
            
            // 0038e594h: LW R4, 4(R5)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000004)));
            
            // 0038e598h: LW R2, 0(R5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
            
            // 0038e59ch: SLT R2, R4, R2
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
            
            // 0038e5a0h: BNE R2, R0, l_0038e5c0
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            
            // 0038e5c0h: LW R2, 8(R5)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000008)));
            
            // 0038e5c4h: SLL R3, R4, 2
            ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
            
            // 0038e5c8h: ADDIU R4, R4, 0x1
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
            
            // 0038e5cch: ADDU R3, R3, R2
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            
            // 0038e5d0h: SW R16, 0(R3)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0), (uint)(ctx->GetU32(16)));
            
            // 0038e5d8h: SW R4, 4(R5)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000004), (uint)(ctx->GetU32(4)));
            } else {
            // The list is full: bit 4 is cleared again with -5 and the node stays unqueued.
            ctx->SetS32(2, -5);
            
            // 0038e5ach: AND R2, R6, R2
            ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
            
            // 0038e5b8h: SW R2, 0(R16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), (uint)(ctx->GetU32(2)));
            }
            
            // 0038e5dch: SW R17, 0xc(R16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x0000000c), (uint)(ctx->GetU32(17)));
            
            // 0038e5e4h: ADDU R2, R16, R0
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            } else {
        
            // 0038e5e8h: LUI R2, 0x53
            ctx->SetS32(2, (int)((uint)(int)(short)83 << 16));
        
            // 0038e5ech: ADDIU R5, R0, 0x10
            ctx->SetS32(5, (int)(0 + 16));
        
            // 0038e5f0h: JAL l_003ad6b8
            ctx->SetU64(31, 3728872ul);
        
            // 0038e5f4h: LW R4, -0x66e8(R2)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xffff9918)));
            // The pool is empty. R4 is the word at 0x529918 and R5 = 16, and R2 is taken as the
            // node.
            sub_003AD6B8(ctx, ram);
        
            // 0038e5f8h: ADDU R16, R2, R0
            ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        
            // 0038e5fch: ADDIU R5, R0, 0x7
            ctx->SetS32(5, (int)(0 + 7));
        
            // 0038e600h: JAL l_003acb48
            ctx->SetU64(31, 3728888ul);
        
            // 0038e604h: ADDU R4, R16, R0
            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            // Called with R4 = the node and R5 = 7. The new node then gets R17 at +0xC and
            // 0x4F9570 at +8.
            sub_003ACB48(ctx, ram);
        
            // 0038e608h: LUI R3, 0x50
            ctx->SetS32(3, (int)((uint)(int)(short)80 << 16));
        
            // 0038e60ch: SW R17, 0xc(R16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x0000000c), (uint)(ctx->GetU32(17)));
        
            // 0038e610h: ADDIU R3, R3, -0x6a90
            ctx->SetS32(3, (int)(ctx->GetS32(3) + -27280));
        
            // 0038e614h: ADDU R2, R16, R0
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        
            // 0038e618h: SW R3, 8(R16)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), (uint)(ctx->GetU32(3)));
            }
        
            // 0038e61ch: LQ.128 VF17, 0x10(R29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        
            // 0038e620h: LQ.128 VF16, 0x20(R29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        
            // 0038e624h: LD R31, 0(R29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        
            // 0038e628h: JR R31
            // 0038e634h: ADDIU R29, R29, 0x30 [Delay slot]
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            // The delay slot has restored R29, and R2 holds the node.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
