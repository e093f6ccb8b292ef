/*
 * Implements a run of MIPS routines as C# methods that work on a shared CpuContext register file
 * and a byte array of emulated memory, taking arguments from a0–a3, t0 and t1 and leaving results
 * in v0. Every method first lets RuntimeDispatcher.CheckEntry skip its body. Methods that call
 * other routines lower sp, spill the s registers and ra they use, and restore them before handing
 * ra to RuntimeDispatcher.OnReturn. Most direct calls set ra to the address after the call site
 * and invoke the target method, while calls through an object's table go through
 * RuntimeDispatcher.CallIndirect.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // ---- Register index mapping (MIPS GPR -> Native CpuContext index) ----
        // R0(0):zero   R1(1):at    R2(2):v0    R3(3):v1    R4(4):a0    R5(5):a1
        // R6(6):a2   R7(7):a3    R8(8):t0    R9(9):t1    R10(10):t2  R11(11):t3
        // R12(12):t4  R13(13):t5  R14(14):t6  R15(15):t7  R16(16):s0  R17(17):s1
        // R18(18):s2  R19(19):s3  R20(20):s4  R21(21):s5  R22(22):s6  R23(23):s7
        // R24(24):t8  R25(25):t9  R26(26):k0  R27(27):k1  R28(28):gp  R29(29):sp
        // R30(30):fp  R31(31):ra
        //
        // Register aliases:
        // v0=R2, v1=R3, a0=R4, a1=R5, a2=R6, a3=R7
        // t0=R8, t1=R9, t2=R10, t3=R11, t4=R12, t5=R13, t6=R14, t7=R15
        // s0=R16, s1=R17, s2=R18, s3=R19, s4=R20, s5=R21, s6=R22, s7=R23
        // t8=R24, t9=R25, k0=R26, k1=R27, sp=R29, ra=R31

        public static unsafe void sub_00435890(CpuContext* ctx, byte* ram)
        {
            // Treats a0 as an array of 1000-byte records indexed by a1 and looks at the words at
            // offsets 48, 52 and 56 of the chosen record. It counts the distinct values among them
            // into the word at a2 and returns in v0 the sum of each distinct value rounded up to
            // units of 1024, plus one. The count left at a2 is also one more than the number of
            // distinct values. When CheckEntry returns true none of this runs.
            if (RuntimeDispatcher.CheckEntry(0x435890u, ctx, ram)) return;
            ctx->SetS32(2, 1000);
            ctx->SetU64(9, ctx->GetU64(4) + ctx->GetU64(0));
            { long _p = (long)ctx->GetS32(5) * (long)ctx->GetS32(2); ctx->LO = (ulong)((int)_p); ctx->HI = (ulong)((int)(_p>>32)); ctx->SetS32(8, (int)_p); }
            ctx->SetS32(4, ctx->GetS32(9) + 48);
            ctx->SetS32(5, 1);
            ctx->SetS32(3, ctx->GetS32(9) + 52);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(8));
            // t2 addresses word 52 of the record and a0 addresses word 48; both stay fixed and are
            // read again after each comparison.
            ctx->SetS32(10, ctx->GetS32(3) + ctx->GetS32(8));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            // The count at a2 starts at 1 for the word at offset 48, which is always counted.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(5));
            // (x + 1023) >> 10 is a ceiling division by 1024 with a logical shift: 2048 gives 2
            // and 100 gives 1. A value above 0xFFFFFC00 wraps past 32 bits and yields a small
            // result.
            ctx->SetS32(2, ctx->GetS32(2) + 1023);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            // Word 52 is counted only when it differs from word 48; the comparison uses all 64
            // bits of both registers.
            bool _cmp0 = ctx->GetU64(3) == ctx->GetU64(5)? true : false;
            ctx->SetS32(7, (int)((uint)ctx->GetU32(2) >> 10));
            if (_cmp0) goto L_00435B20;
            ctx->SetS32(2, ctx->GetS32(5) + 1023);
            // A distinct word 52 sets the count to 2 directly instead of incrementing it.
            ctx->SetS32(3, 2);
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >> 10));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
            ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(2));
        L_00435B20:
            ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
            bool _cmp1 = ctx->GetU64(3) == ctx->GetU64(4)? true : false;
            if (!_cmp1) goto L_00435B58;
            // Word 56 equals word 48, so the count is only reloaded before the final increment.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            goto L_00435B98;
        L_00435B58:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10)));
            bool _cmp2 = ctx->GetU64(2) == ctx->GetU64(4)? true : false;
            ctx->SetS32(2, ctx->GetS32(4) + 1023);
            // Word 56 equals word 52, so it adds no blocks and the count is not incremented.
            if (_cmp2) goto L_00435B88;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >> 10));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
        L_00435B88:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        L_00435B98:
            ctx->SetS32(2, ctx->GetS32(7) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
            // Since this routine calls nothing, ra still holds the caller's return address when it
            // is handed to OnReturn.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00435928(CpuContext* ctx, byte* ram)
        {
            // Calls sub_00476DA0 again and again with a0 = 0, a1 = 0 and a2 pointing at the bottom
            // of its own 48-byte frame, until the call returns -1 in v0. s0 holds the -1 sentinel
            // across the calls, which is why s0 is spilled first.
            if (RuntimeDispatcher.CheckEntry(0x435928u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetS32(16, -1);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        L_00435958:
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x43594Cu);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00476DA0(ctx, ram);
            // The compare uses all 64 bits of v0 and s0.
            bool _cmp3 = ctx->GetU64(2) == ctx->GetU64(16)? true : false;
            // a0 is cleared again before the branch so each repeat passes 0; a1 and a2 are rebuilt
            // at the loop head for the same reason.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_cmp3) goto L_00435958;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00435968(CpuContext* ctx, byte* ram)
        {
            // Returns at once, with v0 = 0 from the XOR, when the word a1 points to equals 2.
            // Otherwise it clears the first byte of a local buffer at sp and calls sub_0047C954
            // with that buffer and a0 + 8. It then calls sub_00477390 with the word at a1, 0, the
            // buffer, an area at sp + 144 and 4. Last it calls sub_00476DA0 with a0 = 0, a1 = 0
            // and a2 = sp + 208.
            if (RuntimeDispatcher.CheckEntry(0x435968u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -256);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // XOR with 2 turns an equality test against 2 into a test against zero.
            ctx->SetU64(2, ctx->GetU64(2) ^ 2ul);
            bool _cmp4 = ctx->GetU64(2) == ctx->GetU64(0)? true : false;
            // a0 + 8 is computed before the branch because it is the second argument of
            // sub_0047C954, and a0 is then replaced by the buffer address.
            ctx->SetS32(5, ctx->GetS32(4) + 8);
            if (_cmp4) goto L_00435A0C;
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(0));
            ctx->SetU64(31, 0x435994u);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0047C954(ctx, ram);
            // s0 keeps the a1 pointer across the call, so the word can be reloaded here as the
            // first argument of sub_00477390.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, 47);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(7, ctx->GetS32(29) + 144);
            ctx->SetS32(8, 4);
            ctx->SetU64(31, 0x4359B4u);
            // The halfword 47 lands at sp + 164, offset 20 inside the area passed as a3 at sp +
            // 144, so it is in place when sub_00477390 is called with that area.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 164u, (ushort)ctx->GetU32(2));
            sub_00477390(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4359C4u);
            ctx->SetS32(6, ctx->GetS32(29) + 208);
            sub_00476DA0(ctx, ram);
        L_00435A0C:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 224u));
            ctx->SetS32(29, ctx->GetS32(29) + 256);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_004359D8(CpuContext* ctx, byte* ram)
        {
            // Takes a structure in a0 and further arguments in a1, a2, a3, t0 and t1, keeping a0,
            // a2, a3, t0 and t1 in s1, s2, s3, s0 and s4 across calls. It calls sub_00439838 with
            // a fixed address, the incoming a1, the current word at a0 + 300, a2 and t1, then
            // advances the word at a0 + 300 by a2. When t1 is 1 it updates the words at a0 + 256
            // and a0 + 260 and makes two table calls on the object at a0 + 264. Otherwise it
            // stores a2 and 1 at a0 + 312 and a0 + 308.
            if (RuntimeDispatcher.CheckEntry(0x4359D8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(8) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
            ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetU64(20, ctx->GetU64(9) + ctx->GetU64(0));
            // The fixed address is built in two steps, an upper part plus 28304, the usual MIPS
            // way of loading a 32-bit constant.
            ctx->SetS32(4, 5832704);
            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 300u));
            ctx->SetS32(4, ctx->GetS32(4) + 28304);
            ctx->SetU64(31, 0x435A20u);
            ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00439838(ctx, ram);
            // The word at a0 + 300 is reloaded after the call, increased by a2 and compared
            // unsigned against a3 + t0. When the new value is not below that limit it is replaced
            // by a3. Example: 90 + 20 = 110 with a3 = 0 and t0 = 100 resets it to 0, not 10.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 300u));
            ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(16));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(18));
            ctx->SetU64(16, (((ctx->GetU64(3))<(ctx->GetU64(16)))? 1UL : 0UL));
            bool _cmp0 = ctx->GetU64(16) == ctx->GetU64(0)? true : false;
            // The sum is stored first and is overwritten below only when it reached the limit.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 300u, ctx->GetU32(3));
            if (!_cmp0) goto L_00435B7C;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 300u, ctx->GetU32(19));
        L_00435B7C:
            ctx->SetS32(2, 1);
            // v0 is 1 on both paths, and the path taken when t1 is not 1 stores it unchanged at a0
            // + 308.
            bool _cmp1 = ctx->GetU64(20) == ctx->GetU64(2)? true : false;
            if (!_cmp1) goto L_00435C14;
            // The object at a0 + 264 starts with a table pointer. Entry +16 holds a signed
            // halfword that is added to the object address to form the this pointer in a0, and
            // entry +20 holds the target, which is called with a1 = -1.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 264u));
            ctx->SetS32(6, ctx->GetS32(17) + 264);
            // The object address is kept in the frame at sp because a2 is not preserved across the
            // table call; it is reloaded into a1 for the second call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
            // -65536 ORed with 65535 gives -1.
            ctx->SetS32(5, -65536);
            ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
            ctx->SetS32(16, ctx->GetS32(17) + 244);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            {
            uint _ct = ctx->GetU32(2);
            ctx->SetU64(31, 0x435A70u);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_ct, ctx, ram);
            }
            // s0 = a0 + 244, so these reads hit the words at a0 + 260, a0 + 252 and a0 + 256. The
            // word at a0 + 260 becomes (itself + a2) modulo the word at a0 + 252, and the word at
            // a0 + 256 drops by a2; 30 + 20 with a modulus of 40 gives 10.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(18));
            { uint _db = ctx->GetU32(3); uint _ds = ctx->GetU32(4); if(_ds==0){ctx->LO=0xFFFFFFFFFFFFFFFFUL; ctx->HI=(ulong)(int)_db;}else{ctx->LO=(ulong)(int)(_db/_ds);ctx->HI=(ulong)(int)(_db%_ds);}if(ctx->GetU64(4)==0)RuntimeDispatcher.Break(ctx,ram,7); }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
            ctx->SetU64(6, ctx->HI);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(6));
            // The second table call uses entries +24 and +28 of the same object's table, on the
            // object address reloaded from sp; its v0 becomes the result.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            {
            uint _ct = ctx->GetU32(2);
            ctx->SetU64(31, 0x435AB4u);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_ct, ctx, ram);
            }
            goto L_00435D14;
            L_00435C14:;
            // When t1 is not 1, a2 goes to a0 + 312 and v0, still 1, goes to a0 + 308.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 312u, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 308u, ctx->GetU32(2));
        L_00435D14:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00435AE0(CpuContext* ctx, byte* ram)
        {
            // Queries the object in a0 through its table, whose pointer is at a0 + 8, using
            // entries +40 and +44, and returns that answer at once when it is nonzero. On zero it
            // runs sub_00436800 and sub_00436B10 on a fixed address, then sub_00425F70 on the
            // object, then table entry +64/+68 on the object. It then runs sub_004368F8 and
            // sub_004369F0 on the fixed address, passing the latter a1 = the word at another fixed
            // base + 1800, plus 36.
            if (RuntimeDispatcher.CheckEntry(0x435AE0u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            // Each table entry pairs a signed halfword adjustment with a target address, and the
            // adjustment is added to the object pointer to form a0.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
            {
            uint _ct = ctx->GetU32(2);
            ctx->SetU64(31, 0x435B08u);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_ct, ctx, ram);
            }
            bool _cmp1 = ctx->GetU64(2) == ctx->GetU64(0)? true : false;
            // s0 is restored before the branch so the early return needs nothing more; the long
            // path overwrites s0 and so restores it again below.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            if (!_cmp1) goto L_00435B6C;
            ctx->SetS32(16, 5832704);
            ctx->SetS32(16, ctx->GetS32(16) + 27984);
            ctx->SetU64(31, 0x435B20u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00436800(ctx, ram);
            ctx->SetU64(31, 0x435B28u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00436B10(ctx, ram);
            ctx->SetU64(31, 0x435B30u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00425F70(ctx, ram);
            // The table pointer is reloaded from the object through s1, which survives the calls,
            // rather than kept in a temporary register across the three calls.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
            {
            uint _ct = ctx->GetU32(3);
            ctx->SetU64(31, 0x435B44u);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_ct, ctx, ram);
            }
            ctx->SetU64(31, 0x435B4Cu);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_004368F8(ctx, ram);
            ctx->SetS32(2, 4849664);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1800u));
            ctx->SetU64(31, 0x435B60u);
            ctx->SetS32(5, ctx->GetS32(5) + 36);
            sub_004369F0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        L_00435B6C:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00435B78(CpuContext* ctx, byte* ram)
        {
            // Returns 1 in v0 when the word at a0 + 100 is zero. Otherwise it calls sub_0046CC18
            // with a0 + 16 and returns 1 if that call returns nonzero or if the word at a0 + 328
            // is nonzero; it returns 0 only when both are zero.
            if (RuntimeDispatcher.CheckEntry(0x435B78u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100u));
            bool _cmp2 = ctx->GetU64(2) == ctx->GetU64(0)? true : false;
            // v0 is set to 1 before the branch so the zero case at a0 + 100 returns 1.
            ctx->SetS32(2, 1);
            if (_cmp2) goto L_00435BB4;
            ctx->SetU64(31, 0x435B9Cu);
            ctx->SetS32(4, ctx->GetS32(16) + 16);
            sub_0046CC18(ctx, ram);
            bool _cmp3 = ctx->GetU64(2) == ctx->GetU64(0)? true : false;
            // v1 is cleared first so that, with the word at a0 + 328 also zero, copying v1 into v0
            // returns 0.
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_cmp3) goto L_00435BB0;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 328u));
            bool _cmp4 = ctx->GetU64(2) == ctx->GetU64(0)? true : false;
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            if (_cmp4) goto L_00435BB4;
        L_00435BB0:
            ctx->SetS32(3, 1);
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        L_00435BB4:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00435BC8(CpuContext* ctx, byte* ram)
        {
            // Returns 1 in v0 without touching memory or other registers.
            if (RuntimeDispatcher.CheckEntry(0x435BC8u, ctx, ram)) return;
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00435BD0(CpuContext* ctx, byte* ram)
        {
            // Works on a structure in a2 and a second structure in a1. It calls entry +16/+20 of
            // the table for the object at a2 + 176 with a1 = -1, then entry +24/+28 with a1 = the
            // word at a2 + 168. If the word at a2 + 164 minus the word at a2 + 168, compared
            // unsigned, is at least the word at a1 + 12, it calls sub_003DDAE8 with a2 + 156 and
            // the words at a1 + 8 and a1 + 12 and returns 1. Otherwise it returns 0.
            if (RuntimeDispatcher.CheckEntry(0x435BD0u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            ctx->SetS32(7, ctx->GetS32(6) + 176);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            ctx->SetS32(17, ctx->GetS32(6) + 156);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(5, -65536);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 176u));
            ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
            // a3, the object address, is saved in the frame because it is needed again after the
            // first table call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(7));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            {
            uint _ct = ctx->GetU32(2);
            ctx->SetU64(31, 0x435C10u);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_ct, ctx, ram);
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // Both words are read before the second table call, so the difference reflects their
            // values at that point; s1 = a2 + 156 puts them at offsets 164 and 168.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(5));
            {
            uint _ct = ctx->GetU32(2);
            ctx->SetU64(31, 0x435C34u);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_ct, ctx, ram);
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            // Example: 100 - 40 = 60 against a limit of 50 calls sub_003DDAE8 and returns 1, while
            // a limit of 70 returns 0.
            ctx->SetU64(16, (((ctx->GetU64(16))<(ctx->GetU64(6)))? 1UL : 0UL));
            bool _cmp0 = ctx->GetU64(16) == ctx->GetU64(0)? true : false;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_cmp0) goto L_00435C68;
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(31, 0x435C50u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DDAE8(ctx, ram);
            ctx->SetS32(2, 1);
        L_00435C68:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00435C70(CpuContext* ctx, byte* ram)
        {
            // Like sub_00435BC8, it only sets v0 to 1 and returns.
            if (RuntimeDispatcher.CheckEntry(0x435C70u, ctx, ram)) return;
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00435C80(CpuContext* ctx, byte* ram)
        {
            // Rounds a0 up to a multiple of 64 into a1, sets v1 to a fixed base and continues into
            // sub_00435C94 without setting ra or calling OnReturn, so ra still holds this
            // routine's caller. Example: a0 = 100 gives 163 & -64 = 128, and a0 = 128 stays 128.
            if (RuntimeDispatcher.CheckEntry(0x435C80u, ctx, ram)) return;
            ctx->SetS32(2, -65536);
            ctx->SetS32(5, ctx->GetS32(4) + 63);
            // -65536 ORed with 65472 forms the mask -64, which clears the low six bits.
            ctx->SetU64(2, ctx->GetU64(2) | 65472ul);
            ctx->SetS32(3, 5832704);
            ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(2));
            sub_00435C94(ctx, ram);
        }

    }
}
