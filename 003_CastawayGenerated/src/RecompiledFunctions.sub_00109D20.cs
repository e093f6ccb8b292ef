/*
 * Runs one update step for the object whose address arrives in register 4, using emulated
 * registers in ctx and emulated memory in ram. It edits flag bits in the words at offsets 1708 and
 * 1712, and while the state word at 464 is 3 it advances a float accumulator at 468. It then picks
 * an action code, from the byte at 1638 when flag 0x100000 is set and from state 464 otherwise.
 * The code goes to sub_001C0238, whose outputs in the stack frame drive sub_0040D9C0,
 * sub_0040DE70, sub_003F19B0 and sub_00120F60 and update the word at 188. Registers 16 to 19 and
 * 31 are saved in a 128-byte frame and restored before OnReturn, except where an unlisted
 * jump-table target leaves through JumpIndirect.
 */
namespace Castaway.Generated;

using Castaway.Core;
using System.Runtime.Intrinsics;

public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// Register 0 reads as zero throughout, so "x + register 0" is a plain copy and a write of
    /// register 0 stores zero; call arguments go in registers 4 to 8 and results come back in
    /// register 2.
    /// </summary>
    public static void sub_00109D20(CpuContext* ctx, byte* ram) {
        // When the dispatcher reports that it handled this entry address, nothing below runs, not
        // even the stack adjustment, so ctx and ram are left as the dispatcher made them.
        if (RuntimeDispatcher.CheckEntry(0x00109D20u, ctx, ram)) return;
        bool _cond;
        uint _jumpTarget;
        // Register 29 acts as the stack pointer. The 128-byte frame stores registers 16 to 19 at
        // offsets 112, 96, 80 and 64 and register 31 at 48. Offsets 0 to 32 are out-slots that
        // callees fill. L30 restores everything and adds the 128 back.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        ctx->SetS32(5, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        // Register 16 holds the object address for the rest of the method, because it survives
        // calls; every field offset below (144, 148, 188, 464, 1708 and so on) is relative to it.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // The word at sp+20 starts at zero before any call can fill it. It is later passed as the
        // last pointer argument of sub_001C0238 and read back as the third argument of
        // sub_00120F60.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
        ctx->SetU64(31, 1088852ul);
        // Register 17 gets the sign-extended 16-bit value at offset 1352 of the block that the
        // word at 144 points to. It sits in a saved register so it survives sub_00348DA0 and can
        // be compared with the word at 464 further down.
        ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 1352u));
        // The arguments are register 4 = the word at 148, loaded before register 17, and register
        // 5 = 1.
        sub_00348DA0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
        // -65536 is 0xFFFF0000 and OR 57343 (0xDFFF) gives 0xFFFFDFFF, so the AND below clears
        // only bit 0x2000 of the flag word at 1708 and keeps all other bits.
        ctx->SetS32(2, -65536);
        ctx->SetU64(2, ctx->GetU64(2) | 57343ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 460u));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        // The indirect call at 47 is skipped only when the word at 460 is nonzero and the word at
        // 464 equals the value saved in register 17; both other cases reach the call.
        _cond = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(3));
        if (!_cond) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 464u));
            if (ctx->GetU64(2) == ctx->GetU64(17)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1712u));
                goto L0;
            }
        }
        // The object's first word points to a table. Offset 272 holds a signed 16-bit adjustment
        // and 276 holds a target address. The adjustment is added to the object address to form
        // register 4 before the dispatcher calls the target. The same pattern recurs with offsets
        // 480/484 and 488/492.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(5, 1);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 272u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 276u));
        _jumpTarget = ctx->GetU32(3);
        ctx->SetU64(31, 1088916ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_jumpTarget, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1712u));
    L0:
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
        } else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 480u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 484u));
            _jumpTarget = ctx->GetU32(3);
            ctx->SetU64(31, 1088952ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_jumpTarget, ctx, ram);
            {
                // The flag is always 1, so the statement above it always runs and the jump is
                // always taken; this pairing recurs across the method and each time makes the
                // assignment happen just before the jump.
                int __delay181760 = 1;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                if (__delay181760 != 0) goto L3;
            }
        }
        // Register 2 holds the word at 1708 here. When bit 0x1000 is clear, all of this block is
        // skipped and control reaches L2; register 5 = 256 is the argument for the sub_003F3B20
        // call at 74.
        ctx->SetU64(2, ctx->GetU64(2) & 4096ul);
        _cond = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, 256);
        if (!_cond) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
            ctx->SetU64(31, 1088984ul);
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            // sub_003F3B20 gets register 4 = the word at 148 plus 924 and register 5 = 256. A zero
            // result jumps to L3 with register 3 already reloaded from offset 144, bypassing L2.
            sub_003F3B20(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                goto L3;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1712u));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            _cond = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 6 gets the stack pointer as the first out-slot for sub_001C0238. The callee
            // receives the word at 144, the byte at 1640, and pointers at sp and sp|4, and the
            // code reads back the word at sp.
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            if (!_cond) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1640u));
                ctx->SetU64(31, 1089024ul);
                ctx->SetU64(7, ctx->GetU64(29) | 4ul);
                sub_001C0238(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(2, 5767168);
                // Register 17 is rebuilt as a fixed address (5767168 + 21856) in a saved register.
                // It is the first argument to sub_0040D9C0 and then to sub_0040DE70 or
                // sub_0040DD78, all with the word that the sp slot points to.
                ctx->SetS32(17, ctx->GetS32(2) + 21856);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(31, 1089048ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0040D9C0(ctx, ram);
                // A zero result from sub_0040D9C0 selects sub_0040DE70 and a nonzero one selects
                // sub_0040DD78. Both get register 6 = 1, and both paths load the word at 1712 into
                // register 5 before L1.
                _cond = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (!_cond) {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, 1089072ul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    sub_0040DE70(ctx, ram);
                    {
                        int __delay181784 = 1;
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1712u));
                        if (__delay181784 != 0) goto L1;
                    }
                    
                    
                }
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 1089096ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                sub_0040DD78(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1712u));
            L1:
                ctx->SetS32(3, -65536);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                ctx->SetS32(2, -65536);
                ctx->SetU64(3, ctx->GetU64(3) | 65534ul);
                ctx->SetU64(2, ctx->GetU64(2) | 61439ul);
                ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(3));
                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1712u, ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(4));
                {
                    int __delay181808 = 1;
                    // The byte at 1640, which went to sub_001C0238 as register 5, is zeroed on the
                    // way to L2.
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1640u, (byte)ctx->GetU32(0));
                    if (__delay181808 != 0) goto L2;
                }
                
            }
            // Reached when bit 0 of 1712 is clear. If bit 0x1000 of 1708 is set, the bit is
            // cleared and written back before sub_003F2828 runs, so the callee sees the updated
            // word.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
            ctx->SetU64(2, ctx->GetU64(5) & 4096ul);
            _cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, 4849664);
            if (!_cond) {
                ctx->SetS32(2, -65536);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                ctx->SetU64(2, ctx->GetU64(2) | 61439ul);
                ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
                // Float register 13 comes from a word at a fixed address, register 12 is zeroed,
                // and register 14 gets a fixed bit pattern built in register 1; these are float
                // arguments for sub_003F2828 with register 4 = the word at 148 plus 924 and
                // register 5 = 256.
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 30880u));
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetS32(4, ctx->GetS32(4) + 924);
                ctx->SetS32(1, 1008926720);
                ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
                ctx->SetFpuBits(14, ctx->GetU32(1));
                ctx->SetS32(5, 256);
                ctx->SetU64(31, 1089212ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(2));
                sub_003F2828(ctx, ram);
            }
        }
    L2:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
    L3:
        ctx->SetS32(5, 33);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        // The state word at 464 is overwritten with the sign-extended 16-bit value at offset 1352
        // of the block at 144 before sub_003F3B20 is called with register 5 = 33; the call's
        // result is kept in register 19.
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1352u));
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        ctx->SetU64(31, 1089244ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 464u, ctx->GetU32(2));
        sub_003F3B20(ctx, ram);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 464u));
        ctx->SetS32(2, 3);
        // Only state 3 advances the accumulator; any other state loads the word at 1708 and
        // continues at L6.
        if (!(ctx->GetU64(3) == ctx->GetU64(2))) { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u)); }
        else {
            ctx->SetS32(2, 4849664);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 468u));
            // The address arithmetic is 32-bit unsigned, so adding 4294966724 wraps to 4849664 -
            // 572; the float read there is the step added to the accumulator at 468.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
            ctx->SetS32(3, 4849664);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 31000u));
            // Register 0 becomes the sum, and the test is whether the threshold in float register
            // 1 is below it. The sum is stored back to 468 in either case. A false test jumps to
            // L5.
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            _cond = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 468u, ctx->GetFpuBits(0));
            if (!_cond) {
                // Subtracting the step recovers the pre-step value, and the block below runs only
                // if that value was at or under the threshold. Example: 0.9 plus a step of 0.2
                // gives 1.1 against a threshold of 1.0, so it runs; on the next pass 1.3 minus 0.2
                // is 1.1, which is above 1.0, so it jumps to L6.
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
                if (!ctx->Cop1Condition) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                    goto L6;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1712u));
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                _cond = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(18, 1);
                if (!_cond) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                    // The 1712 bit-0 sequence from 82 to 130 repeats here, except that the
                    // sub_001C0238 out-slots are sp|8 and sp|12 and the word is read back from
                    // sp+8.
                    ctx->SetU64(6, ctx->GetU64(29) | 8ul);
                    ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1640u));
                    ctx->SetU64(31, 1089360ul);
                    ctx->SetU64(7, ctx->GetU64(29) | 12ul);
                    sub_001C0238(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    ctx->SetS32(2, 5767168);
                    ctx->SetS32(17, ctx->GetS32(2) + 21856);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(31, 1089384ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0040D9C0(ctx, ram);
                    _cond = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    if (!_cond) {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(6, 1);
                        ctx->SetU64(31, 1089408ul);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        sub_0040DE70(ctx, ram);
                        {
                            int __delay181836 = 1;
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1712u));
                            if (__delay181836 != 0) goto L4;
                        }
                        
                        
                    }
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, 1089432ul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    sub_0040DD78(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1712u));
                L4:
                    ctx->SetS32(3, -65536);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                    ctx->SetS32(2, -65536);
                    ctx->SetU64(3, ctx->GetU64(3) | 65534ul);
                    ctx->SetU64(2, ctx->GetU64(2) | 61439ul);
                    ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(3));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1712u, ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(4));
                    {
                        int __delay181860 = 1;
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1640u, (byte)ctx->GetU32(0));
                        if (__delay181860 != 0) goto L5;
                    }
                    
                }
                // This mirrors 135 to 153: when bit 0x1000 of 1708 is set, it is cleared before
                // sub_003F2828 is called with the same float arguments.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                ctx->SetU64(2, ctx->GetU64(5) & 4096ul);
                _cond = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, 4849664);
                if (!_cond) {
                    ctx->SetS32(2, -65536);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                    ctx->SetU64(2, ctx->GetU64(2) | 61439ul);
                    ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
                    ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 30880u));
                    ctx->SetFpuBits(12, ctx->GetU32(0));
                    ctx->SetS32(4, ctx->GetS32(4) + 924);
                    ctx->SetS32(1, 1008926720);
                    ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
                    ctx->SetFpuBits(14, ctx->GetU32(1));
                    ctx->SetS32(5, 256);
                    ctx->SetU64(31, 1089548ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(2));
                    sub_003F2828(ctx, ram);
                }
            }
        // Every route through the state-3 block reloads the word at 1708 into register 2 so that
        // L6 can test it.
        L5:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
        }
    L6:
        ctx->SetS32(3, 1048576);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1638u));
            // The byte minus 5, compared unsigned, accepts only bytes 5 to 15. For example, byte 7
            // gives index 2, while byte 3 gives -2, which as an unsigned value is far above 11 and
            // falls through to L13.
            ctx->SetS32(4, ctx->GetS32(2) + -5);
            ctx->SetU64(3, (uint)(ctx->GetU64(4) < 11ul ? 1 : 0));
            _cond = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 4849664);
            if (!_cond) {
                // The table address is 4849664 + 29808 + index * 4. For index 2, the entry read is
                // at base + 8.
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 29808);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // The 32-bit table entry is matched against the seven known targets. Any other
                // value leaves through JumpIndirect and returns immediately, without restoring the
                // saved registers.
                switch (ctx->GetU32(4)) {
                    case 1089612u: goto L7;
                    case 1089632u: goto L8;
                    case 1089652u: goto L9;
                    case 1089672u: goto L10;
                    case 1089692u: goto L11;
                    case 1089712u: goto L12;
                    case 1089732u: goto L13;
                    default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
                }
                
            // L7 to L12 each call sub_001210E8 with the object and one code in register 5 (60, 58,
            // 62, 63, 64 or 61). Each then sets register 18 to sp+16 and jumps to L14.
            L7:
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1089624ul);
                ctx->SetS32(5, 60);
                sub_001210E8(ctx, ram);
                {
                    int __delay181991 = 1;
                    ctx->SetS32(18, ctx->GetS32(29) + 16);
                    if (__delay181991 != 0) goto L14;
                }
                
            L8:
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1089644ul);
                ctx->SetS32(5, 58);
                sub_001210E8(ctx, ram);
                {
                    int __delay181999 = 1;
                    ctx->SetS32(18, ctx->GetS32(29) + 16);
                    if (__delay181999 != 0) goto L14;
                }
                
            L9:
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1089664ul);
                ctx->SetS32(5, 62);
                sub_001210E8(ctx, ram);
                {
                    int __delay182007 = 1;
                    ctx->SetS32(18, ctx->GetS32(29) + 16);
                    if (__delay182007 != 0) goto L14;
                }
                
            L10:
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1089684ul);
                ctx->SetS32(5, 63);
                sub_001210E8(ctx, ram);
                {
                    int __delay182015 = 1;
                    ctx->SetS32(18, ctx->GetS32(29) + 16);
                    if (__delay182015 != 0) goto L14;
                }
                
            L11:
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1089704ul);
                ctx->SetS32(5, 64);
                sub_001210E8(ctx, ram);
                {
                    int __delay182023 = 1;
                    ctx->SetS32(18, ctx->GetS32(29) + 16);
                    if (__delay182023 != 0) goto L14;
                }
                
            L12:
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1089724ul);
                ctx->SetS32(5, 61);
                sub_001210E8(ctx, ram);
                {
                    int __delay182031 = 1;
                    ctx->SetS32(18, ctx->GetS32(29) + 16);
                    if (__delay182031 != 0) goto L14;
                }
                
            }
            
        // L13 is reached from the table or from the failed range check and passes code 3. Its
        // sub_001210E8 result is left in register 2 for L14.
        L13:
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1089744ul);
            ctx->SetS32(5, 3);
            sub_001210E8(ctx, ram);
            ctx->SetS32(18, ctx->GetS32(29) + 16);
        L14:
            
            
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(7, ctx->GetS32(29) + 20);
            ctx->SetU64(31, 1089772ul);
            ctx->SetS32(17, 1048576);
            sub_001C0238(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(17));
            _cond = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            // When 0x100000 is set, a zero word at 188 goes straight to L15. A value equal to the
            // word that sp+16 points to goes to L16 without changes. Any other value is passed to
            // sub_0040DE70 with register 6 = 1 before the flag and the word are cleared.
            if (!_cond) {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188u));
                _cond = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(19, 5767168);
                if (_cond) goto L15;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                _cond = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                if (_cond) goto L16;
                _cond = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(19) + 21856);
                if (!_cond) {
                    ctx->SetU64(31, 1089832ul);
                    ctx->SetS32(6, 1);
                    sub_0040DE70(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                    // -1114112 is 0xFFEF0000, and OR 0xFFFF gives 0xFFEFFFFF, so the AND clears
                    // only bit 0x100000. The word at 188 is zeroed alongside it.
                    ctx->SetS32(2, -1114112);
                    ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 188u, ctx->GetU32(0));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(3));
                }
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 1089868ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_0011F398 gets the object and the sp+16 slot address. The slot's word is then
                // reloaded, because the callee may have changed it.
                sub_0011F398(ctx, ram);
                {
                    int __delay182083 = 1;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    if (__delay182083 != 0) goto L16;
                }
                
                
            }
            // When 0x100000 is clear, register 19 is set to 5767168 so that L16 forms the same
            // address as the other paths. After sub_004128A0, the word that sp+16 points to is
            // saved at 188 and bit 0x100000 is set in 1708.
            ctx->SetS32(2, 5767168);
            ctx->SetS32(4, ctx->GetS32(2) + 21856);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 1089896ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            sub_004128A0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 188u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(2));
        L15:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        L16:
            ctx->SetS32(4, ctx->GetS32(19) + 21856);
            ctx->SetU64(31, 1089936ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            sub_0040D9C0(ctx, ram);
            // A zero result from sub_0040D9C0 exits through L29 with no further changes.
            _cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, 134217728);
            if (_cond) goto L29;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(4, 65536);
            // Bits 0x8000000 and 0x10000 are set in 1708, the sp+16 word is recorded at 384, and
            // the words at 372 and 380 are zeroed.
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 384u, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(2));
            ctx->SetS32(5, ctx->GetS32(5) + 924);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 372u, ctx->GetU32(0));
            ctx->SetS32(2, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 380u, ctx->GetU32(0));
            // Register 5 is the word at 148 plus 924. Its word at +8 is an index, and -1 yields 0.
            // Otherwise the code reads the word at +56 of entry index * 208 in the array whose
            // address is at +76. For example, index 3 reads at array + 624 + 56.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            _cond = ctx->GetU64(4) == ctx->GetU64(2);
            ctx->SetS32(2, 208);
            if (!_cond) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 76u));
                {
                    // The full 64-bit product is split into sign-extended low and high halves in
                    // LO and HI; only LO is used, so the index * 208 offset is taken modulo 2^32.
                    var __p = (long)(ctx->GetS32(4)) * (long)(ctx->GetS32(2));
                    ctx->LO = (ulong)(int)__p;
                    ctx->HI = (ulong)(int)(__p >> 32);
                }
                ctx->SetS32(2, (int)(ctx->LO));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                int __delay182208 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
                if (__delay182208 != 0) goto L17;
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            
        L17:
            ctx->SetU64(2, ctx->GetU64(2) & 12ul);
            _cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            if (!_cond) {
                ctx->SetS32(3, 4849664);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                ctx->SetS32(5, 1);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(7, -1);
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 30896u));
                ctx->SetS32(4, ctx->GetS32(4) + 924);
                ctx->SetU64(31, 1090076ul);
                ctx->SetS32(8, ctx->GetS32(29) + 24);
                sub_003F19B0(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 1090096ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_00120F60 gets the object, the sub_003F19B0 result (kept in register 17), and
                // the word at sp+20.
                sub_00120F60(ctx, ram);
                // Any old nonzero value at 1720 is passed to sub_00403C28 and then zeroed. After
                // that, the value that sub_003F19B0 wrote to sp+24 becomes the new word at 1720.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1720u));
                _cond = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, 4849664);
                if (!_cond) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                    ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30928u));
                    ctx->SetFpuBits(12, ctx->GetU32(0));
                    ctx->SetS32(1, 1008926720);
                    ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
                    ctx->SetFpuBits(14, ctx->GetU32(1));
                    ctx->SetU64(31, 1090140ul);
                    ctx->SetS32(4, ctx->GetS32(4) + 924);
                    sub_00403C28(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1720u, ctx->GetU32(0));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                {
                    int __delay182284 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1720u, ctx->GetU32(2));
                    if (__delay182284 != 0) goto L18;
                }
                
            }
            // In this setup, register 8 is zero, so no out-slot is given, float register 12 gets a
            // fixed bit pattern, and the word at 1720 is left unchanged.
            ctx->SetS32(5, 1);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
            ctx->SetS32(7, -1);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(1, -1082130432);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(31, 1090192ul);
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            sub_003F19B0(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1090212ul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00120F60(ctx, ram);
        L18:
            
            _cond = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (!_cond) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 424u));
                ctx->SetU64(31, 1090236ul);
                ctx->SetS32(4, ctx->GetS32(4) + 924);
                sub_00403F40(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
                ctx->SetS32(2, -1101266944);
                ctx->SetU64(2, ctx->GetU64(2) | 38641ul);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                if (!(ctx->GetU64(3) == ctx->GetU64(2))) { Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 17u, (byte)ctx->GetU32(0)); }
            }
            // If bit 0x100000 of 1708 is clear, the method exits; if the word at 188 is zero, it
            // exits through L29. Otherwise L28 runs sub_0040DE70 on the 188 value and clears both.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
            ctx->SetS32(3, 1048576);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
                goto L30;
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188u));
            _cond = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(19) + 21856);
            if (_cond) goto L29;
            {
                int __delay182366 = 1;
                ctx->SetS32(6, 1);
                if (__delay182366 != 0) goto L28;
            }
            
        }
        // Bit 0x100000 was clear. Continuing needs either a nonzero sub_003F3B20 result (register
        // 19) or a threshold crossing (register 18 = 1); otherwise the method exits through L30
        // after restoring register 16.
        if (!(ctx->GetU64(19) == ctx->GetU64(0))) { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 464u)); }
        else {
            if (ctx->GetU64(18) == ctx->GetU64(0)) {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
                goto L30;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 464u));
        }
        // The index is the state at 464 plus 1, accepted only when below 6 unsigned, which means
        // states -1 to 4. For example, state 2 reads the table entry at 4849664 + 29856 + 12.
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetU64(2, (uint)(ctx->GetU64(3) < 6ul ? 1 : 0));
        _cond = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 18 = -1 means no action code. It stays -1 for out-of-range states and for the
        // table target that lands directly on L24, and L25 then exits.
        ctx->SetS32(18, -1);
        if (!_cond) {
            ctx->SetS32(2, 4849664);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + 29856);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            switch (ctx->GetU32(4)) {
                case 1090364u: goto L19;
                case 1090416u: goto L20;
                case 1090428u: goto L21;
                case 1090440u: goto L22;
                case 1090536u: goto L23;
                case 1090544u: goto L24;
                default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
            }
            
        // L19 stores the result of the 488/492 method as the action code, then calls the 480/484
        // method and zeroes the accumulator at 468.
        L19:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 488u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 492u));
            _jumpTarget = ctx->GetU32(2);
            ctx->SetU64(31, 1090384ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_jumpTarget, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 480u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 484u));
            _jumpTarget = ctx->GetU32(2);
            ctx->SetU64(31, 1090408ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_jumpTarget, ctx, ram);
            {
                int __delay182429 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 468u, ctx->GetU32(0));
                if (__delay182429 != 0) goto L24;
            }
            
        L20:
            ctx->SetS32(18, 1);
            {
                int __delay182435 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 468u, ctx->GetU32(0));
                if (__delay182435 != 0) goto L24;
            }
            
        L21:
            ctx->SetS32(18, 2);
            {
                int __delay182441 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 468u, ctx->GetU32(0));
                if (__delay182441 != 0) goto L24;
            }
            
        // L22 sets code 66 only when the fixed threshold is below the accumulator at 468.
        // Otherwise a zero register 19 exits with code -1, and a nonzero one takes the code from
        // the 488/492 method as in L19.
        L22:
            ctx->SetS32(2, 4849664);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 468u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 31000u));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            if (ctx->Cop1Condition) {
                {
                    int __delay182467 = 1;
                    ctx->SetS32(18, 66);
                    if (__delay182467 != 0) goto L24;
                }
                
            }
            _cond = ctx->GetU64(19) == ctx->GetU64(0);
            ctx->SetS32(2, -1);
            if (_cond) goto L25;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 488u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 492u));
            _jumpTarget = ctx->GetU32(2);
            ctx->SetU64(31, 1090504ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_jumpTarget, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 480u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 484u));
            _jumpTarget = ctx->GetU32(2);
            ctx->SetU64(31, 1090528ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_jumpTarget, ctx, ram);
            {
                int __delay182514 = 1;
                ctx->SetS32(2, -1);
                if (__delay182514 != 0) goto L25;
            }
            
        // L23 zeroes the accumulator and sets code 77, then falls into L24.
        L23:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 468u, ctx->GetU32(0));
            ctx->SetS32(18, 77);
        }
    L24:
        
        ctx->SetS32(2, -1);
    L25:
        
        if (ctx->GetU64(18) == ctx->GetU64(2)) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            goto L30;
        }
        // When the byte at 1638 is nonzero, sub_0010A7B0 runs with the object and sp+20. If
        // 0x100000 is set, a zero result from sub_0040D9C0 on the word at 188 then ends the
        // method.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1638u));
        _cond = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(17, ctx->GetS32(29) + 20);
        if (!_cond) {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1090580ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0010A7B0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
            ctx->SetS32(3, 1048576);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            _cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5767168);
            if (!_cond) {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188u));
                ctx->SetU64(31, 1090612ul);
                ctx->SetS32(4, ctx->GetS32(4) + 21856);
                sub_0040D9C0(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
                    goto L30;
                }
            }
        }
        // The action code goes to sub_001C0238 with out-slots at sp+28 and sp+20. The steps from
        // here to L27 mirror 439 to L18, with sp+28 and sp+32 in place of sp+16 and sp+24, but
        // without setting bit 0x8000000 up front.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(29) + 28);
        ctx->SetU64(31, 1090640ul);
        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001C0238(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
        ctx->SetS32(4, 65536);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
        ctx->SetS32(6, -1);
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 384u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(3));
        ctx->SetS32(5, ctx->GetS32(2) + 924);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 372u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 380u, ctx->GetU32(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        _cond = ctx->GetU64(4) == ctx->GetU64(6);
        ctx->SetS32(2, 208);
        if (!_cond) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 76u));
            {
                var __p = (long)(ctx->GetS32(4)) * (long)(ctx->GetS32(2));
                ctx->LO = (ulong)(int)__p;
                ctx->HI = (ulong)(int)(__p >> 32);
            }
            ctx->SetS32(2, (int)(ctx->LO));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            int __delay182661 = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
            if (__delay182661 != 0) goto L26;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        
    L26:
        
        ctx->SetU64(2, ctx->GetU64(2) & 12ul);
        _cond = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
        if (!_cond) {
            ctx->SetS32(3, 4849664);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
            ctx->SetS32(5, 1);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(7, -1);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 30896u));
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            ctx->SetU64(31, 1090768ul);
            ctx->SetS32(8, ctx->GetS32(29) + 32);
            sub_003F19B0(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1090788ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00120F60(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1720u));
            _cond = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(2, 4849664);
            if (!_cond) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30928u));
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetS32(1, 1008926720);
                ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
                ctx->SetFpuBits(14, ctx->GetU32(1));
                ctx->SetU64(31, 1090832ul);
                ctx->SetS32(4, ctx->GetS32(4) + 924);
                sub_00403C28(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1720u, ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            {
                int __delay182747 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1720u, ctx->GetU32(2));
                if (__delay182747 != 0) goto L27;
            }
            
        }
        ctx->SetS32(5, 1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
        ctx->SetS32(7, -1);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(1, -1082130432);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetU64(31, 1090884ul);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        sub_003F19B0(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 1090904ul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00120F60(ctx, ram);
    L27:
        
        _cond = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        if (!_cond) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 424u));
            ctx->SetU64(31, 1090928ul);
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            sub_00403F40(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
            ctx->SetS32(2, -1101266944);
            ctx->SetU64(2, ctx->GetU64(2) | 38641ul);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
            if (!(ctx->GetU64(3) == ctx->GetU64(2))) { Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 17u, (byte)ctx->GetU32(0)); }
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
        ctx->SetS32(6, 1048576);
        ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(6));
        _cond = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
        if (_cond) goto L29;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // Bit 0x8000000 is set in 1708 only when the word at 188 equals the word that sp+28 points
        // to. The word is then reloaded so that the test at 830 sees it.
        if (!(ctx->GetU64(4) == ctx->GetU64(3))) { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u)); }
        else {
            ctx->SetS32(2, 134217728);
            ctx->SetU64(2, ctx->GetU64(5) | ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
        }
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            goto L30;
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188u));
        _cond = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(4, 5767168);
        if (_cond) goto L29;
        ctx->SetS32(6, 1);
        ctx->SetS32(4, ctx->GetS32(4) + 21856);
    // L28 expects register 4 = the fixed address, register 5 = the old word at 188, and register 6
    // = 1. It then clears bit 0x100000 and zeroes the word at 188, using the same mask as at 399.
    L28:
        ctx->SetU64(31, 1091044ul);
        sub_0040DE70(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
        ctx->SetS32(2, -1114112);
        ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 188u, ctx->GetU32(0));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(3));
    L29:
        
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
    L30:
        
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        // The frame is released, and the dispatcher receives the register 31 value that was saved
        // at entry, not the values loaded before each call.
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
