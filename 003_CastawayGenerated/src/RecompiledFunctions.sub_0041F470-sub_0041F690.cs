/*
 * Three routines append fixed-size records to a buffer described by a structure whose address
 * arrives in register 4, copying 16-byte blocks from the address in register 5. Each reads a write
 * cursor at offset 1572 and a base at offset 1568. If the bytes about to be written would not stay
 * under 16337, it calls sub_0041D198 and resets the cursor, the base and two neighbouring fields.
 * Each then writes a 16-byte header, copies a fixed number of quadwords after it, writes a 16-byte
 * trailer carrying a shifted word from a global address, and stores the advanced cursor back.
 * sub_0041F470 and sub_0041F690 copy four quadwords and differ only in the global word they read,
 * while sub_0041F580 copies two.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
/// <summary>PS2: fun_0041f470</summary>
public static unsafe void sub_0041F470(CpuContext* ctx, byte* ram)
{
    // When CheckEntry returns true the routine returns at once. Otherwise register 29 acts as the
    // stack pointer: it drops by 48 to hold registers 16 and 17 as 128-bit values at +32 and +16
    // and the 64-bit return address from register 31 at +0, and all of these are restored before
    // OnReturn.
    if (RuntimeDispatcher.CheckEntry(0x0041F470u, ctx, ram)) return;
    ctx->SetS32(29, (ctx->GetS32(29) + -48));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
    // Register 16 keeps the structure pointer from register 4 for the whole routine, because
    // register 4 is reused for header words. Adding register 0 is a plain copy.
    ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1568)));
    // Room check: cursor minus base plus 96, which is every byte this routine writes (16 header +
    // 4×16 copied + 16 trailer). With cursor − base = 16240 the sum is 16336 < 16337 and nothing
    // is reset. At 16241 the sum reaches 16337 and the reset path runs. The comparison is signed.
    ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
    ctx->SetS32(2, (ctx->GetS32(2) + 96));
    ctx->SetU64(2, ((((long)ctx->GetS64(2)) < 16337L) ? 1UL : 0UL));
    bool fits = (ctx->GetU64(2) != ctx->GetU64(0));
    // Register 17 holds the source pointer from register 5 so the copy can start from it after the
    // branch, whether or not the call ran.
    ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
    if (!fits)
    {
        // Register 31 receives the resume address inside this routine before the call.
        ctx->SetU64(31, 0x0041F4A8UL);
        sub_0041D198(ctx, ram);
        // After the call, base and cursor are both set to 1879048192, so the next room check
        // starts from zero used bytes. Offset 1576 gets 16368 and offset 1580 gets 1. Registers 2,
        // 3 and 4 are only scratch here.
        ctx->SetS32(2, (int)1879048192U);
        ctx->SetS32(3, 1);
        ctx->SetS32(4, 16368);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1580), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1568), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1576), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1572), ctx->GetU32(2));
    }
    // Header at the cursor: word 0 is 268435456 OR 4, where the 4 equals the quadword count copied
    // below. Words +4 and +8 are zero, and +12 holds 1812201472 OR 32768. The cursor is re-read
    // from the structure before every store, so each store is relative to the stored value.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    ctx->SetS32(2, (int)268435456U);
    ctx->SetU64(2, (ctx->GetU64(2) | 4UL));
    ctx->SetS32(4, (int)1812201472U);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
    ctx->SetU64(4, (ctx->GetU64(4) | 32768UL));
    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
    ctx->SetS32(6, 4);
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetU32(0));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetU32(0));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 12), ctx->GetU32(4));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    // The stored cursor jumps 80 bytes past the header start (16 header + 64 copied) before the
    // copy runs. Register 3 separately points 16 bytes in, where the copied data goes.
    ctx->SetS32(2, (ctx->GetS32(3) + 80));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1572), ctx->GetU32(2));
    ctx->SetS32(3, (ctx->GetS32(3) + 16));
    bool more;
    // The do-while copies the register 6 count of quadwords, here 4, and runs at least once.
    // Example: source 0x1000 and header at 0x2000 copy 0x1000–0x103F into 0x2010–0x204F.
    do
    {
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(6, (ctx->GetS32(6) + -1));
        ctx->SetS32(5, (ctx->GetS32(5) + 16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(3), ctx->GetVec(2));
        more = (ctx->GetS64(6) > 0L);
        ctx->SetS32(3, (ctx->GetS32(3) + 16));
    } while (more);
    // Trailer at the new cursor: word 0 is 268435456, +4 and +8 are zero, and +12 is the word at
    // global address 4849664+16548 shifted right by 3 and OR-ed with 335544320. For instance, a
    // stored 4096 gives 512 in the low bits.
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    ctx->SetS32(2, (int)4849664U);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 16548)));
    ctx->SetS32(3, (int)268435456U);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
    ctx->SetS32(5, (int)335544320U);
    ctx->SetS32(4, (int)(ctx->GetU32(4) >> 3));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    ctx->SetU64(4, (ctx->GetU64(4) | ctx->GetU64(5)));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetU32(0));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetU32(0));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 12), ctx->GetU32(4));
    // The cursor advances by the trailer's 16 bytes, ending 96 bytes past where it started (or
    // past the reset value), which is what the room check allowed for.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    ctx->SetS32(2, (ctx->GetS32(2) + 16));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1572), ctx->GetU32(2));
    // Register 16 comes back from the stack and register 29 rises by 48 before OnReturn receives
    // the restored return address.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
    ctx->SetS32(29, (ctx->GetS32(29) + 48));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>PS2: fun_0041f580</summary>
public static unsafe void sub_0041F580(CpuContext* ctx, byte* ram)
{
    // Same steps as sub_0041F470, but for two quadwords, so each size shrinks by 32.
    if (RuntimeDispatcher.CheckEntry(0x0041F580u, ctx, ram)) return;
    ctx->SetS32(29, (ctx->GetS32(29) + -48));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
    ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1568)));
    // Room needed is 64 bytes: 16 header + 2×16 copied + 16 trailer. A cursor − base of 16272
    // gives 16336 and passes, while 16273 triggers the reset.
    ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
    ctx->SetS32(2, (ctx->GetS32(2) + 64));
    ctx->SetU64(2, ((((long)ctx->GetS64(2)) < 16337L) ? 1UL : 0UL));
    bool fits = (ctx->GetU64(2) != ctx->GetU64(0));
    ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
    if (!fits)
    {
        // Register 31 receives the resume address inside this routine before the call.
        ctx->SetU64(31, 0x0041F5B8UL);
        sub_0041D198(ctx, ram);
        ctx->SetS32(2, (int)1879048192U);
        ctx->SetS32(3, 1);
        ctx->SetS32(4, 16368);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1580), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1568), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1576), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1572), ctx->GetU32(2));
    }
    // The header's first word ORs in 2, matching the two-block copy, and word +12 uses 1812070400
    // OR 32768.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    ctx->SetS32(2, (int)268435456U);
    ctx->SetU64(2, (ctx->GetU64(2) | 2UL));
    ctx->SetS32(4, (int)1812070400U);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
    ctx->SetU64(4, (ctx->GetU64(4) | 32768UL));
    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
    ctx->SetS32(6, 2);
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetU32(0));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetU32(0));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 12), ctx->GetU32(4));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    // The stored cursor moves 48 bytes (header plus 32 copied), while register 3 points at the
    // data area 16 bytes in.
    ctx->SetS32(2, (ctx->GetS32(3) + 48));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1572), ctx->GetU32(2));
    ctx->SetS32(3, (ctx->GetS32(3) + 16));
    bool more;
    // With a count of 2 the loop runs twice and copies 32 bytes.
    do
    {
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(6, (ctx->GetS32(6) + -1));
        ctx->SetS32(5, (ctx->GetS32(5) + 16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(3), ctx->GetVec(2));
        more = (ctx->GetS64(6) > 0L);
        ctx->SetS32(3, (ctx->GetS32(3) + 16));
    } while (more);
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    ctx->SetS32(2, (int)4849664U);
    // The trailer's shifted word comes from global address 4849664+16504. The rest of the trailer
    // and the final 16-byte advance match sub_0041F470, giving 64 bytes in total.
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 16504)));
    ctx->SetS32(3, (int)268435456U);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
    ctx->SetS32(5, (int)335544320U);
    ctx->SetS32(4, (int)(ctx->GetU32(4) >> 3));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    ctx->SetU64(4, (ctx->GetU64(4) | ctx->GetU64(5)));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetU32(0));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetU32(0));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 12), ctx->GetU32(4));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    ctx->SetS32(2, (ctx->GetS32(2) + 16));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1572), ctx->GetU32(2));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
    ctx->SetS32(29, (ctx->GetS32(29) + 48));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>PS2: fun_0041f690</summary>
public static unsafe void sub_0041F690(CpuContext* ctx, byte* ram)
{
    // Step for step this matches sub_0041F470, including the 96-byte room check and the
    // four-quadword copy. Only the resume address and the global word feeding the trailer differ.
    if (RuntimeDispatcher.CheckEntry(0x0041F690u, ctx, ram)) return;
    ctx->SetS32(29, (ctx->GetS32(29) + -48));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
    ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1568)));
    ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
    ctx->SetS32(2, (ctx->GetS32(2) + 96));
    ctx->SetU64(2, ((((long)ctx->GetS64(2)) < 16337L) ? 1UL : 0UL));
    bool fits = (ctx->GetU64(2) != ctx->GetU64(0));
    ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
    if (!fits)
    {
        // Register 31 receives the resume address inside this routine before the call.
        ctx->SetU64(31, 0x0041F6C8UL);
        sub_0041D198(ctx, ram);
        ctx->SetS32(2, (int)1879048192U);
        ctx->SetS32(3, 1);
        ctx->SetS32(4, 16368);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1580), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1568), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1576), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1572), ctx->GetU32(2));
    }
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    ctx->SetS32(2, (int)268435456U);
    ctx->SetU64(2, (ctx->GetU64(2) | 4UL));
    ctx->SetS32(4, (int)1812201472U);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
    ctx->SetU64(4, (ctx->GetU64(4) | 32768UL));
    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
    ctx->SetS32(6, 4);
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetU32(0));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetU32(0));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 12), ctx->GetU32(4));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    // The cursor is stored 80 bytes ahead, covering the header and the 64 bytes copied next.
    ctx->SetS32(2, (ctx->GetS32(3) + 80));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1572), ctx->GetU32(2));
    ctx->SetS32(3, (ctx->GetS32(3) + 16));
    bool more;
    do
    {
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(6, (ctx->GetS32(6) + -1));
        ctx->SetS32(5, (ctx->GetS32(5) + 16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(3), ctx->GetVec(2));
        more = (ctx->GetS64(6) > 0L);
        ctx->SetS32(3, (ctx->GetS32(3) + 16));
    } while (more);
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    ctx->SetS32(2, (int)4849664U);
    // The trailer's word is read from 4849664+16556 before the same shift by 3 and OR with
    // 335544320.
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 16556)));
    ctx->SetS32(3, (int)268435456U);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
    ctx->SetS32(5, (int)335544320U);
    ctx->SetS32(4, (int)(ctx->GetU32(4) >> 3));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    ctx->SetU64(4, (ctx->GetU64(4) | ctx->GetU64(5)));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetU32(0));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetU32(0));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 12), ctx->GetU32(4));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1572)));
    ctx->SetS32(2, (ctx->GetS32(2) + 16));
    // A final 16-byte advance leaves the cursor 96 bytes past its starting value, consistent with
    // the room check.
    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1572), ctx->GetU32(2));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
    ctx->SetS32(29, (ctx->GetS32(29) + 48));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

}
