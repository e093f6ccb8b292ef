/*
 * Implements small guest routines that work on an emulated CPU context and guest RAM. Register 29
 * is the stack pointer, register 31 the return address, registers 4 to 8 carry arguments and
 * register 2 the result. Every routine first lets RuntimeDispatcher.CheckEntry claim its address.
 * Most then build a frame, save register 31 and any of registers 16 to 18 they reuse, restore them
 * from the same slots and return through OnReturn. Several wrappers convert their second argument
 * with sub_00412B08 before forwarding. Others call through function tables reached from an object,
 * adjusting the object pointer by a signed 16-bit offset stored beside each function address.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // 0x004127F8
        public static unsafe void sub_004127F8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped entirely, so no frame is built and
            // no register changes here; the same guard opens every routine below.
            if (RuntimeDispatcher.CheckEntry(0x004127F8u, ctx, ram)) return;
            
            // Reserves a 64-byte frame with 128-bit saves of registers 16, 17 and 18 at 0x30, 0x20
            // and 0x10 and the return address at 0. Adding register 0, the zero operand, is a
            // plain copy, so the first, third and fourth arguments are parked in registers 16, 18
            // and 17 to survive the calls.
            ctx->SetS32(29, ctx->GetS32(29) + -0x40);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(18));
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU64(31));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
            // Register 31 is set to the address after this call so the callee's OnReturn resumes
            // here. Register 5 is loaded after it but still before the call, so sub_00412B08 gets
            // the former second argument first and 1 second.
            ctx->SetU64(31, 0x00412824u);
            ctx->SetS32(5, 1);
            sub_00412B08(ctx, ram);
            // Rebuilds the arguments for sub_0040DA70: the original first, third and fourth
            // arguments come back from registers 16, 18 and 17, and the value sub_00412B08 left in
            // register 2 becomes the second argument, with register 8 set to 1.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0041283Cu);
            ctx->SetS32(8, 1);
            sub_0040DA70(ctx, ram);
            // Restores the saved registers from the same offsets and releases the 64 bytes;
            // whatever sub_0040DA70 left in register 2 passes through as the result.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00u));
            ctx->SetS32(29, ctx->GetS32(29) + 0x40);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x00412858
        public static unsafe void sub_00412858(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00412858u, ctx, ram)) return;
            
            // Same conversion as sub_004127F8 in a 32-byte frame holding only register 16 and the
            // return address. Here registers 6, 7 and 8 reach sub_0040DA70 as zero instead of
            // forwarded values.
            ctx->SetS32(29, ctx->GetS32(29) + -0x20);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU64(31));
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00412874u);
            ctx->SetS32(5, 1);
            sub_00412B08(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0041288Cu);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0040DA70(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00u));
            ctx->SetS32(29, ctx->GetS32(29) + 0x20);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x004128A0
        public static unsafe void sub_004128A0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x004128A0u, ctx, ram)) return;
            
            // Calls sub_0040DA70 with the caller's first two arguments unchanged and zero in
            // registers 6, 7 and 8; only the return address needs a slot, in a 16-byte frame.
            ctx->SetS32(29, ctx->GetS32(29) + -0x10);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU64(31));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x004128B8u);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0040DA70(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00u));
            ctx->SetS32(29, ctx->GetS32(29) + 0x10);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x004128C8
        public static unsafe void sub_004128C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x004128C8u, ctx, ram)) return;
            
            // Releases 0x50 bytes of the caller's frame and runs straight into sub_004128D0
            // without changing register 31, so sub_004128D0 returns directly to this routine's
            // caller. Example: register 29 at 0x01FFF000 on entry becomes 0x01FFF050, and
            // sub_004128D0 then builds its frame at 0x01FFF020.
            ctx->SetS32(29, ctx->GetS32(29) + 0x50);
            sub_004128D0(ctx, ram);
        }

        // 0x004128D0
        public static unsafe void sub_004128D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x004128D0u, ctx, ram)) return;
            
            // Builds a 48-byte frame and keeps the second argument in register 16. The first
            // argument, an object pointer, is saved as a word at offset 0 because register 4 is
            // overwritten before the second indirect call needs it again.
            ctx->SetS32(29, ctx->GetS32(29) + -0x30);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00u, (uint)ctx->GetU64(4));
            // Loading -0x10000 and OR-ing 0xFFFF fills all low 32 bits, so register 5 holds -1 as
            // the second argument of the first indirect call.
            ctx->SetS32(5, -0x10000);
            ctx->SetU64(5, ctx->GetU64(5) | 0xFFFFu);
            // The object's first word points to a table: the halfword at 0x10 is sign-extended
            // into an offset and the word at 0x14 is the function address. The offset is added to
            // the object pointer after register 31 is set but before the call, so the callee sees
            // the adjusted pointer; object 0x00600000 with offset -8 gives 0x005FFFF8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14u));
            uint func = ctx->GetU32(2);
            ctx->SetU64(31, 0x00412900u);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
            RuntimeDispatcher.CallIndirect(func, ctx, ram);
            // Increments the unsigned halfword at offset 0x0C of the second argument. The store
            // keeps only 16 bits, so 0xFFFF wraps to 0.
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x0Cu));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00u));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 0x0Cu, (ushort)ctx->GetU64(3));
            // Reloads the saved object pointer and calls the same table's next entry, offset
            // halfword at 0x18 and function word at 0x1C, adjusting the pointer in the same way.
            // Register 5 carries the table pointer and register 6 the unadjusted object pointer
            // into that call.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x18u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x1Cu));
            uint func2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00412924u);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(func2, ctx, ram);
            // Restores register 16 and the return address and frees the 48 bytes; register 2 still
            // holds the second indirect call's result.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
            ctx->SetS32(29, ctx->GetS32(29) + 0x30);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x00412938
        public static unsafe void sub_00412938(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00412938u, ctx, ram)) return;
            
            // Keeps the first and third arguments in registers 16 and 17 and converts the second
            // through sub_00412B08 with register 5 set to 1. It then calls sub_0040DD78 with the
            // first argument, the converted value and the third argument.
            ctx->SetS32(29, ctx->GetS32(29) + -0x30);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0041295Cu);
            ctx->SetS32(5, 1);
            sub_00412B08(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0041296Cu);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0040DD78(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00u));
            ctx->SetS32(29, ctx->GetS32(29) + 0x30);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x00412980
        public static unsafe void sub_00412980(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00412980u, ctx, ram)) return;
            
            // Same steps as sub_00412938, but the converted arguments are forwarded to
            // sub_0040DE70.
            ctx->SetS32(29, ctx->GetS32(29) + -0x30);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetU64(31, 0x004129A4u);
            ctx->SetS32(5, 1);
            sub_00412B08(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x004129B4u);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0040DE70(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00u));
            ctx->SetS32(29, ctx->GetS32(29) + 0x30);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x004129C8
        public static unsafe void sub_004129C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x004129C8u, ctx, ram)) return;
            
            // Registers 16 and 17 keep the object pointer and the second argument. When the word
            // at offset 0x44 of the object is zero nothing else is called and register 2 returns
            // that zero. Otherwise the three calls below run in order.
            ctx->SetS32(29, ctx->GetS32(29) + -0x30);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x44u));
            bool branch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            if (!branch) {
                // The first call passes the object with -1 in register 5, built by OR-ing 0xFFFF
                // into -0x10000.
                ctx->SetS32(5, -0x10000);
                ctx->SetU64(31, 0x004129F4u);
                ctx->SetU64(5, ctx->GetU64(5) | 0xFFFFu);
                sub_003DCA98(ctx, ram);
                // The second call receives the object address plus 0xD04 and the word at offset 8
                // of the second argument. Both values survive the first call only because they sit
                // in registers 16 and 17, which this routine saves and restores.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x08u));
                ctx->SetU64(31, 0x00412A00u);
                ctx->SetS32(4, ctx->GetS32(16) + 0xD04);
                sub_0040E328(ctx, ram);
                ctx->SetU64(31, 0x00412A08u);
                // The third call takes the object pointer alone, and its register 2 becomes the
                // routine's result.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DCB78(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00u));
            ctx->SetS32(29, ctx->GetS32(29) + 0x30);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x00412A20
        public static unsafe void sub_00412A20(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00412A20u, ctx, ram)) return;
            
            // Zeroes two 32-bit slots at the bottom of a 32-byte frame and passes their addresses
            // in registers 6 and 7, so sub_0040D4C8 can fill them as outputs while registers 4 and
            // 5 pass through. OR-ing 4 equals adding 4 while register 29 is a multiple of 8, e.g.
            // 0x01FFEFE0 gives 0x01FFEFE4.
            ctx->SetS32(29, ctx->GetS32(29) + -0x20);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00u, (uint)ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(29) | 4u);
            ctx->SetU64(31, 0x00412A3Cu);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, (uint)ctx->GetU64(0));
            sub_0040D4C8(ctx, ram);
            // Returns the first output slot; if sub_0040D4C8 leaves it unwritten, the zero stored
            // beforehand comes back.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
            ctx->SetS32(29, ctx->GetS32(29) + 0x20);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x00412A50
        public static unsafe void sub_00412A50(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00412A50u, ctx, ram)) return;
            
            // Same setup as sub_00412A20: two zeroed output slots at offsets 0 and 4, with the
            // return address at 0x10 so the slots never overlap it.
            ctx->SetS32(29, ctx->GetS32(29) + -0x20);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00u, (uint)ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(29) | 4u);
            ctx->SetU64(31, 0x00412A6Cu);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, (uint)ctx->GetU64(0));
            sub_0040D4C8(ctx, ram);
            // Returns the second output slot instead of the first.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x04u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
            ctx->SetS32(29, ctx->GetS32(29) + 0x20);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x00412A80
        public static unsafe void sub_00412A80(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00412A80u, ctx, ram)) return;
            
            // The 64-byte frame holds registers 16 and 17, the return address, and a word copy of
            // the object pointer at offset 0. That copy is needed because register 16 is later
            // reused for the result of sub_00413300.
            ctx->SetS32(29, ctx->GetS32(29) + -0x40);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00u, (uint)ctx->GetU64(16));
            // The first indirect call goes through the table at the object's first word, with the
            // offset halfword at 0x10 and function word at 0x14. The object pointer is adjusted by
            // that signed offset, and register 5 holds -1.
            ctx->SetS32(5, -0x10000);
            ctx->SetU64(5, ctx->GetU64(5) | 0xFFFFu);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14u));
            uint func = ctx->GetU32(2);
            ctx->SetU64(31, 0x00412AB8u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(func, ctx, ram);
            // sub_00413300 receives the object address plus 0xD04, the original second argument
            // from register 17, and zero; its result is held in register 16 across the next call.
            ctx->SetS32(4, ctx->GetS32(16) + 0xD04);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00412AC8u);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00413300(ctx, ram);
            // The second indirect call uses the table entry at 0x18 and 0x1C on the reloaded
            // object pointer. The routine then returns the saved result of sub_00413300 in
            // register 2, not anything from this call.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00u));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x18u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1Cu));
            uint func2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00412AE4u);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(func2, ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
            ctx->SetS32(29, ctx->GetS32(29) + 0x40);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        // 0x00412B00
        public static unsafe void sub_00412B00(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00412B00u, ctx, ram)) return;
            
            // Returns at once through register 31 without touching the stack or any register.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x00412B08
        public static unsafe void sub_00412B08(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00412B08u, ctx, ram)) return;
            
            // Returns 0 in register 2 when the first argument is zero or when sub_0047DE90 returns
            // zero; otherwise it returns what sub_003D9930 leaves in register 2. The argument is
            // kept in register 16 because both calls need it.
            ctx->SetS32(29, ctx->GetS32(29) + -0x20);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            bool branch = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU64(31));
            bool returnsZero = true;
            if (!branch) {
                // Register 5 becomes 0x500000 + 0x1578 = 0x501578, the second argument to
                // sub_0047DE90; whatever the caller put in register 5 is replaced on this path.
                ctx->SetS32(5, 0x500000);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00412B2Cu);
                ctx->SetS32(5, ctx->GetS32(5) + 0x1578);
                sub_0047DE90(ctx, ram);
                bool branch2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!branch2) {
                    ctx->SetU64(31, 0x00412B3Cu);
                    // sub_003D9930 gets the original pointer and zero, and returnsZero is cleared
                    // so its register 2 is kept as the result.
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003D9930(ctx, ram);
                    returnsZero = false;
                }
            }
            if (returnsZero) {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00u));
            ctx->SetS32(29, ctx->GetS32(29) + 0x20);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x00412B58
        public static unsafe void sub_00412B58(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00412B58u, ctx, ram)) return;
            
            // Forwards every argument register untouched to sub_003BF780, saving only the return
            // address in a 16-byte frame; the callee's register 2 becomes the result.
            ctx->SetS32(29, ctx->GetS32(29) + -0x10);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU64(31));
            ctx->SetU64(31, 0x00412B68u);
            sub_003BF780(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00u));
            ctx->SetS32(29, ctx->GetS32(29) + 0x10);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x00412B78
        public static unsafe void sub_00412B78(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00412B78u, ctx, ram)) return;
            
            ctx->SetS32(29, ctx->GetS32(29) + -0x20);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
            // Register 16 holds the object address plus 0x54 and is passed to sub_00413CA0. A zero
            // result is returned as 0; any other result leads to sub_00413C80 with the same
            // address and 3, and its register 2 is returned.
            ctx->SetS32(16, ctx->GetS32(4) + 0x54);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU64(31));
            ctx->SetU64(31, 0x00412B90u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00413CA0(ctx, ram);
            bool branch = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!branch) {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            } else {
                ctx->SetU64(31, 0x00412BA8u);
                ctx->SetS32(5, 3);
                sub_00413C80(ctx, ram);
            }
            
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00u));
            ctx->SetS32(29, ctx->GetS32(29) + 0x20);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // 0x00412BB8
        public static unsafe void sub_00412BB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00412BB8u, ctx, ram)) return;
            
            // Register 16 keeps the object address plus 0x54 for the later call. The word at
            // offset 0xD34 points to a table whose halfword at 0x38 is a signed offset added to
            // the object pointer and whose word at 0x3C is the function called.
            ctx->SetS32(29, ctx->GetS32(29) + -0x20);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00u, ctx->GetU64(31));
            ctx->SetS32(16, ctx->GetS32(4) + 0x54);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xD34u));
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x38u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x3Cu));
            uint func = ctx->GetU32(2);
            ctx->SetU64(31, 0x00412BDCu);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
            RuntimeDispatcher.CallIndirect(func, ctx, ram);
            // Passes the indirect call's result as the second argument and 0x7F0000 OR 0xFFFF =
            // 0x7FFFFF as the third to sub_0040E418, with the address kept in register 16 as the
            // first.
            ctx->SetS32(6, 0x7F0000);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00412BF0u);
            ctx->SetU64(6, ctx->GetU64(6) | 0xFFFFu);
            sub_0040E418(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            // Turns the callee's result into a flag with an unsigned compare against zero: any
            // nonzero value, such as 5 or 0xFFFFFFFF, yields 1, and zero yields 0.
            ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1u : 0u);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00u));
            ctx->SetS32(29, ctx->GetS32(29) + 0x20);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
