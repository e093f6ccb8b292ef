using Castaway.Core;

#pragma warning disable CS0162, CS0219
namespace Castaway.Generated;

/// <summary>Auto-generated — do not edit manually.</summary>
public static unsafe partial class RecompiledFunctions
{
    public static unsafe void sub_00264E88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x264E88, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64); // daddiu
        ctx->SetS32(2, 5308416); // lui
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(17)); // sq
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(18)); // sq
        ctx->SetS32(17, ctx->GetS32(2) + 19376); // addiu
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(16)); // sq
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // move
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31)); // sd
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 72))); // lw
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48))); // lq
        if (!(ctx->GetU64(4) == ctx->GetU64(0))) // bne
        {
          ctx->SetS32(4, ctx->GetS32(4) + 196); // addiu
          ctx->SetU64(31, 0x264EC0); // jal
          ctx->SetS32(5, 12); // addiu
          sub_001249A0(ctx, ram);
          if (ctx->GetU64(2) == ctx->GetU64(0)) // beq
          {
            ctx->SetU64(31, 0x264ED0); // jal
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 72))); // lw
            sub_00294BD8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 72))); // lw
          }
          else
          {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 72))); // lw
          }
          ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 132))); // lw
          ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 64))); // lh
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 68))); // lw
          uint t = ctx->GetU32(2);
          ctx->SetU64(31, 0x264EE8); // jal
          ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu
          RuntimeDispatcher.CallIndirect(t, ctx, ram);
          bool returnedZero = ctx->GetU64(2) == ctx->GetU64(0);
          ctx->SetS32(2, 4784128); // lui
          if (!returnedZero) // bne
          {
            ctx->SetS32(4, 4784128); // lui
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 10504))); // lw
            ctx->SetS32(3, 4784128); // lui
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 10508))); // lw
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 72))); // lw
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 10512), (uint)(ctx->GetU32(2))); // sw
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 10508), (uint)(ctx->GetU32(5))); // sw
            if (!(ctx->GetU64(6) == ctx->GetU64(0))) // bne
            {
              ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 132))); // lw
              ctx->SetS32(5, 3); // addiu
              ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8))); // lh
              ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12))); // lw
              uint t2 = ctx->GetU32(3);
              ctx->SetU64(31, 0x264F28); // jal
              ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu
              RuntimeDispatcher.CallIndirect(t2, ctx, ram);
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 88))); // lw
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 72), (uint)(0)); // sw
            if (!(ctx->GetU64(6) == ctx->GetU64(0))) // bne
            {
              ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 132))); // lw
              ctx->SetS32(5, 3); // addiu
              ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8))); // lh
              ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12))); // lw
              uint t2 = ctx->GetU32(3);
              ctx->SetU64(31, 0x264F4C); // jal
              ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu
              RuntimeDispatcher.CallIndirect(t2, ctx, ram);
            }
            ctx->SetS32(16, 5832704); // lui
            ctx->SetS32(5, -1171324928); // lui
            ctx->SetS32(16, ctx->GetS32(16) + -23344); // addiu
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 88), (uint)(0)); // sw
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move
            ctx->SetU64(5, ctx->GetU64(5) | 14905); // ori
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // move
            ctx->SetU64(31, 0x264F70); // jal
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // move
            sub_004127D8(ctx, ram);
            ctx->SetS32(17, 5308416); // lui
            ctx->SetS32(5, -1171324928); // lui
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move
            ctx->SetU64(5, ctx->GetU64(5) | 14905); // ori
            ctx->SetU64(31, 0x264F88); // jal
            ctx->SetS32(6, 1); // addiu
            sub_0040DD78(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 2288))); // lw
            ctx->SetS32(2, 1); // addiu
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 132), (uint)(ctx->GetU32(2))); // sw
            if (!(ctx->GetU64(4) == ctx->GetU64(0))) // bne
            {
              ctx->SetS32(4, ctx->GetS32(4) + 36); // addiu
              ctx->SetU64(31, 0x264FA4); // jal
              ctx->SetS32(5, 32); // addiu
              sub_00246F48(ctx, ram);
              ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 2288))); // lw
              ctx->SetS32(5, 32); // addiu
              ctx->SetU64(31, 0x264FB4); // jal
              ctx->SetS32(4, ctx->GetS32(4) + 36); // addiu
              sub_00246F58(ctx, ram);
            }
            ctx->SetS32(2, 5308416); // lui
            ctx->SetS32(5, 2); // addiu
            ctx->SetU64(31, 0x264FC4); // jal
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944404))); // lw
            sub_00249FB8(ctx, ram);
          }
          ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48))); // lq
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32))); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16))); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 64); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00264FE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x264FE0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112); // daddiu
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(18)); // sq
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(19)); // sq
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // move
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(17)); // sq
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(20)); // sq
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31)); // sd
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(16)); // sq
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4))); // lw
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0)); // move
        if (!(ctx->GetU64(16) == ctx->GetU64(0))) // bne
        {
          ctx->SetS32(20, 5308416); // lui
          ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))); // lw
          while (true)
          {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19)))); // lw
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))); // lw
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0), (uint)(ctx->GetU32(2))); // sw
            if (!(!(ctx->GetU64(2) == ctx->GetU64(5)))) // beq
            {
              ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)))); // lw
              if (ctx->GetU64(6) == ctx->GetU64(0)) // beq
              {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)), (uint)(ctx->GetU32(16))); // sw
              }
              else
              {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)))); // lw
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 8))); // lw
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 40))); // lh
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 44))); // lw
                uint t2 = ctx->GetU32(3);
                ctx->SetU64(31, 0x26504C); // jal
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu
                RuntimeDispatcher.CallIndirect(t2, ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)), (uint)(ctx->GetU32(16))); // sw
              }
              ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19)))); // lw
              Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 20104), (uint)(ctx->GetU32(5))); // sw
              ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8))); // lw
              ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 16))); // lh
              ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20))); // lw
              uint t = ctx->GetU32(3);
              ctx->SetU64(31, 0x26506C); // jal
              ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // addu
              RuntimeDispatcher.CallIndirect(t, ctx, ram);
              break;
            }
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8))); // lw
            if (ctx->GetU64(16) == ctx->GetU64(0)) // beq
            {
              break;
            }
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))); // lw
          }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96))); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80))); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64))); // lq
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48))); // lq
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32))); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 112); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_002650A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2650A0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48); // daddiu
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16)); // sq
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17)); // sq
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31)); // sd
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))); // lw
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move
        if (!(ctx->GetU64(6) == ctx->GetU64(0))) // bne
        {
          ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)))); // lw
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 8))); // lw
          ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 40))); // lh
          ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 44))); // lw
          uint t = ctx->GetU32(3);
          ctx->SetU64(31, 0x2650D8); // jal
          ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu
          RuntimeDispatcher.CallIndirect(t, ctx, ram);
        }
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), (uint)(ctx->GetU32(0))); // sw
        ctx->SetS32(17, ctx->GetS32(16) + 4); // addiu
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4))); // lw
        if (!(ctx->GetU64(3) == ctx->GetU64(0))) // bne
        {
          ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8))); // lw
          while (true)
          {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))); // lw
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4))); // lw
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) // beq
            {
              ctx->SetS32(5, 3); // addiu
              if (!(ctx->GetU64(6) == ctx->GetU64(0))) // beq
              {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 8))); // lw
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8))); // lh
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12))); // lw
                uint t = ctx->GetU32(3);
                ctx->SetU64(31, 0x265118); // jal
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); // addu
                RuntimeDispatcher.CallIndirect(t, ctx, ram);
              }
            }
            ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0)); // move
            if (ctx->GetU64(3) == ctx->GetU64(0)) // beq
            {
              break;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8))); // lw
          }
        }
        ctx->SetU64(31, 0x26512C); // jal
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move
        sub_003DD0C0(ctx, ram);
        ctx->SetS32(4, 5308416); // lui
        ctx->SetU64(31, 0x265138); // jal
        ctx->SetS32(4, ctx->GetS32(4) + 19760); // addiu
        sub_0032A098(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32))); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16))); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 48); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
