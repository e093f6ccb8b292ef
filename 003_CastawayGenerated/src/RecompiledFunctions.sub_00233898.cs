using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Registers 4, 5 and 6 are the incoming arguments and register 2 carries the result. Register
    /// 0 reads as zero, so "x + register 0" throughout is a plain copy.
    /// </summary>
    public static unsafe void sub_00233898(CpuContext* ctx, byte* ram)
    {
        // The value passed is this function's own entry address, the same number its name gives in
        // hexadecimal. When CheckEntry returns true, the function returns before building its
        // frame, so no register or memory is changed.
        if (RuntimeDispatcher.CheckEntry(2308248, ctx, ram))
        {
            return;
        }
        // Reserves a 176-byte frame. Offsets 32 to 160 hold the full 128-bit values of saved
        // registers 16 to 23 and 30, and offset 16 holds the 64-bit return address. Offsets 0 (a
        // halfword) and 4 (a word) are scratch slots shared with the callees below.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        // Argument copies are interleaved with the saves, and each save must come before its
        // register is overwritten. For example, register 16 is stored at offset 160 before it
        // receives argument 4. Registers 16, 19 and 20 then keep the object, the second record and
        // the descriptor across all calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, (ulong)ctx->GetU64(31));
        // Byte 0 of the descriptor is the action code. It is read here for the flag in register 30
        // and read again later to index the jump tables.
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));
        bool b = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 30 starts at 0 and becomes 1 only when byte 0 is 0 or 4. That flag later
        // enables the check on the stack word and the closing call to sub_00238860.
        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b)
        {
            // Code 4 joins code 0 on the flag-setting path. Any other nonzero code loads byte 3
            // and skips the assignment to register 30.
            ctx->SetS32(2, 4);
            if (!(ctx->GetU64(3) == ctx->GetU64(2)))
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 3));
                goto L0;
            }
        }
        ctx->SetS32(30, 1);
        // Both arms load byte 3, the flag byte, into register 2. The goto above exists only to
        // avoid setting register 30.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 3));
    L0:
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        // Isolates bit 1 of byte 3. For example, byte 3 = 6 gives (6 >>> 1) & 1 = 1, so the first
        // branch below runs. With byte 3 = 5 the result is 0, and control goes to the second
        // branch after this block.
        ctx->SetS32(2, (int)ctx->GetU32(2) >>> 1);
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        bool b0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b0)
        {
            // Byte 1 is the gathering mode. Register 17 is set to 1, and on this branch it is the
            // value stored to the fixed error word by every failure.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 1));
            ctx->SetS32(17, 1);
            bool b1 = ctx->GetU64(3) == ctx->GetU64(17);
            // Byte 1 is zero-extended, so this signed comparison with 2 is true only for modes 0
            // and 1.
            ctx->SetU64(2, ctx->GetS64(3) < 2 ? 1ul : 0);
            if (!b1)
            {
                // Mode 1 falls past this block to the code after it. Mode 0 goes to L1, and modes
                // 2 and 3 go to L2 and L3. Any other mode loads byte 5 and jumps straight to L9,
                // so registers 21, 18, 22 and 23 stay zero.
                bool b2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 2);
                if (!b2)
                {
                    bool b3 = ctx->GetU64(3) == ctx->GetU64(0);
                    // Register 7 is set to stack pointer plus 4 on every route into L9. It is the
                    // address of the scratch word read back after sub_00235968.
                    ctx->SetS32(7, ctx->GetS32(29) + 4);
                    if (b3) goto L1;
                    // The flag is always 1, so the goto is unconditional. The byte-5 read placed
                    // before it still runs first. The same pattern recurs below.
                    int id = 1;
                    ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 5));
                    if (id != 0) goto L9;
                }
                bool b4 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 3);
                if (b4) goto L2;
                bool b5 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(7, ctx->GetS32(29) + 4);
                if (b5) goto L3;
                int ie = 1;
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 5));
                if (ie != 0) goto L9;
            L1:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                uint if0 = ctx->GetU32(2);
                ctx->SetU64(31, 2308448);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(if0, ctx, ram);
                // Mode 0 keeps the result in register 21. A zero result is a failure with code 28.
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                bool b6 = !(ctx->GetU64(21) == ctx->GetU64(0));
                // Every failure on this branch follows one shape. Registers 3 and 5 get the code,
                // and register 17 (holding 1) is stored at 5308416 + 4294945024, a sum that wraps
                // in 32-bit arithmetic. Register 2 gets the object's pointer at offset 80, which
                // L28 needs.
                ctx->SetS32(2, 5308416);
                if (!b6)
                {
                    ctx->SetS32(3, 28);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294945024, ctx->GetU32(17));
                    ctx->SetS32(5, 28);
                    int ig = 1;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                    if (ig != 0) goto L28;
                }
                // Mode 0 puts the halfword at offset 4 of the second record into register 23. It
                // puts the halfword at offset 1376 of the returned object into register 22.
                ctx->SetS32(23, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4));
                int ih = 1;
                ctx->SetS32(22, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 1376));
                if (ih != 0) goto L7;
            }
            // Mode 1 makes the same call through the object but keeps its result in register 18.
            // It fills registers 22 and 23 the opposite way from mode 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            uint ii = ctx->GetU32(2);
            ctx->SetU64(31, 2308512);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ii, ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            bool b7 = !(ctx->GetU64(18) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (!b7)
            {
                ctx->SetS32(3, 28);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294945024, ctx->GetU32(17));
                ctx->SetS32(5, 28);
                int ij = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                if (ij != 0) goto L28;
            }
            ctx->SetS32(22, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4));
            int ik = 1;
            ctx->SetS32(23, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 1376));
            if (ik != 0) goto L7;
        L2:
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 4));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 6));
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0);
            bool b8 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (!b8)
            {
                ctx->SetS32(3, 52);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294945024, ctx->GetU32(17));
                ctx->SetS32(5, 52);
                int il = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                if (il != 0) goto L28;
            }
            // sub_001E38D0 receives the second record, and its result in register 2 is used as an
            // array base. The element chosen is the signed halfword at base + 2 × byte 4, so index
            // 3 reads base + 6.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 2308612);
            ctx->SetS32(22, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4));
            sub_001E38D0(ctx, ram);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 4));
            ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            int im = 1;
            // Mode 2 stores the array element in register 23 and the record's offset-4 halfword in
            // register 22.
            ctx->SetS32(23, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
            if (im != 0) goto L7;
        L3:
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 4));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 6));
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0);
            bool b9 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (!b9)
            {
                ctx->SetS32(3, 52);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294945024, ctx->GetU32(17));
                ctx->SetS32(5, 52);
                int @in = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                if (@in != 0) goto L28;
            }
            ctx->SetU64(31, 2308680);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_001E38D0(ctx, ram);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 4));
            ctx->SetS32(23, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4));
            ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            int io = 1;
            ctx->SetS32(22, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
            if (io != 0) goto L7;
        }
        // Bit 1 clear: byte 1 again selects the mode, and register 17 starts as 1. Here the mode
        // decides which 16-bit ids are resolved to objects by sub_00255750.
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 1));
        ctx->SetS32(17, 1);
        bool b10 = ctx->GetU64(3) == ctx->GetU64(17);
        ctx->SetU64(2, ctx->GetS64(3) < 2 ? 1ul : 0);
        if (!b10)
        {
            bool b11 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (!b11)
            {
                // Mode 0 goes to L4, mode 1 continues after this block, and modes 2 and 3 go to L5
                // and L6. Any other mode jumps to L9 with nothing gathered.
                bool b12 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(7, ctx->GetS32(29) + 4);
                if (b12) goto L4;
                int ip = 1;
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 5));
                if (ip != 0) goto L9;
            }
            bool b13 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 3);
            if (b13) goto L5;
            bool b14 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(7, ctx->GetS32(29) + 4);
            if (b14) goto L6;
            int iq = 1;
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 5));
            if (iq != 0) goto L9;
        L4:
            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4));
            ctx->SetU64(31, 2308780);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180));
            sub_00255750(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            bool b15 = !(ctx->GetU64(18) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (!b15)
            {
                ctx->SetS32(3, 21);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294945024, ctx->GetU32(17));
                ctx->SetS32(5, 21);
                int ir = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                if (ir != 0) goto L28;
            }
            // Mode 0 keeps the resolved object in register 18. It then calls through register 16's
            // table, with the result going to register 21. Next it calls the same table slot of
            // the resolved object, with the result going to register 18.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            uint @is = ctx->GetU32(2);
            ctx->SetU64(31, 2308836);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(@is, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            uint it = ctx->GetU32(2);
            ctx->SetU64(31, 2308860);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(it, ctx, ram);
            // Both call results must be nonzero to continue at L8. If either is zero, the code
            // fails with 28. Register 7 is set before the jump because L8 skips the assignment at
            // L7.
            bool b16 = ctx->GetU64(21) == ctx->GetU64(0);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            if (!b16)
            {
                bool b17 = !(ctx->GetU64(18) == ctx->GetU64(0));
                ctx->SetS32(7, ctx->GetS32(29) + 4);
                if (b17) goto L8;
            }
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, 28);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294945024, ctx->GetU32(17));
            ctx->SetS32(5, 28);
            int iu = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
            if (iu != 0) goto L28;
        }
        // Mode 1 resolves the same id but keeps the object in register 17. The object's own call
        // result goes to register 18 and the resolved object's result to register 21, the reverse
        // of mode 0.
        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4));
        ctx->SetU64(31, 2308916);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180));
        sub_00255750(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        bool b18 = !(ctx->GetU64(17) == ctx->GetU64(0));
        // Register 17 holds an object on this path, so the failure code stores a freshly loaded 1
        // from register 2 instead.
        ctx->SetS32(2, 1);
        if (!b18)
        {
            ctx->SetS32(4, 5308416);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024, ctx->GetU32(2));
            ctx->SetS32(3, 21);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
            int iv = 1;
            ctx->SetS32(5, 21);
            if (iv != 0) goto L28;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        uint ja = ctx->GetU32(2);
        ctx->SetU64(31, 2308972);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ja, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        uint jb = ctx->GetU32(2);
        ctx->SetU64(31, 2308996);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jb, ctx, ram);
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        bool b19 = ctx->GetU64(21) == ctx->GetU64(0);
        ctx->SetS32(4, 5308416);
        if (!b19)
        {
            bool b20 = !(ctx->GetU64(18) == ctx->GetU64(0));
            ctx->SetS32(7, ctx->GetS32(29) + 4);
            if (b20) goto L8;
        }
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024, ctx->GetU32(2));
        ctx->SetS32(3, 28);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
        int iw = 1;
        ctx->SetS32(5, 28);
        if (iw != 0) goto L28;
    L5:
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 4));
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 6));
        ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0);
        bool b21 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5308416);
        if (!b21)
        {
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024, ctx->GetU32(2));
            ctx->SetS32(3, 52);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
            int ix = 1;
            ctx->SetS32(5, 52);
            if (ix != 0) goto L28;
        }
        ctx->SetU64(31, 2309096);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_001E38D0(ctx, ram);
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 4));
        // Register 3 ends as the element's address, and the element becomes the id passed to
        // sub_00255750.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetU64(31, 2309120);
        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
        sub_00255750(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        bool b22 = !(ctx->GetU64(18) == ctx->GetU64(0));
        ctx->SetS32(4, 5308416);
        if (!b22)
        {
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024, ctx->GetU32(2));
            ctx->SetS32(3, 21);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
            int iy = 1;
            ctx->SetS32(5, 21);
            if (iy != 0) goto L28;
        }
        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4));
        ctx->SetU64(31, 2309172);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180));
        sub_00255750(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        bool b23 = !(ctx->GetU64(17) == ctx->GetU64(0));
        ctx->SetS32(2, 1);
        if (!b23)
        {
            ctx->SetS32(4, 5308416);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024, ctx->GetU32(2));
            ctx->SetS32(3, 21);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
            int iz = 1;
            ctx->SetS32(5, 21);
            if (iz != 0) goto L28;
        }
        // The call through register 18's object stores its result in register 18. The call through
        // register 17's object stores its result in register 21.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        uint jc = ctx->GetU32(2);
        ctx->SetU64(31, 2309228);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jc, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        uint jd = ctx->GetU32(2);
        ctx->SetU64(31, 2309252);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jd, ctx, ram);
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        bool b24 = ctx->GetU64(21) == ctx->GetU64(0);
        ctx->SetS32(4, 5308416);
        if (!b24)
        {
            bool b25 = !(ctx->GetU64(18) == ctx->GetU64(0));
            ctx->SetS32(7, ctx->GetS32(29) + 4);
            if (b25) goto L8;
        }
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024, ctx->GetU32(2));
        ctx->SetS32(3, 28);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
        int ji = 1;
        ctx->SetS32(5, 28);
        if (ji != 0) goto L28;
    L6:
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 4));
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 6));
        ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0);
        bool b26 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5308416);
        if (!b26)
        {
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024, ctx->GetU32(2));
            ctx->SetS32(3, 52);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
            int jj = 1;
            ctx->SetS32(5, 52);
            if (jj != 0) goto L28;
        }
        ctx->SetU64(31, 2309352);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_001E38D0(ctx, ram);
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 4));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetU64(31, 2309376);
        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
        sub_00255750(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        bool b27 = !(ctx->GetU64(17) == ctx->GetU64(0));
        ctx->SetS32(4, 5308416);
        if (!b27)
        {
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024, ctx->GetU32(2));
            ctx->SetS32(3, 21);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
            int jk = 1;
            ctx->SetS32(5, 21);
            if (jk != 0) goto L28;
        }
        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4));
        ctx->SetU64(31, 2309428);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180));
        sub_00255750(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        bool b28 = !(ctx->GetU64(18) == ctx->GetU64(0));
        ctx->SetS32(2, 1);
        if (!b28)
        {
            ctx->SetS32(4, 5308416);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024, ctx->GetU32(2));
            ctx->SetS32(3, 21);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
            int jl = 1;
            ctx->SetS32(5, 21);
            if (jl != 0) goto L28;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        uint jm = ctx->GetU32(2);
        ctx->SetU64(31, 2309484);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jm, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        uint jn = ctx->GetU32(2);
        ctx->SetU64(31, 2309508);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jn, ctx, ram);
        bool b48 = ctx->GetU64(21) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        if (!b48)
        {
            bool b49 = !(ctx->GetU64(18) == ctx->GetU64(0));
            ctx->SetS32(7, ctx->GetS32(29) + 4);
            if (b49) goto L8;
        }
        ctx->SetS32(4, 5308416);
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024, ctx->GetU32(2));
        ctx->SetS32(3, 28);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
        int jo = 1;
        ctx->SetS32(5, 28);
        if (jo != 0) goto L28;
    L7:
        ctx->SetS32(7, ctx->GetS32(29) + 4);
    L8:
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 5));
    L9:
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 6));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2309592);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00235968(ctx, ram);
        // A result of -1 returns -1 at once, with no code stored at offset 72.
        ctx->SetS32(3, -1);
        bool b29 = ctx->GetU64(2) == ctx->GetU64(3);
        ctx->SetS32(2, -1);
        if (b29) goto L32;
        // When register 30 is set, the word at stack pointer + 4 must be nonzero, or the code
        // fails with 19. When the flag is clear, that word is loaded but not checked.
        bool b30 = ctx->GetU64(30) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        if (!b30)
        {
            bool b31 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5308416);
            if (!b31)
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024, ctx->GetU32(2));
                ctx->SetS32(3, 19);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                int jp = 1;
                ctx->SetS32(5, 19);
                if (jp != 0) goto L28;
            }
        }
        // Register 4 keeps the whole flag byte for the bit-1 test after this step. Bit 0 decides
        // how the index in register 17 is chosen.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 3));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // Bit 0 clear: byte 2 itself is the index, in the range 0 to 255.
            ctx->SetZ32(17, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 2));
        }
        else
        {
            // Bit 0 set: byte 2 must be below 8 (otherwise code 2). It then picks a signed
            // halfword from a table at offset 114 of the object; for example, byte 2 = 3 reads
            // offset 114 + 6 = 120.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 2));
            ctx->SetU64(2, ctx->GetU64(2) < 8 ? 1ul : 0);
            bool b32 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (!b32)
            {
                ctx->SetS32(4, 5308416);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024, ctx->GetU32(2));
                ctx->SetS32(3, 2);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
                int jq = 1;
                ctx->SetS32(5, 2);
                if (jq != 0) goto L28;
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 2));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
            ctx->SetS32(17, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 114));
        }
        // Unless byte 0 is 4, the index must be below 8 as an unsigned 64-bit value, or the code
        // fails with 20 at L27. Register 4 is loaded with the base L27 needs. A sign-extended
        // index of -1 therefore fails, and so does 9, but either passes when byte 0 is 4.
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));
        ctx->SetS32(2, 4);
        bool b33 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, ctx->GetU64(17) < 8 ? 1ul : 0);
        if (!b33 && ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, 5308416);
        }
        else
        {
            // Bit 1 of the saved flags is tested again, so the jump table used matches the data
            // gathered earlier.
            ctx->SetU64(2, ctx->GetU64(4) >> 1);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool b34 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));
            if (!b34)
            {
                // Byte 0 values of 5 or more skip the action and go to L31, which still returns 1.
                ctx->SetU64(2, ctx->GetU64(3) < 5 ? 1ul : 0);
                bool b35 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4980736);
                if (b35) goto L31;
                // The table entry is read at 4980736 - 21824 + 4 × byte 0. Five known word values
                // map to the cases below. Any other value goes to RuntimeDispatcher.JumpIndirect,
                // and this function returns at once without running its own epilogue.
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + -21824);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint jr = (uint)ctx->GetU32(4);
                switch (jr)
                {
                    case 2309804:
                        goto L10;
                    case 2309832:
                        goto L11;
                    case 2309876:
                        goto L12;
                    case 2309956:
                        goto L16;
                    case 2309984:
                        goto L17;
                }
                RuntimeDispatcher.JumpIndirect(jr, ctx, ram);
                return;
            L10:
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180));
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(31, 2309824);
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                // The low 16 bits of sub_001BE888's result are kept in the stack halfword. L31
                // later passes that halfword as the last argument of sub_00238860.
                sub_001BE888(ctx, ram);
                int js = 1;
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
                if (js != 0) goto L31;
            L11:
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180));
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(31, 2309852);
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001BE888(ctx, ram);
                // This case adds the stack halfword to the new result. The next case subtracts the
                // stack halfword from the result instead.
                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(3));
                bool b36 = ctx->GetS64(3) >= 0;
                ctx->SetU64(2, ctx->GetS64(3) < 8 ? 1ul : 0);
                if (b36)
                {
                    goto L13;
                }
                int jt = 1;
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                if (jt != 0) goto L15;
            L12:
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180));
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(31, 2309896);
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001BE888(ctx, ram);
                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(3, ctx->GetS32(2) - ctx->GetS32(3));
                // A negative difference goes to L14 and becomes 0.
                bool b37 = ctx->GetS64(3) < 0;
                ctx->SetU64(2, ctx->GetS64(3) < 8 ? 1ul : 0);
                if (b37)
                {
                    goto L14;
                }
            L13:
                ctx->SetS32(8, 7);
                int ju = 1;
                if (ctx->GetU64(2) != 0)
                    ctx->SetU64(8, ctx->GetU64(3));
                if (ju != 0) goto L15;
            L14:
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            L15:
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180));
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(31, 2309948);
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001E0730(ctx, ram);
                goto L31;
            L16:
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180));
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(31, 2309976);
                ctx->SetS32(7, 7);
                sub_001BE9B8(ctx, ram);
                int jv = 1;
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
                if (jv != 0) goto L31;
            L17:
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) < 8 ? 1ul : 0);
                bool b38 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 5308416);
                if (!b38)
                {
                    goto L27;
                }
                ctx->SetS32(2, (int)ctx->GetU32(7) << 16);
                ctx->SetS32(2, ctx->GetS32(2) >> 16);
                bool b39 = ctx->GetS64(2) < 0;
                ctx->SetU64(2, ctx->GetS64(2) < 8 ? 1ul : 0);
                if (!b39)
                {
                    bool b40 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(7) + ctx->GetU64(0));
                    if (b40) goto L18;
                    int jw = 1;
                    ctx->SetS32(3, 7);
                    if (jw != 0) goto L18;
                }
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            L18:
                ctx->SetS32(8, (int)ctx->GetU32(3) << 16);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180));
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(8, ctx->GetS32(8) >> 16);
                ctx->SetU64(31, 2310076);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(3));
                sub_001E0730(ctx, ram);
                goto L31;
            }
            // The second table starts 32 bytes after the first, at 4980736 - 21792. It is indexed
            // by 4 × byte 0 in the same way, and unknown targets also leave through JumpIndirect.
            ctx->SetU64(2, ctx->GetU64(3) < 5 ? 1ul : 0);
            bool b41 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (b41) goto L31;
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + -21792);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint jx = (uint)ctx->GetU32(4);
            switch (jx)
            {
                case 2310120:
                    goto L19;
                case 2310144:
                    goto L20;
                case 2310184:
                    goto L21;
                case 2310256:
                    goto L25;
                case 2310280:
                    goto L26;
            }
            RuntimeDispatcher.JumpIndirect(jx, ctx, ram);
            return;
        L19:
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2310136);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001E0680(ctx, ram);
            int jy = 1;
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            if (jy != 0) goto L31;
        L20:
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2310160);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001E0680(ctx, ram);
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            // Same add-or-subtract and 0 to 7 clamp as the first branch, but the clamped value
            // goes to register 7 for sub_001E06B8.
            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(3));
            bool b42 = ctx->GetS64(3) >= 0;
            ctx->SetU64(2, ctx->GetS64(3) < 8 ? 1ul : 0);
            if (b42)
            {
                goto L22;
            }
            int jz = 1;
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            if (jz != 0) goto L24;
        L21:
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2310200);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001E0680(ctx, ram);
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(3, ctx->GetS32(2) - ctx->GetS32(3));
            bool b43 = ctx->GetS64(3) < 0;
            ctx->SetU64(2, ctx->GetS64(3) < 8 ? 1ul : 0);
            if (b43)
            {
                goto L23;
            }
        L22:
            ctx->SetS32(7, 7);
            int ka = 1;
            if (ctx->GetU64(2) != 0)
                ctx->SetU64(7, ctx->GetU64(3));
            if (ka != 0) goto L24;
        L23:
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        L24:
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2310248);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001E06B8(ctx, ram);
            goto L31;
        L25:
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2310272);
            // sub_001E06F8 receives 7 as its third argument, and its result is kept in the stack
            // halfword.
            ctx->SetS32(6, 7);
            sub_001E06F8(ctx, ram);
            int kb = 1;
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            if (kb != 0) goto L31;
        L26:
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) < 8 ? 1ul : 0);
            bool b44 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5308416);
            if (b44) goto L29;
        }
    L27:
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024, ctx->GetU32(2));
        ctx->SetS32(3, 20);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
        ctx->SetS32(5, 20);
    L28:
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 72, (ushort)ctx->GetU32(3));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60));
        uint jz2 = ctx->GetU32(3);
        ctx->SetU64(31, 2310344);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jz2, ctx, ram);
        int ka2 = 1;
        ctx->SetS32(2, -1);
        if (ka2 != 0) goto L32;
    L29:
        ctx->SetS32(2, (int)ctx->GetU32(7) << 16);
        ctx->SetS32(2, ctx->GetS32(2) >> 16);
        bool b45 = ctx->GetS64(2) < 0;
        ctx->SetU64(2, ctx->GetS64(2) < 8 ? 1ul : 0);
        if (!b45)
        {
            bool b46 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(7) + ctx->GetU64(0));
            if (b46) goto L30;
            int kb2 = 1;
            ctx->SetS32(8, 7);
            if (kb2 != 0) goto L30;
        }
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
    L30:
        ctx->SetS32(7, (int)ctx->GetU32(8) << 16);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(7, ctx->GetS32(7) >> 16);
        ctx->SetU64(31, 2310416);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(8));
        // sub_001E06B8 receives registers 21, 18 and 17, with the clamped value in register 7.
        sub_001E06B8(ctx, ram);
    L31:
        bool b47 = ctx->GetU64(30) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!b47)
        {
            ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 6));
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 5));
            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 2310444);
            ctx->SetS32(8, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            sub_00238860(ctx, ram);
        }
        // Reached after any action case, or when byte 0 is 5 or more; it sets the success result
        // 1.
        ctx->SetS32(2, 1);
    L32:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
