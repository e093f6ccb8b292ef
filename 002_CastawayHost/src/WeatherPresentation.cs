/*
 * Hooks guest weather and lightning routines, and each hook still runs the original routine. While
 * the flow-state word is MainMenu or CreateASim, it clears the active weather once per
 * weather/flow pair and zeroes the lightning intensity. In any other state it caps that intensity
 * float at 0.3.
 */
using Castaway.Core;
using System;

namespace Castaway.Host;

internal sealed class WeatherPresentation
{
    const uint WeatherUpdate = 0x353C48, LightningUpdate = 0x354248, LightningStart = 0x354588;
    const uint SetWeather = 0x352ED8;
    const uint ClearWeather = 0x4DC3F0;
    const uint FlowState = 0x492908, MainMenu = 1, CreateASim = 6;
    const uint LightningIntensity = 0xAC;
    static readonly uint DimFlash = BitConverter.SingleToUInt32Bits(0.3f);
    /// <summary>
    /// Records the last pair that was cleared so the clear runs once per pair. Resetting
    /// _clearedWeather to 0 outside those states makes the clear run again on return.
    /// </summary>
    uint _clearedWeather, _clearedFlow;

    public unsafe void Install()
    {
        RuntimeDispatcher.RegisterHook(WeatherUpdate, (ctx, ram) =>
        {
            var weather = ctx->GetU32(MipsReg.A0);
            var flow = Ps2Memory.Read32(ctx, ram, FlowState);
            if (flow is MainMenu or CreateASim)
            {
                if (ValidWeather(weather) && (weather != _clearedWeather || flow != _clearedFlow) &&
                    Ps2Memory.Read32(ctx, ram, weather) != 0 && Ps2Memory.Read32(ctx, ram, weather + 4) != 0)
                {
                    // The whole context is saved and restored so the SetWeather call, with
                    // registers 5–7 set to ClearWeather, 0 and 0, leaves A0 and the other
                    // registers intact for the original WeatherUpdate.
                    var saved = *ctx;
                    ctx->SetU32(5, ClearWeather); ctx->SetU32(6, 0); ctx->SetU32(7, 0);
                    RuntimeDispatcher.Call(SetWeather, ctx, ram);
                    *ctx = saved; _clearedWeather = weather; _clearedFlow = flow;
                }
            }
            else _clearedWeather = 0;
            RuntimeDispatcher.Call(WeatherUpdate, ctx, ram);
        });
        RuntimeDispatcher.RegisterHook(LightningStart, (ctx, ram) =>
        {
            var weather = ctx->GetU32(MipsReg.A0);
            RuntimeDispatcher.Call(LightningStart, ctx, ram);
            LimitFlash(ctx, ram, weather);
        });
        RuntimeDispatcher.RegisterHook(LightningUpdate, (ctx, ram) =>
        {
            var weather = ctx->GetU32(MipsReg.A0);
            // The intensity is clamped both before and after the call, so the routine neither
            // starts from nor leaves a value above the cap.
            LimitFlash(ctx, ram, weather);
            RuntimeDispatcher.Call(LightningUpdate, ctx, ram);
            LimitFlash(ctx, ram, weather);
        });
    }

    static unsafe void LimitFlash(CpuContext* ctx, byte* ram, uint weather)
    {
        if (!ValidWeather(weather)) return;
        var addr = weather + LightningIntensity;
        var original = Ps2Memory.Read32(ctx, ram, addr);
        var flow = Ps2Memory.Read32(ctx, ram, FlowState);
        if (flow is MainMenu or CreateASim)
        {
            Ps2Memory.Write32(ctx, ram, addr, 0);
            return;
        }

        // Example: 0.8 becomes 0.3, while 0.2 and negative values are left unchanged.
        if (BitConverter.UInt32BitsToSingle(original) > 0.3f)
            Ps2Memory.Write32(ctx, ram, addr, DimFlash);
    }

    static bool ValidWeather(uint address) => address is >= 0x100000 and <= 0x1FFFB34;
}
