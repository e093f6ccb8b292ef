/*
 * Sets up, tears down and makes calls on objects in guest memory, using a MIPS-style register
 * model. Methods take their arguments in registers 4–6 of the CpuContext, reach guest RAM through
 * Ps2Memory, and return through RuntimeDispatcher.OnReturn with register 31. sub_004049C8 fills an
 * object's fields at offsets 24–112, and sub_00404A90 releases the same parts in reverse order,
 * passing the object to sub_00404BB8 when a flag bit is set. sub_00404B18 and sub_00404BB8 share
 * the record at 0x00581D20: each brackets a call between two indirect calls, whose targets come
 * from a table reached through the word at 0x00581D3C. sub_00404BB8 takes that path only for an
 * argument inside the bounds kept at 0x00581D20 and 0x00581D24. The short methods store a fixed
 * address into an object's first word, test a flag, or read fields of the record at 0x005B9390.
 */
using Castaway.Core;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // sub_004049C8 at 0x004049C8
        public static void sub_004049C8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true for this entry address, the method returns before
            // touching the stack or any register.
            if (RuntimeDispatcher.CheckEntry(0x004049C8, ctx, ram)) return;
            // Opens a 64-byte frame: registers 16–18 are saved as 128-bit values at sp+48, +32 and
            // +16, and register 31 as 64 bits at sp+0; the same slots are reloaded at the end
            // before sp is raised by 64 again.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            // Register 2 becomes 0x00500000 + 3928 = 0x00500F58 over two steps interleaved with
            // the saves; this constant is stored in the object's word at offset 112.
            ctx->SetS32(2, 5242880);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + 3928);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            // Register 16 keeps the object pointer (argument 0) and register 17 keeps the second
            // argument across the calls below; adding register 0, which always reads zero, is a
            // plain copy.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Before every call, register 31 is loaded with the address just after the call, as a
            // MIPS jal would, and the callee hands that value to OnReturn.
            ctx->SetU64(31, 0x004049f4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112, ctx->GetU32(2));
            // The first call gets the object itself in register 4 and the untouched second
            // argument in register 5.
            sub_003BE258(ctx, ram);
            ctx->SetS32(18, ctx->GetS32(16) + 24);
            // Register 5 is reloaded from register 17 because the first call may have changed it;
            // the second call gets the sub-object at offset 24 with the same second argument.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00404a04);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003BE258(ctx, ram);
            // Two three-word groups, at offsets 48 and 60, are each set to {0, 0, 1}: words +0 and
            // +4 are cleared and word +8 is set from register 4, which holds 1.
            ctx->SetS32(3, ctx->GetS32(16) + 48);
            ctx->SetS32(4, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(16) + 60);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(0));
            ctx->SetS32(5, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(4));
            // Offsets 72, 80, 84, 88, 92 and 104 are cleared, while offsets 96 and 100 get -1
            // (0xFFFFFFFF) from register 5.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100, ctx->GetU32(5));
            ctx->SetU64(31, 0x00404a50);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96, ctx->GetU32(5));
            // The result of sub_003BD250 in register 2 becomes the second argument of sub_003BE2A0
            // for the object itself; the pair is then repeated for the sub-object at offset 24,
            // which is kept in register 18.
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00404a5c);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BE2A0(ctx, ram);
            ctx->SetU64(31, 0x00404a64);
            sub_003BD250(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00404a70);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003BE2A0(ctx, ram);
            // The object pointer is returned in register 2; offset 76 is cleared only after both
            // sub_003BE2A0 calls have run.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(0));
            // The saved registers and the return address are reloaded from the frame, then sp is
            // raised by 64 and control goes to register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00404A90 at 0x00404A90
        public static void sub_00404A90(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00404A90, ctx, ram)) return;
            // Uses the same 64-byte frame layout as sub_004049C8; register 18 holds the object and
            // register 17 holds the flag argument.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            ctx->SetS32(2, 5242880);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            ctx->SetS32(2, ctx->GetS32(2) + 3928);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            ctx->SetS32(4, ctx->GetS32(18) + 60);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            // Offset 112 is overwritten with 0x00500F58 first, the same value sub_004049C8 stores
            // there.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 112, ctx->GetU32(2));
            ctx->SetU64(31, 0x00404ac4);
            ctx->SetS32(16, ctx->GetS32(18) + 24);
            // sub_003DD0C0 runs on the group at offset 60 and then on the group at offset 48, the
            // reverse of the order in which sub_004049C8 filled them.
            sub_003DD0C0(ctx, ram);
            ctx->SetU64(31, 0x00404acc);
            ctx->SetS32(4, ctx->GetS32(18) + 48);
            sub_003DD0C0(ctx, ram);
            ctx->SetU64(31, 0x00404ad4);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_003BE390 is followed by sub_003DD0C0, first for the sub-object at offset 24
            // (register 16) and then for the object itself, each time with the same pointer in
            // register 4.
            sub_003BE390(ctx, ram);
            ctx->SetU64(31, 0x00404adc);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DD0C0(ctx, ram);
            ctx->SetU64(31, 0x00404ae4);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003BE390(ctx, ram);
            ctx->SetU64(31, 0x00404aec);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DD0C0(ctx, ram);
            // Only bit 0 of the second argument matters: with 0x3 the object is passed on to
            // sub_00404BB8, and with 0x2 it is not.
            ctx->SetU64(17, ctx->GetU64(17) & 1);
            bool tmp2 = ctx->GetU64(17) == ctx->GetU64(0);
            // Register 16 is reloaded from the frame on both paths; the taken path loads it again
            // after sub_00404BB8, which may have changed it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            if (!tmp2) {
            ctx->SetU64(31, 0x00404b00);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00404BB8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00404B18 at 0x00404B18
        public static void sub_00404B18(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00404B18, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            // Register 5 becomes -65536 | 65535, which sets all the low 32 bits (-1 as a 32-bit
            // value); this is the second argument of the first indirect call.
            ctx->SetS32(5, -65536);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            ctx->SetU64(5, ctx->GetU64(5) | 65535);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            // Register 16 becomes 0x00580000 + 7456 = 0x00581D20, the record passed to
            // sub_003DDC48, and register 6 becomes 0x00581D3C, its field at offset 28.
            ctx->SetS32(16, 5767168);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetS32(16, ctx->GetS32(16) + 7456);
            ctx->SetS32(6, ctx->GetS32(16) + 28);
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // The word at 0x00581D3C is a table pointer: the signed halfword at table+16 is added
            // to 0x00581D3C to form argument 0, and the word at table+20 is the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            // 0x00581D3C is parked at sp+0 because register 6 may not survive the calls; it is
            // reloaded after sub_003DDC48.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            uint tmp3 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00404b58);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
            RuntimeDispatcher.CallIndirect(tmp3, ctx, ram);
            ctx->SetU64(31, 0x00404b60);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DDC48(ctx, ram);
            // After sub_003DDC48, its result moves to register 16, and the table pointer is read
            // again from 0x00581D3C rather than reused.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // The second indirect call uses table+24 for the halfword adjustment and table+28 for
            // the target, with 0x00581D3C serving both as the base for argument 0 and as argument
            // 1 in register 5.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            uint tmp3_0 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00404b7c);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp3_0, ctx, ram);
            // Register 2 is set to the sub_003DDC48 result before the test, so a nonzero result is
            // what the method returns.
            bool tmp2 = !(ctx->GetU64(16) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            // Only when that result is zero does sub_003BD250 run; its result, the original
            // argument from register 17, and 0 are then passed to sub_003BFB58 in registers 4–6.
            if (!tmp2) {
            ctx->SetU64(31, 0x00404b8c);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00404b9c);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); }
            else {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00404BB8 at 0x00404BB8
        public static void sub_00404BB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00404BB8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            // Reads the word at 0x00581D20 as a lower bound; register 17 keeps 0x00581D20 for the
            // calls below.
            ctx->SetS32(3, 5767168);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 7456));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(17, ctx->GetS32(3) + 7456);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            // Register 3 ends up 1 only when the lower bound <= argument <= the word at
            // 0x00581D24, using unsigned register compares; with bounds 0x100 and 0x200, for
            // example, 0x200 is inside while 0x201 and 0xFF are not.
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(2) ? 1 : 0));
            bool tmp2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 3 starts at 0, so an argument below the lower bound skips the upper check
            // and counts as outside.
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!tmp2) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(16) ? 1 : 0));
            // XOR with 1 turns "upper < argument" into "argument <= upper".
            ctx->SetU64(3, ctx->GetU64(2) ^ 1); }
            bool tmp2_0 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(17) + 28);
            // Inside the bounds, the argument goes to sub_003DDC70 together with 0x00581D20,
            // between the same two table-driven indirect calls used in sub_00404B18.
            if (!tmp2_0) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
            // -65536 | 65535 gives -1 as the second argument of the first indirect call.
            ctx->SetS32(5, -65536);
            ctx->SetU64(5, ctx->GetU64(5) | 65535);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            uint tmp3_1 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00404c18);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
            RuntimeDispatcher.CallIndirect(tmp3_1, ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00404c24);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DDC70(ctx, ram);
            // 0x00581D3C is taken back from sp+0; it is used both to re-read the table and as
            // argument 1 of the second indirect call.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            uint tmp3_2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00404c3c);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp3_2, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); }
            else {
            // Outside the bounds, the result of sub_003BD250 and the argument become registers 4
            // and 5 for sub_003BFF60.
            ctx->SetU64(31, 0x00404c4c);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00404c58);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00404C70 at 0x00404C70
        public static void sub_00404C70(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00404C70, ctx, ram)) return;
            // Stores 0x004B0000 + 14048 = 0x004B36E0 into the first word of the object in register
            // 4; the store comes before the flag test, so it happens in both cases.
            ctx->SetS32(2, 4915200);
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(2, ctx->GetS32(2) + 14048);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // When bit 0 of register 5 is set, the same object pointer, still in register 4, goes
            // on to sub_003C0480; the 16-byte frame keeps register 31 across that call.
            ctx->SetU64(5, ctx->GetU64(5) & 1);
            bool tmp2 = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            if (!tmp2) {
            ctx->SetU64(31, 0x00404c94);
            sub_003C0480(ctx, ram); }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00404CA0 at 0x00404CA0
        public static void sub_00404CA0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00404CA0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x00404cb0);
            // Calls sub_003C03B0 with 16 in register 4, then writes 0x00500908 into the first word
            // at the returned address, which stays in register 2 as the result.
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetS32(3, 5242880);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) + 2312);
            // Register 31 is reloaded before the store; the store only uses registers 3 and 4, so
            // this order does not change the result.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00404CD0 at 0x00404CD0
        public static void sub_00404CD0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00404CD0, ctx, ram)) return;
            // Writes 0x00500908, the same value sub_00404CA0 stores, into the first word at
            // register 4; no frame is needed because nothing is called.
            ctx->SetS32(2, 5242880);
            ctx->SetS32(2, ctx->GetS32(2) + 2312);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00404CE0 at 0x00404CE0
        public static void sub_00404CE0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00404CE0, ctx, ram)) return;
            // Writes 0x004B36E0 into the first word at register 4, as sub_00404C70 does but
            // without the flag test or the call.
            ctx->SetS32(2, 4915200);
            ctx->SetS32(2, ctx->GetS32(2) + 14048);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00404CF0 at 0x00404CF0
        public static void sub_00404CF0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00404CF0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // A null pointer in register 4 skips the call and the method just returns.
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            bool tmp2 = ctx->GetU64(6) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!tmp2) {
            // The object's first word points to a table: the halfword at +48 is a signed
            // adjustment added to the object pointer to form argument 0, the word at +52 is the
            // target, and 3 is passed in register 5.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
            uint tmp3 = ctx->GetU32(3);
            ctx->SetU64(31, 0x00404d18);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tmp3, ctx, ram); }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00404D28 at 0x00404D28
        public static void sub_00404D28(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00404D28, ctx, ram)) return;
            // Returns the address 0x005C0000 - 27760 = 0x005B9390 in register 2.
            ctx->SetS32(2, 6029312);
            ctx->SetS32(2, ctx->GetS32(2) + -27760);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00404D38 at 0x00404D38
        public static void sub_00404D38(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00404D38, ctx, ram)) return;
            ctx->SetS32(3, 6029312);
            // 4294939548 is -27748 as a 32-bit value, so the unsigned sum wraps to 0x005B939C,
            // offset 12 from the address sub_00404D28 returns; the word there is read as a signed
            // 32-bit value into register 2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294939548));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00404D48 at 0x00404D48
        public static void sub_00404D48(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00404D48, ctx, ram)) return;
            ctx->SetS32(3, 6029312);
            // The sum wraps to 0x005B93A0, offset 16 from 0x005B9390, and the word there is
            // returned.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294939552));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00404D58 at 0x00404D58
        public static void sub_00404D58(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00404D58, ctx, ram)) return;
            ctx->SetS32(3, 6029312);
            // The sum wraps to 0x005B93A4, offset 20 from 0x005B9390; the halfword there is
            // zero-extended, so 0xFFFF reads as 65535.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294939556));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00404D88 at 0x00404D88
        public static void sub_00404D88(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00404D88, ctx, ram)) return;
            ctx->SetS32(2, 4915200);
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(2, ctx->GetS32(2) + 14048);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Follows the same steps as sub_00404C70: 0x004B36E0 goes into the first word before
            // bit 0 of register 5 decides whether sub_003C0480 gets the object.
            ctx->SetU64(5, ctx->GetU64(5) & 1);
            bool tmp2 = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            if (!tmp2) {
            ctx->SetU64(31, 0x00404dac);
            sub_003C0480(ctx, ram); }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00404DB8 at 0x00404DB8
        public static void sub_00404DB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00404DB8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x00404dc8);
            // Calls sub_003C03B0 with 20 in register 4 and hands its result straight to
            // sub_004052C8 as argument 0.
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x00404dd0);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_004052C8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00404DE0 at 0x00404DE0
        public static void sub_00404DE0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00404DE0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Passes register 4 unchanged to sub_004052C8; the 16-byte frame only keeps register
            // 31 across the call.
            ctx->SetU64(31, 0x00404df0);
            sub_004052C8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00404E00 at 0x00404E00
        public static void sub_00404E00(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00404E00, ctx, ram)) return;
            // Makes the same store as sub_00404CE0: 0x004B36E0 into the first word at register 4.
            ctx->SetS32(2, 4915200);
            ctx->SetS32(2, ctx->GetS32(2) + 14048);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
