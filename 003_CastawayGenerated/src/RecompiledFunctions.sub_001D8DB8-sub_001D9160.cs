/*
 * These functions run game code against an emulated CPU state (`ctx`) and a flat memory image
 * (`ram`). Registers follow the MIPS convention: register 29 is the stack pointer, 31 the return
 * address, 4 to 7 carry arguments and 2 carries the result. Each function first asks
 * `RuntimeDispatcher.CheckEntry` whether to skip its body and ends by handing register 31 to
 * `OnReturn`. Most take an object pointer in register 4 and work on its first word, which is the
 * address of a table of entries. Fields at offsets 12, 16 and 20 are shared: a 144-byte buffer at
 * 16 and a counter at 20.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // 0x1D8DB8
    public static void sub_001D8DB8(CpuContext* ctx, byte* ram)
    {
        // When `CheckEntry` reports true the body is skipped, so no registers or memory are
        // touched.
        if (RuntimeDispatcher.CheckEntry(0x1D8DB8, ctx, ram)) return;
        // Reserves 32 bytes of stack. Register 16 and the return address are saved there because
        // the call below overwrites register 31.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Builds an address in two steps, an upper constant plus a negative offset. The result is
        // stored as the object's first word.
        ctx->SetS32(2, 4980736);
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -31720);
        // Adding register 0, the zero register, makes this a plain copy; the object pointer is
        // kept in register 16 across the call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Loading -65536 sign-extended and then OR-ing in 65535 leaves register 5 with every bit
        // set. The call therefore gets (object+4, -1, 0).
        ctx->SetS32(5, -65536);
        ctx->SetS32(4, ctx->GetS32(16) + 4);
        Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(5) | 65535);
        ctx->SetU64(31, 1936872u);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0025C5B8(ctx, ram);
        // The object pointer comes back as the result. Fields 20, 12 and 16 are zeroed only after
        // the call has returned.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
        // Restores register 16 and the return address, then releases the 32 bytes, in the reverse
        // order of the saves.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x1D8E08
    public static void sub_001D8E08(CpuContext* ctx, byte* ram)
    {
        // The object arrives in register 4 and a flag word in register 5. Both are moved into
        // saved registers 17 and 16 so they survive the calls.
        if (RuntimeDispatcher.CheckEntry(0x1D8E08, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 4980736);
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -31720);
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // The first word is set to one constant before `sub_003C0480` runs on field 16, and to a
        // second constant after that call.
        Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        ctx->SetU64(31, 1936948u);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 16u));
        sub_003C0480(ctx, ram);
        ctx->SetS32(2, 4980736);
        // Only bit 0 of the flag word matters. For flags 3 the bit is set, so the object pointer
        // itself is also passed to `sub_003C0480`.
        ctx->SetU64(16, ctx->GetU64(16) & 1);
        ctx->SetS32(2, ctx->GetS32(2) + -30256);
        bool bc1fl = (ctx->GetU64(16) == (ctx->GetU64(0)));
        Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        if (!bc1fl)
        {
            ctx->SetU64(31, 1936976u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x1D8E68
    public static void sub_001D8E68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D8E68, ctx, ram)) return;
        // Always returns 1.
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x1D8E70
    public static void sub_001D8E70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D8E70, ctx, ram)) return;
        // Unsigned compare: any index of 35 or more, including a negative one, skips to the end
        // and returns 0.
        ctx->SetU64(2, (ctx->GetU64(5) < 35) ? 1ul : 0ul);
        bool b1 = (ctx->GetU64(2) == (ctx->GetU64(0)));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b1)
        {
            // The table pointer at offset 12 is used when nonzero; otherwise the one at 16 is
            // tried. If both are zero the result is 0.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 12u));
            bool b2 = (ctx->GetU64(3) == (ctx->GetU64(0)));
            // Entries are 2 bytes wide. For index 3 and table 0x1000, the sign-extended halfword
            // at 0x1000+6+4 = 0x100A is returned.
            ctx->SetS32(2, (int)(ctx->GetU32(5) << 1));
            bool b3 = false;
            if (!b2)
            {
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            }
            else
            {
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(4) + 16u));
                b3 = (ctx->GetU64(4) == (ctx->GetU64(0)));
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
            }
            if (!b3)
            {
                ctx->SetS32(6, (short)Read16(ctx, ram, ctx->GetU32(2) + 4u));
            }
        }
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x1D8EA8
    public static void sub_001D8EA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D8EA8, ctx, ram)) return;
        // Same lookup as `sub_001D8E70`, including the 35 limit and the fallback from field 12 to
        // field 16. The only difference is that it reads at entry offset 74 instead of 4.
        ctx->SetU64(2, (ctx->GetU64(5) < 35) ? 1ul : 0ul);
        bool b1 = (ctx->GetU64(2) == (ctx->GetU64(0)));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b1)
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 12u));
            bool b2 = (ctx->GetU64(3) == (ctx->GetU64(0)));
            ctx->SetS32(2, (int)(ctx->GetU32(5) << 1));
            bool b3 = false;
            if (!b2)
            {
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            }
            else
            {
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(4) + 16u));
                b3 = (ctx->GetU64(4) == (ctx->GetU64(0)));
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
            }
            if (!b3)
            {
                ctx->SetS32(6, (short)Read16(ctx, ram, ctx->GetU32(2) + 74u));
            }
        }
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x1D8EE0
    public static void sub_001D8EE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D8EE0, ctx, ram)) return;
        // Does nothing and returns.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x1D8EE8
    public static void sub_001D8EE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D8EE8, ctx, ram)) return;
        // Does nothing and returns.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x1D8EF0
    public static void sub_001D8EF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D8EF0, ctx, ram)) return;
        // Saves registers 16–19 and the return address in an 80-byte frame, because the body makes
        // four calls.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, 5308416);
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // Shifting left 16 and then arithmetically right 16 keeps the low 16 bits as a signed
        // value. For example, 0x18000 becomes -32768.
        ctx->SetS32(6, (int)(ctx->GetU32(6) << 16));
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // 4294944412 wraps to -22884 in 32-bit arithmetic, so this reads the word just below the
        // page built in register 2.
        ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(2) + 4294944412u)));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1937188u);
        ctx->SetS32(19, ctx->GetS32(6) >> 16);
        sub_0021D8E8(ctx, ram);
        // The word found by `sub_0021D8E8` is passed on to `sub_001D8F80` together with the object
        // and the signed 16-bit value.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 1937204u);
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        sub_001D8F80(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        bool bne = !(ctx->GetU64(18) == (ctx->GetU64(0)));
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        // Only on a zero result (success) from `sub_001D8F80` is object+4 updated. It first gets
        // the register-5 argument, then the 16-bit value masked back to 0..65535.
        if (!bne)
        {
            ctx->SetS32(16, ctx->GetS32(16) + 4);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1937232u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0025C630(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1937244u);
            ctx->SetU64(5, ctx->GetU64(19) & 65535);
            sub_0025C638(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x1D8F80
    public static void sub_001D8F80(CpuContext* ctx, byte* ram)
    {
        // Returns 0 on success and -98 on every failure path: a null source, a null field 8 in
        // that source, or a zero result from `sub_001E5E98`.
        if (RuntimeDispatcher.CheckEntry(0x1D8F80, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(6, (int)(ctx->GetU32(6) << 16));
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool beq = (ctx->GetU64(5) == (ctx->GetU64(0)));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        bool succeeded = false;
        if (!beq)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(5) + 8u)));
            if (ctx->GetU64(2) == (ctx->GetU64(0)))
            {
                ctx->SetS32(2, -98);
            }
            else
            {
                // Field 44 points to an array of 144-byte entries; when it is nonzero, the count
                // is taken from the word just before it, and a zero base gives count 0.
                ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(2) + 44u)));
                ctx->SetS32(2, ctx->GetS32(2) + 44);
                bool bne = (ctx->GetU64(4) == (ctx->GetU64(0)));
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!bne)
                {
                    ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(4) + 4294967292u)));
                }
                ctx->SetS32(5, 144);
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2)));
                // The product is also written to LO/HI as a hardware multiply would do. For a
                // count of 3 the end pointer is base+432, one past the last entry.
                long prodLong = (long)ctx->GetS32(3) * (long)ctx->GetS32(5);
                ctx->LO = (ulong)(int)prodLong;
                ctx->HI = (ulong)(int)(prodLong >> 32);
                ctx->SetS32(5, (int)prodLong);
                ctx->SetU64(31, 1937360u);
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
                // Called with the array base, the end pointer and the signed 16-bit value. Its
                // result is stored at object+12 whether or not it is zero.
                sub_001E5E98(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(3));
                bool bnz = !(ctx->GetU64(3) == (ctx->GetU64(0)));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                succeeded = bnz;
            }
        }
        if (!succeeded)
        {
            ctx->SetS32(2, -98);
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x1D8FF8
    public static void sub_001D8FF8(CpuContext* ctx, byte* ram)
    {
        // Fills a 144-byte buffer reached through field 16 of the object and then writes two
        // halfwords into it.
        if (RuntimeDispatcher.CheckEntry(0x1D8FF8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 16u));
        // When field 16 is zero, `sub_003C03B0` is called with 144 and its result is stored back
        // into field 16. Either way, that field is then reloaded.
        if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(16) + 16u)));
        }
        else
        {
            ctx->SetU64(31, 1937436u);
            ctx->SetS32(4, 144);
            sub_003C03B0(ctx, ram);
            Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
            ctx->SetS32(4, (int)Read32(ctx, ram, (ctx->GetU32(16) + 16u)));
        }
        // `sub_0047C480` receives the buffer, 0 and 144.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 1937456u);
        ctx->SetS32(6, 144);
        sub_0047C480(ctx, ram);
        ctx->SetU64(31, 1937464u);
        sub_002532A8(ctx, ram);
        // Field 16 is read again after each call, not kept in a register, because only register 16
        // survives the calls. The low 16 bits of each result go to offsets 4 and 6.
        ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(16) + 16u)));
        ctx->SetU64(31, 1937476u);
        Write16(ctx, ram, ctx->GetU32(3) + 4u, (ushort)ctx->GetU32(2));
        sub_002532B0(ctx, ram);
        ctx->SetS32(3, (int)Read32(ctx, ram, (ctx->GetU32(16) + 16u)));
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        Write16(ctx, ram, ctx->GetU32(3) + 6u, (ushort)ctx->GetU32(2));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x1D9060
    public static void sub_001D9060(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D9060, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Passes the object unchanged and argument two advanced by 4 to `sub_0025C5C8`, then
        // returns the object pointer.
        ctx->SetS32(5, ctx->GetS32(5) + 4);
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1937528u);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0025C5C8(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x1D9090
    public static void sub_001D9090(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D9090, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Reads the object's table. The signed halfword at table+144 is added to the object
        // pointer, and the word at table+148 is the function to call.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(6, (short)Read16(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->SetS32(7, (short)Read16(ctx, ram, ctx->GetU32(3) + 144u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 148u));
        // The second argument is unpacked: its first word goes in register 5 and its signed
        // halfword at offset 4 in register 6.
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(5)));
        uint t9 = ctx->GetU32(2);
        ctx->SetU64(31, 1937588u);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(7));
        RuntimeDispatcher.CallIndirect(t9, ctx, ram);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        // The unsigned compare with 1 turns the call's result into 1 only when it was 0, and 0 for
        // any other value.
        ctx->SetU64(2, (ctx->GetU64(2) < 1) ? 1ul : 0ul);
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x1D90C8
    public static void sub_001D90C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D90C8, ctx, ram)) return;
        // Always returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x1D90D0
    public static void sub_001D90D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D90D0, ctx, ram)) return;
        // Always returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x1D90D8
    public static void sub_001D90D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D90D8, ctx, ram)) return;
        // Always returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x1D90E0
    public static void sub_001D90E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D90E0, ctx, ram)) return;
        // Takes an object in register 4, a key in register 5 and an output address in register 6.
        // A null output address returns 0 at once.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        bool beq = (ctx->GetU64(17) == (ctx->GetU64(0)));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!beq)
        {
            ctx->SetS32(2, 1);
            bool matched = true;
            // Accepts exactly two keys: 1 and the constant built from 1273167872 OR 18658. Any
            // other key returns 0 without a call.
            if (ctx->GetU64(5) == (ctx->GetU64(2)))
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
            }
            else
            {
                ctx->SetS32(2, 1273167872);
                ctx->SetU64(2, ctx->GetU64(2) | 18658);
                if (ctx->GetU64(5) == (ctx->GetU64(2)))
                {
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    matched = false;
                }
            }
            if (matched)
            {
                // Calls the table function at table+20 with the object shifted by the signed
                // halfword at table+16; registers 5 and 6 still hold the key and the output
                // address.
                ctx->SetS32(4, (short)Read16(ctx, ram, (ctx->GetU32(3) + 16u)));
                ctx->SetS32(2, (int)Read32(ctx, ram, (ctx->GetU32(3) + 20u)));
                uint t9 = ctx->GetU32(2);
                ctx->SetU64(31, 1937712u);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t9, ctx, ram);
                // The unshifted object pointer is written to the output address, and 1 is
                // returned.
                Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
                ctx->SetS32(2, 1);
            }
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x1D9150
    public static void sub_001D9150(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D9150, ctx, ram)) return;
        // Increments the counter at offset 20 and returns its new value.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 20u));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x1D9160
    public static void sub_001D9160(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D9160, ctx, ram)) return;
        // Decrements the counter at offset 20 and returns the new value while it stays nonzero.
        // Count 2 returns 1; a count of 0 becomes -1 and also returns without a call.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 20u));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        bool bne = !(ctx->GetU64(2) == (ctx->GetU64(0)));
        Write32(ctx, ram, ctx->GetU32(6) + 20u, ctx->GetU32(2));
        // When the count reaches 0 and the object is non-null, the table function at table+100 is
        // called with the object shifted by the halfword at table+96 and 3 in register 5. Then 0
        // is returned.
        if (!bne)
        {
            bool beq = (ctx->GetU64(6) == (ctx->GetU64(0)));
            ctx->SetS32(5, 3);
            if (!beq)
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 96u));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 100u));
                uint t9 = ctx->GetU32(3);
                ctx->SetU64(31, 1937816u);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t9, ctx, ram);
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
