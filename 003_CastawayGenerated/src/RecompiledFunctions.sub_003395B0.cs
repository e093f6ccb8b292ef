/*
 * Runs a fixed sequence of field calls over the structure whose address arrives in register 4.
 * Each call gets the object from register 5 as its first argument and one field address as its
 * second. Word fields go to sub_001B7058, bytes to sub_001DEF78 with a count of 1. Some bytes are
 * clamped afterwards, but only when the word at offset 12 of that object is zero. The third
 * argument, kept in register 18, gates later fields: +96 needs 10 or more, +89 and +92 need 11,
 * +46 needs 12, and +4 needs 13. Below those thresholds +92 becomes 0 and +89 and +46 become 10.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>EE 0x003395B0</summary>
    public static unsafe void sub_003395B0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so neither the stack frame nor
        // any field is touched.
        if (RuntimeDispatcher.CheckEntry(0x003395B0, ctx, ram)) return;
        // Reserves a 64-byte frame in register 29, with the same amount added back just before
        // returning; registers 16, 17 and 18 are saved at offsets 48, 32 and 16, and register 31
        // at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // Adding register 0, which reads as zero under the MIPS convention, makes these plain
        // copies: register 16 keeps the structure address, register 17 the object from register 5,
        // and register 18 the third argument, so all three survive the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // Every call is set up the same way: register 4 gets the object from register 17, register
        // 5 gets the field address, and register 31 is loaded with the return address for that
        // call.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003395DC);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001B7058(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003395E8);
        // Fields +0, +8, +12, +16 and +20 go through sub_001B7058 back to back, while +4 waits
        // until the very end.
        ctx->SetS32(5, ctx->GetS32(16) + 8);
        sub_001B7058(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003395F4);
        ctx->SetS32(5, ctx->GetS32(16) + 12);
        sub_001B7058(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00339600);
        ctx->SetS32(5, ctx->GetS32(16) + 16);
        sub_001B7058(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0033960C);
        ctx->SetS32(5, ctx->GetS32(16) + 20);
        sub_001B7058(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 32);
        ctx->SetU64(31, 0x0033961C);
        ctx->SetS32(6, 1);
        sub_001DEF78(ctx, ram);
        // The clamp runs only when the word at offset 12 of the register-17 object reads zero
        // after the call; a nonzero word leaves the byte exactly as the call left it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // The byte is sign-extended, so stored values 128 to 255 read as negative and are
            // replaced by 0; for example 200 reads as -56 and becomes 0.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 32));
            if (ctx->GetS64(2) < 0L)
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 32, (byte)ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 32));
            // The second read caps the value at 10: 7 passes the below-11 test and stays, while 15
            // fails it and is overwritten with 10.
            ctx->SetU64(2, (ctx->GetS64(2) < 11L ? 1u : 0u));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 10);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 32, (byte)ctx->GetU32(2));
            }
        }
        // Fields +33 and +34 repeat the +32 sequence exactly, including the 0 to 10 clamp.
        ctx->SetS32(5, ctx->GetS32(16) + 33);
        ctx->SetU64(31, 0x00339658);
        ctx->SetS32(6, 1);
        sub_001DEF78(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 33));
            if (ctx->GetS64(2) < 0L)
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 33, (byte)ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 33));
            ctx->SetU64(2, (ctx->GetS64(2) < 11L ? 1u : 0u));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 10);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 33, (byte)ctx->GetU32(2));
            }
        }
        ctx->SetS32(5, ctx->GetS32(16) + 34);
        ctx->SetU64(31, 0x00339694);
        ctx->SetS32(6, 1);
        sub_001DEF78(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 34));
            if (ctx->GetS64(2) < 0L)
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 34, (byte)ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 34));
            ctx->SetU64(2, (ctx->GetS64(2) < 11L ? 1u : 0u));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 10);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 34, (byte)ctx->GetU32(2));
            }
        }
        // Bytes +35, +36 and +88 get the same single-byte call but no clamp afterwards.
        ctx->SetS32(5, ctx->GetS32(16) + 35);
        ctx->SetU64(31, 0x003396D0);
        ctx->SetS32(6, 1);
        sub_001DEF78(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 36);
        ctx->SetU64(31, 0x003396E0);
        ctx->SetS32(6, 1);
        sub_001DEF78(ctx, ram);
        ctx->SetS32(6, 1);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003396F0);
        ctx->SetS32(5, ctx->GetS32(16) + 88);
        sub_001DEF78(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003396FC);
        ctx->SetS32(5, ctx->GetS32(16) + 24);
        // +24 and +28 are word fields, and then +44 and +45 repeat the clamped byte sequence.
        sub_001B7058(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00339708);
        ctx->SetS32(5, ctx->GetS32(16) + 28);
        sub_001B7058(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 44);
        ctx->SetU64(31, 0x00339718);
        ctx->SetS32(6, 1);
        sub_001DEF78(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 44));
            if (ctx->GetS64(2) < 0L)
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 44, (byte)ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 44));
            ctx->SetU64(2, (ctx->GetS64(2) < 11L ? 1u : 0u));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 10);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 44, (byte)ctx->GetU32(2));
            }
        }
        ctx->SetS32(5, ctx->GetS32(16) + 45);
        ctx->SetU64(31, 0x00339754);
        ctx->SetS32(6, 1);
        sub_001DEF78(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 45));
            if (ctx->GetS64(2) < 0L)
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 45, (byte)ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 45));
            ctx->SetU64(2, (ctx->GetS64(2) < 11L ? 1u : 0u));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 10);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 45, (byte)ctx->GetU32(2));
            }
        }
        // +40 is the last field handled regardless of register 18.
        ctx->SetU64(31, 0x0033978C);
        ctx->SetS32(5, ctx->GetS32(16) + 40);
        sub_001B7058(ctx, ram);
        // The below-10 result is captured before register 2 is reused for the below-11 test, and
        // that test is recomputed after the call because register 2 also carries call results.
        ctx->SetU64(2, (ctx->GetS64(18) < 10L ? 1u : 0u));
        bool below10 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(2, (ctx->GetS64(18) < 11L ? 1u : 0u));
        if (!below10)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(16) + 96);
            ctx->SetU64(31, 0x003397A8);
            // When register 18 is 10 or more, +96 goes to sub_001B7348 with register 6 set to 6.
            ctx->SetS32(6, 6);
            sub_001B7348(ctx, ram);
            ctx->SetU64(2, (ctx->GetS64(18) < 11L ? 1u : 0u));
        }
        bool below11 = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 2 is preset to 10 so the below-11 branch can store it into +89.
        ctx->SetS32(2, 10);
        if (!below11)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(16) + 89);
            ctx->SetU64(31, 0x003397C4);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Here the lower bound is 1 rather than 0: a byte of 0 or a negative sign-extended
                // value becomes 1, and anything from 11 up becomes 10.
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 89));
                bool positive = ctx->GetS64(2) > 0L;
                ctx->SetU64(2, (ctx->GetS64(2) < 11L ? 1u : 0u));
                if (!positive)
                {
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 89, (byte)ctx->GetU32(2));
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 89));
                    ctx->SetU64(2, (ctx->GetS64(2) < 11L ? 1u : 0u));
                }
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, 10);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 89, (byte)ctx->GetU32(2));
                }
            }
            ctx->SetU64(31, 0x00339804);
            ctx->SetS32(5, ctx->GetS32(16) + 92);
            sub_001B7058(ctx, ram);
            ctx->SetU64(2, (ctx->GetS64(18) < 12L ? 1u : 0u));
        }
        else
        {
            // With register 18 below 11, +92 is zeroed and +89 takes the preset 10, and neither
            // field is passed to any call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92, ctx->GetU32(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 89, (byte)ctx->GetU32(2));
            ctx->SetU64(2, (ctx->GetS64(18) < 12L ? 1u : 0u));
        }
        bool below12 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 10);
        // storeField46 stays true when register 18 is below 12, so +46 then receives the preset
        // 10.
        bool storeField46 = true;
        if (!below12)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(16) + 46);
            ctx->SetU64(31, 0x00339830);
            ctx->SetS32(6, 1);
            sub_001DEF78(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
            // A nonzero word at offset 12 leaves +46 as the call produced it, with no clamp.
            bool failed = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(2, (ctx->GetS64(18) < 13L ? 1u : 0u));
            if (failed)
            {
                storeField46 = false;
            }
            else
            {
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 46));
                bool positive = ctx->GetS64(2) > 0L;
                ctx->SetU64(2, (ctx->GetS64(2) < 11L ? 1u : 0u));
                if (!positive)
                {
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 46, (byte)ctx->GetU32(2));
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 46));
                    ctx->SetU64(2, (ctx->GetS64(2) < 11L ? 1u : 0u));
                }
                // A value already in 1 to 10 needs no store; only an over-range value falls
                // through, with register 2 reset to 10.
                bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, (ctx->GetS64(18) < 13L ? 1u : 0u));
                if (inRange)
                {
                    storeField46 = false;
                }
                else
                {
                    ctx->SetS32(2, 10);
                }
            }
        }
        if (storeField46)
        {
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 46, (byte)ctx->GetU32(2));
            ctx->SetU64(2, (ctx->GetS64(18) < 13L ? 1u : 0u));
        }
        // On every path register 2 now holds whether register 18 is below 13, so +4 goes through
        // sub_001B7058 only for 13 or more; for example, 12 skips it.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        else
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00339880);
            ctx->SetS32(5, ctx->GetS32(16) + 4);
            sub_001B7058(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        // Restores registers 17, 18 and 31 and releases the frame before OnReturn continues at the
        // restored return address; register 16 was already reloaded in both branches above.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
