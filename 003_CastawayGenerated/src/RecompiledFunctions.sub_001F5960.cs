/*
 * PS2 Static Recompilation - Castaway.Generated/RecompiledFunctions.cs
 */
#pragma warning disable CS0136
#pragma warning disable CS0219
#pragma warning disable CS1718
#pragma warning disable CS0162

using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in register 4 and a second argument in register 5. It runs a chain
    /// of checks over a 64-byte buffer at sp+80, reads records through sub_0024D1E8 and builds
    /// entries under the object's word at offset 312. It returns 0 in register 2 on success, -47 or
    /// -93 on the failures shown, or a nonzero status passed up from sub_002606B8, sub_002629D8 or
    /// sub_00262920.
    /// </summary>
    public static unsafe void sub_001F5960(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped, so no frame is
        // built and no registers are saved.
        if (RuntimeDispatcher.CheckEntry(0x001F5960u, ctx, ram)) return;

        // Registers 16-20 must survive the calls below, so their full 128-bit values and register
        // 31 are saved in the 336-byte frame; L_16 restores them from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -336);
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 304u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 272u), ctx->GetVec(19));
        // Adding register 0, which always reads zero, is a copy: register 17 keeps the second
        // argument and register 19 the object pointer.
        ctx->SetU64(17, (ulong)((long)(ctx->GetS64(5)) + ctx->GetS64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 320u), ctx->GetVec(16));
        ctx->SetU64(19, (ulong)((long)(ctx->GetS64(4)) + ctx->GetS64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 288u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 256u), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 240u), ctx->GetU64(31));
        // The indirect call is found through the object's word at offset 12. Its sign-extended
        // halfword at 96, added to the object pointer, is the argument, and its word at 100 is the
        // target.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19)) + 12u))));
        ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(3)) + 96u))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(3)) + 100u))));
        ctx->SetU64(31, 0x001f5998UL);
        ctx->SetS32(4, (int)((uint)(ctx->GetS32(19)) + (uint)(ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // A nonzero result leaves at once through L_10, which returns s1. s1 is set to -47 before
        // that jump.
        if (!((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))))
        {
            ctx->SetS32(17, -47);
            goto L_10;
        }
        ctx->SetS32(2, -47);
        ctx->SetU64(20, (ulong)((long)(ctx->GetS64(0)) + ctx->GetS64(0)));
        // Register 16, and later register 18, point 16 bytes into the object; that pointer is the
        // first argument to sub_002606B8, sub_002629D8, sub_00262920 and sub_002628A0.
        ctx->SetS32(16, (int)((uint)(ctx->GetS32(19)) + 16u));
        ctx->SetU64(5, (ulong)((long)(ctx->GetS64(17)) + ctx->GetS64(0)));
        ctx->SetU64(31, 0x001f59b4UL);
        ctx->SetU64(4, (ulong)((long)(ctx->GetS64(16)) + ctx->GetS64(0)));
        sub_002606B8(ctx, ram);
        // A nonzero status from sub_002606B8 is returned through L_10 unchanged, without the
        // sub_002628A0 call at L_3.
        ctx->SetU64(17, (ulong)((long)(ctx->GetS64(2)) + ctx->GetS64(0)));
        ctx->SetU64(18, (ulong)((long)(ctx->GetS64(16)) + ctx->GetS64(0)));
        if (!((ulong)(ctx->GetU64(17)) == (ulong)(ctx->GetU64(0)))) goto L_10;
        // The 64 stored at sp+224 is passed by address in register 6 to sub_00262920, together
        // with the buffer at sp+80.
        ctx->SetS32(2, 64);
        ctx->SetU64(4, (ulong)((long)(ctx->GetS64(18)) + ctx->GetS64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 224u), ctx->GetU32(2));
        ctx->SetU64(31, 0x001f59d4UL);
        ctx->SetU64(5, (ulong)((long)(ctx->GetS64(0)) + ctx->GetS64(0)));
        sub_002629D8(ctx, ram);
        ctx->SetU64(17, (ulong)((long)(ctx->GetS64(2)) + ctx->GetS64(0)));
        ctx->SetS32(16, (int)((uint)(ctx->GetS32(29)) + 80u));
        // From here on, a nonzero status goes to L_3, which calls sub_002628A0 with register 18
        // before returning it.
        if (!((ulong)(ctx->GetU64(17)) == (ulong)(ctx->GetU64(0)))) goto L_3;
        ctx->SetU64(4, (ulong)((long)(ctx->GetS64(18)) + ctx->GetS64(0)));
        ctx->SetU64(5, (ulong)((long)(ctx->GetS64(16)) + ctx->GetS64(0)));
        ctx->SetU64(31, 0x001f59f0UL);
        ctx->SetS32(6, (int)((uint)(ctx->GetS32(29)) + 224u));
        sub_00262920(ctx, ram);
        ctx->SetU64(17, (ulong)((long)(ctx->GetS64(2)) + ctx->GetS64(0)));
        // Register 6 keeps the base 4784128, so the 64-byte pattern sits at base + 9528. A pattern
        // byte of 42 matches anything; any other byte must equal the buffer byte at the same
        // index, or the status becomes -93 and control jumps to L_2.
        ctx->SetS32(3, 4784128);
        if (!((ulong)(ctx->GetU64(17)) == (ulong)(ctx->GetU64(0)))) goto L_3;
        ctx->SetU64(6, (ulong)((long)(ctx->GetS64(3)) + ctx->GetS64(0)));
        ctx->SetS32(2, 42);
        ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (uint)((uint)(ctx->GetU32(3)) + 9528u))));
        ctx->SetU64(5, (ulong)((long)(ctx->GetS64(0)) + ctx->GetS64(0)));
        if (!((ulong)(ctx->GetU64(3)) == (ulong)(ctx->GetU64(2))))
        {
            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 80u))));
            if (!((ulong)(ctx->GetU64(3)) == (ulong)(ctx->GetU64(2))))
            {
                ctx->SetS32(17, -93);
                goto L_2;
            }
        }
        // Index 0 was checked above, so the loop index in register 5 starts at 1. The loop stops
        // at 64 with register 17 still 0.
        ctx->SetS32(5, (int)((uint)(ctx->GetS32(5)) + 1u));
    L_1:
        ctx->SetU64(2, ((long)(ctx->GetS64(5)) < 64L ? 1UL : 0UL));
        if ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))) goto L_2;
        ctx->SetS32(2, (int)((uint)(ctx->GetS32(6)) + 9528u));
        ctx->SetS32(3, 42);
        ctx->SetS32(2, (int)((uint)(ctx->GetS32(5)) + (uint)(ctx->GetS32(2))));
        ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2)))));
        if (!((ulong)(ctx->GetU64(4)) == (ulong)(ctx->GetU64(3))))
        {
            ctx->SetS32(2, (int)((uint)(ctx->GetS32(16)) + (uint)(ctx->GetS32(5))));
            ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2)))));
            if (!((ulong)(ctx->GetU64(4)) == (ulong)(ctx->GetU64(3))))
            {
                ctx->SetS32(17, -93);
                goto L_2;
            }
        }
        ctx->SetS32(5, (int)((uint)(ctx->GetS32(5)) + 1u));
        goto L_1;
    L_2:
        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 89u))));
        if (!((ulong)(ctx->GetU64(17)) == (ulong)(ctx->GetU64(0)))) goto L_3;
        ctx->SetS32(4, 512);
        ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 91u))));
        // The bytes at sp+89 and sp+91 each lose 48 and are joined as (first << 8) | second, then
        // sign-extended from 16 bits. For example, 50 and 48 give 512, which is accepted as is; 50
        // and 53 give 517, which also loads a word; any other value sets -93.
        ctx->SetS32(2, (int)((uint)(ctx->GetS32(2)) + 4294967248u));
        ctx->SetS32(3, (int)((uint)(ctx->GetS32(3)) + 4294967248u));
        ctx->SetS32(2, (int)((uint)(ctx->GetU32(2)) << 8));
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(2)) | (ulong)(ctx->GetU64(3))));
        ctx->SetS32(2, (int)((uint)(ctx->GetU32(2)) << 16));
        ctx->SetS32(3, ctx->GetS32(2) >> 16);
        ctx->SetS32(2, 517);
        if (!((ulong)(ctx->GetU64(3)) == (ulong)(ctx->GetU64(4))))
        {
            if (!((ulong)(ctx->GetU64(3)) == (ulong)(ctx->GetU64(2))))
            {
                ctx->SetS32(17, -93);
            }
            else
            {
                // For 517, the bytes at sp+140..143 are joined most significant first into
                // register 20 and stored at object offset 320. For 512, register 20 stays 0, so
                // L_4 skips the first-record block.
                ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 140u))));
                ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 141u))));
                ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 142u))));
                ctx->SetS32(20, (int)((uint)(ctx->GetU32(4)) << 24));
                ctx->SetS32(2, (int)((uint)(ctx->GetU32(2)) << 16));
                ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 143u))));
                ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(20)) | (ulong)(ctx->GetU64(2))));
                ctx->SetS32(3, (int)((uint)(ctx->GetU32(3)) << 8));
                ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(20)) | (ulong)(ctx->GetU64(3))));
                ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(20)) | (ulong)(ctx->GetU64(4))));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(19)) + 320u), ctx->GetU32(20));
            }
        }
        // Every path into L_3 has a nonzero register 17, so L_3 always ends at L_16 returning that
        // status.
        if ((ulong)(ctx->GetU64(17)) == (ulong)(ctx->GetU64(0))) goto L_4;
    L_3:
        ctx->SetU64(31, 0x001f5accUL);
        ctx->SetU64(4, (ulong)((long)(ctx->GetS64(18)) + ctx->GetS64(0)));
        sub_002628A0(ctx, ram);
        ctx->SetU64(2, (ulong)((long)(ctx->GetS64(17)) + ctx->GetS64(0)));
        if (!((ulong)(ctx->GetU64(17)) == (ulong)(ctx->GetU64(0)))) goto L_16;
    L_4:
        ctx->SetU64(31, 0x001f5adcUL);
        // sub_003C03B0 receives 20. Its result is kept at object offset 312, and the words at
        // offsets 0, 4, 8 and 16 of that block are cleared. Later code reloads the pointer from
        // offset 312 each time.
        ctx->SetS32(4, 20);
        sub_003C03B0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(19)) + 312u), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(2)) + 4u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(2)) + 8u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(2)) + 16u), ctx->GetU32(0));
        if ((ulong)(ctx->GetU64(20)) == (ulong)(ctx->GetU64(0))) goto L_9;
        // sub_0024D1E8 gets the object, the frame base and the offset in register 20; the code
        // then reads sp+0, sp+4, sp+8 and sp+10. The record fails with -47 through L_8 if the call
        // returns nonzero, if bit 4 of the halfword at sp+10 is set, or if the word at sp+0
        // differs from the constant in register 2.
        ctx->SetU64(4, (ulong)((long)(ctx->GetS64(19)) + ctx->GetS64(0)));
        ctx->SetU64(5, (ulong)((long)(ctx->GetS64(29)) + ctx->GetS64(0)));
        ctx->SetU64(31, 0x001f5b04UL);
        ctx->SetU64(6, (ulong)((long)(ctx->GetS64(20)) + ctx->GetS64(0)));
        sub_0024D1E8(ctx, ram);
        if (!((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)))) goto L_8;
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 10u))));
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(2)) & 4UL));
        if (!((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)))) goto L_8;
        ctx->SetS32(2, 1920139264);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(2)) | 28016UL));
        if (!((ulong)(ctx->GetU64(3)) == (ulong)(ctx->GetU64(2)))) goto L_8;
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19)) + 312u))));
        ctx->SetS32(5, 1920139264);
        ctx->SetU64(31, 0x001f5b40UL);
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) | 28016UL));
        // The entry returned by sub_001F5510 gets the offset from register 20 at +0, the
        // sign-extended sp+8 halfword at +4 and the sp+10 halfword at +8. A chain of three calls
        // then works on scratch space at sp+144, and the last one writes into entry offset 16.
        sub_001F5510(ctx, ram);
        ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 8u))));
        ctx->SetU64(16, (ulong)((long)(ctx->GetS64(2)) + ctx->GetS64(0)));
        ctx->SetS32(4, (int)((uint)(ctx->GetS32(29)) + 144u));
        ctx->SetS32(5, (int)((uint)(ctx->GetS32(29)) + 152u));
        ctx->SetS32(3, (int)((uint)(ctx->GetU32(3)) << 16));
        ctx->SetS32(6, 64);
        ctx->SetS32(3, ctx->GetS32(3) >> 16);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 4u), ctx->GetU32(3));
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 10u))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(20));
        ctx->SetU64(31, 0x001f5b70UL);
        Ps2Memory.Write16(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 8u), (ushort)ctx->GetU32(2));
        sub_00262B80(ctx, ram);
        ctx->SetS32(4, (int)((uint)(ctx->GetS32(29)) + 144u));
        ctx->SetS32(5, (int)((uint)(ctx->GetS32(29)) + 12u));
        ctx->SetU64(31, 0x001f5b80UL);
        ctx->SetS32(6, -1);
        sub_00262BE0(ctx, ram);
        ctx->SetS32(5, (int)((uint)(ctx->GetS32(29)) + 144u));
        ctx->SetU64(31, 0x001f5b8cUL);
        ctx->SetS32(4, (int)((uint)(ctx->GetS32(16)) + 16u));
        sub_00262D98(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 12u), ctx->GetU32(0));
        ctx->SetU64(4, (ulong)((long)(ctx->GetS64(19)) + ctx->GetS64(0)));
        ctx->SetU64(5, (ulong)((long)(ctx->GetS64(16)) + ctx->GetS64(0)));
        ctx->SetU64(6, (ulong)((long)(ctx->GetS64(0)) + ctx->GetS64(0)));
        ctx->SetU64(31, 0x001f5ba4UL);
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
        // After sub_001F77D8, register 18 is reused for the entry's word at offset 12. A nonzero
        // result or a zero word goes to L_7, which clears register 20 so that L_11 runs the scan
        // loop.
        sub_001F77D8(ctx, ram);
        ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 12u))));
        if (!((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)))) goto L_7;
        ctx->SetS32(6, 1920139264);
        if ((ulong)(ctx->GetU64(18)) == (ulong)(ctx->GetU64(0))) goto L_7;
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 12u), ctx->GetU32(0));
        ctx->SetU64(5, (ulong)((long)(ctx->GetS64(18)) + ctx->GetS64(0)));
        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(6)) | 28016UL));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19)) + 312u))));
        ctx->SetU64(31, 0x001f5bccUL);
        ctx->SetU64(7, (ulong)((long)(ctx->GetS64(0)) + ctx->GetS64(0)));
        sub_00256420(ctx, ram);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(18)) + 8u))));
        // When word 8 of that block is nonzero, sub_003BD250's result and word 4 go to
        // sub_003BFF60. The same pair of calls then runs with the block itself.
        if (!((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))))
        {
            ctx->SetU64(31, 0x001f5be0UL);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(18)) + 4u))));
            ctx->SetU64(31, 0x001f5becUL);
            ctx->SetU64(4, (ulong)((long)(ctx->GetS64(2)) + ctx->GetS64(0)));
            sub_003BFF60(ctx, ram);
        }
        ctx->SetU64(31, 0x001f5bf4UL);
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, (ulong)((long)(ctx->GetS64(2)) + ctx->GetS64(0)));
        ctx->SetU64(31, 0x001f5c00UL);
        ctx->SetU64(5, (ulong)((long)(ctx->GetS64(18)) + ctx->GetS64(0)));
        sub_003BFF60(ctx, ram);
        // No element is searched when the pointer returned by sub_001F53F8 equals word 4 of the
        // offset-312 block, or when its words 0 and 4 are equal. Otherwise L_5 walks 88-byte
        // elements from word 0 to word 4.
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19)) + 312u))));
        ctx->SetS32(5, 1920139264);
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) | 28016UL));
        ctx->SetU64(6, (ulong)((long)(ctx->GetS64(0)) + ctx->GetS64(0)));
        ctx->SetU64(31, 0x001f5c18UL);
        ctx->SetU64(4, (ulong)((long)(ctx->GetS64(16)) + ctx->GetS64(0)));
        sub_001F53F8(ctx, ram);
        ctx->SetU64(4, (ulong)((long)(ctx->GetS64(2)) + ctx->GetS64(0)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 4u))));
        if ((ulong)(ctx->GetU64(4)) == (ulong)(ctx->GetU64(2)))
        {
            ctx->SetU64(16, (ulong)((long)(ctx->GetS64(0)) + ctx->GetS64(0)));
            goto L_6;
        }
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 4u))));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + 0u))));
        ctx->SetU64(16, (ulong)((long)(ctx->GetS64(0)) + ctx->GetS64(0)));
        if ((ulong)(ctx->GetU64(5)) == (ulong)(ctx->GetU64(2))) goto L_6;
        ctx->SetU64(3, (ulong)((long)(ctx->GetS64(2)) + ctx->GetS64(0)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(5)) + 4u))));
    // An element qualifies when its word 4 is zero and its signed halfword at offset 8, shifted
    // right by 8, is zero. For example, 0x00FF qualifies and 0x0100 does not. The first match
    // leaves its address in registers 16 and 5; reaching the end leaves register 16 at 0.
    L_5:
        if (!((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))))
        {
            ctx->SetS32(5, (int)((uint)(ctx->GetS32(5)) + 88u));
        }
        else
        {
            ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(5)) + 8u))));
            ctx->SetS32(2, ctx->GetS32(2) >> 8);
            ctx->SetU64(16, (ulong)((long)(ctx->GetS64(5)) + ctx->GetS64(0)));
            if ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))) goto L_6;
            ctx->SetS32(5, (int)((uint)(ctx->GetS32(5)) + 88u));
        }
        if (!((ulong)(ctx->GetU64(5)) == (ulong)(ctx->GetU64(3))))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(5)) + 4u))));
            goto L_5;
        }
        ctx->SetU64(16, (ulong)((long)(ctx->GetS64(0)) + ctx->GetS64(0)));
    // If an element was found, it goes to sub_001F57D0 and register 20 is cleared, so L_11 runs
    // the scan loop. If none was found, register 20 stays nonzero and L_11 skips to L_15.
    L_6:
        if ((ulong)(ctx->GetU64(16)) == (ulong)(ctx->GetU64(0))) goto L_9;
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19)) + 312u))));
        ctx->SetU64(31, 0x001f5c84UL);
        ctx->SetU64(20, (ulong)((long)(ctx->GetS64(0)) + ctx->GetS64(0)));
        sub_001F57D0(ctx, ram);
        goto L_9;
    L_7:
        ctx->SetU64(20, (ulong)((long)(ctx->GetS64(0)) + ctx->GetS64(0)));
        goto L_9;
    L_8:
        ctx->SetU64(20, (ulong)((long)(ctx->GetS64(0)) + ctx->GetS64(0)));
        ctx->SetS32(17, -47);
    L_9:
        if ((ulong)(ctx->GetU64(17)) == (ulong)(ctx->GetU64(0))) goto L_11;
    L_10:
        ctx->SetU64(2, (ulong)((long)(ctx->GetS64(17)) + ctx->GetS64(0)));
        goto L_16;
    // Register 17, no longer a status, becomes the record offset starting at 64. Register 18 holds
    // the upper limit checked in L_14.
    L_11:
        if (!((ulong)(ctx->GetU64(20)) == (ulong)(ctx->GetU64(0))))
        {
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19)) + 312u))));
            goto L_15;
        }
        ctx->SetS32(18, 1073676288);
        ctx->SetS32(17, 64);
        ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(18)) | 65460UL));
        goto L_14;
    L_12:
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(2)) & 4UL));
        if (!((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))))
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19)) + 312u))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(3)) + 16u))));
            ctx->SetS32(2, (int)((uint)(ctx->GetS32(2)) + (uint)(ctx->GetS32(4))));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(3)) + 16u), ctx->GetU32(2));
            goto L_13;
        }
        // Other records get an entry from sub_001F5510 keyed by the word at sp+0. If that call
        // returns nonzero, the entry is filled like the first one, with the current offset at +0
        // and sp+10 at both +8 and +10, and the three-call chain uses sp+80.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19)) + 312u))));
        ctx->SetU64(31, 0x001f5ce8UL);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
        sub_001F5510(ctx, ram);
        ctx->SetU64(16, (ulong)((long)(ctx->GetS64(2)) + ctx->GetS64(0)));
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 8u))));
        if (!((ulong)(ctx->GetU64(16)) == (ulong)(ctx->GetU64(0))))
        {
            ctx->SetS32(4, (int)((uint)(ctx->GetS32(29)) + 80u));
            ctx->SetS32(5, (int)((uint)(ctx->GetS32(29)) + 88u));
            ctx->SetS32(6, 64);
            ctx->SetS32(2, (int)((uint)(ctx->GetU32(2)) << 16));
            ctx->SetS32(2, ctx->GetS32(2) >> 16);
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 4u), ctx->GetU32(2));
            ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 10u))));
            Ps2Memory.Write16(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 8u), (ushort)ctx->GetU32(3));
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 10u))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(17));
            ctx->SetU64(31, 0x001f5d24UL);
            Ps2Memory.Write16(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 10u), (ushort)ctx->GetU32(2));
            sub_00262B80(ctx, ram);
            ctx->SetS32(4, (int)((uint)(ctx->GetS32(29)) + 80u));
            ctx->SetS32(5, (int)((uint)(ctx->GetS32(29)) + 12u));
            ctx->SetU64(31, 0x001f5d34UL);
            ctx->SetS32(6, -1);
            sub_00262BE0(ctx, ram);
            ctx->SetS32(4, (int)((uint)(ctx->GetS32(16)) + 16u));
            ctx->SetU64(31, 0x001f5d40UL);
            ctx->SetS32(5, (int)((uint)(ctx->GetS32(29)) + 80u));
            sub_00262D98(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + 12u), ctx->GetU32(0));
        }
    // The offset advances by the length at sp+4. For example, offset 64 with length 200 gives 264.
    L_13:
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 4u))));
        ctx->SetS32(17, (int)((uint)(ctx->GetS32(17)) + (uint)(ctx->GetS32(2))));
    // The loop continues only while sub_0024D1E8 returns zero and the length minus 76, taken
    // unsigned, is at most register 18. A length of 100 gives 24 and continues; 40 wraps to a huge
    // value and stops.
    L_14:
        ctx->SetU64(4, (ulong)((long)(ctx->GetS64(19)) + ctx->GetS64(0)));
        ctx->SetU64(5, (ulong)((long)(ctx->GetS64(29)) + ctx->GetS64(0)));
        ctx->SetU64(31, 0x001f5d5cUL);
        ctx->SetU64(6, (ulong)((long)(ctx->GetS64(17)) + ctx->GetS64(0)));
        sub_0024D1E8(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 4u))));
        if ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)((uint)(ctx->GetS32(4)) + 4294967220u));
            ctx->SetU64(2, ((ulong)(ctx->GetU64(18)) < (ulong)(ctx->GetU64(2)) ? 1UL : 0UL));
            bool withinLimit = (ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0));
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 10u))));
            if (withinLimit) goto L_12;
        }
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19)) + 312u))));
    // sub_001F5880 runs five times with the reloaded offset-312 pointer and a different constant
    // each time. Then object offset 324 is cleared and 0 is returned.
    L_15:
        ctx->SetS32(5, 1112014848);
        ctx->SetU64(31, 0x001f5d84UL);
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) | 16726UL));
        sub_001F5880(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19)) + 312u))));
        ctx->SetS32(5, 1414660096);
        ctx->SetU64(31, 0x001f5d94UL);
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) | 17733UL));
        sub_001F5880(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19)) + 312u))));
        ctx->SetS32(5, 1347354624);
        ctx->SetU64(31, 0x001f5da4UL);
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) | 21321UL));
        sub_001F5880(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19)) + 312u))));
        ctx->SetS32(5, 1414529024);
        ctx->SetU64(31, 0x001f5db4UL);
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) | 21072UL));
        sub_001F5880(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19)) + 312u))));
        ctx->SetS32(5, 1920139264);
        ctx->SetU64(31, 0x001f5dc4UL);
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(5)) | 28016UL));
        sub_001F5880(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(19)) + 324u), ctx->GetU32(0));
        ctx->SetU64(2, (ulong)((long)(ctx->GetS64(0)) + ctx->GetS64(0)));
    // All exits meet here with the result already in register 2.
    L_16:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 320u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 304u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 288u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 272u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 256u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + 240u)));
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29)) + 336u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
