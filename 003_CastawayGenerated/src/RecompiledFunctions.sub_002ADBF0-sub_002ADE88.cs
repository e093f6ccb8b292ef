/*
 * Two routines run guest code against the CpuContext register file and the ram buffer. Each keeps
 * a stack frame in guest memory at register 29, saves the registers it uses and the return address
 * from register 31, and ends through RuntimeDispatcher.OnReturn. The first routine takes an object
 * address and a second value. It gets a work area from sub_00344028, tests the second value
 * against a run of entries with sub_0047C808, and on a zero result adds a looked-up word through
 * sub_003DFCA0. It then builds a sized copy of the work area and leaves it in register 2. The
 * second routine reads fields of its argument object (offsets 140, 636 and 640) and of a global
 * block, and picks among sub_002BED78, sub_002BEDE0, sub_002E3BA8, sub_002ADFC0 and sub_00279D38
 * by those values. Register 0 is read as zero throughout, so adding it is a plain copy.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function: sub_002ADBF0 at 0x002ADBF0
        public static unsafe void sub_002ADBF0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002ADBF0u, ctx, ram)) return; // patched
            // Opens a 64-byte frame: register 31 goes at sp+0, and registers 18, 17 and 16 go in
            // 128-bit slots at sp+16, +32 and +48. The epilogue reloads these same offsets, so the
            // two must change together.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            // Register 18 keeps the first argument, because register 4 is reused as the argument
            // of every call below.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            // sub_00344028 gets 8192 in register 4. Its result in register 2 becomes the work
            // area, which register 17 holds for the rest of the function.
            ctx->SetS32(4, 8192);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Before each call, register 31 gets the guest address just past the call site, the
            // same kind of value this function's own epilogue hands to OnReturn.
            ctx->SetU64(31, 0x002ADC14u);
            // Register 16 keeps the second argument; every sub_0047C808 call below gets it back as
            // register 5.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            sub_00344028(ctx, ram); // jal
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            // Stores a zero 16-bit value at the start of the work area before anything is added to
            // it through sub_003DFCA0.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), (ushort)ctx->GetU32(0));
            // First test: register 4 = 5046272 - 13024 = 5033248, and register 5 = the second
            // argument.
            ctx->SetS32(4, ctx->GetS32(4) + -13024);
            ctx->SetU64(31, 0x002ADC2Cu);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047C808(ctx, ram); // jal
            // A zero result takes the first branch. Register 4 is reset to 5046272 on both paths,
            // so each later entry is formed as a negative offset from it.
            var _cond = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            if (!_cond)
            {
                // Zero from the first test dispatches on the word at offset 140 of the first
                // argument. Register 2 is set to 2 first so that the next compare can use it.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140u));
                var _cond1 = !(ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(2, 2);
                // For value 0, register 5 = 5046272 - 12480 and register 4 = 5308416 + 19760 =
                // 5328176 go to sub_0034A8F8. Register 5 is then cleared and control goes to
                // _label_1 with the result still in register 2.
                if (!_cond1)
                {
                    ctx->SetS32(4, 5308416);
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(5, ctx->GetS32(5) + -12480);
                    ctx->SetU64(31, 0x002ADC54u);
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    sub_0034A8F8(ctx, ram); // jal
                    int _delay = 1;
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (_delay != 0) goto _label_1;
                }
                // Value 2 is compared against register 2. Register 2 is then set to 1 whatever the
                // outcome, ready for the last compare.
                var _cond2 = !(ctx->GetU64(4) == ctx->GetU64(2));
                ctx->SetS32(2, 1);
                if (!_cond2)
                {
                    ctx->SetS32(4, 5308416);
                    ctx->SetS32(5, 5046272);
                    // Value 2 uses entry offset -12456 and value 1 uses -12432.
                    ctx->SetS32(5, ctx->GetS32(5) + -12456);
                    ctx->SetU64(31, 0x002ADC78u);
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    sub_0034A8F8(ctx, ram); // jal
                    int _delay1 = 1;
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (_delay1 != 0) goto _label_1;
                }
                // Any value other than 0, 2 or 1 jumps straight to _label_3, which skips the add
                // but still builds the returned copy.
                var _cond3 = !(ctx->GetU64(4) == ctx->GetU64(2));
                ctx->SetS32(4, 5308416);
                if (_cond3) goto _label_3; else
                {
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(5, ctx->GetS32(5) + -12432);
                    ctx->SetU64(31, 0x002ADC98u);
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    sub_0034A8F8(ctx, ram); // jal
                    int _delay = 1;
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (_delay != 0) goto _label_1;
                }
            }
            else
            {
                // A nonzero first test tries the same second argument against 5046272 - 13008,
                // -12984 and so on up to -12840, each 24 apart, and stops at the first zero
                // result.
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002ADCACu);
                ctx->SetS32(4, ctx->GetS32(4) + -13008);
                sub_0047C808(ctx, ram); // jal
                var _cond4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 5046272);
                if (!_cond4)
                {
                    // A match sets register 4 = 5308416 and register 5 = 5046272 - 12408, then
                    // jumps to _label_0. Each later match does the same with its own register 5
                    // offset, for example -12392 for the second test.
                    ctx->SetS32(4, 5308416);
                    ctx->SetS32(5, 5046272);
                    int _delay = 1;
                    ctx->SetS32(5, ctx->GetS32(5) + -12408);
                    if (_delay != 0) goto _label_0;
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002ADCD0u);
                    ctx->SetS32(4, ctx->GetS32(4) + -12984);
                    sub_0047C808(ctx, ram); // jal
                    var _cond5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, 5046272);
                    if (!_cond5)
                    {
                        ctx->SetS32(4, 5308416);
                        ctx->SetS32(5, 5046272);
                        int _delay = 1;
                        ctx->SetS32(5, ctx->GetS32(5) + -12392);
                        if (_delay != 0) goto _label_0;
                    }
                    else
                    {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002ADCF4u);
                        ctx->SetS32(4, ctx->GetS32(4) + -12960);
                        sub_0047C808(ctx, ram); // jal
                        var _cond6 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, 5046272);
                        if (!_cond6)
                        {
                            ctx->SetS32(4, 5308416);
                            ctx->SetS32(5, 5046272);
                            int _delay = 1;
                            ctx->SetS32(5, ctx->GetS32(5) + -12368);
                            if (_delay != 0) goto _label_0;
                        }
                        else
                        {
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002ADD18u);
                            ctx->SetS32(4, ctx->GetS32(4) + -12936);
                            sub_0047C808(ctx, ram); // jal
                            var _cond7 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(4, 5046272);
                            if (!_cond7)
                            {
                                ctx->SetS32(4, 5308416);
                                ctx->SetS32(5, 5046272);
                                int _delay = 1;
                                ctx->SetS32(5, ctx->GetS32(5) + -12344);
                                if (_delay != 0) goto _label_0;
                            }
                            else
                            {
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x002ADD3Cu);
                                ctx->SetS32(4, ctx->GetS32(4) + -12912);
                                sub_0047C808(ctx, ram); // jal
                                var _cond8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(4, 5046272);
                                if (!_cond8)
                                {
                                    ctx->SetS32(4, 5308416);
                                    ctx->SetS32(5, 5046272);
                                    int _delay = 1;
                                    ctx->SetS32(5, ctx->GetS32(5) + -12320);
                                    if (_delay != 0) goto _label_0;
                                }
                                else
                                {
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x002ADD60u);
                                    ctx->SetS32(4, ctx->GetS32(4) + -12888);
                                    sub_0047C808(ctx, ram); // jal
                                    var _cond9 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetS32(4, 5046272);
                                    if (!_cond9)
                                    {
                                        ctx->SetS32(4, 5308416);
                                        ctx->SetS32(5, 5046272);
                                        int _delay = 1;
                                        ctx->SetS32(5, ctx->GetS32(5) + -12296);
                                        if (_delay != 0) goto _label_0;
                                    }
                                    else
                                    {
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x002ADD84u);
                                        ctx->SetS32(4, ctx->GetS32(4) + -12864);
                                        sub_0047C808(ctx, ram); // jal
                                        var _cond10 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetS32(4, 5046272);
                                        if (!_cond10)
                                        {
                                            ctx->SetS32(4, 5308416);
                                            ctx->SetS32(5, 5046272);
                                            int _delay = 1;
                                            ctx->SetS32(5, ctx->GetS32(5) + -12272);
                                            if (_delay != 0) goto _label_0;
                                        }
                                        else
                                        {
                                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x002ADDA8u);
                                            ctx->SetS32(4, ctx->GetS32(4) + -12840);
                                            sub_0047C808(ctx, ram); // jal
                                            var _cond11 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                            ctx->SetS32(4, 5046272);
                                            // If the eighth entry also gives nonzero, one more
                                            // test runs at _label_2. On zero, the code falls
                                            // through to _label_0 with register 5 = 5046272 -
                                            // 12256.
                                            if (_cond11) goto _label_2; else
                                            {
                                                ctx->SetS32(4, 5308416);
                                                ctx->SetS32(5, 5046272);
                                                ctx->SetS32(5, ctx->GetS32(5) + -12256);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Register 4 becomes 5308416 + 19760 and register 6 is zeroed, so sub_0034A810 gets
            // three argument registers, unlike the sub_0034A8F8 calls, which set only 4 and 5.
            _label_0:
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            ctx->SetU64(31, 0x002ADDC8u);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0034A810(ctx, ram); // jal
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // If the result in register 2 is nonzero, the word it points to becomes register 5;
            // otherwise register 5 stays zero. sub_003DFCA0 is called on the work area in both
            // cases.
            _label_1:
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(31, 0x002ADDDCu);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram); // jal
            goto _label_3;
            // Last test against 5046272 - 12808. Zero does a sub_0034A8F8 lookup with entry
            // 5046272 - 12232; nonzero goes straight to _label_3.
            _label_2:
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002ADDF0u);
            ctx->SetS32(4, ctx->GetS32(4) + -12808);
            sub_0047C808(ctx, ram); // jal
            var _cond12 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5308416);
            if (!_cond12)
            {
                ctx->SetS32(5, 5046272);
                ctx->SetS32(5, ctx->GetS32(5) + -12232);
                ctx->SetU64(31, 0x002ADE08u);
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                sub_0034A8F8(ctx, ram); // jal
                var _cond1 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (_cond1) ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // Unlike the _label_1 path, this path calls sub_003DFCA0 only when the fetched
                // word is nonzero.
                if (!(ctx->GetU64(5) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 0x002ADE24u);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003DFCA0(ctx, ram); // jal
                }
            }
            // All paths meet here. sub_003DFC40 and sub_002753B8 run on the work area, and the
            // result of the last sub_003DFC40 call sets the size of the copy.
            _label_3:
            ctx->SetU64(31, 0x002ADE2Cu);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram); // jal
            ctx->SetU64(31, 0x002ADE34u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002753B8(ctx, ram); // jal
            ctx->SetU64(31, 0x002ADE3Cu);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram); // jal
            ctx->SetU64(31, 0x002ADE44u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram); // jal
            // The size passed to sub_00344028 is (n + 1) shifted left by one, where n is that last
            // result; for example, n = 10 gives 22. The shift uses the low 32 bits of register 2.
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 0x002ADE50u);
            ctx->SetS32(4, (int)ctx->GetU32(2) << 1);
            sub_00344028(ctx, ram); // jal
            // Register 16 now holds the new area. sub_003DFCA0 gets it in register 4 and the work
            // area in register 5, and then sub_00344060 is called on the work area.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002ADE60u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram); // jal
            ctx->SetU64(31, 0x002ADE68u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00344060(ctx, ram); // jal
            // The new area is returned in register 2. Registers 17, 16, 18 and 31 are reloaded
            // from their save offsets, and the 64-byte frame is released before OnReturn.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        // Function: sub_002ADE88 at 0x002ADE88
        public static unsafe void sub_002ADE88(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002ADE88u, ctx, ram)) return; // patched
            // Opens a 48-byte frame: register 31 goes at sp+0, register 17 at sp+16 and register
            // 16 at sp+32. Register 17 keeps the argument object for the whole function.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // A nonzero word at offset 636 of the object skips all the work below, and only the
            // restores at _label_6 and _label_7 run.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 636u));
            var _cond = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 16 is reloaded before anything changes it, so the early exits that jump to
            // _label_7 leave it as it was saved.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            if (!_cond)
            {
                // The global block's address is the word at 5308416 + 20252 = 5328668. A nonzero
                // word at its offset 140 or 136 makes the function return at once, restoring
                // register 17 itself and skipping _label_6.
                ctx->SetS32(2, 5308416);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20252u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140u));
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                    goto _label_7;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 136u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                    goto _label_7;
                }
                // Dispatches on the word at object offset 140: 0 calls sub_002BED78, 2 calls
                // sub_002BEDE0, 1 tries sub_002E3BA8, and any other value goes to sub_00279D38 at
                // _label_5.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
                var _cond1 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(2, 2);
                if (_cond1) goto _label_1;
                ctx->SetU64(31, 0x002ADEDCu);
                // Register 4 still holds the original argument here, the same value as register
                // 17.
                sub_002BED78(ctx, ram); // jal
                // After sub_002BED78 or sub_002BEDE0, a zero result, or a word at offset 636 that
                // has become nonzero, leads to sub_00279D38; otherwise sub_002ADFC0 is called on
                // the object.
                _label_0:
                var _cond2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, 5046272);
                if (_cond2) goto _label_3;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 636u));
                var _cond3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (_cond3)
                    goto _label_2; else
                    goto _label_4;
                _label_1:
                var _cond4 = !(ctx->GetU64(3) == ctx->GetU64(2));
                // Register 2 becomes 1 whatever the outcome, ready for the compare against value
                // 1.
                ctx->SetS32(2, 1);
                if (!_cond4)
                {
                    ctx->SetU64(31, 0x002ADF08u);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_002BEDE0(ctx, ram); // jal
                    goto _label_0;
                }
                var _cond5 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(4, 5046272);
                if (_cond5) goto _label_5;
                // For value 1, a nonzero word at offset 640 is passed to sub_002E3BA8, and
                // register 2 takes its result. A zero word leaves register 2 at zero, which ends
                // at sub_00279D38.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 640u));
                var _cond6 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!_cond6)
                {
                    ctx->SetU64(31, 0x002ADF2Cu);
                    sub_002E3BA8(ctx, ram); // jal
                }
                var _cond7 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, 5046272);
                if (_cond7) goto _label_3;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 636u));
                var _cond8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (_cond8) goto _label_4;
                // Adding 4294944404 wraps in 32-bit arithmetic, so the word is read from 5308416 -
                // 22892 = 5285524. If that word is nonzero, it is passed to sub_00249FB8 twice,
                // with 1 and then 6 in register 5.
                ctx->SetS32(2, 5308416);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944404u));
                var _cond9 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!_cond9)
                {
                    ctx->SetU64(31, 0x002ADF58u);
                    ctx->SetS32(5, 1);
                    sub_00249FB8(ctx, ram); // jal
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002ADF64u);
                    ctx->SetS32(5, 6);
                    sub_00249FB8(ctx, ram); // jal
                }
                // sub_002ADFC0 receives the object. Register 16 may have been overwritten on the
                // value-1 path, so it is reloaded from the frame afterwards.
                _label_2:
                ctx->SetU64(31, 0x002ADF6Cu);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002ADFC0(ctx, ram); // jal
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                goto _label_6;
                // Some paths reach this point without register 5 cleared, so it is zeroed before
                // joining _label_4.
                _label_3:
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // Calls sub_00279D38 with register 4 = 5046272 - 12208 = 5034064 and registers 5
                // through 8 all zero.
                _label_4:
                ctx->SetS32(4, ctx->GetS32(4) + -12208);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002ADF8Cu);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00279D38(ctx, ram); // jal
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                goto _label_6;
                // Reached for an offset-140 value other than 0, 1 or 2. It makes the same call as
                // _label_4, with its own return address.
                _label_5:
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + -12208);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002ADFACu);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00279D38(ctx, ram); // jal
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            }
            // The normal exit reloads register 17; the early exits on the global block restore it
            // themselves and enter at _label_7.
            _label_6:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            // Releases the 48-byte frame and hands the saved return address to OnReturn.
            _label_7:
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
