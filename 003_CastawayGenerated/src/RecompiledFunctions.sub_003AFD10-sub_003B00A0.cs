/*
 * Routines that work on the register context and emulated memory. Each starts with CheckEntry and
 * skips its body when that returns true. Most clear, replace or hand on pointers held in object
 * fields or in global words just below 4849664, and call through a per-object table: the word at
 * object+8 points to a table that holds a signed 16-bit adjustment, which is added to the object
 * pointer to form register 4, and a function address for CallIndirect. Routines that make calls
 * save registers 16–18 and 31 in a frame below register 29 and restore them before OnReturn.
 * sub_003AFFF0 and sub_003B00A0 instead pass control straight into the next routine.
 */
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Writes a fixed value into the object's word at offset 8, then calls sub_003AFB50 with
    /// register 4 still holding the object and register 5 cleared. Only when bit 0 of the second
    /// argument is set does it then call sub_003AD028, passing a word read from a global, the
    /// object, and 56 in register 6.
    /// </summary>
    public static void sub_003AFD10(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x003AFD10, ctx, ram)) return;
        // The 48-byte frame holds register 16 at 32..47, register 17 at 16..31 and register 31 at
        // 0..7, because all three must survive the calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5177344);
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // Register 2 is built in two steps: 5177344 + 24304 = 5201648. This is the value stored at
        // object+8 on the line after next.
        ctx->SetS32(2, ctx->GetS32(2) + 24304);
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // Adding register 0, which always reads zero, is a plain copy: register 16 keeps the
        // second argument and register 17 keeps the object.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
        // 3865916 is 44 bytes past this routine's entry, 3865872, so sub_003AFB50's OnReturn comes
        // back inside this routine.
        ctx->SetU64(31, 3865916ul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003AFB50(ctx, ram);
        // Only bit 0 matters here: a second argument of 3 leaves 1 and the call runs, while 2
        // leaves 0 and the call is skipped.
        ctx->SetU64(16, ctx->GetU64(16) & 1ul);
        // The test is taken before register 2 is reloaded on the next line, so the reload cannot
        // affect it.
        var b = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2, 5439488);
        if (!b)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // The unsigned sum wraps in 32 bits: 5439488 + 4294940956 = 5413148, which is 26340
            // bytes below 5439488.
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294940956u));
            ctx->SetU64(31, 3865944ul);
            ctx->SetS32(6, 56);
            sub_003AD028(ctx, ram);
        }
        // The saved registers are restored in the same frame layout in which they were stored, and
        // then the 48 bytes are released.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works the same way as sub_003AFD10, but stores 5177344 + 24088 = 5201432 at object offset 8
    /// and uses its own return addresses, 3866012 and 3866040.
    /// </summary>
    public static void sub_003AFD70(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x003AFD70, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5177344);
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 24088);
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
        ctx->SetU64(31, 3866012ul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003AFB50(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(16) & 1ul);
        var b = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2, 5439488);
        if (!b)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294940956u));
            ctx->SetU64(31, 3866040ul);
            ctx->SetS32(6, 56);
            sub_003AD028(ctx, ram);
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does nothing after the entry check except return to the address in register 31.
    /// </summary>
    public static void sub_003AFDD0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x003AFDD0, ctx, ram)) return;
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003ADC48 on the object, then checks the words at offsets 44, 36 and 40 in that
    /// order. For each nonzero one it calls a function whose address is read from a global, passing
    /// the object, the field value and a per-field constant.
    /// </summary>
    public static void sub_003AFDD8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x003AFDD8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3866092ul);
        // Register 16 is saved, so the object survives sub_003ADC48 and every indirect call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003ADC48(ctx, ram);
        // A zero field skips its block. A nonzero one goes in register 5, with register 6 set to
        // 5199960, 5200896 or 5200920 depending on the field.
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 44u));
        var b = ctx->GetU64(5) == ctx->GetU64(0);
        // Register 2 is reset before every block because a called function may change it. 4849664
        // + 4294964652 wraps to 4847020, the global that holds the call target.
        ctx->SetS32(2, 4849664);
        if (!b)
        {
            ctx->SetS32(6, 5177344);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294964652u));
            ctx->SetS32(6, ctx->GetS32(6) + 22616);
            // The target is copied before registers 31 and 4 are overwritten for the call.
            var c = ctx->GetU32(3);
            ctx->SetU64(31, 3866124ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            CallIndirect(c, ctx, ram);
        }
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 36u));
        var d = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 4849664);
        if (!d)
        {
            ctx->SetS32(6, 5177344);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294964652u));
            ctx->SetS32(6, ctx->GetS32(6) + 23552);
            var e = ctx->GetU32(3);
            ctx->SetU64(31, 3866156ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            CallIndirect(e, ctx, ram);
        }
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 40u));
        var f = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 4849664);
        if (!f)
        {
            ctx->SetS32(6, 5177344);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294964652u));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            var g = ctx->GetU32(3);
            ctx->SetU64(31, 3866188ul);
            ctx->SetS32(6, ctx->GetS32(6) + 23560);
            CallIndirect(g, ctx, ram);
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Hands the pointers stored at object offsets 44, 36 and 40 to their own table functions,
    /// clears each field after its call, and then calls sub_003ADC68 on the object.
    /// </summary>
    public static void sub_003AFE60(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x003AFE60, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetS32(16, 5177344);
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 18 keeps the object. Registers 16 and 17 become 5200552 and 5200920 and are
        // reused as registers 6 and 5 for all three dispatches.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // Only offset 44 is checked for zero. Offsets 36 and 40 are read and dispatched whatever
        // they hold.
        ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(18) + 44u));
        var b = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(17, 5177344);
        if (!b)
        {
            // The word at pointer+8 is its table. The signed halfword at table+16 is added to the
            // pointer to form register 4, and the word at table+20 is the target. For example,
            // pointer 1000 with halfword -4 gives register 4 = 996.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(8) + 8u));
            ctx->SetS32(5, ctx->GetS32(17) + 23576);
            ctx->SetS32(6, ctx->GetS32(16) + 23208);
            // Register 7 is 574, 576 or 590, which tells the three calls apart. Registers 5 and 6
            // are the same in all three.
            ctx->SetS32(7, 574);
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 16u));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 20u));
            var c = ctx->GetU32(3);
            ctx->SetU64(31, 3866280ul);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            CallIndirect(c, ctx, ram);
        }
        ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(18) + 36u));
        ctx->SetS32(17, ctx->GetS32(17) + 23576);
        // Offset 44 is zeroed whether or not it was dispatched. Offsets 36 and 40 are zeroed after
        // their calls, so all three fields read zero on return.
        Write32(ctx, ram, ctx->GetU32(18) + 44u, ctx->GetU32(0));
        ctx->SetS32(16, ctx->GetS32(16) + 23208);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(8) + 8u));
        ctx->SetS32(7, 576);
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 16u));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 20u));
        var d = ctx->GetU32(3);
        ctx->SetU64(31, 3866328ul);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        CallIndirect(d, ctx, ram);
        // The word at offset 40 is passed to sub_0038D120 first and read again afterwards. The
        // later dispatch therefore uses whatever the field holds after that call.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(18) + 40u));
        ctx->SetU64(31, 3866340ul);
        Write32(ctx, ram, ctx->GetU32(18) + 36u, ctx->GetU32(0));
        sub_0038D120(ctx, ram);
        ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(18) + 40u));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(7, 590);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(8) + 8u));
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 16u));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 20u));
        var e = ctx->GetU32(3);
        ctx->SetU64(31, 3866376ul);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        CallIndirect(e, ctx, ram);
        Write32(ctx, ram, ctx->GetU32(18) + 40u, ctx->GetU32(0));
        ctx->SetU64(31, 3866388ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003ADC68(ctx, ram);
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Moves the word held in the global at 4849664 + 4294964720 = 4847088 into the address in
    /// register 5 and also leaves it in register 2, then zeroes the global.
    /// </summary>
    public static void sub_003AFF30(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x003AFF30, ctx, ram)) return;
        ctx->SetS32(3, 4849664);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 4294964720u));
        Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(3) + 4294964720u, ctx->GetU32(0));
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// If the global at 4847088 is nonzero, it makes two table calls through it. Either way, it
    /// then replaces the global with the word at the address in the second argument.
    /// </summary>
    public static void sub_003AFF48(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x003AFF48, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(16, 4849664);
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // Register 17 keeps the first argument and register 18 keeps the second, across the calls.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(16) + 4294964720u));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        var b = ctx->GetU64(6) == ctx->GetU64(0);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!b)
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(6) + 8u));
            // This call uses the adjustment halfword at table+32 and the target at table+36.
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 32u));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 36u));
            var c = ctx->GetU32(2);
            ctx->SetU64(31, 3866500ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            CallIndirect(c, ctx, ram);
            // Register 2 holds the address returned by the call. The word there is read, and its
            // low 16 bits are stored at first argument + 48.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(5, 5177344);
            // The global is read again after the call rather than reused from before, and the
            // dispatch with register 7 = 656 goes through its table+16 and table+20.
            ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(16) + 4294964720u));
            ctx->SetS32(6, 5177344);
            Write16(ctx, ram, ctx->GetU32(17) + 48u, (ushort)(ctx->GetU32(3)));
            ctx->SetS32(5, ctx->GetS32(5) + 23624);
            ctx->SetS32(6, ctx->GetS32(6) + 23208);
            ctx->SetS32(7, 656);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(8) + 8u));
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 16u));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 20u));
            var d = ctx->GetU32(3);
            ctx->SetU64(31, 3866552ul);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            CallIndirect(d, ctx, ram);
        }
        // The new global value comes from the word at the second argument's address, which is the
        // reverse of sub_003AFF30, where the global is stored through register 5.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        Write32(ctx, ram, ctx->GetU32(16) + 4294964720u, ctx->GetU32(2));
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the entry at index register 4 of a table of 32-bit words. The table's
    /// address is read from the global at 4847076. Index 3 becomes byte offset 12 after the shift
    /// by 2.
    /// </summary>
    public static void sub_003AFFD8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x003AFFD8, ctx, ram)) return;
        ctx->SetS32(2, 4849664);
        ctx->SetS32(4, (int)(ctx->GetU32(4)) << 2);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294964708u));
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4)));
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Opens a 64-byte frame, loads the global at 4847080 into register 2 and puts index + 1 in
    /// register 3. It then continues directly into sub_003B0000, which restores the registers,
    /// releases the frame and returns.
    /// </summary>
    public static void sub_003AFFF0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x003AFFF0, ctx, ram)) return;
        ctx->SetS32(6, 4849664);
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 4294964712u));
        ctx->SetS32(3, ctx->GetS32(4) + 1);
        sub_003B0000(ctx, ram);
    }

    /// <summary>
    /// Relies on sub_003AFFF0 having already lowered register 29 by 64 and set registers 2, 3 and
    /// 6. It installs the object in register 5 into table slot register 4, then dispatches through
    /// the new object and through the entry it replaced.
    /// </summary>
    public static void sub_003B0000(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x003B0000, ctx, ram)) return;
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // This is a signed compare that keeps a maximum. If the stored value is 3 and the index is
        // 5, then 3 < 6 and 6 is written. If the stored value is 7, it stays 7.
        ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? 1ul : 0ul);
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        var b = ctx->GetU64(2) == ctx->GetU64(0);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!b)
        {
            // Register 6 still holds 4849664, so this writes the same global at 4847080 that was
            // read before.
            Write32(ctx, ram, ctx->GetU32(6) + 4294964712u, ctx->GetU32(3));
        }
        ctx->SetS32(2, (int)(ctx->GetU32(4)) << 2);
        ctx->SetS32(3, 4849664);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3) + 4294964708u));
        ctx->SetS32(16, 5177344);
        ctx->SetS32(17, 5177344);
        ctx->SetS32(16, ctx->GetS32(16) + 23704);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(17, ctx->GetS32(17) + 23208);
        // The old slot entry is kept in saved register 18 before the new object, register 8,
        // overwrites it.
        ctx->SetS32(18, (int)Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(8));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(7, 729);
        // The new object is dispatched through table offsets 8 and 12 with register 7 = 729. Both
        // calls use register 5 = 5201048 and register 6 = 5200552.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(8) + 8u));
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 12u));
        var c = ctx->GetU32(3);
        ctx->SetU64(31, 3866728ul);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        CallIndirect(c, ctx, ram);
        // The replaced entry is dispatched through its own table offsets 16 and 20 with register 7
        // = 730.
        ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(7, 730);
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(8) + 16u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(8) + 20u));
        var d = ctx->GetU32(2);
        ctx->SetU64(31, 3866760ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        CallIndirect(d, ctx, ram);
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Opens a 96-byte frame, saves registers 16 and 17 at offsets 80 and 64, and copies the second
    /// argument into register 16. It neither restores those registers nor releases the frame before
    /// passing control to sub_003B00B0.
    /// </summary>
    public static void sub_003B00A0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x003B00A0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_003B00B0(ctx, ram);
    }

}
