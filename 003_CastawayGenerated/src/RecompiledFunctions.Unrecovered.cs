using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Functions the generated code calls whose recompiled bodies are not part of this source. Each
/// hands the call to the dispatcher, so a hook or recovered function registered at that address
/// runs, and an unregistered one is reported as a missing dispatch. RegisterAll leaves these out:
/// registered at their own address they would call themselves.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// The hex literal must equal the digits in the method name, because callers reach these by
    /// name and the dispatcher by address. Every address is a multiple of 4, as MIPS instruction
    /// addresses are.
    /// </summary>
    public static void sub_0016BE20(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0016BE20, ctx, ram);
    /// <summary>
    /// Unlike the recompiled bodies, these call neither CheckEntry nor OnReturn and write no
    /// register, so $ra and the argument registers reach the dispatcher exactly as the caller set
    /// them.
    /// </summary>
    public static void sub_00180B78(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x00180B78, ctx, ram);
    /// <summary>
    /// To give one of these addresses a recovered body, delete its line here. Two partial files
    /// that declare the same method signature won't compile.
    /// </summary>
    public static void sub_0019AE38(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0019AE38, ctx, ram);
    /// <summary>
    /// The lines are kept in ascending address order.
    /// </summary>
    public static void sub_0019B000(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0019B000, ctx, ram);
    public static void sub_0022D518(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0022D518, ctx, ram);
    public static void sub_00233210(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x00233210, ctx, ram);
    public static void sub_00233420(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x00233420, ctx, ram);
    public static void sub_00235968(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x00235968, ctx, ram);
    public static void sub_002A4FC8(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x002A4FC8, ctx, ram);
    public static void sub_00310820(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x00310820, ctx, ram);
    public static void sub_003108F0(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x003108F0, ctx, ram);
    public static void sub_00328A4C(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x00328A4C, ctx, ram);
    public static void sub_00328C40(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x00328C40, ctx, ram);
    public static void sub_00356B98(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x00356B98, ctx, ram);
    public static void sub_00357870(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x00357870, ctx, ram);
    public static void sub_003578C8(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x003578C8, ctx, ram);
    public static void sub_003582F0(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x003582F0, ctx, ram);
    public static void sub_00358388(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x00358388, ctx, ram);
    public static void sub_003583B8(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x003583B8, ctx, ram);
    public static void sub_0035A5B0(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0035A5B0, ctx, ram);
    public static void sub_0035A948(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0035A948, ctx, ram);
    public static void sub_0035A970(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0035A970, ctx, ram);
    public static void sub_0035D528(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0035D528, ctx, ram);
    public static void sub_0035D600(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0035D600, ctx, ram);
    public static void sub_0035D6E8(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0035D6E8, ctx, ram);
    public static void sub_0035D708(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0035D708, ctx, ram);
    public static void sub_0035D7F0(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0035D7F0, ctx, ram);
    public static void sub_0035E368(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0035E368, ctx, ram);
    public static void sub_0035E798(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0035E798, ctx, ram);
    public static void sub_0035EB38(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0035EB38, ctx, ram);
    public static void sub_0035EE20(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0035EE20, ctx, ram);
    public static void sub_0035F070(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0035F070, ctx, ram);
    public static void sub_0035FCE0(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0035FCE0, ctx, ram);
    public static void sub_00367848(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x00367848, ctx, ram);
    public static void sub_00386160(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x00386160, ctx, ram);
    public static void sub_003B5358(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x003B5358, ctx, ram);
    public static void sub_003E7CE0(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x003E7CE0, ctx, ram);
    public static void sub_003F95B8(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x003F95B8, ctx, ram);
    public static void sub_003F9708(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x003F9708, ctx, ram);
    public static void sub_003F9870(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x003F9870, ctx, ram);
    public static void sub_00443AB0(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x00443AB0, ctx, ram);
    public static void sub_00458650(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x00458650, ctx, ram);
    public static void sub_0045D3A8(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0045D3A8, ctx, ram);
    public static void sub_0045D438(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0045D438, ctx, ram);
    public static void sub_0047A980(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0047A980, ctx, ram);
    public static void sub_0047AA20(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0047AA20, ctx, ram);
    public static void sub_0047AAA8(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0047AAA8, ctx, ram);
    public static void sub_0047ABC8(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0047ABC8, ctx, ram);
    public static void sub_0047AD40(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0047AD40, ctx, ram);
    public static void sub_0047C538(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0047C538, ctx, ram);
    public static void sub_0047C668(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0047C668, ctx, ram);
    public static void sub_0047C808(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0047C808, ctx, ram);
    public static void sub_0047CD78(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0047CD78, ctx, ram);
    public static void sub_0047CF40(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0047CF40, ctx, ram);
    public static void sub_0047CF88(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0047CF88, ctx, ram);
    public static void sub_0047D010(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0047D010, ctx, ram);
    public static void sub_0047D080(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0047D080, ctx, ram);
    public static void sub_0047D090(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0047D090, ctx, ram);
    public static void sub_0047D128(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0047D128, ctx, ram);
    public static void sub_0047D228(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0047D228, ctx, ram);
    public static void sub_0047EA18(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0047EA18, ctx, ram);
    public static void sub_00480FD8(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x00480FD8, ctx, ram);
    public static void sub_00481E00(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x00481E00, ctx, ram);
    public static void sub_0048B468(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0048B468, ctx, ram);
    public static void sub_0048BAD0(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0048BAD0, ctx, ram);
    public static void sub_0048C0A0(CpuContext* ctx, byte* ram) => RuntimeDispatcher.Call(0x0048C0A0, ctx, ram);
}
