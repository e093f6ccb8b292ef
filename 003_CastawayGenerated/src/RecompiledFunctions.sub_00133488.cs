/*
 * Runs a guarded routine on three register arguments. Register 4 holds an object and register 5 a
 * descriptor: the word at +12 must be 2 or 3, and the word at +8 (below 44) picks an entry in a
 * table of code addresses. Register 6 holds an optional begin/end range header. Most entries pick
 * a field offset in the object and call sub_00148EF0 on it with one of three flag patterns; the
 * (1,1,1) and (1,0,1) patterns then call sub_00132B90 on the object. Other entries call through
 * function tables, and one fills the object's word at +4 and then, when register 6 is nonzero,
 * runs three rounds that pass a stack record to each range element. Registers 16-21 and 31 are
 * saved in a 128-byte frame, and every path after the frame is built, except the JumpIndirect one,
 * restores them before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        public static unsafe void sub_00133488(CpuContext* ctx, byte* ram)
        {
            // A true result from CheckEntry returns before the frame or any register is touched.
            if (RuntimeDispatcher.CheckEntry(0x133488u, ctx, ram)) return;
            // Register 29 serves as the stack pointer: slots 32 to 112 hold 128-bit copies of
            // registers 16-21 and slot 16 holds register 31, and l343/l298 read them back at the
            // same offsets, so any offset change must be made in both places.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 112u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 80u, ctx->GetVec(18));
            // Register 16 is saved at 112 before this overwrites it with the first argument, so
            // this order must stay; from here it is the object base.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 96u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 64u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 48u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 32u, ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)) + 16u, ctx->GetU64(31));
            // The three tests below let this value through only when it is 2 or 3: a negative
            // value, a value below 2 and a value of 4 or more all exit through l343. For example 3
            // passes every test, while 4 fails the third.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 12u));
            bool l80 = ctx->GetS64(4) < 0L;
            // Register 18 keeps the third argument; the l310 path tests it for zero and reads a
            // begin word at +0 and an end word at +4 through it.
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            if (l80)
            {
                goto l343;
            }
            ctx->SetU64(2, ctx->GetS64(4) < 2L ? 1UL : 0UL);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                goto l343;
            }
            ctx->SetU64(2, ctx->GetS64(4) < 4L ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                goto l343;
            }
            // The index is compared unsigned, so a negative word reads as huge and also exits;
            // register 2 is loaded before the branch, which has no effect on the exit path.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)) + 8u));
            ctx->SetU64(2, ctx->GetU64(3) < 44UL ? 1UL : 0UL);
            bool l113branch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (l113branch)
            {
                goto l343;
            }
            // The index is scaled by 4 and added to 4915200 + -23264 = 4891936, so index 5 reads
            // the word at 4891956.
            ctx->SetS32(3, (int)(ctx->GetU32(3)) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + -23264);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // The loaded word is matched against known addresses, each mapped to a local label;
            // any other value leaves through JumpIndirect with the frame still allocated and no
            // registers restored here.
            switch (ctx->GetU32(4))
            {
                case 1258744: goto l234;
                case 1258792: goto l238;
                case 1258820: goto l246;
                case 1258828: goto l247;
                case 1258836: goto l253;
                case 1258844: goto l254;
                case 1258852: goto l259;
                case 1258860: goto l261;
                case 1258876: goto l264;
                case 1258884: goto l265;
                case 1258892: goto l270;
                case 1258900: goto l272;
                case 1258908: goto l273;
                case 1258936: goto l275;
                case 1258964: goto l281;
                case 1258980: goto l284;
                case 1258988: goto l285;
                case 1258996: goto l288;
                case 1259004: goto l289;
                case 1259012: goto l291;
                case 1259028: goto l294;
                case 1259036: goto l297;
                case 1259044: goto l299;
                case 1259052: goto l300;
                case 1259092: goto l306;
                case 1259120: goto l310;
                case 1259628: goto l342;
                case 1259648: goto l343;
            }
            RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
            return;
// Calls sub_00148EF0 on the +276 and then the +456 fields with flags 1,1,1 in registers 5-7,
// setting register 31 before each call, then reaches l302 for a third call on +396 followed by
// sub_00132B90.
l234:
            ctx->SetS32(4, ctx->GetS32(16) + 276);
            ctx->SetS32(5, 1);
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 1258764UL);
            ctx->SetS32(7, 1);
            sub_00148EF0(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(16) + 456);
            ctx->SetS32(5, 1);
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 1258784UL);
            ctx->SetS32(7, 1);
            sub_00148EF0(ctx, ram);
            // The flag is constant true, so each such pair is an unconditional jump; the register
            // 4 assignment placed between the flag and the goto still runs first, and code after
            // the goto is reached only through its own label.
            bool l238false = true;
            ctx->SetS32(4, ctx->GetS32(16) + 396);
            if (l238false)
            {
                goto l302;
            }
// Uses the same +276 and +456 fields as l234, but with flags 0,1,0 and no sub_00132B90 call.
l238:
            ctx->SetS32(4, ctx->GetS32(16) + 276);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 1258812UL);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00148EF0(ctx, ram);
            bool l246false = true;
            ctx->SetS32(4, ctx->GetS32(16) + 456);
            if (l246false)
            {
                goto l308;
            }
// Each label up to l306 sets register 4 to one object offset and then jumps to l302 (flags 1,1,1
// then sub_00132B90), to l303 with register 5 = 1 and register 6 = 0 (flags 1,0,1 then
// sub_00132B90), or to l308 (flags 0,1,0). For example offset 236 is reached through l259, l261
// and l264, one label per pattern.
l246:
            bool l247false = true;
            ctx->SetS32(4, ctx->GetS32(16) + 296);
            if (l247false)
            {
                goto l302;
            }
l247:
            bool l253false = true;
            ctx->SetS32(4, ctx->GetS32(16) + 296);
            if (l253false)
            {
                goto l308;
            }
l253:
            bool l254false = true;
            ctx->SetS32(4, ctx->GetS32(16) + 316);
            if (l254false)
            {
                goto l302;
            }
l254:
            bool l267false = true;
            ctx->SetS32(4, ctx->GetS32(16) + 316);
            if (l267false)
            {
                goto l308;
            }
l259:
            bool l260false = true;
            ctx->SetS32(4, ctx->GetS32(16) + 236);
            if (l260false)
            {
                goto l302;
            }
l261:
            ctx->SetS32(4, ctx->GetS32(16) + 236);
            ctx->SetS32(5, 1);
            bool l263false = true;
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            if (l263false)
            {
                goto l303;
            }
l264:
            bool l266false = true;
            ctx->SetS32(4, ctx->GetS32(16) + 236);
            if (l266false)
            {
                goto l308;
            }
l265:
            bool l270false = true;
            ctx->SetS32(4, ctx->GetS32(16) + 196);
            if (l270false)
            {
                goto l302;
            }
l270:
            bool l272false = true;
            ctx->SetS32(4, ctx->GetS32(16) + 216);
            if (l272false)
            {
                goto l308;
            }
l272:
            bool l273false = true;
            ctx->SetS32(4, ctx->GetS32(16) + 216);
            if (l273false)
            {
                goto l302;
            }
// Calls through a table whose address is stored at +508 of the object: the signed halfword at +112
// is added to the object base to form register 4, and the word at +116 is the target. Register 16
// is then reloaded from its slot before leaving through l298.
l273:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 508u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2)) + 112u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 116u));
            uint r0x16105c = ctx->GetU32(3);
            ctx->SetU64(31, 1258928UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r0x16105c, ctx, ram);
            bool l275false = true;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 112u));
            if (l275false)
            {
                goto l298;
            }
l275:
            ctx->SetS32(4, ctx->GetS32(16) + 336);
            ctx->SetS32(5, 1);
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 1258956UL);
            ctx->SetS32(7, 1);
            sub_00148EF0(ctx, ram);
            bool l281false = true;
            ctx->SetS32(4, ctx->GetS32(16) + 236);
            if (l281false)
            {
                goto l302;
            }
l281:
            ctx->SetS32(4, ctx->GetS32(16) + 336);
            ctx->SetS32(5, 1);
            bool l283false = true;
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            if (l283false)
            {
                goto l303;
            }
l284:
            bool l285false = true;
            ctx->SetS32(4, ctx->GetS32(16) + 336);
            if (l285false)
            {
                goto l308;
            }
l285:
            bool l288false = true;
            ctx->SetS32(4, ctx->GetS32(16) + 256);
            if (l288false)
            {
                goto l302;
            }
l288:
            bool l289false = true;
            ctx->SetS32(4, ctx->GetS32(16) + 256);
            if (l289false)
            {
                goto l308;
            }
l289:
            bool l291false = true;
            ctx->SetS32(4, ctx->GetS32(16) + 376);
            if (l291false)
            {
                goto l302;
            }
l291:
            ctx->SetS32(4, ctx->GetS32(16) + 376);
            ctx->SetS32(5, 1);
            bool l293false = true;
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            if (l293false)
            {
                goto l303;
            }
l294:
            bool l296false = true;
            ctx->SetS32(4, ctx->GetS32(16) + 376);
            if (l296false)
            {
                goto l308;
            }
l297:
            bool l298false = true;
            ctx->SetS32(4, ctx->GetS32(16) + 356);
            if (l298false)
            {
                goto l302;
            }
l299:
            bool l299false = true;
            ctx->SetS32(4, ctx->GetS32(16) + 356);
            if (l299false)
            {
                goto l308;
            }
l300:
            ctx->SetS32(4, ctx->GetS32(16) + 396);
// Shared tail: it fills the flags and calls sub_00148EF0, then calls sub_00132B90 with register 4
// = object and register 5 = object + 8; register 4 must be set before register 5 is derived from
// it.
l302:
            ctx->SetS32(5, 1);
            ctx->SetS32(6, 1);
l303:
            ctx->SetU64(31, 1259072UL);
            ctx->SetS32(7, 1);
            sub_00148EF0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1259084UL);
            ctx->SetS32(5, ctx->GetS32(4) + 8);
            sub_00132B90(ctx, ram);
            bool l306false = true;
            // Register 16 is reloaded here, so the jump goes to l298 and skips the reload at l343.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 112u));
            if (l306false)
            {
                goto l298;
            }
l306:
            ctx->SetS32(4, ctx->GetS32(16) + 396);
// Shared tail for the 0,1,0 flags; it calls sub_00148EF0 only.
l308:
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 1259112UL);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00148EF0(ctx, ram);
            bool l310false = true;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 112u));
            if (l310false)
            {
                goto l298;
            }
l310:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 4u));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                goto l327;
            }
            ctx->SetU64(31, 1259140UL);
            ctx->SetS32(4, 820);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 1259152UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0012A6B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 4u, ctx->GetU32(2));
l327:
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 816u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2)) + 432u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 436u));
            uint r0x16128c = ctx->GetU32(3);
            ctx->SetU64(31, 1259180UL);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r0x16128c, ctx, ram);
            // Register 5 = 1 is set whether or not the branch is taken; a zero third argument ends
            // the routine here through l343.
            bool l341branch = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetS32(5, 1);
            if (l341branch)
            {
                goto l343;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 816u));
            // Registers 16, 20 and 21 all get 4915200. Register 21 keeps this base after register
            // 16 changes, and later gives 4915200 - 13488 = 4901712; register 20 gives 4915200 -
            // 3168 = 4912032.
            ctx->SetS32(16, 4915200);
            ctx->SetS32(20, 4915200);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3)) + 184u));
            ctx->SetU64(21, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)) + 188u));
            uint r0x1612cc = ctx->GetU32(2);
            ctx->SetU64(31, 1259220UL);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            // First round: the +188 entry of the object's +816 table is called with register 5 =
            // 1.
            RuntimeDispatcher.CallIndirect(r0x1612cc, ctx, ram);
            // Builds a 16-byte record at the stack pointer: word 0 = 5, word 1 = 4901712, word 2 =
            // 0, word 3 = the raw bits of FPU register 0. It then calls the target at +20 of the
            // 4901712 table, with register 4 = record address plus the signed halfword at +16.
            // Register 19 keeps the record address for the loop.
            ctx->SetS32(16, ctx->GetS32(16) + -13488);
            ctx->SetS32(2, 5);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16)) + 16u));
            ctx->SetU64(19, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 20u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(4));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 4u, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 12u, ctx->GetFpuBits(0));
            uint r0x161324 = ctx->GetU32(3);
            ctx->SetU64(31, 1259264UL);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 8u, ctx->GetU32(0));
            RuntimeDispatcher.CallIndirect(r0x161324, ctx, ram);
            // Reads the range header: begin at +0 and end at +4. Equal words mean an empty range
            // and skip the loop; register 2 becomes 4912032 either way.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)) + 4u));
            bool l365branch = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetS32(2, ctx->GetS32(20) + -3168);
            if (l365branch)
            {
                goto l390;
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
// On each pass, register 6 takes the element at the cursor and the cursor advances by 4 before the
// call. The call goes through the element's own table (its word at +4, delta at +16, target at
// +20) with register 5 = record. Example: begin 1000, end 1008 visits the elements stored at 1000
// and 1004.
l374:
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(16) + 4);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)) + 4u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2)) + 16u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 20u));
            uint r0x16140c = ctx->GetU32(3);
            ctx->SetU64(31, 1259316UL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r0x16140c, ctx, ram);
            // The end word is reloaded after every call, so a callee that changes it moves the
            // stopping point; the loop stops only when the cursor equals the end exactly.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)) + 4u));
            if (ctx->GetU64(16) == ctx->GetU64(2))
            {
                goto l386;
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            goto l374;
// After the loop or an empty range, 4912032 replaces 4901712 in record word 1 before the next
// round.
l386:
            ctx->SetS32(2, ctx->GetS32(20) + -3168);
// Second round: register 5 = 2 goes to the +188 entry, and the record is rebuilt with word 2 = 1.
// At the record call, register 5 holds the target address loaded from +20, not a flag.
l390:
            ctx->SetS32(5, 2);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 4u, ctx->GetU32(2));
            ctx->SetS32(16, ctx->GetS32(21) + -13488);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 816u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2)) + 184u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 188u));
            uint r0x161464 = ctx->GetU32(3);
            ctx->SetU64(31, 1259364UL);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r0x161464, ctx, ram);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16)) + 16u));
            ctx->SetS32(2, 5);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 20u));
            ctx->SetS32(3, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            ctx->SetU64(19, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 4u, ctx->GetU32(16));
            ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(4));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 8u, ctx->GetU32(3));
            uint r0x1614f4 = ctx->GetU32(5);
            ctx->SetU64(31, 1259408UL);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 12u, ctx->GetFpuBits(0));
            RuntimeDispatcher.CallIndirect(r0x1614f4, ctx, ram);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)) + 4u));
            bool l434branch = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetS32(2, ctx->GetS32(20) + -3168);
            if (l434branch)
            {
                goto l459;
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
l443:
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(16) + 4);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)) + 4u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2)) + 16u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 20u));
            uint r0x1615c8 = ctx->GetU32(3);
            ctx->SetU64(31, 1259460UL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r0x1615c8, ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)) + 4u));
            if (ctx->GetU64(16) == ctx->GetU64(2))
            {
                goto l455;
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            goto l443;
l455:
            ctx->SetS32(2, ctx->GetS32(20) + -3168);
// Third round: register 5 = 3 goes to the +188 entry and record word 2 = 3. Register 17 is
// overwritten with the record address only after its last use as the object, and the loop below
// uses it in place of register 19.
l459:
            ctx->SetS32(5, 3);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 4u, ctx->GetU32(2));
            ctx->SetS32(16, ctx->GetS32(21) + -13488);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 816u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2)) + 184u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 188u));
            uint r0x161658 = ctx->GetU32(3);
            ctx->SetU64(31, 1259508UL);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r0x161658, ctx, ram);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16)) + 16u));
            ctx->SetS32(2, 5);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 20u));
            ctx->SetS32(3, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 4u, ctx->GetU32(16));
            ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(4));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 8u, ctx->GetU32(3));
            uint r0x1616e8 = ctx->GetU32(5);
            ctx->SetU64(31, 1259552UL);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 12u, ctx->GetFpuBits(0));
            RuntimeDispatcher.CallIndirect(r0x1616e8, ctx, ram);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)) + 4u));
            bool l528branch = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetS32(2, ctx->GetS32(20) + -3168);
            if (l528branch)
            {
                goto l553;
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
l537:
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(16) + 4);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)) + 4u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2)) + 16u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 20u));
            uint r0x16178c = ctx->GetU32(3);
            ctx->SetU64(31, 1259604UL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r0x16178c, ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)) + 4u));
            if (ctx->GetU64(16) == ctx->GetU64(2))
            {
                goto l549;
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            goto l537;
l549:
            ctx->SetS32(2, ctx->GetS32(20) + -3168);
// The last round's exit also stores 4912032 into record word 1, then always leaves through l343.
l553:
            bool l554true = true;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)) + 4u, ctx->GetU32(2));
            if (l554true)
            {
                goto l343;
            }
// Makes the same +508 table call as l273, but falls straight into l343 to restore and return.
l342:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 508u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2)) + 112u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)) + 116u));
            uint r0x16188c = ctx->GetU32(3);
            ctx->SetU64(31, 1259648UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r0x16188c, ctx, ram);
// Paths that have not yet reloaded register 16 enter here; l298 is the entry for those that
// already have.
l343:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 112u));
// Restores registers 17-21 and 31 from the slots they were saved to, releases the 128 bytes, and
// hands register 31 to OnReturn.
l298:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 96u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 80u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 64u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 48u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
