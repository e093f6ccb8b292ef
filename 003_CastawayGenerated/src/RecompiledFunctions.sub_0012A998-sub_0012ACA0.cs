/*
 * Sets up a structure holding fifteen sub-objects, working directly on emulated CPU registers held
 * in ctx and on the memory image at ram. sub_0012A998 takes the structure address in register 4
 * and a second value in register 5. It runs sub_00147620 on each sub-object and tags each one with
 * its own word at offset 32, then calls sub_0012ABC0 and sub_0012B090 and returns the structure
 * address in register 2. sub_0012ABC0 builds a fifteen-entry table of sub-object addresses at
 * offset 148 and passes each entry to sub_00136DB8, and sub_0012ACA0 runs lookups through a handle
 * read from memory and records the results at offsets 140 and 144. Each function saves every
 * register numbered 16 or higher that it changes, plus register 31, in its own frame below
 * register 29, and restores them before OnReturn.
 */
using System.Numerics;
using Castaway.Core;
using CpuContext = Castaway.Core.CpuContext;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Initializes the structure whose address arrives in register 4. The value in register 5 is
    /// parked at stack offset 0 because registers 4 and 5 are reused as call arguments, and it goes
    /// back into register 5 for sub_0012B090 at the end. The fifteen sub-objects at offsets 256
    /// through 780 each go through sub_00147620 before sub_0012ABC0 and sub_0012B090 run on the
    /// whole structure.
    /// </summary>
    public static void sub_0012A998(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the function exits at once, before the stack pointer moves,
        // so there is no frame to unwind.
        if (CheckEntry(0x0012A998u, ctx, ram)) return;
        // Opens a 176-byte frame: offsets 160 down to 32 hold the 128-bit values of registers 16
        // to 23 and 30, offset 16 holds register 31, and offsets 0, 4 and 8 are scratch words.
        var tmp_EE000 = ctx->GetS32(29) + -176;
        ctx->SetS32(29, tmp_EE000);
        var tmp_EE001 = 4915200;
        ctx->SetS32(2, tmp_EE001);
        Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        var tmp_EE002 = ctx->GetS32(2) + -13328;
        ctx->SetS32(2, tmp_EE002);
        // Register 16 keeps the structure address for the whole function, and registers 17 to 23
        // and 30 are preloaded with sub-object addresses, so each call below needs only a register
        // copy into register 4.
        var tmp_EE003 = ctx->GetU64(4) + ctx->GetU64(0);
        ctx->SetU64(16, tmp_EE003);
        Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        var tmp_EE004 = ctx->GetS32(16) + 292;
        ctx->SetS32(17, tmp_EE004);
        Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        var tmp_EE005 = ctx->GetS32(16) + 336;
        ctx->SetS32(18, tmp_EE005);
        Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        var tmp_EE006 = ctx->GetS32(16) + 256;
        ctx->SetS32(19, tmp_EE006);
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        var tmp_EE007 = ctx->GetU64(19) + ctx->GetU64(0);
        ctx->SetU64(4, tmp_EE007);
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        var tmp_EE008 = ctx->GetS32(16) + 380;
        ctx->SetS32(20, tmp_EE008);
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        var tmp_EE009 = ctx->GetS32(16) + 416;
        ctx->SetS32(21, tmp_EE009);
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        var tmp_EE010 = ctx->GetS32(16) + 452;
        ctx->SetS32(22, tmp_EE010);
        Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        var tmp_EE011 = ctx->GetS32(16) + 488;
        ctx->SetS32(30, tmp_EE011);
        // The words at offsets 136, 140 and 144 are set from register 0, the same register that is
        // added in for plain copies, before any sub-object is touched.
        Write32(ctx, ram, ctx->GetU32(16) + 136u, ctx->GetU32(0));
        var tmp_EE012 = ctx->GetS32(16) + 524;
        ctx->SetS32(23, tmp_EE012);
        Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
        Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(0));
        // Before each call, register 31 is loaded with the value the callee passes to OnReturn
        // when it finishes, as the functions here do at their end.
        ctx->SetU64(31, 1223180ul);
        // Offset 816 of the structure gets 4915200 - 13328 = 4901872, a value separate from the
        // per-sub-object words below.
        Write32(ctx, ram, ctx->GetU32(16) + 816u, ctx->GetU32(2));
        sub_00147620(ctx, ram);
        var tmp_EE013 = 4915200;
        ctx->SetS32(2, tmp_EE013);
        var tmp_EE014 = ctx->GetU64(17) + ctx->GetU64(0);
        ctx->SetU64(4, tmp_EE014);
        var tmp_EE015 = ctx->GetS32(2) + -4456;
        ctx->SetS32(2, tmp_EE015);
        ctx->SetU64(31, 1223200ul);
        // Each sub-object's word at offset 32 is written only after sub_00147620 has run on that
        // same sub-object, and the write is interleaved with setting up the next call. Here offset
        // 256 gets 4915200 - 4456 = 4910744, and each following sub-object gets a value 592 lower,
        // ending at 4915200 - 12744 for offset 780.
        Write32(ctx, ram, ctx->GetU32(19) + 32u, ctx->GetU32(2));
        sub_00147620(ctx, ram);
        // Once offset 256 has its word, register 19 is free and is recycled to hold offset 596.
        // Registers 17, 18, 20 and 21 are recycled the same way further down.
        var tmp_EE016 = ctx->GetS32(16) + 596;
        ctx->SetS32(19, tmp_EE016);
        var tmp_EE017 = 4915200;
        ctx->SetS32(2, tmp_EE017);
        // Only the sub-objects at offsets 292 and 336 also have their words at offsets 36 and 40
        // set from register 0.
        Write32(ctx, ram, ctx->GetU32(17) + 40u, ctx->GetU32(0));
        var tmp_EE018 = ctx->GetS32(2) + -5048;
        ctx->SetS32(2, tmp_EE018);
        Write32(ctx, ram, ctx->GetU32(17) + 36u, ctx->GetU32(0));
        var tmp_EE019 = ctx->GetU64(18) + ctx->GetU64(0);
        ctx->SetU64(4, tmp_EE019);
        ctx->SetU64(31, 1223232ul);
        Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(2));
        sub_00147620(ctx, ram);
        var tmp_EE020 = ctx->GetS32(16) + 740;
        ctx->SetS32(17, tmp_EE020);
        var tmp_EE021 = 4915200;
        ctx->SetS32(2, tmp_EE021);
        Write32(ctx, ram, ctx->GetU32(18) + 40u, ctx->GetU32(0));
        var tmp_EE022 = ctx->GetS32(2) + -5640;
        ctx->SetS32(2, tmp_EE022);
        Write32(ctx, ram, ctx->GetU32(18) + 36u, ctx->GetU32(0));
        var tmp_EE023 = ctx->GetU64(20) + ctx->GetU64(0);
        ctx->SetU64(4, tmp_EE023);
        ctx->SetU64(31, 1223264ul);
        Write32(ctx, ram, ctx->GetU32(18) + 32u, ctx->GetU32(2));
        sub_00147620(ctx, ram);
        var tmp_EE024 = ctx->GetS32(16) + 560;
        ctx->SetS32(18, tmp_EE024);
        var tmp_EE025 = 4915200;
        ctx->SetS32(2, tmp_EE025);
        var tmp_EE026 = ctx->GetU64(21) + ctx->GetU64(0);
        ctx->SetU64(4, tmp_EE026);
        var tmp_EE027 = ctx->GetS32(2) + -6232;
        ctx->SetS32(2, tmp_EE027);
        ctx->SetU64(31, 1223288ul);
        Write32(ctx, ram, ctx->GetU32(20) + 32u, ctx->GetU32(2));
        sub_00147620(ctx, ram);
        var tmp_EE028 = ctx->GetS32(16) + 632;
        ctx->SetS32(20, tmp_EE028);
        var tmp_EE029 = ctx->GetS32(16) + 668;
        ctx->SetS32(2, tmp_EE029);
        // With no saved registers left, the addresses of offsets 668 and 704 go to the scratch
        // words at stack offsets 4 and 8, and they are read back from there each time they are
        // needed.
        var tmp_EE030 = ctx->GetS32(16) + 704;
        ctx->SetS32(3, tmp_EE030);
        Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
        var tmp_EE031 = ctx->GetU64(22) + ctx->GetU64(0);
        ctx->SetU64(4, tmp_EE031);
        var tmp_EE032 = 4915200;
        ctx->SetS32(2, tmp_EE032);
        Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
        var tmp_EE033 = ctx->GetS32(2) + -6824;
        ctx->SetS32(2, tmp_EE033);
        ctx->SetU64(31, 1223328ul);
        Write32(ctx, ram, ctx->GetU32(21) + 32u, ctx->GetU32(2));
        sub_00147620(ctx, ram);
        var tmp_EE034 = ctx->GetS32(16) + 780;
        ctx->SetS32(21, tmp_EE034);
        var tmp_EE035 = 4915200;
        ctx->SetS32(2, tmp_EE035);
        var tmp_EE036 = ctx->GetU64(30) + ctx->GetU64(0);
        ctx->SetU64(4, tmp_EE036);
        var tmp_EE037 = ctx->GetS32(2) + -7416;
        ctx->SetS32(2, tmp_EE037);
        ctx->SetU64(31, 1223352ul);
        Write32(ctx, ram, ctx->GetU32(22) + 32u, ctx->GetU32(2));
        sub_00147620(ctx, ram);
        var tmp_EE038 = 4915200;
        ctx->SetS32(3, tmp_EE038);
        var tmp_EE039 = ctx->GetU64(23) + ctx->GetU64(0);
        ctx->SetU64(4, tmp_EE039);
        var tmp_EE040 = ctx->GetS32(3) + -8008;
        ctx->SetS32(3, tmp_EE040);
        ctx->SetU64(31, 1223372ul);
        Write32(ctx, ram, ctx->GetU32(30) + 32u, ctx->GetU32(3));
        sub_00147620(ctx, ram);
        var tmp_EE041 = 4915200;
        ctx->SetS32(3, tmp_EE041);
        var tmp_EE042 = ctx->GetU64(18) + ctx->GetU64(0);
        ctx->SetU64(4, tmp_EE042);
        var tmp_EE043 = ctx->GetS32(3) + -8600;
        ctx->SetS32(3, tmp_EE043);
        ctx->SetU64(31, 1223392ul);
        Write32(ctx, ram, ctx->GetU32(23) + 32u, ctx->GetU32(3));
        sub_00147620(ctx, ram);
        var tmp_EE044 = 4915200;
        ctx->SetS32(3, tmp_EE044);
        var tmp_EE045 = ctx->GetU64(19) + ctx->GetU64(0);
        ctx->SetU64(4, tmp_EE045);
        var tmp_EE046 = ctx->GetS32(3) + -9192;
        ctx->SetS32(3, tmp_EE046);
        ctx->SetU64(31, 1223412ul);
        Write32(ctx, ram, ctx->GetU32(18) + 32u, ctx->GetU32(3));
        sub_00147620(ctx, ram);
        var tmp_EE047 = 4915200;
        ctx->SetS32(3, tmp_EE047);
        var tmp_EE048 = ctx->GetU64(20) + ctx->GetU64(0);
        ctx->SetU64(4, tmp_EE048);
        var tmp_EE049 = ctx->GetS32(3) + -9784;
        ctx->SetS32(3, tmp_EE049);
        ctx->SetU64(31, 1223432ul);
        Write32(ctx, ram, ctx->GetU32(19) + 32u, ctx->GetU32(3));
        sub_00147620(ctx, ram);
        var tmp_EE050 = 4915200;
        ctx->SetS32(3, tmp_EE050);
        var tmp_EE051 = Read32(ctx, ram, ctx->GetU32(29) + 4u);
        ctx->SetS32(4, (int)tmp_EE051);
        var tmp_EE052 = ctx->GetS32(3) + -10376;
        ctx->SetS32(3, tmp_EE052);
        ctx->SetU64(31, 1223452ul);
        Write32(ctx, ram, ctx->GetU32(20) + 32u, ctx->GetU32(3));
        sub_00147620(ctx, ram);
        var tmp_EE053 = Read32(ctx, ram, ctx->GetU32(29) + 4u);
        ctx->SetS32(2, (int)tmp_EE053);
        var tmp_EE054 = 4915200;
        ctx->SetS32(3, tmp_EE054);
        var tmp_EE055 = Read32(ctx, ram, ctx->GetU32(29) + 8u);
        ctx->SetS32(4, (int)tmp_EE055);
        var tmp_EE056 = ctx->GetS32(3) + -10968;
        ctx->SetS32(3, tmp_EE056);
        ctx->SetU64(31, 1223476ul);
        Write32(ctx, ram, ctx->GetU32(2) + 32u, ctx->GetU32(3));
        sub_00147620(ctx, ram);
        var tmp_EE057 = Read32(ctx, ram, ctx->GetU32(29) + 8u);
        ctx->SetS32(2, (int)tmp_EE057);
        var tmp_EE058 = 4915200;
        ctx->SetS32(3, tmp_EE058);
        var tmp_EE059 = ctx->GetS32(3) + -11560;
        ctx->SetS32(3, tmp_EE059);
        var tmp_EE060 = ctx->GetU64(17) + ctx->GetU64(0);
        ctx->SetU64(4, tmp_EE060);
        ctx->SetU64(31, 1223500ul);
        Write32(ctx, ram, ctx->GetU32(2) + 32u, ctx->GetU32(3));
        sub_00147620(ctx, ram);
        var tmp_EE061 = 4915200;
        ctx->SetS32(3, tmp_EE061);
        // The sub-object at offset 740 also gets the byte 2 at its offset 36, written from the low
        // byte of register 2 only.
        var tmp_EE062 = 2;
        ctx->SetS32(2, tmp_EE062);
        var tmp_EE063 = ctx->GetS32(3) + -12152;
        ctx->SetS32(3, tmp_EE063);
        var tmp_EE064 = ctx->GetU64(21) + ctx->GetU64(0);
        ctx->SetU64(4, tmp_EE064);
        Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(3));
        ctx->SetU64(31, 1223528ul);
        Write8(ctx, ram, ctx->GetU32(17) + 36u, unchecked((byte)ctx->GetU32(2)));
        sub_00147620(ctx, ram);
        var tmp_EE065 = 4915200;
        ctx->SetS32(3, tmp_EE065);
        var tmp_EE066 = ctx->GetU64(16) + ctx->GetU64(0);
        ctx->SetU64(4, tmp_EE066);
        var tmp_EE067 = ctx->GetS32(3) + -12744;
        ctx->SetS32(3, tmp_EE067);
        ctx->SetU64(31, 1223548ul);
        Write32(ctx, ram, ctx->GetU32(21) + 32u, ctx->GetU32(3));
        // sub_0012ABC0 runs only after all fifteen sub-objects have been through sub_00147620 and
        // have their offset-32 words.
        sub_0012ABC0(ctx, ram);
        // The second argument saved at stack offset 0 on entry goes back into register 5 for
        // sub_0012B090, with the structure address again in register 4.
        var tmp_EE068 = Read32(ctx, ram, ctx->GetU32(29));
        ctx->SetS32(5, (int)tmp_EE068);
        ctx->SetU64(31, 1223560ul);
        var tmp_EE069 = ctx->GetU64(16) + ctx->GetU64(0);
        ctx->SetU64(4, tmp_EE069);
        sub_0012B090(ctx, ram);
        // Register 2 is returned as the structure address taken from register 16, not as anything
        // sub_0012B090 left there.
        var tmp_EE070 = ctx->GetU64(16) + ctx->GetU64(0);
        ctx->SetU64(2, tmp_EE070);
        // Restores the saved registers from the same frame offsets they were written to, then
        // releases the 176 bytes and returns through the value in register 31.
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u));
        var tmp_EE071 = ctx->GetS32(29) + 176;
        ctx->SetS32(29, tmp_EE071);
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the structure address in register 4 and writes the addresses of its fifteen
    /// sub-objects (offsets 256, 292, and so on up to 780) into consecutive words at offsets 148 to
    /// 204. It then clears the words at 140 and 144 and calls sub_00136DB8 once per table entry,
    /// with the entry in register 4 and the structure in register 5.
    /// </summary>
    public static void sub_0012ABC0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0012ABC0u, ctx, ram)) return;
        // Opens an 80-byte frame: registers 16 to 19 go at offsets 64 down to 16, and register 31
        // at offset 0.
        var tmp_EE072 = ctx->GetS32(29) + -80;
        ctx->SetS32(29, tmp_EE072);
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        var tmp_EE073 = ctx->GetU64(4) + ctx->GetU64(0);
        ctx->SetU64(17, tmp_EE073);
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        // All fifteen sub-object addresses are first computed into registers 2 to 16. Register 16
        // can be overwritten here because the caller's value is already saved at stack offset 64.
        var tmp_EE074 = ctx->GetS32(17) + 256;
        ctx->SetS32(2, tmp_EE074);
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        var tmp_EE075 = ctx->GetS32(17) + 292;
        ctx->SetS32(3, tmp_EE075);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        var tmp_EE076 = ctx->GetS32(17) + 336;
        ctx->SetS32(4, tmp_EE076);
        var tmp_EE077 = ctx->GetS32(17) + 380;
        ctx->SetS32(5, tmp_EE077);
        var tmp_EE078 = ctx->GetS32(17) + 416;
        ctx->SetS32(6, tmp_EE078);
        var tmp_EE079 = ctx->GetS32(17) + 452;
        ctx->SetS32(7, tmp_EE079);
        var tmp_EE080 = ctx->GetS32(17) + 488;
        ctx->SetS32(8, tmp_EE080);
        var tmp_EE081 = ctx->GetS32(17) + 524;
        ctx->SetS32(9, tmp_EE081);
        var tmp_EE082 = ctx->GetS32(17) + 560;
        ctx->SetS32(10, tmp_EE082);
        var tmp_EE083 = ctx->GetS32(17) + 596;
        ctx->SetS32(11, tmp_EE083);
        var tmp_EE084 = ctx->GetS32(17) + 632;
        ctx->SetS32(12, tmp_EE084);
        var tmp_EE085 = ctx->GetS32(17) + 668;
        ctx->SetS32(13, tmp_EE085);
        var tmp_EE086 = ctx->GetS32(17) + 704;
        ctx->SetS32(14, tmp_EE086);
        var tmp_EE087 = ctx->GetS32(17) + 740;
        ctx->SetS32(15, tmp_EE087);
        var tmp_EE088 = ctx->GetS32(17) + 780;
        ctx->SetS32(16, tmp_EE088);
        // Table word i sits at 148 + 4i and holds the i-th sub-object address; for example, offset
        // 156 holds the structure address plus 336.
        Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(2));
        // Register 19 counts down from 14, and register 18 walks the table starting at offset 148.
        ctx->SetS32(19, 14);
        Write32(ctx, ram, ctx->GetU32(17) + 152u, ctx->GetU32(3));
        var tmp_EE089 = ctx->GetS32(17) + 148;
        ctx->SetS32(18, tmp_EE089);
        Write32(ctx, ram, ctx->GetU32(17) + 156u, ctx->GetU32(4));
        Write32(ctx, ram, ctx->GetU32(17) + 160u, ctx->GetU32(5));
        Write32(ctx, ram, ctx->GetU32(17) + 164u, ctx->GetU32(6));
        Write32(ctx, ram, ctx->GetU32(17) + 168u, ctx->GetU32(7));
        Write32(ctx, ram, ctx->GetU32(17) + 172u, ctx->GetU32(8));
        Write32(ctx, ram, ctx->GetU32(17) + 176u, ctx->GetU32(9));
        Write32(ctx, ram, ctx->GetU32(17) + 180u, ctx->GetU32(10));
        Write32(ctx, ram, ctx->GetU32(17) + 184u, ctx->GetU32(11));
        Write32(ctx, ram, ctx->GetU32(17) + 188u, ctx->GetU32(12));
        Write32(ctx, ram, ctx->GetU32(17) + 192u, ctx->GetU32(13));
        Write32(ctx, ram, ctx->GetU32(17) + 196u, ctx->GetU32(14));
        Write32(ctx, ram, ctx->GetU32(17) + 200u, ctx->GetU32(15));
        Write32(ctx, ram, ctx->GetU32(17) + 204u, ctx->GetU32(16));
        Write32(ctx, ram, ctx->GetU32(17) + 140u, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(17) + 144u, ctx->GetU32(0));
        // The first entry is loaded before the loop, and later entries are loaded at the bottom of
        // each pass.
        var tmp_EE090 = Read32(ctx, ram, ctx->GetU32(18));
        ctx->SetS32(4, (int)tmp_EE090);
        // The loop calls sub_00136DB8 fifteen times: the counter goes from 14 to 13 on the first
        // pass and from 0 to -1 on the fifteenth, and the break is tested after the call. On that
        // last pass the pointer has already moved to offset 208, but the loop exits before reading
        // from it.
        while (true) {
            // Register 5 is set to the structure address anew on every pass rather than relied on
            // to survive the call.
            var tmp_EE091 = ctx->GetU64(17) + ctx->GetU64(0);
            ctx->SetU64(5, tmp_EE091);
            var tmp_EE092 = ctx->GetS32(18) + 4;
            ctx->SetS32(18, tmp_EE092);
            ctx->SetU64(31, 1223800ul);
            var tmp_EE093 = ctx->GetS32(19) + -1;
            ctx->SetS32(19, tmp_EE093);
            sub_00136DB8(ctx, ram);
            if (ctx->GetS64(19) < 0L) break;
            var tmp_EE094 = Read32(ctx, ram, ctx->GetU32(18));
            ctx->SetS32(4, (int)tmp_EE094);
        }
        // Restores registers 16 to 19 and 31, then frees the 80-byte frame.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        var tmp_EE095 = ctx->GetS32(29) + 80;
        ctx->SetS32(29, tmp_EE095);
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the structure address in register 4 and fills its words at offsets 140 and 144 through
    /// lookups on a handle. The handle is the word at 5308416 + 20184 = 5328600; when that word is
    /// zero, sub_004127D8 is called for one, and the result is kept in register 18 without being
    /// written back here.
    /// </summary>
    public static void sub_0012ACA0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x0012ACA0u, ctx, ram)) return;
        // Opens a 64-byte frame: register 31 goes at offset 0, and registers 18, 17 and 16 at
        // offsets 16, 32 and 48.
        var tmp_EE096 = ctx->GetS32(29) + -64;
        ctx->SetS32(29, tmp_EE096);
        var tmp_EE097 = 5308416;
        ctx->SetS32(2, tmp_EE097);
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        var tmp_EE098 = Read32(ctx, ram, ctx->GetU32(2) + 20184u);
        ctx->SetS32(18, (int)tmp_EE098);
        var tmp_EE099 = ctx->GetU64(4) + ctx->GetU64(0);
        ctx->SetU64(17, tmp_EE099);
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // The zero test is computed before register 31 is saved, but the save precedes the branch,
        // so it happens on both paths.
        var tmp_EE100 = !(ctx->GetU64(18) == ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!tmp_EE100)
        {
            // sub_004127D8 gets register 4 = 5832704 - 9800 = 5822904 and register 5 = 707395584
            // OR 62569 = 707458153, where the OR acts as an addition because the low 16 bits of
            // 707395584 are zero. Registers 6 and 7 are copied from register 0.
            var tmp_EE101 = 5832704;
            ctx->SetS32(4, tmp_EE101);
            var tmp_EE102 = 707395584;
            ctx->SetS32(5, tmp_EE102);
            var tmp_EE103 = ctx->GetS32(4) + -9800;
            ctx->SetS32(4, tmp_EE103);
            var tmp_EE104 = ctx->GetU64(5) | unchecked((ulong)(62569));
            ctx->SetU64(5, tmp_EE104);
            var tmp_EE105 = ctx->GetU64(0) + ctx->GetU64(0);
            ctx->SetU64(6, tmp_EE105);
            ctx->SetU64(31, 1223904ul);
            var tmp_EE106 = ctx->GetU64(0) + ctx->GetU64(0);
            ctx->SetU64(7, tmp_EE106);
            sub_004127D8(ctx, ram);
            var tmp_EE107 = ctx->GetU64(2) + ctx->GetU64(0);
            ctx->SetU64(18, tmp_EE107);
        }
        // The first lookup calls sub_00455030 with the handle and 4915200 - 26656 = 4888544. Its
        // result is held in register 16 for the later sub_00455140 call.
        var tmp_EE108 = 4915200;
        ctx->SetS32(5, tmp_EE108);
        var tmp_EE109 = ctx->GetU64(18) + ctx->GetU64(0);
        ctx->SetU64(4, tmp_EE109);
        ctx->SetU64(31, 1223924ul);
        var tmp_EE110 = ctx->GetS32(5) + -26656;
        ctx->SetS32(5, tmp_EE110);
        sub_00455030(ctx, ram);
        var tmp_EE111 = ctx->GetU64(2) + ctx->GetU64(0);
        ctx->SetU64(16, tmp_EE111);
        // sub_001249A0 gets the address of offset 136 in register 4 and register 0 in register 5.
        // Only whether its result is zero matters here.
        var tmp_EE112 = ctx->GetS32(17) + 136;
        ctx->SetS32(4, tmp_EE112);
        ctx->SetU64(31, 1223940ul);
        var tmp_EE113 = ctx->GetU64(0) + ctx->GetU64(0);
        ctx->SetU64(5, tmp_EE113);
        sub_001249A0(ctx, ram);
        var tmp_EE114 = ctx->GetU64(2) == ctx->GetU64(0);
        var tmp_EE115 = 4915200;
        ctx->SetS32(2, tmp_EE115);
        // Picks the third argument for sub_00455140: 4915200 - 27688 = 4887512 when sub_001249A0
        // returned nonzero, and 4915200 - 26632 = 4888568 when it returned zero.
        if (!tmp_EE114)
        {
            var tmp_EE117 = ctx->GetS32(2) + -27688;
            ctx->SetS32(6, tmp_EE117);
        }
        else
        {
            var tmp_EE118 = 4915200;
            ctx->SetS32(2, tmp_EE118);
            var tmp_EE119 = ctx->GetS32(2) + -26632;
            ctx->SetS32(6, tmp_EE119);
        }
        var tmp_EE120 = ctx->GetU64(16) + ctx->GetU64(0);
        ctx->SetU64(5, tmp_EE120);
        var tmp_EE121 = ctx->GetU64(18) + ctx->GetU64(0);
        ctx->SetU64(4, tmp_EE121);
        ctx->SetU64(31, 1223980ul);
        // Register 16 is reused for the address of offset 140 once its earlier value has been
        // copied into register 5.
        var tmp_EE122 = ctx->GetS32(17) + 140;
        ctx->SetS32(16, tmp_EE122);
        sub_00455140(ctx, ram);
        // The test is on register 16, which holds the structure address plus 140, not on the call
        // result. So the value sub_00455140 returns is stored at offset 140 unless that sum is
        // zero.
        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
        {
            Write32(ctx, ram, ctx->GetU32(17) + 140u, ctx->GetU32(2));
        }
        // Offset 140 is read back from memory, so the branch below sees whatever is stored there,
        // including an older value when the store above was skipped.
        var tmp_EE123 = Read32(ctx, ram, ctx->GetU32(17) + 140u);
        ctx->SetS32(2, (int)tmp_EE123);
        var tmp_EE124 = ctx->GetU64(2) == ctx->GetU64(0);
        var tmp_EE125 = 4915200;
        ctx->SetS32(5, tmp_EE125);
        if (!tmp_EE124)
        {
            // The second lookup uses the same handle with 4915200 - 26688 = 4888512, and a zero
            // result ends the work here.
            var tmp_EE126 = ctx->GetU64(18) + ctx->GetU64(0);
            ctx->SetU64(4, tmp_EE126);
            ctx->SetU64(31, 1224012ul);
            var tmp_EE127 = ctx->GetS32(5) + -26688;
            ctx->SetS32(5, tmp_EE127);
            sub_00455030(ctx, ram);
            var tmp_EE128 = ctx->GetU64(2) + ctx->GetU64(0);
            ctx->SetU64(3, tmp_EE128);
            var tmp_EE129 = ctx->GetU64(3) == ctx->GetU64(0);
            // Register 16 is restored early because this path does not use it again. Every path
            // that reaches the common exit has reloaded it from stack offset 48.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48u));
            if (!tmp_EE129)
            {
                // The word at offset 12 of the looked-up record gates the rest; when it is zero,
                // offset 144 keeps its earlier value.
                var tmp_EE130 = Read32(ctx, ram, ctx->GetU32(3) + 12u);
                ctx->SetS32(2, (int)tmp_EE130);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    var tmp_EE131 = Read32(ctx, ram, ctx->GetU32(3) + 4u);
                    ctx->SetS32(2, (int)tmp_EE131);
                    var tmp_EE132 = ctx->GetU64(2) == ctx->GetU64(0);
                    // Offset 144 receives the word at offset 4 of the record even when that word
                    // is zero. Only the calls below depend on it being nonzero.
                    Write32(ctx, ram, ctx->GetU32(17) + 144u, ctx->GetU32(2));
                    if (!tmp_EE132)
                    {
                        ctx->SetU64(31, 1224056ul);
                        // With that word nonzero, sub_0013C840 runs on the sub-object at offset
                        // 740, and then sub_00143CF0 runs on the whole structure.
                        var tmp_EE133 = ctx->GetS32(17) + 740;
                        ctx->SetS32(4, tmp_EE133);
                        sub_0013C840(ctx, ram);
                        ctx->SetU64(31, 1224064ul);
                        var tmp_EE134 = ctx->GetU64(17) + ctx->GetU64(0);
                        ctx->SetU64(4, tmp_EE134);
                        sub_00143CF0(ctx, ram);
                        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48u));
                    }
                }
            }
        }
        else
        {
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        // Restores registers 17, 18 and 31 and frees the 64-byte frame; register 2 is left holding
        // whatever the last step produced.
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        var tmp_EE135 = ctx->GetS32(29) + 64;
        ctx->SetS32(29, tmp_EE135);
        OnReturn(ctx, ctx->GetU32(31));
    }

}
