using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

/// <summary>
/// Recompiled MIPS functions. Auto-generated — do not edit.
/// </summary>
public static partial class RecompiledFunctions
{
    public static unsafe void sub_002B83C0(CpuContext* ctx, byte* ram)
    {
        // sub_002B83C0 @ 0x0002B83C0
        if (RuntimeDispatcher.CheckEntry(0x002B83C0, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(16)); // sq $16, 32($29)
        ctx->SetS32(2, (ctx->GetS32(2) + -7568));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(17)); // sq $17, 16($29)
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31)); // sd $31, 0($29)
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 132)), ctx->GetU32(2)); // sw $2, 132($16)
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 144)))));
        bool _switch_value = (ctx->GetU64(4) != (ctx->GetU64(0)));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        if (_switch_value)
        {
            ctx->SetU64(31, 2851828U);
            sub_00279AB8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 144)), ctx->GetU32(0)); // sw $0, 144($16)
        }
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 148)))));
        if ((ctx->GetU64(2) == (ctx->GetU64(0))))
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 136)))));
        }
        else
        {
            ctx->SetU64(31, 2851852U);
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_002A0268(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 148)), ctx->GetU32(0)); // sw $0, 148($16)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 136)))));
        }
        _switch_value = (ctx->GetU64(2) != (ctx->GetU64(0)));
        ctx->SetS32(2, 5046272);
        if (_switch_value)
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16))))));
            _switch_value = (ctx->GetU64(3) != (ctx->GetU64(0)));
            ctx->SetS32(5, (ctx->GetS32(2) + -8048));
            if (_switch_value)
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 32)))));
                _switch_value = (ctx->GetU64(4) != (ctx->GetU64(0)));
                ctx->SetS32(2, 5308416);
                if (_switch_value)
                {
                    ctx->SetU64(31, 2851900U);
                    sub_00272FD8(ctx, ram);
                    ctx->SetS32(2, 5308416);
                }
            }
            else
            {
                ctx->SetS32(2, 5308416);
            }
            ctx->SetS32(5, 66);
            ctx->SetU64(31, 2851916U);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 20256)))));
            sub_00277398(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 136)), ctx->GetU32(0)); // sw $0, 136($16)
        }
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16))))));
        _switch_value = (ctx->GetU64(2) != (ctx->GetU64(0)));
        ctx->SetS32(4, (ctx->GetS32(16) + 164));
        if (_switch_value)
        {
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)))));
            ctx->SetU64(31, 2851944U);
            ctx->SetS32(5, (ctx->GetS32(16) + 40));
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 8)))));
            ctx->SetU64(31, 2851956U);
            ctx->SetS32(5, (ctx->GetS32(16) + 56));
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 12)))));
            ctx->SetU64(31, 2851968U);
            ctx->SetS32(5, (ctx->GetS32(16) + 72));
            sub_0027BB08(ctx, ram);
            ctx->SetS32(3, (ctx->GetS32(16) + 88));
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)))));
            bool _boolean_value = !((ctx->GetU64(2) == (ctx->GetU64(0))));
            ctx->SetU64(5, (ctx->GetU64(3) + ctx->GetU64(0)));
            if (!_boolean_value)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 88)))));
                _boolean_value = (ctx->GetU64(2) != (ctx->GetU64(0)));
            }
            if (_boolean_value)
            {
                ctx->SetS32(4, 1);
            }
            _switch_value = (ctx->GetU64(4) != (ctx->GetU64(0)));
            ctx->SetS32(3, (ctx->GetS32(16) + 104));
            if (_switch_value)
            {
                ctx->SetU64(31, 2852020U);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)))));
                sub_002807D8(ctx, ram);
                ctx->SetS32(3, (ctx->GetS32(16) + 104));
            }
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)))));
            _boolean_value = !((ctx->GetU64(2) == (ctx->GetU64(0))));
            ctx->SetU64(5, (ctx->GetU64(3) + ctx->GetU64(0)));
            if (!_boolean_value)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 104)))));
                _boolean_value = (ctx->GetU64(2) != (ctx->GetU64(0)));
            }
            if (_boolean_value)
            {
                ctx->SetS32(4, 1);
            }
            if ((ctx->GetU64(4) == (ctx->GetU64(0))))
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 24)))));
            }
            else
            {
                ctx->SetU64(31, 2852072U);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 20)))));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 24)))));
            }
            if ((ctx->GetU64(4) == (ctx->GetU64(0))))
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 28)))));
            }
            else
            {
                ctx->SetU64(31, 2852092U);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 124)))));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 28)))));
            }
            if ((ctx->GetU64(4) == (ctx->GetU64(0))))
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 32)))));
            }
            else
            {
                ctx->SetU64(31, 2852112U);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 124)))));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 32)))));
            }
            if ((ctx->GetU64(4) == (ctx->GetU64(0))))
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 36)))));
            }
            else
            {
                ctx->SetU64(31, 2852132U);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 124)))));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 36)))));
            }
            if ((ctx->GetU64(4) == (ctx->GetU64(0))))
            {
                ctx->SetS32(4, (ctx->GetS32(16) + 164));
            }
            else
            {
                ctx->SetU64(31, 2852152U);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 124)))));
                sub_0027B058(ctx, ram);
                ctx->SetS32(4, (ctx->GetS32(16) + 164));
            }
        }
        ctx->SetU64(31, 2852164U);
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        ctx->SetS32(4, (ctx->GetS32(16) + 160));
        ctx->SetU64(31, 2852176U);
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        ctx->SetS32(2, 4980736);
        ctx->SetU64(3, (ctx->GetU64(17) & 1ul));
        ctx->SetS32(2, (ctx->GetS32(2) + -2192));
        _switch_value = (ctx->GetU64(3) != (ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 132)), ctx->GetU32(2)); // sw $2, 132($16)
        if (_switch_value)
        {
            ctx->SetU64(31, 2852204U);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)))); // lq $16, 32($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)))); // lq $17, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    public static unsafe void sub_002B8580(CpuContext* ctx, byte* ram)
    {
        // sub_002B8580 @ 0x0002B8580
        if (RuntimeDispatcher.CheckEntry(0x002B8580, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(17)); // sq $17, 48($29)
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(16)); // sq $16, 64($29)
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(4, 5046272);
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetU64(31)); // sd $31, 32($29)
        ctx->SetU64(31, 2852260U);
        ctx->SetS32(4, (ctx->GetS32(4) + -8240));
        sub_0047C808(ctx, ram);
        bool _switch_value = (ctx->GetU64(2) != (ctx->GetU64(0)));
        if (_switch_value)
        {
            ctx->SetS32(4, 5046272);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2852312U);
            ctx->SetS32(4, (ctx->GetS32(4) + -8200));
            sub_0047C808(ctx, ram);
            bool _boolean_value = !((ctx->GetU64(2) == (ctx->GetU64(0))));
            ctx->SetS32(4, 5046272);
            if (!_boolean_value)
            {
                ctx->SetS32(2, 2);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 2852336U);
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 140)), ctx->GetU32(2)); // sw $2, 140($17)
                sub_0027CA40(ctx, ram);
                ctx->SetU64(31, 2852344U);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                sub_0027D850(ctx, ram);
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 2852360U);
                ctx->SetS32(5, (ctx->GetS32(5) + -8048));
                sub_0027DA00(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 2852372U);
                ctx->SetS32(5, 1);
                sub_00276758(ctx, ram);
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 2852388U);
                ctx->SetS32(5, (ctx->GetS32(5) + -8032));
                sub_0027DA00(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 2852400U);
                ctx->SetS32(5, 1);
                sub_00276758(ctx, ram);
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 2852416U);
                ctx->SetS32(5, (ctx->GetS32(5) + -8008));
                sub_0027DA00(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 2852428U);
                ctx->SetS32(5, 1);
                sub_00276758(ctx, ram);
                ctx->SetU64(31, 2852436U);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                sub_0027D910(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 2852448U);
                ctx->SetS32(5, 2);
                sub_0027CA60(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)))); // lq $16, 64($29)
            }
            else
            {
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 2852468U);
                ctx->SetS32(4, (ctx->GetS32(4) + -8216));
                sub_0047C808(ctx, ram);
                _boolean_value = !((ctx->GetU64(2) == (ctx->GetU64(0))));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)))); // lq $16, 64($29)
                if (!_boolean_value)
                {
                    ctx->SetU64(31, 2852484U);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_0027CA40(ctx, ram);
                    ctx->SetS32(5, 5046272);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetS32(5, (ctx->GetS32(5) + -7984));
                    ctx->SetU64(31, 2852504U);
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027CD58(ctx, ram);
                    ctx->SetU64(31, 2852512U);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_002B8AC0(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2852524U);
                    ctx->SetS32(5, 2);
                    sub_0027CA60(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)))); // lq $16, 64($29)
                }
            }
        }
        else
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 140)))));
            ctx->SetS32(2, 2);
            bool _boolean_value = !((ctx->GetU64(3) == (ctx->GetU64(2))));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)))); // lq $16, 64($29)
            if (!_boolean_value)
            {
                ctx->SetU64(31, 2852292U);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_002C1148(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)))); // lq $16, 64($29)
            }
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)))); // lq $17, 48($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 32))));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
