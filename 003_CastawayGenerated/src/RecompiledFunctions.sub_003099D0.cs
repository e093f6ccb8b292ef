/*
 * Remaps a float in F12 linearly from one range to another and returns the result in F0, with both
 * ranges read from an object reached through the pointer held in register 4. The 32-bit field at
 * offset 440 of that object chooses the fields: when it equals 1 the source range runs from offset
 * 48 to 52 and the target from 64 to 68; otherwise they run from 32 to 36 and from 56 to 60. The
 * result is (F12 - start) / (end - start) * (targetEnd - targetStart) + targetStart. For example,
 * a source of 0 to 10, a target of 100 to 200 and F12 = 5 give 0.5 * 100 + 100 = 150.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003099D0(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher returns true, the method returns before it reads or writes any
        // register.
        if (RuntimeDispatcher.CheckEntry(3185104u, ctx, ram)) return;
        // Register 4 holds the address of a pointer, and one load through it gives the object
        // base.
        var m0000 = ctx->GetU32(4);
        var m0001 = Ps2Memory.Read32(ctx, ram, m0000);
        ctx->SetS32(5, (int)m0001);
        ctx->SetS32(3, 1);
        var m0005 = ctx->GetU32(5);
        var m0006 = (m0005 + 440);
        var m0007 = Ps2Memory.Read32(ctx, ram, m0006);
        // The selector at offset 440 is read again before each choice, because registers 2 and 3
        // keep being reused as scratch.
        ctx->SetS32(2, (int)m0007);
        var m0008 = ctx->GetU64(2);
        var m0009 = ctx->GetU64(3);
        var m000a = (m0008 == m0009);
        if (m000a)
        {
            var m000b = ctx->GetU32(5);
            var m000c = (m000b + 48);
            var m000d = Ps2Memory.Read32(ctx, ram, m000c);
            ctx->SetFpuBits(1, m000d);
        }
        else
        {
            var m000e = ctx->GetU32(5);
            var m000f = (m000e + 32);
            var m0010 = Ps2Memory.Read32(ctx, ram, m000f);
            ctx->SetFpuBits(1, m0010);
        }
        var m0011 = ctx->GetU32(4);
        var m0012 = Ps2Memory.Read32(ctx, ram, m0011);
        ctx->SetS32(2, (int)m0012);
        ctx->SetS32(4, 1);
        var m0016 = ctx->GetU32(2);
        var m0017 = (m0016 + 440);
        var m0018 = Ps2Memory.Read32(ctx, ram, m0017);
        ctx->SetS32(3, (int)m0018);
        var m0019 = ctx->GetU64(3);
        var m001a = ctx->GetU64(4);
        var m001b = (m0019 == m001a);
        // This 64-bit sum goes into register 5 before the branch below, which uses register 5 as
        // its base address, so the two steps must stay in this order.
        var m0013 = ctx->GetU64(2);
        var m0014 = ctx->GetU64(0);
        var m0015 = (m0013 + m0014);
        ctx->SetU64(5, m0015);
        // The test is inverted here, so the not-equal path loads offset 36 and the equal path
        // loads 52.
        if (!m001b)
        {
            var m001e = ctx->GetU32(5);
            var m001f = (m001e + 36);
            var m0020 = Ps2Memory.Read32(ctx, ram, m001f);
            ctx->SetFpuBits(2, m0020);
        }
        else
        {
            var m0021 = ctx->GetU32(5);
            var m0022 = (m0021 + 52);
            var m0023 = Ps2Memory.Read32(ctx, ram, m0022);
            ctx->SetFpuBits(2, m0023);
        }
        var m0024 = ctx->GetU32(5);
        var m0025 = (m0024 + 440);
        var m0026 = Ps2Memory.Read32(ctx, ram, m0025);
        ctx->SetS32(3, (int)m0026);
        ctx->SetS32(2, 1);
        var m0027 = ctx->GetU64(3);
        var m0028 = ctx->GetU64(2);
        var m0029 = (m0027 == m0028);
        if (m0029)
        {
            var m002a = ctx->GetU32(5);
            var m002b = (m002a + 48);
            var m002c = Ps2Memory.Read32(ctx, ram, m002b);
            ctx->SetFpuBits(0, m002c);
        }
        else
        {
            var m002d = ctx->GetU32(5);
            var m002e = (m002d + 32);
            var m002f = Ps2Memory.Read32(ctx, ram, m002e);
            ctx->SetFpuBits(0, m002f);
        }
        // F1 becomes F12 minus the source start; the start was loaded into F1 earlier and is
        // loaded a second time into F0 for the span.
        var m0030 = ctx->F[12];
        var m0031 = ctx->F[1];
        var m0032 = Ps2Float.Sub(m0030, m0031);
        ctx->F[1] = m0032;
        var m0033 = ctx->GetU32(5);
        var m0034 = (m0033 + 440);
        var m0035 = Ps2Memory.Read32(ctx, ram, m0034);
        ctx->SetS32(3, (int)m0035);
        var m0036 = ctx->F[2];
        var m0037 = ctx->F[0];
        var m0038 = Ps2Float.Sub(m0036, m0037);
        ctx->F[0] = m0038;
        ctx->SetS32(2, 1);
        var m0039 = ctx->F[1];
        var m003a = ctx->F[0];
        // The offset from the start is divided by the source span (end - start), which gives the
        // fraction along the source range.
        var m003b = Ps2Float.Div(m0039, m003a);
        ctx->F[1] = m003b;
        var m003c = ctx->GetU64(3);
        var m003d = ctx->GetU64(2);
        var m003e = (m003c == m003d);
        if (m003e)
        {
            var m003f = ctx->GetU32(5);
            var m0040 = (m003f + 68);
            var m0041 = Ps2Memory.Read32(ctx, ram, m0040);
            ctx->SetFpuBits(2, m0041);
        }
        else
        {
            var m0042 = ctx->GetU32(5);
            var m0043 = (m0042 + 60);
            var m0044 = Ps2Memory.Read32(ctx, ram, m0043);
            ctx->SetFpuBits(2, m0044);
        }
        var m0045 = ctx->GetU64(3);
        var m0046 = ctx->GetU64(2);
        var m0047 = (m0045 == m0046);
        if (m0047)
        {
            var m004d = ctx->GetU32(5);
            var m004e = (m004d + 64);
            var m004f = Ps2Memory.Read32(ctx, ram, m004e);
            ctx->SetFpuBits(0, m004f);
        }
        else
        {
            var m004a = ctx->GetU32(5);
            var m004b = (m004a + 56);
            var m004c = Ps2Memory.Read32(ctx, ram, m004b);
            ctx->SetFpuBits(0, m004c);
        }
        // F0 now holds the target span, targetEnd minus targetStart.
        var m0050 = ctx->F[2];
        var m0051 = ctx->F[0];
        var m0052 = Ps2Float.Sub(m0050, m0051);
        ctx->F[0] = m0052;
        var m0053 = ctx->GetU32(5);
        var m0054 = (m0053 + 440);
        var m0055 = Ps2Memory.Read32(ctx, ram, m0054);
        ctx->SetS32(3, (int)m0055);
        ctx->SetS32(2, 1);
        var m0056 = ctx->GetU64(3);
        var m0057 = ctx->GetU64(2);
        var m0058 = (m0056 == m0057);
        var m0059 = ctx->F[1];
        var m005a = ctx->F[0];
        // The fraction is scaled by the target span before targetStart is reloaded into F0 below.
        var m005b = Ps2Float.Mul(m0059, m005a);
        ctx->F[1] = m005b;
        if (!m0058)
        {
            var m005c = ctx->GetU32(5);
            var m005d = (m005c + 56);
            var m005e = Ps2Memory.Read32(ctx, ram, m005d);
            ctx->SetFpuBits(0, m005e);
        }
        else
        {
            var m005f = ctx->GetU32(5);
            var m0060 = (m005f + 64);
            var m0061 = Ps2Memory.Read32(ctx, ram, m0060);
            ctx->SetFpuBits(0, m0061);
        }
        var m0062 = ctx->F[1];
        var m0063 = ctx->F[0];
        // F0 carries the return value, and F1 is left holding the scaled offset.
        var m0064 = Ps2Float.Add(m0062, m0063);
        ctx->F[0] = m0064;
        // Control returns through the dispatcher using the address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
