/*
 * Small routines that work on an emulated register file (ctx) and guest memory (ram). Arguments
 * arrive in registers 4 and 5, results leave in register 2, and register 29 is the stack pointer.
 * Each routine first calls RuntimeDispatcher.CheckEntry with the hex address in its name, written
 * in decimal, and skips its body when that returns true; otherwise it ends with OnReturn, passing
 * register 31 as the return address. Routines that call others push register 31 in a stack frame,
 * because the nested call overwrites it. Most routines are accessors: they return fixed addresses
 * or fields at offsets from register 4, copy fixed-size blocks to register 5, or call through a
 * table found in an object's first word.
 */
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_001916C8(CpuContext* ctx, byte* ram)
        {
            // 1644232 is 0x1916C8. When the check returns true, nothing else here runs and this
            // routine issues no OnReturn.
            if (RuntimeDispatcher.CheckEntry(1644232, ctx, ram)) return;

            // Reserves a 16-byte frame below register 29 and saves register 31 there, because the
            // call below overwrites it.
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // 1644248 is this routine's entry plus 16, the point the nested call returns to.
            // sub_00192DE8 gets register 5 = 2 and receives register 4 as it arrived.
            ctx->SetU64(31, 1644248UL);
            ctx->SetS32(5, 2);
            sub_00192DE8(ctx, ram);
            // Restores register 31 and frees the frame, so OnReturn goes back to this routine's
            // own caller.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        public static unsafe void sub_001916E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644264, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // Register 6 keeps the object pointer from register 4; register 0 reads as zero under
            // the MIPS convention. A zero pointer skips the call, and the routine only unwinds its
            // frame.
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            bool cond0 = ctx->GetU64(6) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!cond0)
            {
                // The object's first word points to a table: table+48 holds a signed 16-bit
                // adjustment and table+52 holds the call target. Example: an object at 0x1000 with
                // adjustment -8 gives the callee register 4 = 0xFF8 and register 5 = 3.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(5, 3);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
                uint jrTarget0 = ctx->GetU32(3);
                ctx->SetU64(31, 1644304UL);
                // Register 4 was just overwritten with the raw adjustment, so the object pointer
                // saved in register 6 is needed here to form object+adjustment.
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jrTarget0, ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        public static unsafe void sub_00191720(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644320, ctx, ram)) return;

            // 6029312 - 32720 = 5996592. sub_00191730, sub_00191740 and sub_00191750 read at this
            // address plus 12, 16 and 20.
            ctx->SetS32(2, 6029312);
            ctx->SetS32(2, ctx->GetS32(2) + -32720);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00191730(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644336, ctx, ram)) return;

            ctx->SetS32(3, 6029312);
            // The uint sum wraps modulo 2^32: 6029312 + 4294934588 = 5996604, which is
            // sub_00191720's address plus 12. The int cast sign-extends the word into register 2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294934588));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00191740(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644352, ctx, ram)) return;

            ctx->SetS32(3, 6029312);
            // Wraps to 5996608, the sub_00191720 address plus 16.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294934592));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00191750(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644368, ctx, ram)) return;

            ctx->SetS32(3, 6029312);
            // Wraps to 5996612, the base plus 20. Because the halfword goes through SetZ32,
            // register 2 gets 0..65535 and is not sign-extended.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294934596));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_001917A0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644448, ctx, ram)) return;

            // Returns the address of offset 904 in the object at register 4; no memory is read.
            ctx->SetS32(2, ctx->GetS32(4) + 904);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_001917A8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644456, ctx, ram)) return;

            // The left/right pair loads bytes 28..35 of the source into register 2 without
            // requiring 8-byte alignment. The words at 36 and 40 follow, so the routine copies 16
            // bytes from source offset 28 to offsets 0..15 at register 5.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 35);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 28);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(3));
            // The word at offset 40 passes through FPU register 0 as raw bits, so it is copied
            // unchanged and not converted.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetFpuBits(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_001917D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644496, ctx, ram)) return;

            // Returns the address of offset 28, the start of the block that sub_001917A8 copies.
            ctx->SetS32(2, ctx->GetS32(4) + 28);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_001917D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644504, ctx, ram)) return;

            // Returns the word at offset 24, the same slot that sub_00191988 and sub_00191A00
            // fill.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_001917E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644512, ctx, ram)) return;

            // Stores register 5 at offset 900 of the object in register 4, then runs sub_001917E8
            // directly. Register 31 still holds this routine's caller, so sub_001917E8's OnReturn
            // also ends this routine.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 900, ctx->GetU32(5));
            sub_001917E8(ctx, ram);
        }

        public static unsafe void sub_001917E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644520, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 1644536UL);
            // sub_001918F0 gets 896 in register 4, replacing the incoming pointer. Its register-2
            // result becomes the argument of sub_0017E4B8.
            ctx->SetS32(4, 896);
            sub_001918F0(ctx, ram);
            ctx->SetU64(31, 1644544UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0017E4B8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        public static unsafe void sub_00191810(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644560, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // Register 5 keeps the incoming pointer, and sub_00191930 only copies register 5 into
            // register 2. Example: entering with register 4 = P gives register 5 = P and result P,
            // so sub_0017E4B8 gets register 4 = P. The 896 set below does not affect that result.
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 1644580UL);
            ctx->SetS32(4, 896);
            sub_00191930(ctx, ram);
            ctx->SetU64(31, 1644588UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0017E4B8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        public static unsafe void sub_00191838(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644600, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 1644616UL);
            // sub_00193E10 gets register 5 = 2 and register 4 as this routine received it.
            ctx->SetS32(5, 2);
            sub_00193E10(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        public static unsafe void sub_00191858(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644632, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // Same table dispatch as sub_001916E8. A zero pointer in register 4 skips the call.
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            bool cond0 = ctx->GetU64(6) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!cond0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(5, 3);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
                uint jrTarget0 = ctx->GetU32(3);
                ctx->SetU64(31, 1644672UL);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jrTarget0, ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00191890(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644688, ctx, ram)) return;

            // 6029312 - 32600 = 5996712. The next three routines read at this address plus 12, 16
            // and 20.
            ctx->SetS32(2, 6029312);
            ctx->SetS32(2, ctx->GetS32(2) + -32600);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_001918A0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644704, ctx, ram)) return;

            ctx->SetS32(3, 6029312);
            // Wraps to 5996724, the sub_00191890 address plus 12.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294934708));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_001918B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644720, ctx, ram)) return;

            ctx->SetS32(3, 6029312);
            // Wraps to 5996728, the base plus 16.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294934712));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_001918C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644736, ctx, ram)) return;

            ctx->SetS32(3, 6029312);
            // Wraps to 5996732, the base plus 20. The halfword is zero-extended into register 2.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294934716));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_001918F0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644784, ctx, ram)) return;

            // Builds a 32-byte frame with register 31 at offset 0 and all 128 bits of register 16
            // at offset 16. Register 16 carries the incoming register 4 across the first call and
            // is restored before returning.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 1644804UL);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // sub_003BD250 receives register 4 unchanged. Its register-2 result becomes the first
            // argument of sub_003BFC60.
            sub_003BD250(ctx, ram);
            // The arguments for sub_003BFC60 are register 5 = the original register 4, register 6
            // = 16, and registers 7 and 8 = 0. Example: called from sub_001917E8 with 896, this
            // gives register 5 = 896. Register 2 is left as sub_003BFC60 sets it.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, 16);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 1644828UL);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFC60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00191930(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644848, ctx, ram)) return;

            // Returns register 5 unchanged in register 2 and ignores register 4.
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00191938(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644856, ctx, ram)) return;

            // Copies 12 bytes: an unaligned eight from offsets 320..327 of register 4, plus the
            // word at 328, to offsets 0..11 of register 5.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 327);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 320);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 328));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(3));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00191958(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644888, ctx, ram)) return;

            // Returns the address of offset 336 in the object at register 4, without reading
            // memory.
            ctx->SetS32(2, ctx->GetS32(4) + 336);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00191960(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644896, ctx, ram)) return;

            // Copies 64 bytes from offset 144 of register 4 to register 5 in four 128-bit moves.
            // Register 4 is advanced to the source block first, so the later offsets 16, 32 and 48
            // are relative to it. The caller therefore sees register 4 changed by 144.
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 144));
            ctx->SetS32(4, ctx->GetS32(4) + 144);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(5), ctx->GetVec(3));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 16, ctx->GetVec(2));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 32));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 32, ctx->GetVec(3));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 48));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(5) + 48, ctx->GetVec(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        public static unsafe void sub_00191988(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644936, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // Builds 4928768 (4915200 + 13568) for offset 24 and 4927136 (4915200 + 11936) for
            // offset 0 of the object in register 4. Offset 0 is the word the dispatch routines
            // read as their table pointer, and offset 24 is what sub_001917D8 returns.
            ctx->SetS32(2, 4915200);
            ctx->SetS32(3, 4915200);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, ctx->GetS32(2) + 13568);
            ctx->SetS32(3, ctx->GetS32(3) + 11936);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(2));
            ctx->SetU64(31, 1644972UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
            // sub_00193000 receives register 4 and register 5 as this routine's caller passed
            // them.
            sub_00193000(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        public static unsafe void sub_001919B8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1644984, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 1645000UL);
            // sub_003C03B0 gets 176, and its register-2 result goes to sub_0017C688 as register 4.
            ctx->SetS32(4, 176);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 1645008UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0017C688(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        public static unsafe void sub_001919E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1645024, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Passes its registers through unchanged to sub_0017C688. The frame only preserves
            // register 31 across the call.
            ctx->SetU64(31, 1645040UL);
            sub_0017C688(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        public static unsafe void sub_00191A00(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1645056, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // Makes the same two stores as sub_00191988, but sets register 5 to 2 before calling
            // sub_00193000.
            ctx->SetS32(2, 4915200);
            ctx->SetS32(3, 4915200);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, ctx->GetS32(2) + 13568);
            ctx->SetS32(3, ctx->GetS32(3) + 11936);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(2));
            ctx->SetS32(5, 2);
            ctx->SetU64(31, 1645096UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
            sub_00193000(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00191A38(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1645112, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // Same table dispatch as sub_001916E8. A zero pointer in register 4 returns without
            // calling.
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            bool cond0 = ctx->GetU64(6) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!cond0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(5, 3);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
                uint jrTarget0 = ctx->GetU32(3);
                ctx->SetU64(31, 1645152UL);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jrTarget0, ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        public static unsafe void sub_00191A70(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1645168, ctx, ram)) return;

            // 5963776 + 32496 = 5996272. The offset is positive, so there is no wrap. The next
            // three routines read at this address plus 12, 16 and 20.
            ctx->SetS32(2, 5963776);
            ctx->SetS32(2, ctx->GetS32(2) + 32496);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00191A80(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1645184, ctx, ram)) return;

            ctx->SetS32(3, 5963776);
            // Reads at 5996284, the sub_00191A70 address plus 12.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 32508));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00191A90(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1645200, ctx, ram)) return;

            ctx->SetS32(3, 5963776);
            // Reads at 5996288, the base plus 16.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 32512));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00191AA0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1645216, ctx, ram)) return;

            ctx->SetS32(3, 5963776);
            // Reads at 5996292, the base plus 20. The halfword is zero-extended, giving 0..65535.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32516));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Apart from the entry check, returns at once and leaves all registers and memory as they
        /// were passed.
        /// </summary>
        public static unsafe void sub_00191AD0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1645264, ctx, ram)) return;

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Like sub_00191AD0, only the entry check and the return.
        /// </summary>
        public static unsafe void sub_00191AD8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1645272, ctx, ram)) return;

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Like sub_00191AD0, only the entry check and the return.
        /// </summary>
        public static unsafe void sub_00191AE0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1645280, ctx, ram)) return;

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00191AE8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1645288, ctx, ram)) return;

            // Returns 0 in register 2, formed by adding the zero register to itself.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
