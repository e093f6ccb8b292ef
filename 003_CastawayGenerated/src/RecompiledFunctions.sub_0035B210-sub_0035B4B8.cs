/*
 * Implements guest-machine functions that work on a CpuContext register file and a guest RAM
 * buffer using MIPS register conventions: arguments arrive in registers 4 to 6, results leave in
 * register 2, register 29 is the stack pointer and register 31 holds the return address handed to
 * RuntimeDispatcher.OnReturn. Five functions each guard a global word and, when it reads zero, run
 * setup calls before returning the word's address. sub_0035B210 first calls sub_0035B298, which
 * first calls sub_0035B478, and each passes the next guard's address as an argument. The rest
 * store fixed addresses into an object's first words, wrap one call, or turn a result into a 0/1
 * flag.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_0035B210(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the whole body is skipped and no
            // register or RAM is touched here.
            if (RuntimeDispatcher.CheckEntry(0x35B210, ctx, ram)) return;
            // Opens a 32-byte frame: register 16 is saved at sp and register 31 at sp+16, because
            // the calls below overwrite both.
            ctx->SetS32(29, ctx->GetS32(29) - 32);
            ctx->SetS32(3, 6029312);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
            // The guard word sits at 6029312 - 28296 = 6001016. It is loaded sign-extended into
            // register 2, and its address is kept in register 16 so it survives the calls.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(3) + -28296))));
            ctx->SetS32(16, ctx->GetS32(3) + -28296);
            // The zero test is taken before register 31 is saved. The setup block runs only when
            // the guard word is zero; any nonzero value goes straight to the return.
            bool _ifcond = !((ctx->GetU64(2) == ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 16)), ctx->GetU64(31));
            if (!_ifcond)
            {
                // Register 31 gets the guest address just after this call so the callee's OnReturn
                // resumes inside this function.
                ctx->SetU64(31, 3519028UL); // 0x35B234
                // Runs before the call below because it guards the slot at 6001000, which is then
                // passed on as the third argument.
                sub_0035B298(ctx, ram);
                ctx->SetS32(5, 5111808);
                ctx->SetS32(6, 6029312);
                ctx->SetS32(5, ctx->GetS32(5) + -13840);
                // Arguments are register 4 = this guard's address, register 5 = 5111808 - 13840 =
                // 5097968, and register 6 = 6029312 - 28312 = 6001000, the slot sub_0035B298
                // guards.
                ctx->SetS32(6, ctx->GetS32(6) + -28312);
                ctx->SetU64(31, 3519052UL); // 0x35B24C
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0035AE80(ctx, ram);
            }
            // The result is the guard word's address whether or not setup ran; adding register 0,
            // which is always zero, makes this a plain copy.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            // Both restores read through sp, so they must come before sp is raised by 32.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 16))));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            // Control goes back through the dispatcher with the restored return address; nothing
            // is returned in C# terms.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Wraps sub_0035ADE8. Registers 4 to 7 pass through untouched, and whatever the callee
        /// leaves in register 2 is the result. Only register 31 needs the 16-byte frame.
        /// </summary>
        public static void sub_0035B260(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x35B260, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetS32(29))), (ctx->GetU64(31)));
            ctx->SetU64(31, 3519088UL); // 0x35B270
            sub_0035ADE8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29)))));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_0035B280(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x35B280, ctx, ram)) return;
            ctx->SetS32(3, 5111808);
            // The address in register 4 is copied to register 2 as the result before any store.
            ctx->SetU64(2, (ctx->GetU64(4)) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) + -13952);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(5));
            // Stores register 5 in the first word at that address and 5111808 - 13952 = 5097856 in
            // the word after it.
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 4)), ctx->GetU32(3));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_0035B298(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x35B298, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) - 32);
            ctx->SetS32(3, 6029312);
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29))), (ctx->GetU64(16)));
            // The guard word for this function is at 6029312 - 28312 = 6001000, which is 16 bytes
            // below the one in sub_0035B210.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(3) + -28312))));
            ctx->SetS32(16, ctx->GetS32(3) + -28312);
            bool _ifcond = !((ctx->GetU64(2) == ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 16)), ctx->GetU64(31));
            if (!_ifcond)
            {
                ctx->SetU64(31, 3519164UL); // 0x35B2BC
                // sub_0035B478 guards 5308416 - 22728 = 5285688, the same address passed in
                // register 6 below, so that slot is set up first.
                sub_0035B478(ctx, ram);
                ctx->SetS32(5, 5111808);
                ctx->SetS32(6, 5308416);
                ctx->SetS32(5, ctx->GetS32(5) + -13816);
                // Register 5 becomes 5111808 - 13816 = 5097992 and register 6 becomes 5285688.
                ctx->SetS32(6, ctx->GetS32(6) + -22728);
                ctx->SetU64(31, 3519188UL); // 0x35B2D4
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0035AE80(ctx, ram);
            }
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 16))));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Same wrapper as sub_0035B260 around sub_0035ADE8; only the return address differs.
        /// </summary>
        public static void sub_0035B2E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x35B2E8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetS32(29))), (ctx->GetU64(31)));
            ctx->SetU64(31, 3519224UL); // 0x35B2F8
            sub_0035ADE8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29)))));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_0035B308(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x35B308, ctx, ram)) return;
            ctx->SetS32(2, 5111808);
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(2, ctx->GetS32(2) + -14344);
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetS32(29))), (ctx->GetU64(31)));
            // Only bit 0 of register 5 is kept. For example, 3 becomes 1 and the call runs, while
            // 2 becomes 0 and the call is skipped.
            ctx->SetU64(5, ctx->GetU64(5) & 1);
            bool _ifcond = ((ctx->GetU64(5) == ctx->GetU64(0)));
            // The first word at register 4 is set to 5111808 - 14344 = 5097464 before the optional
            // call. Register 4 is still unchanged and becomes the callee's first argument.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetU32(2));
            if (!_ifcond)
            {
                ctx->SetU64(31, 3519276UL); // 0x35B32C
                sub_003C0480(ctx, ram);
            }
            // Register 2 still holds 5097464 only if the call was skipped; otherwise it holds
            // whatever sub_003C0480 left there.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29)))));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_0035B338(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x35B338, ctx, ram)) return;
            ctx->SetS32(3, 5111808);
            // Returns the object address in register 2 unchanged.
            ctx->SetU64(2, (ctx->GetU64(4)) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) + -13928);
            // Writes only the first word, 5111808 - 13928 = 5097880; no other field is touched.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetU32(3));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_0035B350(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x35B350, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) - 32);
            ctx->SetS32(3, 6029312);
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29))), (ctx->GetU64(16)));
            // The guard word is at 6029312 - 28280 = 6001032.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(3) + -28280))));
            ctx->SetS32(16, ctx->GetS32(3) + -28280);
            bool _ifcond = !((ctx->GetU64(2) == ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 16)), ctx->GetU64(31));
            if (!_ifcond)
            {
                ctx->SetU64(31, 3519348UL); // 0x35B374
                // sub_00359D70 runs before sub_0035AE80, with registers 4 to 6 as the caller left
                // them.
                sub_00359D70(ctx, ram);
                ctx->SetS32(5, 5111808);
                ctx->SetS32(6, 5308416);
                ctx->SetS32(5, ctx->GetS32(5) + -13792);
                // Register 5 becomes 5111808 - 13792 = 5098016 and register 6 becomes 5308416 -
                // 22736 = 5285680. No function here guards 5285680.
                ctx->SetS32(6, ctx->GetS32(6) + -22736);
                ctx->SetU64(31, 3519372UL); // 0x35B38C
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0035AE80(ctx, ram);
            }
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 16))));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Same body as sub_0035B308: store 5097464 in the first word at register 4, then call
        /// sub_003C0480 only when bit 0 of register 5 is set.
        /// </summary>
        public static void sub_0035B3A0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x35B3A0, ctx, ram)) return;
            ctx->SetS32(2, 5111808);
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(2, ctx->GetS32(2) + -14344);
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetS32(29))), (ctx->GetU64(31)));
            ctx->SetU64(5, ctx->GetU64(5) & 1);
            bool _ifcond = ((ctx->GetU64(5) == ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetU32(2));
            if (!_ifcond)
            {
                ctx->SetU64(31, 3519428UL); // 0x35B3C4
                sub_003C0480(ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29)))));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_0035B3D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x35B3D0, ctx, ram)) return;
            ctx->SetS32(3, 5111808);
            ctx->SetU64(2, (ctx->GetU64(4)) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) + -13904);
            // Stores 5111808 - 13904 = 5097904 in the first word at register 4; register 2 returns
            // that address.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetU32(3));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_0035B3E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x35B3E8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) - 32);
            ctx->SetS32(3, 6029312);
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29))), (ctx->GetU64(16)));
            // The guard word is at 6029312 - 28264 = 6001048, the next 16-byte step after
            // sub_0035B350's slot.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(3) + -28264))));
            ctx->SetS32(16, ctx->GetS32(3) + -28264);
            bool _ifcond = !((ctx->GetU64(2) == ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 16)), ctx->GetU64(31));
            if (!_ifcond)
            {
                ctx->SetU64(31, 3519500UL); // 0x35B40C
                sub_00359D70(ctx, ram);
                ctx->SetS32(5, 5111808);
                ctx->SetS32(6, 5308416);
                ctx->SetS32(5, ctx->GetS32(5) + -13776);
                // Register 5 becomes 5111808 - 13776 = 5098032 and register 6 becomes 5285680, the
                // same value sub_0035B350 passes.
                ctx->SetS32(6, ctx->GetS32(6) + -22736);
                ctx->SetU64(31, 3519524UL); // 0x35B424
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0035AE80(ctx, ram);
            }
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 16))));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_0035B438(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x35B438, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetS32(29))), (ctx->GetU64(31)));
            ctx->SetU64(31, 3519560UL); // 0x35B448
            // The callee's register 2 result is adjusted after the return address is restored.
            sub_0035AE18(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29)))));
            // The XOR flips only bit 0: 1 becomes 0 and 0 becomes 1, but 2 becomes 3, so this acts
            // as a negation only for 0/1 results.
            ctx->SetU64(2, ctx->GetU64(2) ^ 1);
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_0035B458(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x35B458, ctx, ram)) return;
            // Loads the word at register 4, sign-extended, into register 2. There is no frame
            // because nothing is called.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4)))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_0035B460(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x35B460, ctx, ram)) return;
            ctx->SetS32(3, 5111808);
            ctx->SetU64(2, (ctx->GetU64(4)) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) + -13880);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(5));
            // Same layout as sub_0035B280: register 5 goes into the first word and 5111808 - 13880
            // = 5097928 into the second. Register 2 returns the base address.
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 4)), ctx->GetU32(3));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_0035B478(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x35B478, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) - 32);
            ctx->SetS32(3, 5308416);
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29))), (ctx->GetU64(16)));
            // The guard word is at 5308416 - 22728 = 5285688. This is the end of the chain, so
            // only one setup call follows.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetS32(3) + -22728))));
            ctx->SetS32(16, ctx->GetS32(3) + -22728);
            bool _ifcond = !((ctx->GetU64(2) == ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 16)), ctx->GetU64(31));
            if (!_ifcond)
            {
                ctx->SetS32(5, 5111808);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3519652UL); // 0x35B4A4
                // Register 4 is the guard address and register 5 is 5111808 - 13760 = 5098048.
                // Both are set before the call even though register 31 is written between them.
                ctx->SetS32(5, ctx->GetS32(5) + -13760);
                sub_0035AEA0(ctx, ram);
            }
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 16))));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static void sub_0035B4B8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x35B4B8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetS32(29))), (ctx->GetU64(31)));
            // Registers 4 and 5 are replaced by the 32-bit words they point to, so callers pass
            // two addresses and sub_0047C808 receives the values stored there.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4)))));
            ctx->SetU64(31, 3519692UL); // 0x35B4CC
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
            sub_0047C808(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29)))));
            // A logical shift of the low 32 bits by 31 keeps only the sign bit. For example,
            // 0xFFFFFFFF or any other negative result gives 1, while zero or any positive result
            // gives 0.
            ctx->SetS32(2, (int)((ctx->GetU32(2)) >> 31));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
