/*
 * Runs one step of a small state machine for the object whose address arrives in register 4,
 * picking the branch from the code in register 5. It reads its branch targets from word tables in
 * `ram` and jumps to the label that matches each entry. Nested tables then choose among a
 * sub-state at offset 296, a result from `sub_0027BD20`, and the value at offset 448. Many paths
 * end by storing a status of 1, 2, 3 or 4 at offset 416 of the object. Every path that finishes
 * here runs the shared epilogue, which restores the saved registers and passes the return address
 * to `RuntimeDispatcher.OnReturn`.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Registers follow the MIPS convention the code relies on: 29 is the stack pointer, 31 the
    /// return address, 4 to 7 carry arguments, 2 carries results, and register 0 reads as zero. So
    /// `x + GetU64(0)` is a plain copy.
    /// </summary>
    public static unsafe void sub_002A9400(CpuContext* ctx, byte* ram)
    {
        // When the entry check returns true, the method returns before the stack pointer or any
        // register is touched.
        if (RuntimeDispatcher.CheckEntry(0x002A9400u, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // This is an unsigned compare, so only codes 0 to 4 take a table entry. For example, code
        // 7 gives flag 0, and control skips straight to the epilogue with nothing in the object
        // changed.
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < 5UL ? 1 : 0));
        // Registers 16 and 17 go to sp+32 and sp+16, and the return address goes to sp+0. The
        // epilogue reads back these exact slots, so the 48-byte frame layout must stay in step
        // with it.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // The object pointer moves to register 17 because the calls below overwrite registers 4 to
        // 7.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        bool bc2_f = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!bc2_f)
        {
            // The table base is 5046272-14976, and each entry sits at base+code*4. For example,
            // code 3 reads the word at base+12 and compares it with the five label addresses.
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)(ctx->GetU32(5) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + -14976);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            switch (ctx->GetU32(4))
            {
                case 0x002A9438u: goto _L_002A9438;
                case 0x002A95D0u: goto _L_002A95D0;
                case 0x002A95D8u: goto _L_002A95D8;
                case 0x002A9670u: goto _L_002A9670;
                case 0x002A97B8u: goto _L_002A97B8;
            }
            // A table word that matches no label goes to `JumpIndirect`, and this method returns
            // at once without running its own epilogue.
            RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
            return;
            _L_002A9438:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 296));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 17UL ? 1 : 0));
            bool bc2_f2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (bc2_f2)
            {
                goto _L_002A97B8;
            }
            // The second table is at 5046272-14944, and each entry sits at base+sub-state*4.
            ctx->SetS32(3, (int)(ctx->GetU32(5) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + -14944);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            switch (ctx->GetU32(4))
            {
                case 0x002A9464u: goto _L_002A9464;
                case 0x002A94B4u: goto _L_002A94B4;
                case 0x002A9544u: goto _L_002A9544;
                case 0x002A97B8u: goto _L_002A97B8;
            }
            RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
            return;
            _L_002A9464:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 284));
            ctx->SetS32(3, 255);
            bool bc2_f3 = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetS32(2, 1);
            if (bc2_f3)
            {
                goto _L_002A97B4;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 288));
            if (!(ctx->GetU64(2) == ctx->GetU64(3)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 292));
            }
            else
            {
                int bc1t_f = 1;
                ctx->SetS32(2, 1);
                if (bc1t_f != 0)
                {
                    goto _L_002A97B4;
                }
            }
            bool bc2_f4 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            if (bc2_f4)
            {
                goto _L_002A97BC;
            }
            // Each call first loads register 31 with a return address. `sub_003C03B0` gets 344,
            // and its result in register 2 becomes the first argument of `sub_002C6CE8`, along
            // with obj, obj+284 and 7.
            ctx->SetU64(31, 2790552u);
            ctx->SetS32(4, 344);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(17) + 284);
            ctx->SetU64(31, 2790572u);
            ctx->SetS32(7, 7);
            sub_002C6CE8(ctx, ram);
            // The flag is the constant 1, so this jump always happens. Register 3 is set to
            // result+284 before control leaves.
            int bc1t_f2 = 1;
            ctx->SetS32(3, ctx->GetS32(2) + 284);
            if (bc1t_f2 != 0)
            {
                goto _L_002A9538;
            }
            _L_002A94B4:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 284));
            ctx->SetS32(3, 255);
            bool bc2_f5 = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetS32(2, 1);
            if (bc2_f5)
            {
                goto _L_002A97B4;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 288));
            if (!(ctx->GetU64(2) == ctx->GetU64(3)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 292));
            }
            else
            {
                int bc1t_f3 = 1;
                ctx->SetS32(2, 1);
                if (bc1t_f3 != 0)
                {
                    goto _L_002A97B4;
                }
            }
            bool bc2_f6 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            if (bc2_f6)
            {
                goto _L_002A97BC;
            }
            // When either obj+452 or obj+456 is nonzero, register 7 becomes 1; when both are zero
            // it becomes 0. Both paths call `sub_003C03B0` with 372 and then `sub_002D5DA0` with
            // the same first three arguments.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 452));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 456));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    goto _L_002A9514;
                }
            }
            ctx->SetU64(31, 2790656u);
            ctx->SetS32(4, 372);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(17) + 284);
            int bc1t_f4 = 1;
            ctx->SetS32(7, 1);
            if (bc1t_f4 != 0)
            {
                goto _L_002A952C;
            }
            _L_002A9514:
            ctx->SetU64(31, 2790684u);
            ctx->SetS32(4, 372);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(17) + 284);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            _L_002A952C:
            ctx->SetU64(31, 2790708u);
            sub_002D5DA0(ctx, ram);
            // The stored value is the returned address plus 284.
            ctx->SetS32(3, ctx->GetS32(2) + 284);
            // If register 2 is zero, obj+292 receives 0 instead of 284. Otherwise it receives
            // result+284, so a result of 0x1000 gives 0x111C. The step then ends without writing
            // obj+416.
            _L_002A9538:
            if (ctx->GetU64(2) == 0)
            {
                ctx->SetU64(3, ctx->GetU64(0));
            }
            int bc1t_f5 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 292, ctx->GetU32(3));
            if (bc1t_f5 != 0)
            {
                goto _L_002A97B8;
            }
            _L_002A9544:
            ctx->SetS32(2, 16);
            bool bc2_f7 = !(ctx->GetU64(5) == ctx->GetU64(2));
            ctx->SetS32(2, 35);
            if (!bc2_f7)
            {
                // `sub_0027BD98` gets 5046272-16384 and 0, and `sub_0027BD20` gets 5046272-16424.
                // That result minus 2 indexes the third table, and the unsigned test below 9
                // accepts results 2 to 10. A result below 2 wraps to a large value, which skips
                // the table and leaves obj+448 unchanged.
                ctx->SetS32(4, 5046272);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2790752u);
                ctx->SetS32(4, ctx->GetS32(4) + -16384);
                sub_0027BD98(ctx, ram);
                ctx->SetS32(4, 5046272);
                ctx->SetU64(31, 2790764u);
                ctx->SetS32(4, ctx->GetS32(4) + -16424);
                sub_0027BD20(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(2) + -2);
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 9UL ? 1 : 0));
                bool bc2_f8 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5046272);
                if (bc2_f8)
                {
                    goto _L_002A95C0;
                }
                // The third table is at 5046272-14864.
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + -14864);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                switch (ctx->GetU32(4))
                {
                    case 0x002A9594u: goto _L_002A9594;
                    case 0x002A959Cu: goto _L_002A959C;
                    case 0x002A95A4u: goto _L_002A95A4;
                    case 0x002A95C0u: goto _L_002A95C0;
                }
                RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                return;
                // This entry stores 10 at obj+448 through `_L_002A95BC`, and the next entry stores
                // 29 the same way.
                _L_002A9594:
                int bc1t_f6 = 1;
                ctx->SetS32(2, 10);
                if (bc1t_f6 != 0)
                {
                    goto _L_002A95BC;
                }
                _L_002A959C:
                int bc1t_f7 = 1;
                ctx->SetS32(2, 29);
                if (bc1t_f7 != 0)
                {
                    goto _L_002A95BC;
                }
                _L_002A95A4:
                ctx->SetS32(2, 5308416);
                ctx->SetS32(3, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20968, ctx->GetU32(3));
                ctx->SetS32(4, 51);
                int bc1t_f8 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 448, ctx->GetU32(4));
                if (bc1t_f8 != 0)
                {
                    goto _L_002A95C0;
                }
            }
            _L_002A95BC:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 448, ctx->GetU32(2));
            _L_002A95C0:
            ctx->SetU64(31, 2790856u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002BD978(ctx, ram);
            int bc1t_f9 = 1;
            ctx->SetS32(2, 3);
            if (bc1t_f9 != 0)
            {
                goto _L_002A97B4;
            }
            _L_002A95D0:
            int bc1t_f10 = 1;
            ctx->SetS32(2, 2);
            if (bc1t_f10 != 0)
            {
                goto _L_002A97B4;
            }
            _L_002A95D8:
            ctx->SetS32(6, -65536);
            ctx->SetS32(4, ctx->GetS32(17) + 180);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2790892u);
            ctx->SetU64(6, ctx->GetU64(6) | 65535);
            sub_0025EC88(ctx, ram);
            ctx->SetS32(6, -65536);
            ctx->SetS32(4, ctx->GetS32(17) + 188);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2790912u);
            ctx->SetU64(6, ctx->GetU64(6) | 65535);
            sub_0025EC88(ctx, ram);
            ctx->SetS32(6, -65536);
            ctx->SetS32(4, ctx->GetS32(17) + 192);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2790932u);
            ctx->SetU64(6, ctx->GetU64(6) | 65535);
            sub_0025EC88(ctx, ram);
            ctx->SetS32(6, -65536);
            ctx->SetS32(4, ctx->GetS32(17) + 196);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2790952u);
            ctx->SetU64(6, ctx->GetU64(6) | 65535);
            sub_0025EC88(ctx, ram);
            // Register 3 becomes the address stored in the word at 5308416+20252. If field +332 of
            // that record is not 3, `sub_002BAE68` runs with 5046272-22344 and the step ends with
            // obj+416 left as it was.
            ctx->SetS32(3, 5308416);
            ctx->SetS32(4, 3);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20252));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 332));
            bool bc2_f9 = ctx->GetU64(2) == ctx->GetU64(4);
            ctx->SetS32(4, 5046272);
            if (!bc2_f9)
            {
                ctx->SetU64(31, 2790984u);
                ctx->SetS32(4, ctx->GetS32(4) + -22344);
                sub_002BAE68(ctx, ram);
                int bc1t_f11 = 1;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                if (bc1t_f11 != 0)
                {
                    goto _L_002A97BC;
                }
            }
            // When field +332 equals 3, the code clears +312 only if +200 is zero, clears +304 and
            // +308, and sets +332 to 4. The step then ends without a status write.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 200));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 312, ctx->GetU32(0));
            }
            ctx->SetS32(2, 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 304, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 332, ctx->GetU32(2));
            int bc1t_f12 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 308, ctx->GetU32(0));
            if (bc1t_f12 != 0)
            {
                goto _L_002A97B8;
            }
            _L_002A9670:
            ctx->SetS32(16, ctx->GetS32(17) + 304);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 416, ctx->GetU32(0));
            ctx->SetU64(31, 2791040u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027D850(ctx, ram);
            // The calls run in this order: `sub_0027DA00` with three addresses, 5046272-15136,
            // -15128 and -15112, each followed by `sub_00276758` with 0, then `sub_0027D910`.
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2791056u);
            ctx->SetS32(5, ctx->GetS32(5) + -15136);
            sub_0027DA00(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2791068u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00276758(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2791084u);
            ctx->SetS32(5, ctx->GetS32(5) + -15128);
            sub_0027DA00(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2791096u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00276758(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2791112u);
            ctx->SetS32(5, ctx->GetS32(5) + -15112);
            sub_0027DA00(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2791124u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00276758(ctx, ram);
            ctx->SetU64(31, 2791132u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027D910(ctx, ram);
            // These are the same four `sub_0025EC88` resets as on the `_L_002A95D8` path.
            ctx->SetS32(6, -65536);
            ctx->SetS32(4, ctx->GetS32(17) + 180);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2791152u);
            ctx->SetU64(6, ctx->GetU64(6) | 65535);
            sub_0025EC88(ctx, ram);
            ctx->SetS32(6, -65536);
            ctx->SetS32(4, ctx->GetS32(17) + 188);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2791172u);
            ctx->SetU64(6, ctx->GetU64(6) | 65535);
            sub_0025EC88(ctx, ram);
            ctx->SetS32(6, -65536);
            ctx->SetS32(4, ctx->GetS32(17) + 192);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2791192u);
            ctx->SetU64(6, ctx->GetU64(6) | 65535);
            sub_0025EC88(ctx, ram);
            ctx->SetS32(6, -65536);
            ctx->SetS32(4, ctx->GetS32(17) + 196);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2791212u);
            ctx->SetU64(6, ctx->GetU64(6) | 65535);
            sub_0025EC88(ctx, ram);
            // This repeats the record check from `_L_002A95D8`, but here both outcomes go on to
            // read obj+448 for the last table instead of returning.
            ctx->SetS32(3, 5308416);
            ctx->SetS32(4, 3);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20252));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 332));
            bool bc2_f10 = ctx->GetU64(2) == ctx->GetU64(4);
            ctx->SetS32(4, 5046272);
            if (!bc2_f10)
            {
                ctx->SetU64(31, 2791244u);
                ctx->SetS32(4, ctx->GetS32(4) + -22344);
                sub_002BAE68(ctx, ram);
                int bc1t_f13 = 1;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 448));
                if (bc1t_f13 != 0)
                {
                    goto _L_002A9774;
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 200));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 312, ctx->GetU32(0));
            }
            ctx->SetS32(2, 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 304, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 332, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 308, ctx->GetU32(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 448));
            _L_002A9774:
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 52UL ? 1 : 0));
            bool bc2_f11 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!bc2_f11)
            {
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + -14816);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                switch (ctx->GetU32(4))
                {
                    case 0x002A9798u: goto _L_002A9798;
                    case 0x002A97A4u: goto _L_002A97A4;
                    case 0x002A97B0u: goto _L_002A97B0;
                }
                RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                return;
                _L_002A9798:
                ctx->SetS32(2, 4784128);
                ctx->SetU64(31, 2791332u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9400));
                sub_00207E10(ctx, ram);
                _L_002A97A4:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 448));
                ctx->SetS32(2, 4784128);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10504, ctx->GetU32(3));
            }
            _L_002A97B0:
            ctx->SetS32(2, 4);
            // This is the shared status store into obj+416. Register 2 still holds the same value
            // when the method returns.
            _L_002A97B4:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 416, ctx->GetU32(2));
        }
        // Paths that have not yet restored register 16 enter here. Paths that reloaded it before
        // jumping enter at `_L_002A97BC` instead.
        _L_002A97B8:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        _L_002A97BC:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // The return address and stack pointer are restored from the frame, and control passes to
        // `OnReturn` with that address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
