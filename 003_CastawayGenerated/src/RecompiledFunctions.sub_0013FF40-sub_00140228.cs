/*
 * Three routines work on an emulated CPU state. Each takes its arguments in registers 4–6 and
 * saves the registers it uses, plus the return address (register 31), in a frame below the stack
 * pointer (register 29). Any result is left in register 2 before OnReturn. sub_0013FF40 runs a
 * flag-gated update on two objects, calling through per-object function tables and helpers that
 * fill stack buffers. sub_00140120 runs a one-time setup guarded by offset 236 of its object and
 * creates objects on demand. sub_00140228 uses two table lookups to pick one of its object's
 * fields.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes one object in register 4 (kept in 16), a second object in register 5 (kept in 17) and
    /// a value in register 6 (kept in 19, used only by sub_003DB2C8). Register 18 is a flag that
    /// starts at 0 and gates the middle and final blocks. The block keyed on offset 16 runs
    /// regardless of the flag.
    /// </summary>
    public static unsafe void sub_0013FF40(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped before any frame is pushed, so that
        // path has nothing to restore.
        if (CheckEntry(0x0013FF40u, ctx, ram)) return;
        // The 272-byte frame holds scratch buffers at offsets 0, 64 and 128, the return address at
        // 192, and registers 16–19 at 256, 240, 224 and 208. The epilogue reads them back from the
        // same offsets.
        ctx->S32(29) = ctx->S32(29) + -272;
        Write128(ctx, ram, ctx->U32(29) + 256, ctx->Vec(16));
        Write128(ctx, ram, ctx->U32(29) + 240, ctx->Vec(17));
        ctx->U64(16) = ctx->U64(4) + ctx->U64(0);
        Write128(ctx, ram, ctx->U32(29) + 224, ctx->Vec(18));
        ctx->U64(17) = ctx->U64(5) + ctx->U64(0);
        Write128(ctx, ram, ctx->U32(29) + 208, ctx->Vec(19));
        ctx->U64(18) = ctx->U64(0) + ctx->U64(0);
        Write64(ctx, ram, ctx->U32(29) + 192, ctx->U64(31));
        // A zero word at offset 4 of the first object leaves the flag at 0.
        ctx->S32(4) = (int)(Read32(ctx, ram, ctx->U32(16) + 4));
        bool ownerIsNull = ctx->U64(4) == ctx->U64(0);
        ctx->U64(19) = ctx->U64(6) + ctx->U64(0);
        if (!ownerIsNull)
        {
            ctx->S32(5) = (int)(Read32(ctx, ram, ctx->U32(4) + 28));
            if (ctx->U64(5) != ctx->U64(0))
            {
                // Calls through a table found at offset 132. The signed 16-bit value at +96 is
                // added to the pointer from offset 28 to form the first argument, and the word at
                // +100 is the target. For example, pointer 0x1000 with offset -8 passes 0xFF8.
                ctx->S32(3) = (int)(Read32(ctx, ram, ctx->U32(5) + 132));
                ctx->S32(4) = (int)((short)Read16(ctx, ram, ctx->U32(3) + 96));
                ctx->S32(2) = (int)(Read32(ctx, ram, ctx->U32(3) + 100));
                var t0_1 = ctx->U32(2);
                // Register 31 is set to the resume address before every call, because the routines
                // shown hand register 31 to OnReturn.
                ctx->U64(31) = 0x0013FF90;
                ctx->S32(4) = ctx->S32(5) + ctx->S32(4);
                CallIndirect(t0_1, ctx, ram);
                // The flag becomes 1 only if the call returns nonzero and offset 180 is nonzero.
                // The unsigned test 0 < x is a nonzero check.
                if (ctx->U64(2) != ctx->U64(0))
                {
                    ctx->S32(2) = (int)(Read32(ctx, ram, ctx->U32(16) + 180));
                    ctx->U64(18) = ctx->U64(0) < ctx->U64(2) ? 1u : 0u;
                }
            }
        }
        bool flagIsClear = ctx->U64(18) == ctx->U64(0);
        // Register 6 holds the second object going into the branch, so sub_003F6780 gets it with
        // offsets 180 and 172.
        ctx->U64(6) = ctx->U64(17) + ctx->U64(0);
        if (!flagIsClear)
        {
            ctx->S32(5) = (int)(Read32(ctx, ram, ctx->U32(16) + 172));
            ctx->U64(31) = 0x0013FFB4;
            ctx->S32(4) = (int)(Read32(ctx, ram, ctx->U32(16) + 180));
            sub_003F6780(ctx, ram);
            ctx->U64(31) = 0x0013FFBC;
            // sub_003DB680 prepares the buffer at the stack pointer. That buffer then goes to the
            // second object's table entry at +240/+244, with 1 in register 6. The same three steps
            // recur twice below.
            ctx->U64(4) = ctx->U64(29) + ctx->U64(0);
            sub_003DB680(ctx, ram);
            ctx->S32(3) = (int)(Read32(ctx, ram, ctx->U32(17) + 96));
            ctx->U64(5) = ctx->U64(29) + ctx->U64(0);
            ctx->S32(6) = 1;
            ctx->S32(4) = (int)((short)Read16(ctx, ram, ctx->U32(3) + 240));
            ctx->S32(2) = (int)(Read32(ctx, ram, ctx->U32(3) + 244));
            var t0_2 = ctx->U32(2);
            ctx->U64(31) = 0x0013FFD8;
            ctx->S32(4) = ctx->S32(17) + ctx->S32(4);
            CallIndirect(t0_2, ctx, ram);
            // sub_001872E8 runs with the second object only when offset 16 is nonzero. Both
            // branches reload offset 4, so register 2 ends up the same either way.
            ctx->S32(4) = (int)(Read32(ctx, ram, ctx->U32(16) + 16));
            if (ctx->U64(4) == ctx->U64(0))
            {
                ctx->S32(2) = (int)(Read32(ctx, ram, ctx->U32(16) + 4));
            }
            else
            {
                ctx->U64(31) = 0x0013FFEC;
                ctx->U64(5) = ctx->U64(17) + ctx->U64(0);
                sub_001872E8(ctx, ram);
                ctx->S32(2) = (int)(Read32(ctx, ram, ctx->U32(16) + 4));
            }
            // The same guard applies to offset 20 of the object at offset 4, which is passed to
            // sub_0012F710.
            ctx->S32(4) = (int)(Read32(ctx, ram, ctx->U32(2) + 20));
            if (ctx->U64(4) == ctx->U64(0))
            {
                ctx->S32(4) = (int)(Read32(ctx, ram, ctx->U32(16) + 180));
            }
            else
            {
                ctx->U64(31) = 0x00140004;
                ctx->U64(5) = ctx->U64(17) + ctx->U64(0);
                sub_0012F710(ctx, ram);
                ctx->S32(4) = (int)(Read32(ctx, ram, ctx->U32(16) + 180));
            }
            ctx->U64(6) = ctx->U64(17) + ctx->U64(0);
            ctx->U64(31) = 0x00140014;
            ctx->S32(5) = (int)(Read32(ctx, ram, ctx->U32(16) + 172));
            // sub_003F6920 receives the same three arguments as sub_003F6780 did.
            sub_003F6920(ctx, ram);
        }
        // This runs whether or not the flag is set. A nonzero offset 16 repeats the buffer setup,
        // the table call and sub_001872E8. Both branches leave offset 176 in register 4 for the
        // test below.
        ctx->S32(2) = (int)(Read32(ctx, ram, ctx->U32(16) + 16));
        if (ctx->U64(2) == ctx->U64(0))
        {
            ctx->S32(4) = (int)(Read32(ctx, ram, ctx->U32(16) + 176));
        }
        else
        {
            ctx->U64(31) = 0x00140028;
            ctx->U64(4) = ctx->U64(29) + ctx->U64(0);
            sub_003DB680(ctx, ram);
            ctx->S32(3) = (int)(Read32(ctx, ram, ctx->U32(17) + 96));
            ctx->U64(5) = ctx->U64(29) + ctx->U64(0);
            ctx->S32(6) = 1;
            ctx->S32(4) = (int)((short)Read16(ctx, ram, ctx->U32(3) + 240));
            ctx->S32(2) = (int)(Read32(ctx, ram, ctx->U32(3) + 244));
            var t0_3 = ctx->U32(2);
            ctx->U64(31) = 0x00140044;
            ctx->S32(4) = ctx->S32(17) + ctx->S32(4);
            CallIndirect(t0_3, ctx, ram);
            ctx->S32(4) = (int)(Read32(ctx, ram, ctx->U32(16) + 16));
            ctx->U64(31) = 0x00140050;
            ctx->U64(5) = ctx->U64(17) + ctx->U64(0);
            sub_001872E8(ctx, ram);
            ctx->S32(4) = (int)(Read32(ctx, ram, ctx->U32(16) + 176));
        }
        // The final block needs a nonzero offset 176 and a set flag; otherwise only registers are
        // restored. Register 16 is reloaded in each branch because the final block uses it until
        // its last call.
        if (ctx->U64(4) == ctx->U64(0))
        {
            ctx->Vec(16) = Read128(ctx, ram, ctx->U32(29) + 256);
        }
        else if (ctx->U64(18) == ctx->U64(0))
        {
            ctx->Vec(16) = Read128(ctx, ram, ctx->U32(29) + 256);
        }
        else
        {
            // sub_00453B88 is called with offset 176 in register 4. Its result in register 2
            // becomes the second argument of the next sub_0011D0B8 call.
            ctx->U64(31) = 0x0014006C;
            sub_00453B88(ctx, ram);
            ctx->U64(4) = ctx->U64(29) + ctx->U64(0);
            ctx->U64(31) = 0x00140078;
            ctx->U64(5) = ctx->U64(2) + ctx->U64(0);
            sub_0011D0B8(ctx, ram);
            // sub_003DB2C8 gets the buffer at 128, the buffer at 0 and the saved register-6 value.
            // Then sub_0011D0B8 is called with the pairs (0, 128) and (64, 0).
            ctx->S32(4) = ctx->S32(29) + 128;
            ctx->U64(5) = ctx->U64(29) + ctx->U64(0);
            ctx->U64(31) = 0x00140088;
            ctx->U64(6) = ctx->U64(19) + ctx->U64(0);
            sub_003DB2C8(ctx, ram);
            ctx->U64(4) = ctx->U64(29) + ctx->U64(0);
            ctx->U64(31) = 0x00140094;
            ctx->S32(5) = ctx->S32(29) + 128;
            sub_0011D0B8(ctx, ram);
            ctx->S32(4) = ctx->S32(29) + 64;
            ctx->U64(31) = 0x001400A0;
            ctx->U64(5) = ctx->U64(29) + ctx->U64(0);
            sub_0011D0B8(ctx, ram);
            ctx->S32(3) = (int)(Read32(ctx, ram, ctx->U32(17) + 96));
            ctx->U64(5) = ctx->U64(29) + ctx->U64(0);
            ctx->S32(6) = 1;
            ctx->S32(4) = (int)((short)Read16(ctx, ram, ctx->U32(3) + 240));
            ctx->S32(2) = (int)(Read32(ctx, ram, ctx->U32(3) + 244));
            var t0_4 = ctx->U32(2);
            ctx->U64(31) = 0x001400BC;
            ctx->S32(4) = ctx->S32(17) + ctx->S32(4);
            CallIndirect(t0_4, ctx, ram);
            // Moves the three words at offsets 48, 52 and 56 to 64, 68 and 72 through
            // floating-point registers. This happens after the table call has been handed the
            // buffer at 0.
            ctx->FpuBits(1, Read32(ctx, ram, ctx->U32(29) + 48));
            ctx->U64(5) = ctx->U64(17) + ctx->U64(0);
            ctx->FpuBits(2, Read32(ctx, ram, ctx->U32(29) + 52));
            ctx->U64(7) = ctx->U64(0) + ctx->U64(0);
            ctx->FpuBits(0, Read32(ctx, ram, ctx->U32(29) + 56));
            ctx->S32(6) = ctx->S32(29) + 64;
            Write32(ctx, ram, ctx->U32(29) + 64, ctx->FpuBits(1));
            Write32(ctx, ram, ctx->U32(29) + 68, ctx->FpuBits(2));
            Write32(ctx, ram, ctx->U32(29) + 72, ctx->FpuBits(0));
            // Calls through the first object's own table (pointer at offset 0, signed adjustment
            // at +48, target at +52). The call receives the second object, the buffer at 64 and 0.
            ctx->S32(2) = (int)(Read32(ctx, ram, ctx->U32(16)));
            ctx->S32(4) = (int)((short)Read16(ctx, ram, ctx->U32(2) + 48));
            ctx->S32(3) = (int)(Read32(ctx, ram, ctx->U32(2) + 52));
            var t1_1 = ctx->U32(3);
            ctx->U64(31) = 0x001400F4;
            ctx->S32(4) = ctx->S32(16) + ctx->S32(4);
            CallIndirect(t1_1, ctx, ram);
            ctx->S32(4) = (int)(Read32(ctx, ram, ctx->U32(16) + 176));
            ctx->U64(31) = 0x00140100;
            ctx->U64(5) = ctx->U64(17) + ctx->U64(0);
            // sub_00453E38 takes offset 176 again, with the second object.
            sub_00453E38(ctx, ram);
            ctx->Vec(16) = Read128(ctx, ram, ctx->U32(29) + 256);
        }
        // Restores the remaining saved registers; register 16 was already reloaded in whichever
        // branch ran.
        ctx->Vec(17) = Read128(ctx, ram, ctx->U32(29) + 240);
        ctx->Vec(18) = Read128(ctx, ram, ctx->U32(29) + 224);
        ctx->Vec(19) = Read128(ctx, ram, ctx->U32(29) + 208);
        ctx->U64(31) = Read64(ctx, ram, ctx->U32(29) + 192);
        ctx->S32(29) = ctx->S32(29) + 272;
        OnReturn(ctx, ctx->U32(31));
    }
    /// <summary>
    /// Takes an object in register 4 (kept in 18). Once offset 236 is nonzero, every later call
    /// restores and returns without doing work.
    /// </summary>
    public static unsafe void sub_00140120(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00140120u, ctx, ram)) return;
        // The 64-byte frame keeps the return address at 0 and registers 18, 17 and 16 at 16, 32
        // and 48.
        ctx->S32(29) = ctx->S32(29) + -64;
        Write128(ctx, ram, ctx->U32(29) + 16, ctx->Vec(18));
        Write128(ctx, ram, ctx->U32(29) + 48, ctx->Vec(16));
        ctx->U64(18) = ctx->U64(4) + ctx->U64(0);
        Write128(ctx, ram, ctx->U32(29) + 32, ctx->Vec(17));
        Write64(ctx, ram, ctx->U32(29), ctx->U64(31));
        ctx->S32(2) = (int)(Read32(ctx, ram, ctx->U32(18) + 236));
        bool alreadyDone = ctx->U64(2) != ctx->U64(0);
        // Restoring register 16 here lets the done path reach the epilogue directly. The setup
        // path overwrites it and restores it again later.
        ctx->Vec(16) = Read128(ctx, ram, ctx->U32(29) + 48);
        if (!alreadyDone)
        {
            // Builds two addresses, 5832704 - 30144 = 5802560 and 4915200 - 20056 = 4895144. They
            // go to sub_004113E0 with two zeros, then to sub_00412938 with 1.
            ctx->S32(16) = 5832704;
            ctx->S32(17) = 4915200;
            ctx->S32(16) = ctx->S32(16) + -30144;
            ctx->S32(17) = ctx->S32(17) + -20056;
            ctx->U64(4) = ctx->U64(16) + ctx->U64(0);
            ctx->U64(5) = ctx->U64(17) + ctx->U64(0);
            ctx->U64(6) = ctx->U64(0) + ctx->U64(0);
            ctx->U64(31) = 0x00140168;
            ctx->U64(7) = ctx->U64(0) + ctx->U64(0);
            sub_004113E0(ctx, ram);
            ctx->U64(4) = ctx->U64(16) + ctx->U64(0);
            ctx->U64(5) = ctx->U64(17) + ctx->U64(0);
            ctx->U64(31) = 0x00140178;
            ctx->S32(6) = 1;
            sub_00412938(ctx, ram);
            // Every setup run stores 16 at offset 260 and clears offset 244 before offset 264 is
            // checked.
            ctx->S32(2) = 16;
            ctx->S32(3) = (int)(Read32(ctx, ram, ctx->U32(18) + 264));
            Write32(ctx, ram, ctx->U32(18) + 260, ctx->U32(2));
            bool hasObject = ctx->U64(3) != ctx->U64(0);
            Write32(ctx, ram, ctx->U32(18) + 244, ctx->U32(0));
            // When offset 264 is zero, sub_003C03B0 is called with 140 and its result goes to
            // sub_002F7FF0. That result is stored at 264 and 1 at 268. A nonzero 264 is kept and
            // 268 is not touched.
            if (!hasObject)
            {
                ctx->U64(31) = 0x00140194;
                ctx->S32(4) = 140;
                sub_003C03B0(ctx, ram);
                ctx->U64(31) = 0x0014019C;
                ctx->U64(4) = ctx->U64(2) + ctx->U64(0);
                sub_002F7FF0(ctx, ram);
                ctx->S32(3) = 1;
                Write32(ctx, ram, ctx->U32(18) + 264, ctx->U32(2));
                Write32(ctx, ram, ctx->U32(18) + 268, ctx->U32(3));
            }
            // The word at 4784128 + 10540 is shared by every object. It is created through
            // sub_00273678 only when zero, so later runs reuse it. The done flag at 236 is written
            // before this check.
            ctx->S32(16) = 4784128;
            ctx->S32(2) = 1;
            ctx->S32(3) = (int)(Read32(ctx, ram, ctx->U32(16) + 10540));
            bool hasGlobal = ctx->U64(3) != ctx->U64(0);
            Write32(ctx, ram, ctx->U32(18) + 236, ctx->U32(2));
            if (!hasGlobal)
            {
                ctx->U64(31) = 0x001401C4;
                ctx->S32(4) = 140;
                sub_003C03B0(ctx, ram);
                ctx->U64(31) = 0x001401CC;
                ctx->U64(4) = ctx->U64(2) + ctx->U64(0);
                sub_00273678(ctx, ram);
                Write32(ctx, ram, ctx->U32(16) + 10540, ctx->U32(2));
            }
            ctx->S32(2) = 4915200;
            ctx->S32(4) = (int)(Read32(ctx, ram, ctx->U32(16) + 10540));
            ctx->U64(31) = 0x001401E0;
            // Adding 4294946920 wraps the 32-bit address to 4915200 - 20376 = 4894824. The word at
            // that address is the second argument to sub_002737C8.
            ctx->S32(5) = (int)(Read32(ctx, ram, ctx->U32(2) + 4294946920u));
            sub_002737C8(ctx, ram);
            // Offset 32 of the object at offset 4 goes to sub_00292E50 only when nonzero.
            ctx->S32(2) = (int)(Read32(ctx, ram, ctx->U32(18) + 4));
            ctx->S32(4) = (int)(Read32(ctx, ram, ctx->U32(2) + 32));
            if (ctx->U64(4) == ctx->U64(0))
            {
                ctx->S32(4) = (int)(Read32(ctx, ram, ctx->U32(18) + 184));
            }
            else
            {
                ctx->U64(31) = 0x001401F8;
                sub_00292E50(ctx, ram);
                ctx->S32(4) = (int)(Read32(ctx, ram, ctx->U32(18) + 184));
            }
            // A nonzero offset 184 goes to sub_00195CA0. Register 16 is reloaded after that call
            // too, so the caller gets its saved value back.
            bool noTarget = ctx->U64(4) == ctx->U64(0);
            ctx->Vec(16) = Read128(ctx, ram, ctx->U32(29) + 48);
            if (!noTarget)
            {
                ctx->U64(31) = 0x0014020C;
                sub_00195CA0(ctx, ram);
                ctx->Vec(16) = Read128(ctx, ram, ctx->U32(29) + 48);
            }
        }
        ctx->Vec(17) = Read128(ctx, ram, ctx->U32(29) + 32);
        ctx->Vec(18) = Read128(ctx, ram, ctx->U32(29) + 16);
        ctx->U64(31) = Read64(ctx, ram, ctx->U32(29));
        ctx->S32(29) = ctx->S32(29) + 64;
        OnReturn(ctx, ctx->U32(31));
    }
    /// <summary>
    /// Takes an object in register 4 (kept in 16) and leaves in register 2 either one of its word
    /// fields or 0.
    /// </summary>
    public static unsafe void sub_00140228(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00140228u, ctx, ram)) return;
        ctx->S32(29) = ctx->S32(29) + -32;
        Write128(ctx, ram, ctx->U32(29) + 16, ctx->Vec(16));
        Write64(ctx, ram, ctx->U32(29), ctx->U64(31));
        ctx->U64(16) = ctx->U64(4) + ctx->U64(0);
        // Calls the object's table entry at +72/+76, adding the signed value at +72 to the object
        // pointer. The result selects a column below.
        ctx->S32(3) = (int)(Read32(ctx, ram, ctx->U32(16)));
        ctx->S32(4) = (int)((short)Read16(ctx, ram, ctx->U32(3) + 72));
        ctx->S32(2) = (int)(Read32(ctx, ram, ctx->U32(3) + 76));
        var t0_1 = ctx->U32(2);
        ctx->U64(31) = 0x0014024C;
        ctx->S32(4) = ctx->S32(16) + ctx->S32(4);
        CallIndirect(t0_1, ctx, ram);
        // Forms base + 4*result + 24*offset240, with base 4915200 - 20256 = 4894944, giving rows
        // of six words. For example, result 3 with field 2 reads 12 + 48 = 60 bytes past the base.
        ctx->S32(4) = (int)(Read32(ctx, ram, ctx->U32(16) + 240));
        ctx->S32(5) = 24;
        ctx->S32(2) = (int)(ctx->U32(2) << 2);
        ctx->S32(3) = 4915200;
        // The product is also stored in LO and HI as sign-extended 32-bit halves; only the low
        // half is used.
        long t2_1 = (long)ctx->S32(4) * (long)ctx->S32(5);
        ctx->LO = (ulong)(int)t2_1;
        ctx->HI = (ulong)(int)(t2_1 >> 32);
        ctx->S32(4) = (int)t2_1;
        ctx->S32(3) = ctx->S32(3) + -20256;
        ctx->S32(2) = ctx->S32(2) + ctx->S32(4);
        ctx->S32(2) = ctx->S32(2) + ctx->S32(3);
        ctx->S32(3) = (int)(Read32(ctx, ram, ctx->U32(2)));
        // A word of 11 or more, including a negative one read as unsigned, leaves 0 in register 2.
        ctx->U64(2) = ctx->U64(3) < 11ul ? 1u : 0u;
        bool outOfRange = ctx->U64(2) == ctx->U64(0);
        ctx->S32(2) = 4915200;
        if (outOfRange)
        {
            ctx->U64(2) = ctx->U64(0) + ctx->U64(0);
        }
        else
        {
            // An in-range word indexes a second table at 4915200 - 20032 = 4895168. The address
            // read there is matched against the cases, each loading one field; 0x0014029C, for
            // instance, loads offset 208.
            ctx->S32(3) = (int)(ctx->U32(3) << 2);
            ctx->S32(2) = ctx->S32(2) + -20032;
            ctx->S32(3) = ctx->S32(3) + ctx->S32(2);
            ctx->S32(4) = (int)(Read32(ctx, ram, ctx->U32(3)));
            var t1_1 = ctx->U32(4);
            switch (t1_1)
            {
                case 0x00140294:
                    ctx->S32(2) = (int)(Read32(ctx, ram, ctx->U32(16) + 196));
                    break;
                case 0x0014029C:
                    ctx->S32(2) = (int)(Read32(ctx, ram, ctx->U32(16) + 208));
                    break;
                case 0x001402A4:
                    ctx->S32(2) = (int)(Read32(ctx, ram, ctx->U32(16) + 212));
                    break;
                case 0x001402AC:
                    ctx->S32(2) = (int)(Read32(ctx, ram, ctx->U32(16) + 200));
                    break;
                case 0x001402B4:
                    ctx->S32(2) = (int)(Read32(ctx, ram, ctx->U32(16) + 216));
                    break;
                case 0x001402BC:
                    ctx->S32(2) = (int)(Read32(ctx, ram, ctx->U32(16) + 204));
                    break;
                case 0x001402C4:
                    ctx->S32(2) = (int)(Read32(ctx, ram, ctx->U32(16) + 224));
                    break;
                case 0x001402CC:
                    ctx->S32(2) = (int)(Read32(ctx, ram, ctx->U32(16) + 228));
                    break;
                case 0x001402D4:
                    ctx->S32(2) = (int)(Read32(ctx, ram, ctx->U32(16) + 232));
                    break;
                case 0x001402DC:
                    ctx->S32(2) = (int)(Read32(ctx, ram, ctx->U32(16) + 192));
                    break;
                // This entry gives 0 instead of a field.
                case 0x001402E4:
                    ctx->U64(2) = ctx->U64(0) + ctx->U64(0);
                    break;
                // Any other value is jumped to directly, and the method returns without restoring
                // its frame or calling OnReturn.
                default:
                    JumpIndirect(t1_1, ctx, ram);
                    return;
            }
        }
        ctx->Vec(16) = Read128(ctx, ram, ctx->U32(29) + 16);
        ctx->U64(31) = Read64(ctx, ram, ctx->U32(29));
        ctx->S32(29) = ctx->S32(29) + 32;
        OnReturn(ctx, ctx->U32(31));
    }
}
